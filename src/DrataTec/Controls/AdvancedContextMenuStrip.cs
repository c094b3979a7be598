/*
 * Builds a ContextMenuStrip subclass that draws its own menu: it paints the background, then for
 * each visible item the hover and checked highlights, an image or a check mark, the text and a
 * separator line, and finally a one-pixel border. All of these colors and flags are designer
 * properties. Each setter stores its value, raises the shared PropertyChanged event and then the
 * property's own change event, and calls Invalidate so the next paint uses the new value. Hover
 * state is not stored anywhere; OnPaint asks MouseOnButton at paint time whether the cursor is
 * inside each item's bounds, and OnMouseMove and OnMouseLeave invalidate so the highlight follows
 * the cursor. Exceptions are caught in each method and passed to DrataTec.Function.ErrorF.Show,
 * together with the constants below.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DrataTec.Constants;
using System.Diagnostics;
using Microsoft.VisualBasic;
using System.Drawing.Text;
namespace DrataTec.Controls
{
    /// <summary>
    /// Both constructors give every backing field the same start value as its property's
    /// DefaultValue attribute. The Windows Forms designer compares a property against that
    /// attribute to decide whether to serialize it or allow a reset, so the two must stay equal.
    /// </summary>
    class AdvancedContextMenuStrip : ContextMenuStrip
    {
        /// <summary>
        /// Project, class and source names that every ErrorF.Show call in this class passes,
        /// together with the method name from ErrorF.GetCalledMethod, to tag the reported
        /// exception.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedContextMenuStrip";
        private const string cErrorSource = "Sample-Client";

        /// <summary>
        /// Backing field for FontColor, the text color of an enabled item when the cursor is not
        /// over it; the constructors set it to Black.
        /// </summary>
        private Color _FontColor;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Color), "Black"), Category("Darstellung"), Description("Bestimmt die Textfarbe.")]
        public Color FontColor
        {
            get
            {
                return _FontColor;
            }

            // Every setter in this class uses the same order: store the field, raise
            // PropertyChanged, raise the property's own event, then Invalidate. There is no
            // equality check, so assigning the current value still fires both events and repaints.
            // Both events receive null as their EventArgs, so handlers must not read members of e.
            set
            {
                _FontColor = value;
                OnPropertyChanged(null);
                OnFontColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Backing field for BorderColor, the pen color of the rectangle drawn around the client
        /// area as the last step of OnPaint.
        /// </summary>
        private Color _BorderColor;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Color), "LightGray"), Category("Darstellung"), Description("Bestimmt die Rahmenfarbe um das Objekt.")]
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }

            set
            {
                _BorderColor = value;
                OnPropertyChanged(null);
                OnBorderColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// When true, OnPaint draws a line along the bottom edge of each non-separator item except
        /// the one at the last index of Items. ToolStripSeparator items are drawn whatever this
        /// flag says.
        /// </summary>
        private bool _ShowSeperator;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(true), Category("Verhalten"), Description("Bestimmt einen Wert, welches angibt, ob eine Trennlinie gezeichnet werden soll.")]
        public bool ShowSeperator
        {
            get
            {
                return _ShowSeperator;
            }

            set
            {
                _ShowSeperator = value;
                OnPropertyChanged(null);
                OnShowSeperatorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Pen color for both the per-item bottom lines and the horizontal line drawn through
        /// ToolStripSeparator items.
        /// </summary>
        private Color _SeperatorColor;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Color), "LightGray"), Category("Darstellung"), Description("Bestimmt die Farbe der Trennlinie.")]
        public Color SeperatorColor
        {
            get
            {
                return _SeperatorColor;
            }

            set
            {
                _SeperatorColor = value;
                OnPropertyChanged(null);
                OnSeperatorColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Fill color for an enabled item's whole bounds while the cursor is inside them. Disabled
        /// items never get it, because the hover test is combined with Enabled.
        /// </summary>
        private Color _ItemHoverBackColor;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Color), "Gray"), Category("Darstellung"), Description("Bestimmt die Hintergrundfarbe des Elementes, wenn sich die Maus über das Objekt befindet.")]
        public Color ItemHoverBackColor
        {
            get
            {
                return _ItemHoverBackColor;
            }

            set
            {
                _ItemHoverBackColor = value;
                OnPropertyChanged(null);
                OnItemHoverBackColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Text color for an enabled item under the cursor; in OnPaint's text color choice it takes
        /// precedence over FontColor.
        /// </summary>
        private Color _ItemHoverFontColor;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Color), "White"), Category("Darstellung"), Description("Bestimmt die Textfarbe des Elementes, wenn sich die Maus über das Objekt befindet.")]
        public Color ItemHoverFontColor
        {
            get
            {
                return _ItemHoverFontColor;
            }

            set
            {
                _ItemHoverFontColor = value;
                OnPropertyChanged(null);
                OnItemHoverFontColorChanged(null);
                Invalidate();
            }
        }



        /// <summary>
        /// Text color for any item whose Enabled is false, whether or not the cursor is over it.
        /// </summary>
        private Color _ItemDisabledFontColor;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Color), "LightGray"), Category("Verhalten"), Description("Bestimmt die Textfarbe, wenn das Element inaktiv ist.")]
        public Color ItemDisabledFontColor
        {
            get
            {
                return _ItemDisabledFontColor;
            }

            set
            {
                _ItemDisabledFontColor = value;
                OnPropertyChanged(null);
                OnItemDisabledFontColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Every event in this class has the same custom accessors. Each reads the current
        /// delegate, builds a combined or reduced copy, and publishes it with
        /// Interlocked.CompareExchange only if the field still holds the delegate that was read. If
        /// another thread changed the field in between, the loop retries with the newer value, so
        /// concurrent add and remove calls do not overwrite each other. The backing field is hidden
        /// from debugger variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler ItemDisabledFontColorChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler ItemDisabledFontColorChanged { add { EventHandler handler = ItemDisabledFontColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref ItemDisabledFontColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = ItemDisabledFontColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref ItemDisabledFontColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler ItemHoverBackColorChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler ItemHoverBackColorChanged { add { EventHandler handler = ItemHoverBackColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref ItemHoverBackColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = ItemHoverBackColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref ItemHoverBackColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler ItemHoverFontColorChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler ItemHoverFontColorChanged { add { EventHandler handler = ItemHoverFontColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref ItemHoverFontColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = ItemHoverFontColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref ItemHoverFontColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler ShowSeperatorChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler ShowSeperatorChanged { add { EventHandler handler = ShowSeperatorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref ShowSeperatorChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = ShowSeperatorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref ShowSeperatorChangedEvent, value2, handler2); } while ((object)handler != handler2); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler SeperatorColorChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler SeperatorColorChanged { add { EventHandler handler = SeperatorColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref SeperatorColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = SeperatorColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref SeperatorColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler BorderColorChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler BorderColorChanged { add { EventHandler handler = BorderColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref BorderColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = BorderColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref BorderColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } }

        /// <summary>
        /// Every property setter raises PropertyChanged before that property's own event, so one
        /// subscription sees all appearance changes. The sender is the strip, and nothing in the
        /// arguments says which property changed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler PropertyChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler PropertyChanged { add { EventHandler handler = PropertyChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref PropertyChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = PropertyChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref PropertyChangedEvent, value2, handler2); } while ((object)handler != handler2); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler FontColorChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler FontColorChanged { add { EventHandler handler = FontColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref FontColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = FontColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref FontColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } }

        /// <summary>
        /// Fill for the image-margin strip of a checked ToolStripMenuItem when the cursor is not
        /// over it, or when the item is disabled; Color.Transparent skips this fill.
        /// </summary>
        private Color _ItemCheckedBackColor;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Color), "White"), Category("Darstellung"), Description("Bestimmt die Hintergrundfarbe des Elementes, wenn das Element aktiviert wurde.")]
        public Color ItemCheckedBackColor
        {
            get
            {
                return _ItemCheckedBackColor;
            }

            set
            {
                _ItemCheckedBackColor = value;
                OnPropertyChanged(null);
                OnItemCheckedBackColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Fill for the same margin strip of a checked, enabled item while the cursor is over it.
        /// Color.Transparent skips it, which leaves the full-width hover fill visible underneath.
        /// </summary>
        private Color _ItemCheckedHoverBackColor;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Color), "White"), Category("Darstellung"), Description("Bestimmt die Hintergrundfarbe des Elementes, wenn das Element aktiviert und sich die Maus über das Objekt befindet.")]
        public Color ItemCheckedHoverBackColor
        {
            get
            {
                return _ItemCheckedHoverBackColor;
            }

            set
            {
                _ItemCheckedHoverBackColor = value;
                OnPropertyChanged(null);
                OnItemCheckedHoverBackColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Backing field for ItemCheckedColor, the pen color of the tick drawn for checked items
        /// that show no image.
        /// </summary>
        private Color _ItemCheckedColor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler ItemCheckedBackColorChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler ItemCheckedBackColorChanged { add { EventHandler handler = ItemCheckedBackColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref ItemCheckedBackColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = ItemCheckedBackColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref ItemCheckedBackColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler ItemCheckedHoverBackColorChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler ItemCheckedHoverBackColorChanged { add { EventHandler handler = ItemCheckedHoverBackColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref ItemCheckedHoverBackColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = ItemCheckedHoverBackColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref ItemCheckedHoverBackColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } }


        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Color), "Black"), Category("Darstellung"), Description("Bestimmt die Farbe für den aktiven Status.")]
        public Color ItemCheckedColor
        {
            get
            {
                return _ItemCheckedColor;
            }

            set
            {
                _ItemCheckedColor = value;
                OnPropertyChanged(null);
                OnItemCheckedColorChanged(null);
                Invalidate();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private EventHandler ItemCheckedColorChangedEvent; [ReadOnly(false), Browsable(true)] public event EventHandler ItemCheckedColorChanged { add { EventHandler handler = ItemCheckedColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Combine(handler2, value); handler = Interlocked.CompareExchange(ref ItemCheckedColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } remove { EventHandler handler = ItemCheckedColorChangedEvent; EventHandler handler2; do { handler2 = handler; EventHandler value2 = (EventHandler)Delegate.Remove(handler2, value); handler = Interlocked.CompareExchange(ref ItemCheckedColorChangedEvent, value2, handler2); } while ((object)handler != handler2); } }

        /// <summary>
        /// The parameterless constructor and the IContainer overload assign identical start values.
        /// A changed default therefore has to be made in both constructors and in the matching
        /// DefaultValue attribute.
        /// </summary>
        public AdvancedContextMenuStrip()
        {
            _FontColor = Color.Black;
            _BorderColor = Color.LightGray;
            _ShowSeperator = true;
            _SeperatorColor = Color.LightGray;
            _ItemHoverBackColor = Color.Gray;
            _ItemHoverFontColor = Color.White;
            _ItemDisabledFontColor = Color.LightGray;
            _ItemCheckedBackColor = Color.White;
            _ItemCheckedHoverBackColor = Color.White;
            _ItemCheckedColor = Color.Black;
            try
            {
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        /// <summary>
        /// Passes the container to the base ContextMenuStrip, which adds the strip to it as a
        /// component, so the strip is disposed along with the container.
        /// </summary>
        public AdvancedContextMenuStrip(IContainer container) : base(container)
        {
            _FontColor = Color.Black;
            _BorderColor = Color.LightGray;
            _ShowSeperator = true;
            _SeperatorColor = Color.LightGray;
            _ItemHoverBackColor = Color.Gray;
            _ItemHoverFontColor = Color.White;
            _ItemDisabledFontColor = Color.LightGray;
            _ItemCheckedBackColor = Color.White;
            _ItemCheckedHoverBackColor = Color.White;
            _ItemCheckedColor = Color.Black;
            try
            {
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        /// <summary>
        /// Every On...Changed method copies the event field into a local before the null test, so a
        /// handler removed on another thread between the test and the call cannot cause a null
        /// invocation. A handler that throws is caught here and reported with the Console message
        /// type, so the exception never reaches the property setter. Handlers later in the
        /// invocation list are not called once one of them throws.
        /// </summary>
        internal void OnItemCheckedColorChanged(EventArgs e)
        {
            try
            {
                var handler = ItemCheckedColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        internal void OnItemCheckedHoverBackColorChanged(EventArgs e)
        {
            try
            {
                var handler = ItemCheckedHoverBackColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        internal void OnItemCheckedBackColorChanged(EventArgs e)
        {
            try
            {
                var handler = ItemCheckedBackColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        internal void OnItemDisabledFontColorChanged(EventArgs e)
        {
            try
            {
                var handler = ItemDisabledFontColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        internal void OnItemHoverBackColorChanged(EventArgs e)
        {
            try
            {
                var handler = ItemHoverBackColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        internal void OnItemHoverFontColorChanged(EventArgs e)
        {
            try
            {
                var handler = ItemHoverFontColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        internal void OnShowSeperatorChanged(EventArgs e)
        {
            try
            {
                var handler = ShowSeperatorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        internal void OnSeperatorColorChanged(EventArgs e)
        {
            try
            {
                var handler = SeperatorColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        internal void OnBorderColorChanged(EventArgs e)
        {
            try
            {
                var handler = BorderColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        /// <summary>
        /// Public, unlike the other raisers, so outside code can raise PropertyChanged as well;
        /// every setter calls it with null.
        /// </summary>
        public void OnPropertyChanged(EventArgs e)
        {
            try
            {
                var handler = PropertyChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        internal void OnFontColorChanged(EventArgs e)
        {
            try
            {
                var handler = FontColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        /// <summary>
        /// Tells whether the cursor currently lies inside the given item rectangle. Cursor.Position
        /// is in screen coordinates, so it is converted to this strip's client coordinates first,
        /// the same space that ToolStripItem.Bounds uses. Because it reads the live cursor rather
        /// than anything in the paint event, the result depends on where the mouse is at the moment
        /// OnPaint runs.
        /// </summary>
        private bool MouseOnButton(Rectangle RectangleItem)
        {
            try
            {
                var PointClient = PointToClient(Cursor.Position);
                // The containment test itself is done by Window.PointInRectangle; the if/else only
                // turns its result into true or false.
                if (DrataTec.Function.Window.PointInRectangle(RectangleItem, PointClient))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // On any exception the error is reported with the DebugConsole type and control
                // falls through to the final return, so that item is treated as not hovered.
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
            }

            return false;
        }

        /// <summary>
        /// The base handler runs first so the strip's own item selection still sees the move.
        /// Invalidate then forces a repaint, because OnPaint works out the hover colors from the
        /// cursor on every pass.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mea)
        {
            try
            {
                base.OnMouseMove(mea);
                Invalidate();
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        /// <summary>
        /// Repaints after the cursor leaves the strip, so the last hovered item loses its
        /// highlight; MouseOnButton then returns false for every item.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                base.OnMouseLeave(e);
                Invalidate();
            }
            catch (Exception ex)
            {
                {
                    DrataTec.Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }

        /// <summary>
        /// Draws the whole menu in one pass: a background fill, then each visible item in Items
        /// order, then the border on top. For an ordinary item the layers are the full hover fill,
        /// the checked margin fill, the image or a tick, the text, and the bottom line, so later
        /// layers cover earlier ones. The border rectangle is one pixel smaller than the client
        /// size because DrawRectangle covers the pixel at x + width, which would otherwise fall
        /// outside the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // paint background
                using (var b = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(b, ClientRectangle);

                // iterate over items of contextmenu
                {
                    // Indexes run from 0 to Count - 1. With no items the loop body never runs, and
                    // only the background and border are drawn.
                    var loopTo = Items.Count - 1;
                    for (int i = 0; i <= loopTo; i++)
                    {
                        // Hidden items are skipped entirely, including their bottom line. The
                        // last-index check further down counts all items, visible or not.
                        if (Items[i].Visible)
                        {
                            // Separators take the else branch at the end. Every other item,
                            // including items that are not menu items, goes through hover, image,
                            // text and bottom-line drawing.
                            if (!(Items[i] is ToolStripSeparator))
                            {
                                // Paint ItemHoverBackColor when Mouse is over Item
                                if (MouseOnButton(Items[i].Bounds) & Items[i].Enabled)
                                {
                                    // Fills the item's full Bounds. The & operator evaluates both
                                    // sides, so MouseOnButton runs even for disabled items.
                                    using (var backBrush = new SolidBrush(ItemHoverBackColor))
                                        e.Graphics.FillRectangle(backBrush, Items[i].Bounds);
                                }

                                // Paint checked back color when Item is Checked
                                if (Items[i] as ToolStripMenuItem != null)
                                {
                                    // Only ToolStripMenuItem has Checked, and the as-test above
                                    // guards this cast. The checked fill starts one pixel in from
                                    // the item's left edge, is ImageScalingSize.Width + 10 wide
                                    // (26 pixels for a 16-pixel size) and spans the item's full
                                    // height.
                                    if (((ToolStripMenuItem)Items[i]).Checked)
                                    {
                                        // An item that is both hovered and enabled uses the hover
                                        // variant. A checked item that is disabled or not hovered
                                        // uses ItemCheckedBackColor instead. In either case
                                        // Color.Transparent means the fill is skipped.
                                        if (MouseOnButton(Items[i].Bounds) & Items[i].Enabled)
                                        {
                                            if (ItemCheckedHoverBackColor != Color.Transparent)
                                            {
                                                // draw ItemCheckedHoverBackColor
                                                using (var backBrush = new SolidBrush(ItemCheckedHoverBackColor))
                                                    e.Graphics.FillRectangle(backBrush, new Rectangle(Items[i].Bounds.X + 1, Items[i].Bounds.Y, ImageScalingSize.Width + 10, Items[i].Bounds.Height));
                                            }
                                        }
                                        else if (ItemCheckedBackColor != Color.Transparent)
                                        {
                                            // draw ItemCheckedBackColor
                                            using (var backBrush = new SolidBrush(ItemCheckedBackColor))
                                                e.Graphics.FillRectangle(backBrush, new Rectangle(Items[i].Bounds.X + 1, Items[i].Bounds.Y, ImageScalingSize.Width + 10, Items[i].Bounds.Height));
                                        }
                                    }
                                }

                                // Draw Image of the Item
                                if (Items[i].Image != null & ShowImageMargin)
                                {
                                    // An image is drawn only when ShowImageMargin is true. It is
                                    // placed 5 pixels from the item's left edge and scaled to
                                    // ImageScalingSize. Its vertical offset is half the item
                                    // height minus half the scaling width; an item height of 22
                                    // and a size of 16 give Y + 3. When this branch runs, a
                                    // checked item shows its image and no tick.
                                    e.Graphics.DrawImage(Items[i].Image, Items[i].Bounds.X + 5, (int)Math.Round(Items[i].Bounds.Y + (Items[i].Bounds.Height / 2d - ImageScalingSize.Width / 2d)), ImageScalingSize.Width, ImageScalingSize.Height);
                                }
                                else if (Items[i] as ToolStripMenuItem != null && ((ToolStripMenuItem)Items[i]).Checked)  // Draw Checked Shape
                                {
                                    // Without an image, or with the margin hidden, a checked menu
                                    // item gets a drawn tick instead. Antialiasing is switched on
                                    // here and stays on the Graphics for the rest of this paint
                                    // pass, including later items.
                                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                    using (var p = new Pen(ItemCheckedColor))
                                    {
                                        // draw left line
                                        var loopTo1 = 2;
                                        // The tick is placed from the item's top-left corner and
                                        // ImageScalingSize, not from the item height. With a 16x16
                                        // size the horizontal base is (16 + 10) / 2 - 7.5 = 5.5,
                                        // so this stroke runs from about (Bounds.X + 18.5,
                                        // Bounds.Y + 3.5) down to (Bounds.X + 10.5, Bounds.Y +
                                        // 13.5) before Math.Round. The loop counter does not
                                        // appear in the coordinates, so both passes draw the same
                                        // segment.
                                        for (int i2 = 1; i2 <= loopTo1; i2++)
                                            e.Graphics.DrawLine(p, new Point((int)Math.Round(Items[i].Bounds.X + ((ImageScalingSize.Width + 10) / 2d - 7.5) + 15d - 1d - 1d), (int)Math.Round(Items[i].Bounds.Y + (ImageScalingSize.Height / 2d - 7.5) + 1d + 2d)), new Point((int)Math.Round(Items[i].Bounds.X + ((ImageScalingSize.Width + 10) / 2d - 7.5) + 1d + 4d), (int)Math.Round(Items[i].Bounds.Y + (ImageScalingSize.Height / 2d - 7.5) + 1d + 2d + 15d - 5d)));
                                    }

                                    // draw right line
                                    using (var p = new Pen(ItemCheckedColor))
                                    {
                                        var loopTo2 = 2;
                                        // The second stroke starts where the first one ends, at
                                        // (Bounds.X + 10.5, Bounds.Y + 13.5) for a 16x16 size, and
                                        // rises to (Bounds.X + 7.5, Bounds.Y + 10.5), which forms
                                        // the short arm of the tick.
                                        for (int i2 = 1; i2 <= loopTo2; i2++)
                                            e.Graphics.DrawLine(p, new Point((int)Math.Round(Items[i].Bounds.X + ((ImageScalingSize.Width + 10) / 2d - 7.5) + 1d + 4d), (int)Math.Round(Items[i].Bounds.Y + (ImageScalingSize.Height / 2d - 7.5) + 1d + 2d + 15d - 5d)), new Point((int)Math.Round(Items[i].Bounds.X + ((ImageScalingSize.Width + 10) / 2d - 7.5) + 1d + 1d), (int)Math.Round(Items[i].Bounds.Y + (ImageScalingSize.Height / 2d - 7.5) + 1d + 2d + 15d - 8d)));
                                    }
                                }

                                // Draw ItemText
                                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                                // The text size from Text.MeasureText is used only to center the
                                // text vertically; the horizontal position does not depend on it.
                                // ClearTypeGridFit, set just above, stays on the Graphics for
                                // later drawing, just as SmoothingMode does.
                                var TextSize = DrataTec.Function.Text.MeasureText(e.Graphics,  Items[i].Text,Font);
                                Color TmpColor;
                                // The text color is chosen in this order: hovered and enabled
                                // gives ItemHoverFontColor, enabled gives FontColor, and otherwise
                                // ItemDisabledFontColor. A disabled item therefore keeps its
                                // disabled color under the cursor.
                                if (MouseOnButton(Items[i].Bounds) & Items[i].Enabled)
                                {
                                    TmpColor = ItemHoverFontColor;
                                }
                                else if (Items[i].Enabled)
                                {
                                    TmpColor = FontColor;
                                }
                                else
                                {
                                    TmpColor = ItemDisabledFontColor;
                                }

                                using (var Brush = new SolidBrush(TmpColor))
                                {
                                    // With the image margin shown, the text starts at Bounds.X + 5
                                    // + 5 + ImageScalingSize.Width + 12, which is Bounds.X + 38
                                    // for a 16-pixel size. Without the margin it starts a fixed 12
                                    // pixels from the client's left edge. Vertically it is
                                    // centered: an item height of 22 and a text height of 15 give
                                    // Bounds.Y + 3.5, which Math.Round then rounds.
                                    if (ShowImageMargin)
                                        e.Graphics.DrawString(Items[i].Text, Font, Brush, new Point(Items[i].Bounds.X + 5 + 5 + ImageScalingSize.Width + 12, (int)Math.Round(Items[i].Bounds.Y + (Items[i].Bounds.Height / 2d - TextSize.Height / 2d))));
                                    else
                                        e.Graphics.DrawString(Items[i].Text, Font, Brush, new Point(12, (int)Math.Round(Items[i].Bounds.Y + (Items[i].Bounds.Height / 2d - TextSize.Height / 2d))));
                                }

                                // Draw Seperator
                                if (!(i == Items.Count - 1))
                                {
                                    // The item at the last index of Items gets no bottom line, and
                                    // ShowSeperator set to false turns the line off for all items.
                                    if (ShowSeperator)
                                    {
                                        // The line lies on Bounds.Y + Bounds.Height, the first row
                                        // below the item, and runs across the item's full width.
                                        using (var p = new Pen(SeperatorColor))
                                            e.Graphics.DrawLine(p, new Point(Items[i].Bounds.X, Items[i].Bounds.Y + Items[i].Bounds.Height), new Point(Items[i].Bounds.X + Items[i].Bounds.Width, Items[i].Bounds.Y + Items[i].Bounds.Height));
                                    }
                                }
                            }
                            else
                            {
                                // A ToolStripSeparator is drawn as a single horizontal line in
                                // SeperatorColor through the vertical middle of its bounds,
                                // whatever ShowSeperator says. No hover, check or text drawing
                                // happens for it.
                                using (var p = new Pen(SeperatorColor))
                                {
                                    // The line starts at the same x as the item text, so it lines
                                    // up with the text column: Bounds.X + 38 for a 16-pixel size
                                    // with the margin shown, or 12 without the margin. It runs to
                                    // the item's right edge.
                                    if (ShowImageMargin)
                                        e.Graphics.DrawLine(p, new Point(Items[i].Bounds.X + 5 + 5 + ImageScalingSize.Width + 12, (int)Math.Round(Items[i].Bounds.Y + (Items[i].Bounds.Height / 2d))), new Point(Items[i].Bounds.X + Items[i].Bounds.Width, (int)Math.Round(Items[i].Bounds.Y + (Items[i].Bounds.Height / 2d))));
                                    else
                                        e.Graphics.DrawLine(p, new Point(12, (int)Math.Round(Items[i].Bounds.Y + (Items[i].Bounds.Height / 2d))), new Point(Items[i].Bounds.X + Items[i].Bounds.Width, (int)Math.Round(Items[i].Bounds.Y + (Items[i].Bounds.Height / 2d))));
                                }
                            }
                        }
                    }
                }

                // Draw Border
                using (var p = new Pen(BorderColor))
                    e.Graphics.DrawRectangle(p, new Rectangle(0, 0, (ClientRectangle.Width - 1), (ClientRectangle.Height - 1)));
            }
            catch (Exception ex)
            {
                {
                    // If any step throws, the remaining items and the border are not drawn in this
                    // pass, and the exception is reported with the MessageBox type.
                    DrataTec.Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                }
            }
        }
    }
}
