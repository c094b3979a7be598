/*
 * Exposes the menu control's public change and action events and raises them. Every event routes
 * subscriptions into a backing delegate field through custom add and remove accessors. Each raiser
 * copies its delegate into a local, invokes it only when it is non-null, and catches any exception
 * a handler throws. A caught exception is recorded in the Visual Basic runtime error state, passed
 * to ErrorF.Show with the class's cProjectName, cClassName and cTitle, and then cleared, so a
 * failing subscriber never propagates into the code that raised the event. Item-related events use
 * AdvancedMenuItemEventHandler, which also carries mouse data.
 */
using DrataTec.Constants;
using DrataTec.Constants.AdvancedMenu;
using DrataTec.Designer.AdvancedMenu;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrataTec.Controls.AdvancedMenu
{
    internal partial class AdvancedMenu : IControl
{
        /// <summary>
        /// Browsable(true) lists the event in the designer's Events grid. Category and Description
        /// set the group heading and the help text shown for it there. ReadOnly(false) keeps it
        /// editable, so handlers can be wired in the designer as well as in code.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn der TextAlign-Eigenschaftswert geändert wird.")]
        public event EventHandler TextAlignChanged
        {
            // The accessors only combine or remove delegates on the backing field. Adding the same
            // handler twice makes it run twice, and removing a handler that was never added leaves
            // the field unchanged.
            add { TextAlignChangedEvent += value; }
            remove { TextAlignChangedEvent -= value; }
        }

        /// <summary>
        /// Virtual, so a derived menu can override it to react to the change or suppress the
        /// notification. An override should call the base method, or subscribers receive nothing.
        /// The EventArgs instance is passed through unchanged.
        /// </summary>
        internal virtual void OnTextAlignChanged(EventArgs e)
        {
            try
            {
                // Reading the field once into a local means the null check and the call use the
                // same delegate. If the last handler is removed between the two steps, the local
                // still holds the old list and no null invocation occurs.
                var objectValue = TextAlignChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                // ProjectData.SetProjectError stores the exception in the Visual Basic Err state
                // so that runtime helpers can see it while the report is made.
                ProjectData.SetProjectError(ex);
                // The error goes to the debug console channel. The method name comes from
                // ErrorF.GetCalledMethod for this class, and the exception object is passed on
                // whole.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                // Clearing the Err state after reporting keeps this handled failure from showing
                // up in later Err checks.
                ProjectData.ClearProjectError();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn der GroupSpace-Eigenschaftswert geändert wird.")]
        public event EventHandler GroupSpaceChanged
        {
            add { GroupSpaceChangedEvent += value; }
            remove { GroupSpaceChangedEvent -= value; }
        }

        /// <summary>
        /// Same guarded pattern as OnTextAlignChanged: raises GroupSpaceChanged for all
        /// subscribers. Handler exceptions are reported to the debug console and not rethrown.
        /// </summary>
        internal virtual void OnGroupSpaceChanged(EventArgs e)
        {
            try
            {
                var objectValue = GroupSpaceChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn der SelectedItem-Eigenschaftswert geändert wird.")]
        public event EventHandler SelectedItemChanged
        {
            add { SelectedItemChangedEvent += value; }
            remove { SelectedItemChangedEvent -= value; }
        }

        /// <summary>
        /// Raises SelectedItemChanged. Because a handler exception is caught here, code that
        /// changes the selection and then calls this keeps running even if a subscriber fails.
        /// </summary>
        internal virtual void OnSelectedItemChanged(EventArgs e)
        {
            try
            {
                var objectValue = SelectedItemChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Subscriptions go to StyleChangedEvent, and a handler runs only when some other part of
        /// the class invokes that field.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn der Style-Eigenschaftswert geändert wird.")]
        public event EventHandler StyleChanged
        {
            add { StyleChangedEvent += value; }
            remove { StyleChangedEvent -= value; }
        }

        /// <summary>
        /// ItemWideChanged stores handlers in ItemWideChangedEvent through the same accessor
        /// pattern.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn der ItemWide-Eigenschaftswert geändert wird.")]
        public event EventHandler ItemWideChanged
        {
            add { ItemWideChangedEvent += value; }
            remove { ItemWideChangedEvent -= value; }
        }

        /// <summary>
        /// ItemPaddingChanged stores handlers in ItemPaddingChangedEvent through the same accessor
        /// pattern.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn der ItemPadding-Eigenschaftswert geändert wird.")]
        public event EventHandler ItemPaddingChanged
        {
            add { ItemPaddingChangedEvent += value; }
            remove { ItemPaddingChangedEvent -= value; }
        }

        /// <summary>
        /// Uses AdvancedMenuItemEventHandler rather than EventHandler, so handlers receive the
        /// sender, the item arguments and the mouse arguments together.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Aktion")]
        [Description("Tritt ein, wenn das jeweilige Element angeklickt wurde.")]
        public event AdvancedMenuItemEventHandler ItemClicked
        {
            add { ItemClickedEvent += value; }
            remove { ItemClickedEvent -= value; }
        }

        /// <summary>
        /// Forwards both the item arguments and the caller's MouseEventArgs unchanged, so handlers
        /// can tell which button was used and where the click was. Not virtual, so derived classes
        /// cannot intercept it.
        /// </summary>
        internal void OnItemClicked(AdvancedMenuItemEventArgs e, MouseEventArgs mouse)
        {
            try
            {
                // Same copy-then-check step as the other raisers. Here the invocation passes three
                // arguments to match AdvancedMenuItemEventHandler.
                var objectValue = ItemClickedEvent;
                if (objectValue != null)
                    objectValue(this, e, mouse);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// MaxItemsChanged is raised by OnMaxItemsChanged at the end of this part.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn der MaxItems-Eigenschaftswert geändert wird.")]
        public event EventHandler MaxItemsChanged
        {
            add { MaxItemsChangedEvent += value; }
            remove { MaxItemsChangedEvent -= value; }
        }

        /// <summary>
        /// Without Category or Description attributes, the property grid lists this event under its
        /// default category with no help text.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ItemInitialized
        {
            add { ItemInitializedEvent += value; }
            remove { ItemInitializedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler SelectOnContextMenuChanged
        {
            add { SelectOnContextMenuChangedEvent += value; }
            remove { SelectOnContextMenuChangedEvent -= value; }
        }

        /// <summary>
        /// Raises SelectOnContextMenuChanged. From here on, the raisers report caught handler
        /// errors to the Console channel instead of DebugConsole.
        /// </summary>
        internal void OnSelectOnContextMenuChanged(EventArgs e)
        {
            try
            {
                var objectValue = SelectOnContextMenuChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // MessageTyp.Console is passed here, unlike the DebugConsole used by the
                // TextAlign, GroupSpace, SelectedItem, ItemClicked and MaxItems raisers.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ItemInitialized with the given EventArgs. A throwing handler is reported and
        /// swallowed, so the code that called this is not interrupted.
        /// </summary>
        internal void OnItemInitialized(EventArgs e)
        {
            try
            {
                var objectValue = ItemInitializedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Invokes CustomImageSizeChangedEvent directly. No public accessor for it appears here, so
        /// subscribers attach to that field by other means.
        /// </summary>
        internal void OnCustomImageSizeChanged(EventArgs e)
        {
            try
            {
                var objectValue = CustomImageSizeChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The delegate signature needs mouse data, so the raiser builds a MouseEventArgs itself:
        /// left button, zero clicks, position (0, 0) and zero wheel delta. Handlers therefore
        /// cannot read a real pointer location or button from this event.
        /// </summary>
        internal void OnContextMenuOpened(AdvancedMenuItemEventArgs e)
        {
            try
            {
                // A new MouseEventArgs is created only when at least one handler is attached,
                // because it is built inside the non-null branch.
                var objectValue = ContextMenuOpenedEvent;
                if (objectValue != null)
                    objectValue(this, e, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Mirror of OnContextMenuOpened for the close notification, with the same synthetic
        /// left-button MouseEventArgs at (0, 0).
        /// </summary>
        internal void OnContextMenuClosed(AdvancedMenuItemEventArgs e)
        {
            try
            {
                var objectValue = ContextMenuClosedEvent;
                if (objectValue != null)
                    objectValue(this, e, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises TriangleSideChanged with the standard guarded invocation and Console error
        /// reporting.
        /// </summary>
        internal void OnTriangleSideChanged(EventArgs e)
        {
            try
            {
                var objectValue = TriangleSideChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises TriangleAlignChanged the same way.
        /// </summary>
        internal void OnTriangleAlignChanged(EventArgs e)
        {
            try
            {
                var objectValue = TriangleAlignChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ShowToolTipChanged. A failing handler is logged and does not affect the other
        /// raisers.
        /// </summary>
        internal void OnShowToolTipChanged(EventArgs e)
        {
            try
            {
                var objectValue = ShowToolTipChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises TriangleSizeChanged through the same copy, check, invoke and catch sequence.
        /// </summary>
        internal void OnTriangleSizeChanged(EventArgs e)
        {
            try
            {
                var objectValue = TriangleSizeChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ShowTriangleChanged.
        /// </summary>
        internal void OnShowTriangleChanged(EventArgs e)
        {
            try
            {
                var objectValue = ShowTriangleChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises SelectOnClickChanged. A subscriber exception stops any handlers after it in the
        /// invocation list, but it never reaches the caller.
        /// </summary>
        internal void OnSelectOnClickChanged(EventArgs e)
        {
            try
            {
                var objectValue = SelectOnClickChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises TriangleHoverColorChanged.
        /// </summary>
        internal void OnTriangleHoverColorChanged(EventArgs e)
        {
            try
            {
                var objectValue = TriangleHoverColorChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises TriangleSelectedColorChanged.
        /// </summary>
        internal void OnTriangleSelectedColorChanged(EventArgs e)
        {
            try
            {
                var objectValue = TriangleSelectedColorChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises UseTriangleHoverChanged.
        /// </summary>
        internal void OnUseTriangleHoverChanged(EventArgs e)
        {
            try
            {
                var objectValue = UseTriangleHoverChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ItemAutoSizeChanged. A handler that throws is reported to the Console channel and
        /// the caller continues.
        /// </summary>
        internal void OnItemAutoSizeChanged(EventArgs e)
        {
            try
            {
                var objectValue = ItemAutoSizeChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises TriangleColorChanged.
        /// </summary>
        internal void OnTriangleColorChanged(EventArgs e)
        {
            try
            {
                var objectValue = TriangleColorChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises CounterStyleChanged.
        /// </summary>
        internal void OnCounterStyleChanged(EventArgs e)
        {
            try
            {
                var objectValue = CounterStyleChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises CounterBackColorChanged.
        /// </summary>
        internal void OnCounterBackColorChanged(EventArgs e)
        {
            try
            {
                var objectValue = CounterBackColorChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ShowCounterZeroChanged.
        /// </summary>
        internal void OnShowCounterZeroChanged(EventArgs e)
        {
            try
            {
                var objectValue = ShowCounterZeroChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ScrollBarWidthChanged with the same guarded invocation.
        /// </summary>
        internal void OnScrollBarWidthChanged(EventArgs e)
        {
            try
            {
                var objectValue = ScrollBarWidthChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises the public MaxItemsChanged event declared above. It goes back to DebugConsole
        /// reporting, like the other raisers whose events are declared in this part with Category
        /// and Description attributes.
        /// </summary>
        internal void OnMaxItemsChanged(EventArgs e)
        {
            try
            {
                var objectValue = MaxItemsChangedEvent;
                if (objectValue != null)
                    objectValue(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // The debug console channel is used here, matching OnTextAlignChanged,
                // OnGroupSpaceChanged, OnSelectedItemChanged and OnItemClicked.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
