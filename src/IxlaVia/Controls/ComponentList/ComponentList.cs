/*
 * Draws a scrollable list panel with two sections: a "Systemkomponenten" heading above the
 * SystemItems collection and a "Zusatzprogramme" heading above the Items collection, with each
 * visible item stacked as a full-width row. Draw measures each heading with HeaderFont and then
 * lays out the rows beneath it. The heading heights and the bottom edges of both sections are kept
 * in four fields that later layout steps and the scroll bar read, so a section's heading must be
 * drawn before its rows are placed. The scroll bar's Value shifts everything up, and its Maximum
 * is the content bottom minus the control height. Changes to either collection reassign parents,
 * IDs and positions through ListChanged handlers, and nearly every method catches its own
 * exceptions and reports them through ErrorF.Show instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IxlaVia.Controls.ComponentList
{
    /// <summary>
    /// The two item collections and Border are serialized by content, so designer code fills the
    /// lists created in Initialize instead of assigning new ones.
    /// </summary>
    [Designer(typeof(ComponentListDesigner))]
    [DesignTimeVisible(true)]
    internal class ComponentList : DrataTec.Model.IPanel
    {
        #region "Eigenschaften"
        /// <summary>
        /// Optional frame. When it is visible, its absolute location and size push the headings,
        /// rows and scroll bar inward; otherwise all layout starts at the control edge.
        /// </summary>
        private DrataTec.Components.Border _Border;
        /// <summary>
        /// Rows of the upper section, laid out first. Their bottom edge decides where the lower
        /// section starts.
        /// </summary>
        private ComponentListItemList _SystemItems;
        /// <summary>
        /// Rows of the lower section, placed below the second heading.
        /// </summary>
        private ComponentListItemList _Items;
        /// <summary>
        /// Height of every row in both sections; the constructor sets it to 20.
        /// </summary>
        private int _ItemHeight;
        private Font _ItemFont;
        private bool _DisableInvalidate;
        private Font _Headerfont;
        #endregion
        #region "Variablen"
        /// <summary>
        /// Not a height but the y coordinate just below the last visible system row, including its
        /// 3-pixel gap, already shifted by the scroll offset. CheckSystemItemLocationAndSize writes
        /// it, and DrawDefaultHeader and CheckItemLocationAndSize read it.
        /// </summary>
        private int MaxSystemItemHeight;
        /// <summary>
        /// Line height of the first heading as measured by DrawSystemHeader. It stays 0 until the
        /// first paint, so any layout before that places system rows only 5 pixels below the top
        /// offset.
        /// </summary>
        private int MaxSystemHeaderHeight;
        /// <summary>
        /// Line height of the second heading, measured by DrawDefaultHeader and 0 until the first
        /// paint.
        /// </summary>
        private int MaxDefaultHeaderHeight;
        /// <summary>
        /// y coordinate just below the last visible normal row, in scrolled coordinates. Draw adds
        /// ScrollBar.Value back to get the full content height, which decides whether the scroll
        /// bar is needed.
        /// </summary>
        private int MaxDefaultItemHeight;
        #endregion

        #region "Controls"
        /// <summary>
        /// A single label instance paints both headings. Each Draw…Header call overwrites its font,
        /// position, size and text before painting with it.
        /// </summary>
        private DrataTec.Controls.AdvancedLabel AdvancedLabel;
        /// <summary>
        /// Vertical bar fixed at 15 pixels wide. The same 15 is subtracted from every row and
        /// heading width so content never runs under it.
        /// </summary>
        private DrataTec.Controls.AdvancedScrollBar ScrollBar;
        #endregion

        /// <summary>
        /// Backing delegate fields for the three custom events. The accessors below update them and
        /// the On… methods read them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler HeaderFontChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler ItemHeightChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler ItemFontChangedEvent;

        /// <summary>
        /// Project, class and title constants passed to every ErrorF.Show call in this class.
        /// </summary>
        private const string cProjectName = "IxlaVia.Controls.ComponentList";
        private const string cClassName = "ComponentList";
        private const string cTitle = "MELNOLIO-EVRATIX";

        #region "Überladene Eigenschaften"
        /// <summary>
        /// Bestimmt, an welche Seite die gerundete Ecken gezeichnet werden sollen.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Verhalten"), Description("Bestimmt, an welche Seite die gerundete Ecken gezeichnet werden sollen.")]
        public new DrataTec.Constants.RoundedCornersSides RoundedCornersSides
        {
            // Passes straight through to the base. The attributes hide this and the next two
            // rounded-corner properties from the property grid and from designer serialization.
            get
            {
                return base.RoundedCornersSides;
            }

            set
            {
                base.RoundedCornersSides = value;
            }
        }
        /// <summary>
        /// Bestimmt den Durchmesser der gerundeten Ecken.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Verhalten"), Description("Bestimmt den Durchmesser der gerundeten Ecken.")]
        public new int RoundedCornersDiamater
        {
            get
            {
                return base.RoundedCornersDiamater;
            }

            set
            {
                base.RoundedCornersDiamater = value;
            }
        }
        /// <summary>
        /// Bestimmt, ob der Hintergrund mit gerundete Ecken gezeichnet werden soll.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Verhalten"), Description("Bestimmt, ob der Hintergrund mit gerundete Ecken gezeichnet werden soll.")]
        public new bool RoundedCorners
        {
            get
            {
                return base.RoundedCorners;
            }

            set
            {
                base.RoundedCorners = value;
            }
        }
        /// <summary>
        /// Bestimmt die Schriftart für die einzelnen Überschriften.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung"), Description("Bestimmt die Schriftart für die einzelnen Überschriften.")]
        public Font HeaderFont
        {
            get
            {
                return _Headerfont;
            }

            set
            {
                // The font is stored as given, null included. Heading heights only change at the
                // next Draw, when both header methods measure with it.
                _Headerfont = value;
                // Both notifications pass null as event args, so HeaderFontChanged handlers
                // receive a null e.
                OnPropertyChanged(null);
                OnHeaderFontChanged(null);
                Invalidate();
            }
        }
        /// <summary>
        /// Die Hintergrundfarbe des Steuerelementes.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "White")]
        [Category("Darstellung"), Description("Die Hintergrundfarbe des Steuerelementes.")]
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
            }
        }
        /// <summary>
        /// Gibt die Abstände im Inneren des Steuerelementes an.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Padding), "0,0,0,0")]
        [Category("Layout"), Description("Gibt die Abstände im Inneren des Steuerelementes an.")]
        public new Padding Padding
        {
            get
            {
                return base.Padding;
            }

            set
            {
                // Relayout happens immediately, using the heading heights measured during the last
                // paint, and is then followed by a repaint.
                base.Padding = value;
                OnPropertyChanged(null);
                OnPaddingChanged(null);
                // The system section goes first because the normal rows start at
                // MaxSystemItemHeight, which this call updates.
                CheckSystemItemLocationAndSize();
                CheckItemLocationAndSize();
                Invalidate();
            }
        }
        /// <summary>
        /// Beschreibt einen Wert, der angibt, ob das Event 'PropertyChanged' aus einem bestimmten Grund nicht ausgelöst werden soll.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf"), Description("Beschreibt einen Wert, der angibt, ob das Event 'PropertyChanged' aus einem bestimmten Grund nicht ausgelöst werden soll.")]
        public bool DisableInvalidate
        {
            get
            {
                return _DisableInvalidate;
            }

            set
            {
                _DisableInvalidate = value;
            }
        }
        #endregion
        #region "Eigenschaften"
        /// <summary>
        /// Bestimmt eine Auflistung der einzelnen Elemente.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Layout"), Description("Bestimmt eine Auflistung der einzelnen Elemente.")]
        public ComponentListItemList Items
        {
            get
            {
                return _Items;
            }

            private set
            {
                // Only Initialize assigns the lists. Callers add and remove rows through the
                // returned collection, and its ListChanged event drives the layout.
                _Items = value;
            }
        }
        /// <summary>
        /// Bestimmt eine Auflistung der einzelnen Elemente (System).
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Layout"), Description("Bestimmt eine Auflistung der einzelnen Elemente (System).")]
        public ComponentListItemList SystemItems
        {
            get
            {
                return _SystemItems;
            }

            private set
            {
                _SystemItems = value;
            }
        }
        /// <summary>
        /// Bestimmt den Rahmen um das Steuerelement.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Layout"), Description("Bestimmt den Rahmen um das Steuerelement.")]
        public DrataTec.Components.Border Border
        {
            get
            {
                return _Border;
            }

            private set
            {
                _Border = value;
            }
        }
        /// <summary>
        /// Bestimmt die Höhe der einzelnen Elemente.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(20)]
        [Category("Verhalten"), Description("Bestimmt die Höhe der einzelnen Elemente.")]
        public int ItemHeight
        {
            get
            {
                return _ItemHeight;
            }

            set
            {
                // There is no range check. With a value of 0, rows still advance by the 3- and
                // 2-pixel gaps used in the layout methods.
                _ItemHeight = value;
                OnPropertyChanged(null);
                OnItemHeightChanged(null);
                // Repaints this control and its children. The steps that follow resize every row
                // to the new height right away instead of waiting for Draw.
                base.Invalidate(true);
                // Visibility and layout of the system section run before the normal section, since
                // the latter starts at MaxSystemItemHeight.
                CheckSystemItemVisibility();
                CheckSystemItemLocationAndSize();
                CheckItemVisibility();
                CheckItemLocationAndSize();
            }
        }
        /// <summary>
        /// Bestimmt die Schriftart der einzelnen Elemente.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung"), Description("Bestimmt die Schriftart der einzelnen Elemente.")]
        public Font ItemFont
        {
            get
            {
                return _ItemFont;
            }

            set
            {
                // The font is only stored and announced here. Layout in this class never reads it,
                // so row positions do not change.
                _ItemFont = value;
                OnPropertyChanged(null);
                OnItemFontChanged(null);
                base.Invalidate(true);
            }
        }
        #endregion
        #region "Ereignisse"
        /// <summary>
        /// Wird ausgelöst wenn sich die Eigenschaft 'HeaderFont' ändert.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler HeaderFontChanged
        {
            add
            {
                // Lock-free subscribe: reads the current delegate, builds the combined one and
                // swaps it in only if the field still holds the value read. If another thread
                // changed it in between, the loop retries with the newer delegate.
                EventHandler eventHandler = HeaderFontChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var eventHandler3 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref HeaderFontChangedEvent, eventHandler3, eventHandler2);
                }
                while (!ReferenceEquals(eventHandler, eventHandler2));
            }
            remove
            {
                // Same retry loop as add, but using Delegate.Remove. Removing a handler that was
                // never added leaves the list unchanged.
                EventHandler eventHandler = HeaderFontChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var eventHandler3 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref HeaderFontChangedEvent, eventHandler3, eventHandler2);
                }
                while (!ReferenceEquals(eventHandler, eventHandler2));
            }
        }

        /// <summary>
        /// Wird ausgelöst wenn sich die Eigenschaft 'ItemHeight' ändert.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ItemHeightChanged
        {
            add
            {
                // Same compare-and-swap pattern as HeaderFontChanged, applied to
                // ItemHeightChangedEvent.
                EventHandler eventHandler = ItemHeightChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var eventHandler3 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref ItemHeightChangedEvent, eventHandler3, eventHandler2);
                }
                while (!ReferenceEquals(eventHandler, eventHandler2));
            }
            remove
            {
                // Remove counterpart of the loop above.
                EventHandler eventHandler = ItemHeightChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var eventHandler3 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref ItemHeightChangedEvent, eventHandler3, eventHandler2);
                }
                while (!ReferenceEquals(eventHandler, eventHandler2));
            }
        }

        /// <summary>
        /// Wird ausgelöst wenn sich die Eigenschaft 'ItemFont' ändert.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ItemFontChanged
        {
            add
            {
                // Same compare-and-swap pattern, applied to ItemFontChangedEvent.
                EventHandler eventHandler = ItemFontChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var eventHandler3 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref ItemFontChangedEvent, eventHandler3, eventHandler2);
                }
                while (!ReferenceEquals(eventHandler, eventHandler2));
            }
            remove
            {
                // Remove counterpart of the loop above.
                EventHandler eventHandler = ItemFontChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var eventHandler3 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref ItemFontChangedEvent, eventHandler3, eventHandler2);
                }
                while (!ReferenceEquals(eventHandler, eventHandler2));
            }
        }
        #endregion

        /// <summary>
        /// Löst das OnHeaderFontChanged-Event aus.
        /// </summary>
        /// <param name="e"></param>
        internal void OnHeaderFontChanged(EventArgs e)
        {
            try
            {
                // The field is copied to a local so a handler removed on another thread between
                // the null check and the call can't cause a null reference. Handler exceptions are
                // caught and written to the console, so the setter that raised the event keeps
                // going.
                EventHandler eventHandler = this.HeaderFontChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Löst das OnItemFontChanged-Event aus.
        /// </summary>
        /// <param name="e"></param>
        internal void OnItemFontChanged(EventArgs e)
        {
            try
            {
                // Same local-copy and console-report pattern as OnHeaderFontChanged.
                EventHandler eventHandler = this.ItemFontChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Löst das OnItemHeightChanged-Event aus.
        /// </summary>
        /// <param name="e"></param>
        internal void OnItemHeightChanged(EventArgs e)
        {
            try
            {
                // Same local-copy and console-report pattern as OnHeaderFontChanged.
                EventHandler eventHandler = this.ItemHeightChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        #region "Prüfeigenschaften"
        /// <summary>
        /// Prüft die Eigenschaft 'Items'.
        /// </summary>
        private void CheckItemsProperty()
        {
            try
            {
                // Only rows without a parent are adopted. They get this control as Parent and, if
                // their ID is still -1, their list index as ID. Rows that already had a parent
                // keep both untouched, so their IDs need not match their positions.
                for (int i = 0; i <= SystemItems.Count - 1; i++)
                {
                    if (SystemItems[i].Parent is null)
                    {
                        SystemItems[i].Parent = this;
                        if (SystemItems[i].ID == -1)
                            SystemItems[i].ID = i;
                    }
                }
                // The system section is laid out before the normal rows are even adopted, because
                // the normal section's start depends on MaxSystemItemHeight.
                CheckSystemItemVisibility();
                CheckSystemItemLocationAndSize();
                for (int i = 0; i <= Items.Count - 1; i++)
                {
                    if (Items[i].Parent is null)
                    {
                        Items[i].Parent = this;
                        if (Items[i].ID == -1)
                            Items[i].ID = i;
                    }
                }
                CheckItemVisibility();
                CheckItemLocationAndSize();
            }
            catch (Exception ex)
            {
                // An exception stops the whole pass and is only written to the console. Rows after
                // the failing one keep their old parent and position.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Überprüft die Systemelement-Position und -Größe.
        /// </summary>
        private void CheckSystemItemLocationAndSize()
        {
            Size borderSize = new Size();
            int x;
            int y;
            try
            {
                borderSize = new Size();
                x = 0;
                y = 0;

                // Only a visible border offsets the rows. Its absolute location gives the inner
                // top-left corner, and its absolute size is later subtracted from the row width.
                if (Border.Visible)
                {
                    borderSize = Border.GetAbsoluteSize();
                    x = Border.GetAbsoluteLocation().X;
                    y = Border.GetAbsoluteLocation().Y;
                }

                x += Padding.Left;
                y += Padding.Top;
                // Rows start 5 pixels below the first heading and move up by the scroll offset.
                // With no border, zero padding, a heading height of 20 and Value 0, the first
                // system row sits at y = 25.
                y += MaxSystemHeaderHeight + 5 - ScrollBar.Value;

                for (int i = 0; i <= SystemItems.Count - 1; i++)
                {
                    if (SystemItems[i].Visible)
                    {
                        // Location and Size are assigned only when they differ, so a paint that
                        // finds nothing changed does not set them again.
                        if ((SystemItems[i].Location.X != x) | (SystemItems[i].Location.Y != y))
                            SystemItems[i].Location = new Point(x, y);
                        // Row width is the control width minus border size, left and right padding
                        // and the 15-pixel scroll bar strip. At the default width of 250 with no
                        // border or padding, each row is 235 wide.
                        if ((SystemItems[i].Size.Width != (Size.Width - borderSize.Width - Padding.Left - Padding.Right - 15)) | (SystemItems[i].Size.Height != ItemHeight))
                            SystemItems[i].Size = new Size(Size.Width - borderSize.Width - Padding.Left - Padding.Right - 15, ItemHeight);
                        // Each visible system row advances y by ItemHeight plus a 3-pixel gap, and
                        // hidden rows take no space. Continuing the example with ItemHeight 20 and
                        // three rows, they land at 25, 48 and 71, and y ends at 94.
                        y += ItemHeight + 3;
                    }
                }

                // The stored value is the y after the last gap, not the last row's bottom: 94 in
                // the example. It is also the start offset for everything below.
                MaxSystemItemHeight = y;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Überprüft die Systemelement-Sichtbarkeit.
        /// </summary>
        private void CheckSystemItemVisibility()
        {
            try
            {
                // Forces every system row visible. Because this runs before each layout pass, rows
                // hidden from outside reappear at the next relayout or paint.
                for (int i = 0; i <= SystemItems.Count - 1; i++)
                {
                    if (!SystemItems[i].Visible)
                        SystemItems[i].Visible = true;
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Überprüft die Element-Position und -Größe.
        /// </summary>
        private void CheckItemLocationAndSize()
        {
            Size borderSize = new Size();
            int x;
            int y;
            try
            {
                borderSize = new Size();
                x = 0;
                y = 0;

                // Only the x offset comes from the border here. The vertical border and
                // top-padding offsets are already part of MaxSystemItemHeight.
                if (Border.Visible)
                {
                    borderSize = Border.GetAbsoluteSize();
                    x = Border.GetAbsoluteLocation().X;
                }

                x += Padding.Left;
                // Normal rows start after the system section, a 5-pixel gap, the second heading
                // and another 5 pixels. Scrolling is inherited through MaxSystemItemHeight.
                // Example: 94 + 5 + 20 + 5 = 124.
                y = MaxSystemItemHeight + 5 + MaxDefaultHeaderHeight + 5;

                for (int i = 0; i <= Items.Count - 1; i++)
                {
                    if (Items[i].Visible)
                    {
                        if ((Items[i].Location.X != x) | (Items[i].Location.Y != y))
                            Items[i].Location = new Point(x, y);
                        if ((Items[i].Size.Width != (Size.Width - borderSize.Width - Padding.Left - Padding.Right - 15)) | (Items[i].Size.Height != ItemHeight))
                            Items[i].Size = new Size(Size.Width - borderSize.Width - Padding.Left - Padding.Right - 15, ItemHeight);
                        // Normal rows use a 2-pixel gap, one less than system rows. Five rows
                        // starting at 124 end at y = 234, which is stored in MaxDefaultItemHeight.
                        y += ItemHeight + 2;
                    }
                }

                MaxDefaultItemHeight = y;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Überprüft die Element-Sichtbarkeit.
        /// </summary>
        private void CheckItemVisibility()
        {
            try
            {
                // Same forced visibility as for system rows, applied to Items.
                for (int i = 0; i <= Items.Count - 1; i++)
                {
                    if (!Items[i].Visible)
                        Items[i].Visible = true;
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Überprüft die Element-ID.
        /// </summary>
        private void CheckItemID()
        {
            try
            {
                // Overwrites every ID with its current index, unlike CheckItemsProperty, which
                // only fills IDs that are -1. After a removal this keeps IDs at 0 to Count-1 with
                // no gaps.
                for (int i = 0; i <= Items.Count - 1; i++)
                    Items[i].ID = i;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Überprüft die Systemelement-ID.
        /// </summary>
        private void CheckSystemItemID()
        {
            try
            {
                // Same renumbering for SystemItems; the two lists number independently, so both
                // start at 0.
                for (int i = 0; i <= SystemItems.Count - 1; i++)
                    SystemItems[i].ID = i;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        #endregion
        #region "Zeichnen"
        /// <summary>
        /// Zeichnet das Systemelement-Label.
        /// </summary>
        /// <param name="g"></param>
        private void DrawSystemHeader(Graphics g)
        {
            try
            {
                // Starts from the whole client area, shrinks it by the border when visible, then
                // by padding and the 15-pixel scroll bar strip. It also moves up by the scroll
                // offset so the heading scrolls with the rows.
                var item = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
                Size textSize;
                if (this.Border.Visible)
                    item = new Rectangle(item.Location.X + this.Border.GetAbsoluteLocation().X, item.Location.Y + this.Border.GetAbsoluteLocation().Y, item.Size.Width - this.Border.GetAbsoluteSize().Width, item.Size.Height - this.Border.GetAbsoluteSize().Height);
                item = new Rectangle(item.Location.X + this.Padding.Left, item.Location.Y + this.Padding.Top - this.ScrollBar.Value, item.Size.Width - this.Padding.Left - this.Padding.Right - 15, item.Size.Height - this.Padding.Top - this.Padding.Bottom);
                // Measuring a single "W" gives the line height of HeaderFont. That height becomes
                // the label height and is stored for the row layout that follows in Draw.
                DrataTec.Function.Text.MeasureText(g, "W", this.HeaderFont, out textSize);

                // The shared label is reconfigured on every call because DrawDefaultHeader changes
                // the same instance. It is set to single-line, no trailing dot and no border of
                // its own.
                this.AdvancedLabel.Border.Visible = false;
                this.AdvancedLabel.DotAtEnd = false;
                this.AdvancedLabel.MultiLine = false;
                this.AdvancedLabel.Font = this.HeaderFont;
                this.AdvancedLabel.Location = new Point(item.Location.X, item.Location.Y);
                this.AdvancedLabel.Size = new Size(item.Size.Width, textSize.Height);
                this.AdvancedLabel.Text = "Systemkomponenten";
                // Paints the label through the given Graphics, with the clip rectangle set to the
                // label's own bounds.
                this.AdvancedLabel.Draw(this, new Rectangle(this.AdvancedLabel.Location, this.AdvancedLabel.Size), new PaintEventArgs(g, new Rectangle(this.AdvancedLabel.Location, this.AdvancedLabel.Size)));

                // Written after painting, so the system rows placed later in the same Draw call
                // already use this paint's measurement.
                MaxSystemHeaderHeight = textSize.Height;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Zeichnet das Element-Label.
        /// </summary>
        /// <param name="g"></param>
        private void DrawDefaultHeader(Graphics g)
        {
            try
            {
                // The top edge is MaxSystemItemHeight + 5, which already includes border, top
                // padding and scroll offset. With the example numbers, the heading is drawn at y =
                // 99.
                var item = new Rectangle(0, MaxSystemItemHeight + 5, this.Size.Width, this.Size.Height);
                Size textSize;
                // The rectangle height computed here is not used for painting; the label is sized
                // from the measured text height only.
                if (this.Border.Visible)
                    item = new Rectangle(item.Location.X + this.Border.GetAbsoluteLocation().X, item.Location.Y, item.Size.Width - this.Border.GetAbsoluteSize().Width, item.Size.Height - this.Border.GetAbsoluteSize().Height - item.Location.Y);
                item = new Rectangle(item.Location.X + this.Padding.Left, item.Location.Y, item.Size.Width - this.Padding.Left - this.Padding.Right - 15, item.Size.Height - this.Padding.Top - this.Padding.Bottom);
                DrataTec.Function.Text.MeasureText(g, "W", this.HeaderFont, out textSize);

                this.AdvancedLabel.Border.Visible = false;
                this.AdvancedLabel.DotAtEnd = false;
                this.AdvancedLabel.MultiLine = false;
                this.AdvancedLabel.Font = this.HeaderFont;
                this.AdvancedLabel.Location = new Point(item.Location.X, item.Location.Y);
                this.AdvancedLabel.Size = new Size(item.Size.Width, textSize.Height);
                this.AdvancedLabel.Text = "Zusatzprogramme";
                this.AdvancedLabel.Draw(this, new Rectangle(this.AdvancedLabel.Location, this.AdvancedLabel.Size), new PaintEventArgs(g, new Rectangle(this.AdvancedLabel.Location, this.AdvancedLabel.Size)));

                // CheckItemLocationAndSize reads this to place the first normal row below this
                // heading.
                MaxDefaultHeaderHeight = textSize.Height;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Zeichnet die Bildlaufleiste.
        /// </summary>
        /// <param name="g"></param>
        private void DrawVScroll(Graphics g)
        {
            try
            {
                // Inner area without the border. The scroll bar spans its full height and sits
                // against its right edge.
                var itemSizeRect = new Rectangle(0, 0, Size.Width, Size.Height);

                if (Border.Visible)
                    itemSizeRect = new Rectangle(itemSizeRect.Location.X + Border.GetAbsoluteLocation().X, itemSizeRect.Location.Y + Border.GetAbsoluteLocation().Y, itemSizeRect.Size.Width - Border.GetAbsoluteSize().Width, itemSizeRect.Size.Height - Border.GetAbsoluteSize().Height);
                if (ScrollBar is object)
                {
                    if (!ScrollBar.Visible)
                        ScrollBar.Visible = true;
                    // 15 matches the strip every row and heading leaves free on the right.
                    if ((ScrollBar.Size.Width != 15) | (ScrollBar.Size.Height != itemSizeRect.Size.Height))
                        ScrollBar.Size = new Size(15, itemSizeRect.Size.Height);
                    if ((ScrollBar.Location.X != itemSizeRect.Location.X + itemSizeRect.Size.Width - 15) | (ScrollBar.Location.Y != itemSizeRect.Location.Y))
                        ScrollBar.Location = new Point(itemSizeRect.Location.X + itemSizeRect.Size.Width - 15, itemSizeRect.Location.Y);
                    // Maximum is the full content height minus the control height.
                    // MaxDefaultItemHeight is in scrolled coordinates, so the current Value is
                    // added back. Content ending at 234 with Value 0 in a 90-pixel control gives
                    // 144, and the result stays 144 at any Value because both terms shift
                    // together.
                    if (ScrollBar.Maximum != MaxDefaultItemHeight + ScrollBar.Value - Size.Height)
                        ScrollBar.Maximum = MaxDefaultItemHeight + ScrollBar.Value - Size.Height;
                    // Keeps the bar's border line the same color as the control's frame.
                    if (ScrollBar.Border.Color != Border.Color)
                        ScrollBar.Border.Color = Border.Color;
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        #endregion
        #region "Funktionen"
        /// <summary>
        /// Entfernt das angegebene Listenelement.
        /// </summary>
        /// <param name="Item"></param>
        public void RemoveItem(ComponentListItem Item)
        {
            try
            {
                // Searches SystemItems first and Items only if no system row matched. The match is
                // by reference, so an equal but distinct object is not removed, and a null or
                // unknown item changes nothing.
                bool IsChanged = false;
                if (Item is object)
                {
                    // Systemelement
                    {
                        int loopTo = SystemItems.Count - 1;
                        for (int i = 0; i <= loopTo; i++)
                        {
                            if (object.ReferenceEquals(SystemItems[i], Item))
                            {
                                // Only the first occurrence is removed. The loop stops right
                                // after, so indices do not shift under it.
                                SystemItems.RemoveAt(i);
                                IsChanged = true;
                                break;
                            }
                        }
                    }
                    // lokales Element
                    if (!IsChanged)
                    {
                        int loopTo1 = Items.Count - 1;
                        for (int i = 0; i <= loopTo1; i++)
                        {
                            if (object.ReferenceEquals(Items[i], Item))
                            {
                                Items.RemoveAt(i);
                                IsChanged = true;
                                break;
                            }
                        }
                    }
                }
                // After any removal both lists are renumbered from 0, replacing any IDs set by
                // callers.
                if (IsChanged) { CheckSystemItemID(); CheckItemID(); }
            }
            catch (Exception ex)
            {
                // Failures here are reported with MessageTyp.MessageBox, not the console output
                // the layout helpers use.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        #endregion
        #region "Ereignisse"
        /// <summary>
        /// Any change to either list reruns the full adopt-and-layout pass for both sections,
        /// because changes in the system section shift the normal rows too.
        /// </summary>
        private void Items_ListChanged(object sender, EventArgs e)
        {
            try
            {
                CheckItemsProperty();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        private void SystemItems_ListChanged(object sender, EventArgs e)
        {
            try
            {
                CheckItemsProperty();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Scrolling only triggers a repaint; Draw then lays out every row again with the new
        /// offset.
        /// </summary>
        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.Invalidate();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        private void ComponentList_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // Wheel up (positive Delta) lowers Value and wheel down raises it, each by
                // ValueChange, which Initialize sets to 20. The wheel is ignored while the bar is
                // hidden.
                if (ScrollBar.Visible)
                    if (e.Delta > 0) ScrollBar.Value -= ScrollBar.ValueChange;
                    else
                        ScrollBar.Value += ScrollBar.ValueChange;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        #endregion
        /// <summary>
        /// Zeichnet das Steuerelement.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Rectangle"></param>
        /// <param name="g"></param>
        public override void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
        {
            try
            {
                // Wenn die Anzeige direkt auf dem Steuerelement erfolgen soll
                if (IsOwnControl)
                    Rectangle = new Rectangle(0, 0, Size.Width, Size.Height); // Koordinaten auf 0,0,Width,Height setzen

                // Grundzeichnung
                base.Draw(RuntimeHelpers.GetObjectValue(sender), Rectangle, g);

                // Order matters. Each heading is measured before its rows are placed, and the
                // normal section follows the system section because it starts at
                // MaxSystemItemHeight. Swapping these steps would use heights from the previous
                // paint.
                DrawSystemHeader(g.Graphics);
                CheckSystemItemVisibility();
                CheckSystemItemLocationAndSize();
                DrawDefaultHeader(g.Graphics);
                CheckItemVisibility();
                CheckItemLocationAndSize();

                // Adding Value back turns the scrolled bottom into the full content height. Only
                // when that exceeds the control height is the bar shown and sized; for example,
                // 234 > 90 shows it.
                if (MaxDefaultItemHeight + ScrollBar.Value > Size.Height)
                    DrawVScroll(g.Graphics);
                else
                {
                    // When the content fits, the bar is hidden and the offset reset to 0.
                    // Otherwise rows would stay shifted above the top, and the wheel is ignored
                    // while the bar is hidden.
                    ScrollBar.Visible = false;
                    if (ScrollBar.Value != 0)
                        ScrollBar.Value = 0;
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public ComponentList() : base()
        {
            // Wheel scrolling is wired here; the list and scroll bar events are wired in
            // Initialize.
            this.MouseWheel += ComponentList_MouseWheel;
            // Defaults for row height, fonts and the layout fields. The measured heights stay 0
            // until the first Draw.
            _ItemHeight = 20;
            _ItemFont = new Font("Segoe UI", 10f, FontStyle.Regular, GraphicsUnit.Point);
            _DisableInvalidate = false;
            _Headerfont = new Font("Segoe UI semibold", 11f, FontStyle.Regular, GraphicsUnit.Point);
            MaxSystemItemHeight = 0;
            MaxSystemHeaderHeight = 0;
            MaxDefaultHeaderHeight = 0;
            MaxDefaultItemHeight = 0;
        }

        /// <summary>
        /// Räumt Ressourcen auf, wenn der Designer einen Prozess entfernt.
        /// </summary>
        /// <param name="disposing"><c>true</c>, wenn das Löschen von der <c>Dispose</c>-Methode aufgerufen wird, andernfalls <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The base is disposed first, then the rows, frame, label and scroll bar that
                // Initialize created.
                base.Dispose(disposing);

                if (SystemItems is object)
                {
                    try
                    {
                        foreach (ComponentListItem i in SystemItems)
                        {
                            if (i is object)
                            {
                                // ParentDisposing is set before each row is disposed. An exception
                                // in one row's disposal is swallowed and ends the loop, but the
                                // list is still cleared and unhooked afterwards.
                                i.ParentDisposing = true;
                                i.Dispose();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    SystemItems.Clear();
                    // The handler is detached only after Clear, so the clear itself still reaches
                    // SystemItems_ListChanged if the list raises the event for it.
                    SystemItems.ListChanged -= SystemItems_ListChanged;
                }
                if (Items is object)
                {
                    try
                    {
                        foreach (ComponentListItem i in Items)
                        {
                            if (i is object)
                            {
                                i.ParentDisposing = true;
                                i.Dispose();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    Items.Clear();
                    Items.ListChanged -= Items_ListChanged;
                }

                if (Border is object)
                    Border.Dispose();

                if (AdvancedLabel is object)
                    AdvancedLabel.Dispose();
                if (ScrollBar is object)
                {
                    ScrollBar.Dispose();
                    ScrollBar.ValueChanged -= ScrollBar_ValueChanged;
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// In dieser Methode können die Eigenschaften (aus dem Designer) beeinflusst werden.
        /// </summary>
        public override void ChangePropertyAttribute()
        {
            try
            {
                base.ChangePropertyAttribute();
                // Properties are hidden from the property grid only when IsOwnControl is false and
                // GetParentIsDesignMode() returns true. The non-short-circuit & evaluates both
                // operands every time.
                if (!IsOwnControl & GetParentIsDesignMode())
                {
                    DrataTec.Function.DesignTime.SetBrowsable(this, "Parent", false);
                    DrataTec.Function.DesignTime.SetBrowsable(this, "AutoSize", false);
                    DrataTec.Function.DesignTime.SetBrowsable(this, "Enabled", false);
                    DrataTec.Function.DesignTime.SetBrowsable(this, "UseParentBackground", false);
                    DrataTec.Function.DesignTime.SetBrowsable(this, "DisableSizeInvalidate", false);
                    DrataTec.Function.DesignTime.SetBrowsable(this, "BackColor", false);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Initialisiert das Steuerelement.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                base.Initialize();

                // All drawing happens during WM_PAINT into an off-screen buffer. ResizeRedraw is
                // off, so a resize alone does not force a full repaint.
                this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.EnableNotifyMessage, true);
                this.SetStyle(ControlStyles.ResizeRedraw, false);
                this.DoubleBuffered = true;

                // Creates the child objects that layout and drawing use without null checks
                // (label, scroll bar, Border and both lists). Draw and the property setters rely
                // on this method having run.
                AdvancedLabel = new DrataTec.Controls.AdvancedLabel(false);
                ScrollBar = new DrataTec.Controls.AdvancedScrollBar(false);
                Border = new DrataTec.Components.Border(false);
                SystemItems = new ComponentListItemList(this);
                Items = new ComponentListItemList(this);
                AutoSize = false;
                // Default size 250 × 90. With 20-pixel rows, a few rows in both sections already
                // exceed this height and bring up the scroll bar.
                Size = new Size(250, 90);
                BackColor = Color.White;
                UseParentBackColor = false;
                // Hooking ListChanged makes every add or remove rerun CheckItemsProperty for both
                // lists.
                if (SystemItems is object)
                    SystemItems.ListChanged += SystemItems_ListChanged;
                if (Items is object)
                    Items.ListChanged += Items_ListChanged;

                if (Border is object)
                {
                    // The frame starts hidden, so by default the layout offsets come only from
                    // Padding.
                    Border.Visible = false;
                    Border.Parent = this;
                    Border.DrawMode = DrataTec.Constants.DrawMode.Parent;
                    Border.RemoveDesignerProperties = new string[] { "DisableColor" };
                }
                if (ScrollBar is object)
                {
                    // Starts hidden, and Draw shows it once the content is taller than the
                    // control. A ValueChange of 20 moves one wheel notch by 20 pixels, close to
                    // one default row.
                    ScrollBar.Style = DrataTec.Constants.ScrollBarStyle.Vertical;
                    ScrollBar.Parent = this;
                    ScrollBar.Visible = false;
                    ScrollBar.Padding = new Padding(0, 0, 0, 0);
                    ScrollBar.AutoBarWide = false;
                    ScrollBar.PercentBarWide = 35;
                    ScrollBar.ValueChange = 20;
                    // Only the left border side is drawn, forming a divider between the rows and
                    // the bar.
                    ScrollBar.Border.Sides = DrataTec.Constants.BorderSides.Left;
                    ScrollBar.ValueChanged += ScrollBar_ValueChanged;
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        #region "Steuerelementereignisse"
        /// <summary>
        /// Löst das Klick-Ereignis aus.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            try
            {
                // Click reaches subscribers only while MouseClickEnabled is true; otherwise the
                // base handler, and with it the Click event, is skipped.
                if (MouseClickEnabled)
                    base.OnClick(e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Löst das Doppelklick-Ereignis aus.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDoubleClick(EventArgs e)
        {
            try
            {
                // Same MouseClickEnabled gate as OnClick.
                if (MouseClickEnabled)
                    base.OnDoubleClick(e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Löst das Mausklick-Ereignis aus.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            try
            {
                // Same MouseClickEnabled gate as OnClick.
                if (MouseClickEnabled)
                    base.OnMouseClick(e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Löst das Mausdoppelklick-Ereignis aus.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            try
            {
                // Same MouseClickEnabled gate as OnClick.
                if (MouseClickEnabled)
                    base.OnMouseDoubleClick(e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Ermöglicht verwaltungsgeführte Steuerelemente, ihre Doppelpufferung wirksam zu machen.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The composited extended style makes Windows paint this window and its child
                // windows together, bottom to top, with double buffering.
                CreateParams CP = base.CreateParams;
                CP.ExStyle |= 33554432; // WS_EX_COMPOSITED
                return CP;
            }
        }
        #endregion
    }
}
