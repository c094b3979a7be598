/*
 * Keeps the AdvancedUserControl children of a FramePanel in a BindingList and ties membership in
 * the list to the panel. Adding an item hooks its MaximumSizeChanged, MouseMove and MouseLeave
 * events and assigns the panel as its Parent. Removing or clearing unhooks those events and takes
 * the controls out of the panel's Controls. The list raises the hooked events again itself, with
 * the child as sender, so a listener subscribes once on the list instead of on each child. Each
 * operation catches and reports its own exceptions through ErrorF, so a call that fails partway
 * leaves whatever steps it already completed in place.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using DrataTec.Function;
using DrataTec.Constants;
using System.Collections.Generic;

namespace DrataTec.Controls
{
    // Liste aller Elemente eines FramePanel, die den AdvancedUserControl implementieren

    internal class FramePanelList : BindingList<AdvancedUserControl>
    {
        #region "Eigenschaften"

        // Eigenschaft: Parent

        private FramePanel _Parent;
        /// <summary>
        /// The owning panel, which may be null. When it is null, removals skip the panel's Controls
        /// and Add sets each item's Parent to null. Changing this property does not move items that
        /// are already in the list.
        /// </summary>
        [Category("Entwurf"), Description("Bestimmt die übergeordnete Klasse."), Browsable(true), NotifyParentProperty(true), ReadOnly(false)]
        public FramePanel Parent
        {
            get
            {
                return _Parent;
            }
            set
            {
                _Parent = value;
            }
        }

        #endregion

        #region "Ereignisse"

        // Ereignis: PropertyChanged

        [Category("Geänderte Eigenschaft"), Description("Tritt ein, wenn ein Eigenschaftswert geändert wurde."), Browsable(true), ReadOnly(false)]
        public event EventHandler PropertyChanged;

        // Ereignis: MaximumSizeChanged

        [Category("Geänderte Eigenschaft"), Description("Tritt ein, wenn ein Eigenschaftswert geändert wurde."), Browsable(true), ReadOnly(false)]
        public event EventHandler MaximumSizeChanged;

        // Ereignis MouseMove

        [Browsable(true), ReadOnly(false)]
        public event MouseEventHandler MouseMove;

        // Ereignis MouseLeave

        [Browsable(true), ReadOnly(false)]
        public event EventHandler MouseLeave;

        #endregion

        #region "Konstanten"

        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "FramePanelList";
        private const string cCompanyName = "Beispiel GmbH";

        #endregion

        #region "Konstruktoren / Destruktor"

        // Konstruktor

        public FramePanelList(FramePanel Parent)
            : base()
        {
            try
            {
                this.Parent = Parent;
            }
            catch (Exception e)
            {
                DrataTec.Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, cCompanyName);
            }
        }

        #endregion

        #region "Methoden / Funktionen"

        // Ereignis: PropertyChanged

        private void Item_PropertyChanged(Object sender, EventArgs e)
        {
            try
            {
                if (PropertyChanged != null) PropertyChanged(RuntimeHelpers.GetObjectValue(sender), e);
            }
            catch (Exception exception)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exception, cCompanyName);
            }
        }

        // Ereignis: MaximumSizeChanged

        private void Item_MaximumSizeChanged(Object sender, EventArgs e)
        {
            try
            {
                // The child's args are replaced with new EventArgs here. MouseMove and MouseLeave
                // pass their args on unchanged, so mouse coordinates stay relative to the child
                // that raised them.
                if (MaximumSizeChanged != null) MaximumSizeChanged(RuntimeHelpers.GetObjectValue(sender), new EventArgs());
            }
            catch (Exception exception)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exception, cCompanyName);
            }
        }

        // Ereignis: MouseMove

        private void Item_MouseMove(Object sender, MouseEventArgs e)
        {
            try
            {
                if (MouseMove != null) MouseMove(RuntimeHelpers.GetObjectValue(sender), e);
            }
            catch (Exception exception)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exception, cCompanyName);
            }
        }

        // Ereignis: MouseLeave

        private void Item_MouseLeave(Object sender, EventArgs e)
        {
            try
            {
                if (MouseLeave != null) MouseLeave(RuntimeHelpers.GetObjectValue(sender), e);
            }
            catch (Exception exception)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exception, cCompanyName);
            }
        }

        // Methode: Add anstatt von Add from BindingList

        public void Add(AdvancedUserControl Item)
        {
            try
            {
                // Add, Remove, RemoveAt and Clear hide the BindingList members instead of
                // overriding them. Only calls made through a FramePanelList reference get the
                // event wiring; calls through BindingList, Collection<T> or IList go straight to
                // the base. The item is added first, so ListChanged is raised before its events
                // are hooked.
                base.Add(Item);
                // Each handler is removed before it is added, so it stays attached only once even
                // if the same item is added twice. Otherwise each event would be forwarded twice.
                Item.MaximumSizeChanged -= Item_MaximumSizeChanged;
                Item.MouseMove -= Item_MouseMove;
                Item.MouseLeave -= Item_MouseLeave;
                Item.MaximumSizeChanged += Item_MaximumSizeChanged;
                Item.MouseMove += Item_MouseMove;
                Item.MouseLeave += Item_MouseLeave;
                // This is set after the events are wired. If the list has no owning panel, the
                // item's Parent becomes null.
                Item.Parent = this.Parent;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, cCompanyName);
            }
        }

        // Methode: RemoveAt anstatt von RemoveAt from BindingList

        public void RemoveAt(int intIndex)
        {
            try
            {
                // The handlers are removed and the control is taken off the panel before
                // base.RemoveAt, while intIndex still names the item. An index out of range throws
                // on the first access, is logged to the debug console, and leaves both the list
                // and the panel unchanged.
                Items[intIndex].MaximumSizeChanged -= Item_MaximumSizeChanged;
                Items[intIndex].MouseMove -= Item_MouseMove;
                Items[intIndex].MouseLeave -= Item_MouseLeave;
                if (this.Parent != null) this.Parent.Controls.Remove(Items[intIndex]);
                base.RemoveAt(intIndex);
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, cCompanyName);
            }
        }

        // Methode: Remove anstatt von Remove from BindingList

        public void Remove(AdvancedUserControl Item)
        {
            try
            {
                // base.Remove runs first and returns false for an item that is not in the list.
                // Even then, its events are still unhooked and the control is still removed from
                // the panel.
                base.Remove(Item);
                Item.MaximumSizeChanged -= Item_MaximumSizeChanged;
                Item.MouseMove -= Item_MouseMove;
                Item.MouseLeave -= Item_MouseLeave;
                if (this.Parent != null) this.Parent.Controls.Remove(Item);
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, cCompanyName);
            }
        }

        // Methode: Clear anstatt von Clear from BindingList

        public void Clear()
        {
            try
            {
                int intIndex;
                intIndex = this.Items.Count - 1;
                // Visits every index from 0 to Count - 1 before base.Clear empties the list. For
                // an empty list the bound is -1 and the loop body never runs, but the panel is
                // still invalidated.
                for (int Index = 0, loopTo = intIndex; Index <= loopTo; Index += 1)
                {
                    this[Index].MaximumSizeChanged -= Item_MaximumSizeChanged;
                    this[Index].MouseMove -= Item_MouseMove;
                    this[Index].MouseLeave -= Item_MouseLeave;
                    if (this.Parent != null) this.Parent.Controls.Remove(this[Index]);
                }
                base.Clear();
                // Asks the panel to repaint once, now that all its listed children have been
                // removed.
                if (this.Parent != null) this.Parent.Invalidate();
            }
            catch (Exception e)
            {
                // Unlike the other members of this list, a failure here is shown in a message box.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, cCompanyName);
            }
        }

        #endregion

    }
}
