/*
 * Paints a colored border, a filled or rounded box, or an ellipse for a host control, as a
 * component derived from Model.IComponent that is drawn on demand through Draw instead of handling
 * its own paint. Each appearance property setter stores its value, raises OnPropertyChanged and
 * its own change event, then calls Invalidate; Fill, DrawMode, IsOwnComponent and the
 * rounded-corner setters also refresh designer flags through ChangePropertyAttribute. Draw picks a
 * target box from the DrawMode it is given: inside the Parent, around the Parent on its
 * DrawingParent, or inside the rectangle the caller supplies. It records that box in CurrentSize
 * and CurrentLocation and hands it to DrawParent or DrawDrawingParent. GetAbsoluteLocation and
 * GetAbsoluteSize later read CurrentSize to report how much space the painted sides take. The
 * constructors and every method below the event accessors catch their own exceptions and report
 * them through ErrorF.Show instead of rethrowing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Designer;
using DrataTec.Function;
using Window = DrataTec.Function.Window;
using Microsoft.VisualBasic.CompilerServices;
using DrawMode = DrataTec.Constants.DrawMode;

namespace DrataTec.Components
{
    /// <summary>
    /// ColorBoxDesigner supplies the design-time behaviour, and DesignTimeVisible lets the
    /// component show up on a design surface; the class is internal, so only this assembly can
    /// create it.
    /// </summary>
    [Designer(typeof(ColorBoxDesigner))]
    [DesignTimeVisible(true)]
    internal class ColorBox : Model.IComponent
    {
        /// <summary>
        /// Backing fields for the public properties. Both constructors seed them with exactly the
        /// values the DefaultValue attributes name, which is what lets designer serialization skip
        /// untouched properties. If one side changes without the other, forms start writing out the
        /// default or silently drop a value the user picked.
        /// </summary>
        private Color _Color;
        private BorderSides _Sides;
        /// <summary>
        /// Thickness of each painted side; the Wide setter keeps it at 1 or more, and DrawParent
        /// may clamp it further for small boxes.
        /// </summary>
        private int _Wide;
        private bool _Fill;
        /// <summary>
        /// Chooses the branch taken in DrawParent; DrawDrawingParent never reads it.
        /// </summary>
        private ColorBoxStyle _Style;
        /// <summary>
        /// Read only by the CustomRectangle and Circle styles, as an offset from the drawn location
        /// plus a width and height.
        /// </summary>
        private Rectangle _CustomRectangle;
        /// <summary>
        /// Handed unchanged to Graphic.FillRoundedRectangle for the RoundedRectangle style,
        /// together with _RoundedCornersSides.
        /// </summary>
        private int _RoundedCornersDiamater;
        private RoundedCornersSides _RoundedCornersSides;
        /// <summary>
        /// Delegate fields behind the custom event accessors below; DebuggerBrowsable Never hides
        /// them from the debugger's variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler SidesChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ColorChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler WideChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler FillChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler StyleChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler CustomRectangleChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler RoundedCornersDiamaterChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler RoundedCornersSidesChangedEvent;
        /// <summary>
        /// These three constants go to ErrorF.Show in every catch block of the class, together with
        /// the caller that ErrorF.GetCalledMethod reports.
        /// </summary>
        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "ColorBox";
        private const string cTitle = "Northwind-EVRATIX";

        /// <summary>
        /// RefreshProperties.All makes the property grid re-read every property after this one
        /// changes, so read-only and browsable flags set by ChangePropertyAttribute appear at once.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(15), RefreshProperties(RefreshProperties.All)]
        [Category("Verhalten"), Description("Bestimmt den Radius der abgerundeten Ecke.")]
        public int RoundedCornersDiamater
        {
            get => _RoundedCornersDiamater;

            // There is no comparison with the old value: assigning the current value again still
            // raises both notifications and repaints. The field is stored first, so handlers and
            // the repaint already see the new value.
            set
            {
                _RoundedCornersDiamater = value;
                ChangePropertyAttribute();
                OnPropertyChanged(null);
                OnRoundedCornersDiamaterChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Decides which corners Graphic.FillRoundedRectangle rounds; it has no effect unless Style
        /// is RoundedRectangle.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(RoundedCornersSides), "All"), RefreshProperties(RefreshProperties.All)]
        [Category("Verhalten"), Description("Bestimmt die Seiten an dem die abgerundeten Ecke dargestellt werden soll")]
        public RoundedCornersSides RoundedCornersSides
        {
            get => _RoundedCornersSides;

            // Same order as RoundedCornersDiamater: store, refresh the designer flags, notify,
            // then invalidate.
            set
            {
                _RoundedCornersSides = value;
                ChangePropertyAttribute();
                OnPropertyChanged(null);
                OnRoundedCornersSidesChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Used only by the CustomRectangle and Circle styles in DrawParent; the default 0,0,0,0
        /// paints nothing visible.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Rectangle), "0,0,0,0")]
        [Category("Layout"), Description("Bestimmt den zu zeichenden Bereich, wenn der Stil auf CustomRectangle gesetzt worden ist.")]
        public Rectangle CustomRectangle
        {
            get => _CustomRectangle;

            // Unlike the rounded-corner setters this one skips ChangePropertyAttribute, whose
            // flags depend only on Fill, DrawMode, Parent and IsOwnComponent.
            set
            {
                _CustomRectangle = value;
                OnPropertyChanged(null);
                OnCustomRectangleChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Only DrawParent looks at Style, so in DrawMode.DrawingParent the component always paints
        /// side bars whatever this is set to.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(ColorBoxStyle), "Rectangle")]
        [Category("Verhalten"), Description("Bestimmt den Stil des Steuerelementes.")]
        public ColorBoxStyle Style
        {
            get => _Style;

            // Store, notify, repaint; no designer flags depend on the style.
            set
            {
                _Style = value;
                OnPropertyChanged(null);
                OnStyleChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Hides the base DrawMode so that changing it also re-runs ChangePropertyAttribute, which
        /// ties the read-only state of Fill and DrawMode to the mode. The value itself is kept by
        /// the base class, and this setter raises no change event and does not invalidate.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(DrawMode), "Parent"), RefreshProperties(RefreshProperties.All)]
        [Category("Entwurf")]
        [Description("Bestimmt, ob die Komponente mithilfe der Parent-Eigenschaft oder der DrawingParent-Eigenschaft gezeichnet werden soll.")]
        public new DrawMode DrawMode
        {
            get => base.DrawMode;

            set
            {
                base.DrawMode = value;
                ChangePropertyAttribute();
            }
        }

        /// <summary>
        /// Read-only in the grid and hidden from designer serialization, so it is only set from
        /// code, as the bool constructor does. The setter re-runs ChangePropertyAttribute because
        /// that method changes nothing while IsOwnComponent is true.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Entwurf")]
        [Description("Bestimmt, ob die Komponente als eigenständiges Objekt oder in einem Steuerelement genutzt werden soll.")]
        public new bool IsOwnComponent
        {
            get => base.IsOwnComponent;

            set
            {
                base.IsOwnComponent = value;
                ChangePropertyAttribute();
            }
        }

        /// <summary>
        /// Sides is tested bit by bit everywhere, so a combined value such as Top | Left paints
        /// several sides and also changes how each bar is cut at the corners.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(BorderSides), "Left")]
        [Category("Darstellung"), Description("Gibt die Rahmenseite ab, an denen gezeichnet werden soll.")]
        public BorderSides Sides
        {
            get => _Sides;

            // Store, notify, repaint; GetAbsoluteLocation and GetAbsoluteSize also depend on this
            // value.
            set
            {
                _Sides = value;
                OnPropertyChanged(null);
                OnSidesChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Used when GetParentEnabled() returns true; otherwise both draw methods paint with
        /// DisableColor instead.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "Cyan")]
        [Category("Darstellung")]
        [Description("Die Farbe des Rechteckes.")]
        public Color Color
        {
            get => _Color;

            // Store, notify, repaint; the new color takes effect on the next Draw call.
            set
            {
                _Color = value;
                OnPropertyChanged(null);
                OnColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Side thickness. In DrawParent and the absolute size methods it is clamped to half the
        /// box; DrawDrawingParent uses it as is.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(5)]
        [Category("Verhalten")]
        [Description("Gibt die Breite des Rechteckes ab.")]
        public int Wide
        {
            get => _Wide;

            // Values below 1 throw ArgumentOutOfRangeException straight to the caller, because no
            // property setter has a try block, and then the field, the events and the repaint are
            // all skipped. Example: Wide = 0 throws and leaves the old width; Wide = 1 is stored
            // and notified.
            set
            {
                if (value >= 1)
                    _Wide = value;
                else
                {
                    throw new ArgumentOutOfRangeException("Wide", "Der Wert " + value.ToString() + " ist für die Wide ungültig. Wide muss größer als oder gleich 1 sein.");
                }

                OnPropertyChanged(null);
                OnWideChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// In DrawMode.Parent, Fill makes Draw use the parent's whole client area instead of
        /// Location and Size.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Verhalten"), Description("Bestimmt, ob das Rechteck automatisch an einem Objekt gebunden oder in einem bestimmten Bereich gezeichnet werden soll.")]
        public bool Fill
        {
            get => _Fill;

            // Fill also decides in ChangePropertyAttribute whether Size and Location are editable,
            // so the designer flags are refreshed before listeners are told.
            set
            {
                _Fill = value;
                ChangePropertyAttribute();
                OnPropertyChanged(null);
                OnFillChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Custom add and remove swap the delegate with Interlocked.CompareExchange: read the
        /// field, build the combined list, and store it only if the field still holds what was
        /// read, otherwise retry with the newer value. Subscribers can thus be added from several
        /// threads without a lock and without overwriting each other's handlers. The other seven
        /// events repeat this pattern, each with its own field.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler SidesChanged
        {
            add
            {
                EventHandler handler = SidesChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref SidesChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
            // Delegate.Remove yields null once the last handler is gone, which is the state the
            // raise methods test for.
            remove
            {
                EventHandler handler = SidesChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref SidesChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Raised from the Color setter through OnColorChanged, after the new color is stored.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ColorChanged
        {
            add
            {
                EventHandler handler = ColorChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref ColorChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
            remove
            {
                EventHandler handler = ColorChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref ColorChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Raised only for accepted values; a rejected Wide throws before OnWideChanged runs.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler WideChanged
        {
            add
            {
                EventHandler handler = WideChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref WideChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
            remove
            {
                EventHandler handler = WideChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref WideChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Raised after ChangePropertyAttribute has already updated the Size and Location flags.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FillChanged
        {
            add
            {
                EventHandler handler = FillChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref FillChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
            remove
            {
                EventHandler handler = FillChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref FillChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Raised for every Style assignment, including one that repeats the current style.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler StyleChanged
        {
            add
            {
                EventHandler handler = StyleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref StyleChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
            remove
            {
                EventHandler handler = StyleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref StyleChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Raised by the CustomRectangle setter through OnCustomRectangleChanged.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler CustomRectangleChanged
        {
            add
            {
                EventHandler handler = CustomRectangleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref CustomRectangleChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
            remove
            {
                EventHandler handler = CustomRectangleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref CustomRectangleChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Raised by the RoundedCornersDiamater setter after the designer flags are refreshed.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedCornersDiamaterChanged
        {
            add
            {
                EventHandler handler = RoundedCornersDiamaterChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref RoundedCornersDiamaterChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
            remove
            {
                EventHandler handler = RoundedCornersDiamaterChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref RoundedCornersDiamaterChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Raised by the RoundedCornersSides setter after the designer flags are refreshed.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedCornersSidesChanged
        {
            add
            {
                EventHandler handler = RoundedCornersSidesChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref RoundedCornersSidesChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
            remove
            {
                EventHandler handler = RoundedCornersSidesChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref RoundedCornersSidesChangedEvent, handler3, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Parameterless constructor, which Clone also uses; it seeds the defaults and leaves
        /// IsOwnComponent and DrawMode to the base class.
        /// </summary>
        public ColorBox()
        {
            _Color = Color.Cyan;
            _Sides = BorderSides.Left;
            _Wide = 5;
            _Fill = true;
            _Style = ColorBoxStyle.Rectangle;
            _CustomRectangle = new Rectangle(0, 0, 0, 0);
            _RoundedCornersDiamater = 15;
            _RoundedCornersSides = RoundedCornersSides.All;

            try
            {
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Hands the flag to the base constructor and then assigns it again through the property so
        /// ChangePropertyAttribute runs. It then sets DrawMode.None, under which Draw paints into
        /// whatever rectangle it is given. Errors here are reported with MessageTyp.MessageBox,
        /// while the rest of the class uses Console or DebugConsole.
        /// </summary>
        public ColorBox(bool IsOwnComponent) : base(IsOwnComponent)
        {
            _Color = Color.Cyan;
            _Sides = BorderSides.Left;
            _Wide = 5;
            _Fill = true;
            _Style = ColorBoxStyle.Rectangle;
            _CustomRectangle = new Rectangle(0, 0, 0, 0);
            _RoundedCornersDiamater = 15;
            _RoundedCornersSides = RoundedCornersSides.All;

            try
            {
                // this. is needed because the parameter has the same name as the property.
                this.IsOwnComponent = IsOwnComponent;
                DrawMode = DrawMode.None;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The delegate is copied to a local before the null test, so a concurrent remove cannot
        /// null it between the check and the call. A handler that throws stops the handlers after
        /// it in the list. The exception is reported to the console and never reaches the setter
        /// that raised the event, so the setter still goes on to Invalidate.
        /// </summary>
        internal void OnRoundedCornersDiamaterChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = RoundedCornersDiamaterChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same copy, test and invoke pattern as OnRoundedCornersDiamaterChanged; handler errors
        /// are reported, not rethrown.
        /// </summary>
        internal void OnRoundedCornersSidesChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = RoundedCornersSidesChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same pattern; every setter in this class passes null for the EventArgs.
        /// </summary>
        internal void OnCustomRectangleChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = CustomRectangleChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same pattern, raised by the Sides setter.
        /// </summary>
        internal void OnSidesChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = SidesChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same pattern, raised by the Color setter.
        /// </summary>
        internal void OnColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = ColorChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same pattern, raised by the Wide setter once the value has passed the range check.
        /// </summary>
        internal void OnWideChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = WideChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same pattern, raised by the Fill setter.
        /// </summary>
        internal void OnFillChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = FillChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same pattern, raised by the Style setter.
        /// </summary>
        internal void OnStyleChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = StyleChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// True only when DestinationParent sits directly in SourceParent.Controls; a grandchild
        /// gives false. A null SourceParent throws inside the try and also gives false, after a
        /// debug-console report.
        /// </summary>
        private bool ExistsParent(Control SourceParent, Control DestinationParent)
        {
            bool result;
            try
            {
                if (SourceParent.Controls.Contains(DestinationParent))
                    result = true;
                else
                    result = false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Paints inside the box given by Location and Size. num is the thickness of the left and
        /// right bars and num2 of the top and bottom bars, each clamped so two opposite bars never
        /// cover more than the box. Rectangle is the area being repainted and is only consulted on
        /// the bSpecial path.
        /// </summary>
        private void DrawParent(Graphics g, bool bSpecial, Point Location, Size Size, Rectangle Rectangle)
        {
            Color color;
            int num;
            int num2;
            Rectangle rect = default;
            try
            {
                // Picks DisableColor whenever GetParentEnabled() is false, for every style and
                // side.
                color = GetParentEnabled() ? this.Color : this.DisableColor;
                // Example: Wide 5 with Size.Width 8 gives 10 > 8, so num = Math.Round(4.0) = 4.
                // Width 9 gives Math.Round(4.5) = 4, because Math.Round rounds halves to the even
                // neighbour. Width 10 fails the test and keeps num = 5.
                num = checked(Wide * 2) > Size.Width ? checked((int)Math.Round(Size.Width / 2.0)) : Wide;
                num2 = checked(Wide * 2) > Size.Height ? checked((int)Math.Round(Size.Height / 2.0)) : Wide;
                // The bSpecial path works out the same bars but clips each one against the repaint
                // Rectangle with Window.ClipRectangle. Depending on how Window.PointInRectangle
                // relates the two rectangles, it fills either the whole bar or only the clipped
                // part.
                if (bSpecial)
                {
                    switch (Style)
                    {
                        case ColorBoxStyle.Rectangle:
                            {
                                Rectangle rectangle;
                                if ((Sides & BorderSides.Left) == BorderSides.Left)
                                {
                                    // The left bar loses num2 at each end where a top or bottom
                                    // bar is present, so the corners are painted only once.
                                    rectangle = (Sides & BorderSides.Top) == BorderSides.Top && (Sides & BorderSides.Bottom) == BorderSides.Bottom ? checked(new Rectangle(Location.X, Location.Y + num2, num, Size.Height - 2 * num2)) : ((Sides & BorderSides.Top) == BorderSides.Top ? checked(new Rectangle(Location.X, Location.Y + num2, num, Size.Height - num2)) : ((Sides & BorderSides.Bottom) == BorderSides.Bottom ? new Rectangle(Location.X, Location.Y, num, checked(Size.Height - num2)) : new Rectangle(Location.X, Location.Y, num, Size.Height)));
                                    rect = Window.ClipRectangle(rectangle, Rectangle);
                                    if (Window.PointInRectangle(Rectangle, rectangle) & rect.Width == 0)
                                        g.FillRectangle(new SolidBrush(color), rectangle);
                                    else if (Window.PointInRectangle(Rectangle, rectangle) | Window.PointInRectangle(rectangle, Rectangle))
                                        g.FillRectangle(new SolidBrush(color), rect);
                                }

                                // The top bar spans the full width at height num.
                                if ((Sides & BorderSides.Top) == BorderSides.Top)
                                {
                                    rectangle = new Rectangle(Location.X, Location.Y, Size.Width, num);
                                    rect = Window.ClipRectangle(rectangle, Rectangle);
                                    if (Window.PointInRectangle(Rectangle, rectangle) & rect.Height == 0)
                                        g.FillRectangle(new SolidBrush(color), rectangle);
                                    else if (Window.PointInRectangle(Rectangle, rectangle) | Window.PointInRectangle(rectangle, Rectangle))
                                        g.FillRectangle(new SolidBrush(color), rect);
                                }

                                if ((Sides & BorderSides.Bottom) == BorderSides.Bottom)
                                {
                                    rectangle = new Rectangle(Location.X, checked(Location.Y + Size.Height - num), Size.Width, num2);
                                    rect = Window.ClipRectangle(rectangle, Rectangle);
                                    if (Window.PointInRectangle(Rectangle, rectangle) & rect.Height == 0)
                                        g.FillRectangle(new SolidBrush(color), rectangle);
                                    else if (Window.PointInRectangle(Rectangle, rectangle) | Window.PointInRectangle(rectangle, Rectangle))
                                        g.FillRectangle(new SolidBrush(color), rect);
                                }

                                // The right bar is shortened like the left one but is placed at
                                // Location.X + Size.Width - num.
                                if ((Sides & BorderSides.Right) == BorderSides.Right)
                                {
                                    rectangle = (Sides & BorderSides.Top) == BorderSides.Top && (Sides & BorderSides.Bottom) == BorderSides.Bottom ? checked(new Rectangle(Location.X + Size.Width - num, Location.Y + num2, num, Size.Height - 2 * num2)) : ((Sides & BorderSides.Top) == BorderSides.Top ? checked(new Rectangle(Location.X + Size.Width - num, Location.Y + num2, num, Size.Height - num2)) : ((Sides & BorderSides.Bottom) == BorderSides.Bottom ? checked(new Rectangle(Location.X + Size.Width - num, Location.Y, num, Size.Height - num2)) : new Rectangle(checked(Location.X + Size.Width - num), Location.Y, num, Size.Height)));
                                    rect = Window.ClipRectangle(rectangle, Rectangle);
                                    if (Window.PointInRectangle(Rectangle, rectangle) & rect.Width == 0)
                                        g.FillRectangle(new SolidBrush(color), rectangle);
                                    else if (Window.PointInRectangle(Rectangle, rectangle) | Window.PointInRectangle(rectangle, Rectangle))
                                        g.FillRectangle(new SolidBrush(color), rect);
                                }

                                break;
                            }
                        case ColorBoxStyle.RoundedRectangle:
                            Graphic.FillRoundedRectangle(g, rect, RoundedCornersDiamater, new SolidBrush(color), RoundedCornersSides);
                            break;
                        // CustomRectangle is an offset from Location, not an absolute position:
                        // Location (10,10) with CustomRectangle (5,5,20,20) fills (15,15,20,20).
                        // Sides and Wide play no part.
                        case ColorBoxStyle.CustomRectangle:
                            rect = new Rectangle(checked(Location.X + CustomRectangle.Location.X), checked(Location.Y + CustomRectangle.Location.Y), CustomRectangle.Size.Width, CustomRectangle.Size.Height);
                            g.FillRectangle(new SolidBrush(color), rect);
                            break;
                        // Uses the same offset box as CustomRectangle but fills an ellipse, so a
                        // box that is not square gives an oval.
                        case ColorBoxStyle.Circle:
                            rect = new Rectangle(checked(Location.X + CustomRectangle.Location.X), checked(Location.Y + CustomRectangle.Location.Y), CustomRectangle.Size.Width, CustomRectangle.Size.Height);
                            g.FillEllipse(new SolidBrush(color), rect);
                            break;
                    }
                }
                else
                {
                    switch (Style)
                    {
                        // Top and bottom bars span the full width, while right and left bars lose
                        // num2 at each end that has a horizontal bar. With Sides All, Location
                        // (0,0), Size 100x40 and Wide 5 the bars are (0,0,100,5), (95,5,5,30),
                        // (0,35,100,5) and (0,5,5,30).
                        case ColorBoxStyle.Rectangle:
                            if ((Sides & BorderSides.Top) == BorderSides.Top)
                                g.FillRectangle(new SolidBrush(color), new Rectangle(Location.X, Location.Y, Size.Width, num2));

                            if ((Sides & BorderSides.Right) == BorderSides.Right)
                                g.FillRectangle(
                                    new SolidBrush(color),
                                    (Sides & BorderSides.Top) == BorderSides.Top && (Sides & BorderSides.Bottom) == BorderSides.Bottom
                                        ? checked(new Rectangle(Location.X + Size.Width - num, Location.Y + num2, num, Size.Height - 2 * num2))
                                        : ((Sides & BorderSides.Top) == BorderSides.Top
                                            ? checked(new Rectangle(Location.X + Size.Width - num, Location.Y + num2, num, Size.Height - num2))
                                            : ((Sides & BorderSides.Bottom) == BorderSides.Bottom
                                                ? checked(new Rectangle(Location.X + Size.Width - num, Location.Y, num, Size.Height - num2))
                                                : new Rectangle(checked(Location.X + Size.Width - num), Location.Y, num, Size.Height))));

                            if ((Sides & BorderSides.Bottom) == BorderSides.Bottom)
                                g.FillRectangle(new SolidBrush(color), new Rectangle(Location.X, checked(Location.Y + Size.Height - num2), Size.Width, num2));

                            if ((Sides & BorderSides.Left) == BorderSides.Left)
                                g.FillRectangle(
                                    new SolidBrush(color),
                                    (Sides & BorderSides.Top) == BorderSides.Top && (Sides & BorderSides.Bottom) == BorderSides.Bottom
                                        ? checked(new Rectangle(Location.X, Location.Y + num2, num, Size.Height - 2 * num2))
                                        : ((Sides & BorderSides.Top) == BorderSides.Top
                                            ? checked(new Rectangle(Location.X, Location.Y + num2, num, Size.Height - num2))
                                            : ((Sides & BorderSides.Bottom) == BorderSides.Bottom ? new Rectangle(Location.X, Location.Y, num, checked(Size.Height - num2)) : new Rectangle(Location.X, Location.Y, num, Size.Height))));

                            break;
                        // Fills the whole box with rounded corners; Sides and Wide are ignored for
                        // this style.
                        case ColorBoxStyle.RoundedRectangle:
                            rect = new Rectangle(Location, Size);
                            Graphic.FillRoundedRectangle(g, rect, RoundedCornersDiamater, new SolidBrush(color), RoundedCornersSides);
                            break;
                        // Same offset rule as the bSpecial branch: the box is CustomRectangle
                        // moved by Location.
                        case ColorBoxStyle.CustomRectangle:
                            rect = new Rectangle(checked(Location.X + CustomRectangle.Location.X), checked(Location.Y + CustomRectangle.Location.Y), CustomRectangle.Size.Width, CustomRectangle.Size.Height);
                            g.FillRectangle(new SolidBrush(color), rect);
                            break;
                        // Same box as CustomRectangle, filled as an ellipse.
                        case ColorBoxStyle.Circle:
                            rect = new Rectangle(checked(Location.X + CustomRectangle.Location.X), checked(Location.Y + CustomRectangle.Location.Y), CustomRectangle.Size.Width, CustomRectangle.Size.Height);
                            g.FillEllipse(new SolidBrush(color), rect);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Overflow from the checked arithmetic and any drawing failure end here and are
                // only reported, so this call stops painting and the caller's paint carries on.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Paints bars outside the box given by Location and Size, each Wide thick with no
        /// clamping, so the frame surrounds the control instead of covering it. Color falls back to
        /// DisableColor the same way as in DrawParent.
        /// </summary>
        private void DrawDrawingParent(Graphics g, bool bSpecial, Point Location, Size Size, Rectangle Rectangle)
        {
            try
            {
                Color color = GetParentEnabled() ? this.Color : this.DisableColor;
                if (bSpecial)
                {
                    // Same bars as the plain path below, each clipped against the repaint
                    // Rectangle before it is filled.
                    if ((Sides & BorderSides.Left) == BorderSides.Left)
                    {
                        var rectangle2 = new Rectangle(checked(Location.X - Wide), Location.Y, Wide, Size.Height);
                        var rectangle3 = Window.ClipRectangle(rectangle2, Rectangle);
                        if (Window.PointInRectangle(Rectangle, rectangle2) && rectangle3.Width == 0)
                            g.FillRectangle(new SolidBrush(color), rectangle2);
                        else if (Window.PointInRectangle(Rectangle, rectangle2) || Window.PointInRectangle(rectangle2, Rectangle))
                            g.FillRectangle(new SolidBrush(color), rectangle3);
                    }

                    // The top bar reaches Wide further out on each side that also has a vertical
                    // bar, so the outer corners are covered.
                    if ((Sides & BorderSides.Top) == BorderSides.Top)
                    {
                        Rectangle rectangle2;
                        if ((Sides & BorderSides.Left) == BorderSides.Left && (Sides & BorderSides.Right) == BorderSides.Right)
                            rectangle2 = checked(new Rectangle(Location.X - Wide, Location.Y - Wide, Size.Width + 2 * Wide, Wide));
                        else if ((Sides & BorderSides.Left) == BorderSides.Left)
                            rectangle2 = checked(new Rectangle(Location.X - Wide, Location.Y - Wide, Size.Width + Wide, Wide));
                        else if ((Sides & BorderSides.Right) == BorderSides.Right)
                            rectangle2 = checked(new Rectangle(Location.X, Location.Y - Wide, Size.Width + Wide, Wide));
                        else
                            rectangle2 = new Rectangle(Location.X, checked(Location.Y - Wide), Size.Width, Wide);

                        var rectangle3 = Window.ClipRectangle(rectangle2, Rectangle);
                        if (Window.PointInRectangle(Rectangle, rectangle2) && rectangle3.Height == 0)
                            g.FillRectangle(new SolidBrush(color), rectangle2);
                        else if (Window.PointInRectangle(Rectangle, rectangle2) || Window.PointInRectangle(rectangle2, Rectangle))
                            g.FillRectangle(new SolidBrush(color), rectangle3);
                    }

                    // The bottom bar follows the same widening rule as the top bar, one row below
                    // the box.
                    if ((Sides & BorderSides.Bottom) == BorderSides.Bottom)
                    {
                        Rectangle rectangle2;
                        if ((Sides & BorderSides.Left) == BorderSides.Left && (Sides & BorderSides.Right) == BorderSides.Right)
                            rectangle2 = checked(new Rectangle(Location.X - Wide, Location.Y + Size.Height, Size.Width + 2 * Wide, Wide));
                        else if ((Sides & BorderSides.Left) == BorderSides.Left)
                            rectangle2 = checked(new Rectangle(Location.X - Wide, Location.Y + Size.Height, Size.Width + Wide, Wide));
                        else if ((Sides & BorderSides.Right) == BorderSides.Right)
                            rectangle2 = checked(new Rectangle(Location.X, Location.Y + Size.Height, Size.Width + Wide, Wide));
                        else
                            rectangle2 = new Rectangle(Location.X, checked(Location.Y + Size.Height), Size.Width, Wide);

                        var rectangle3 = Window.ClipRectangle(rectangle2, Rectangle);
                        if (Window.PointInRectangle(Rectangle, rectangle2) && rectangle3.Height == 0)
                            g.FillRectangle(new SolidBrush(color), rectangle2);
                        else if (Window.PointInRectangle(Rectangle, rectangle2) || Window.PointInRectangle(rectangle2, Rectangle))
                            g.FillRectangle(new SolidBrush(color), rectangle3);
                    }

                    if ((Sides & BorderSides.Right) == BorderSides.Right)
                    {
                        var rectangle2 = new Rectangle(checked(Location.X + Size.Width), Location.Y, Wide, Size.Height);
                        var rectangle3 = Window.ClipRectangle(rectangle2, Rectangle);
                        if (Window.PointInRectangle(Rectangle, rectangle2) && rectangle3.Width == 0)
                            g.FillRectangle(new SolidBrush(color), rectangle2);
                        else if (Window.PointInRectangle(Rectangle, rectangle2) || Window.PointInRectangle(rectangle2, Rectangle))
                            g.FillRectangle(new SolidBrush(color), rectangle3);
                    }
                }
                else
                {
                    // Example with Location (50,30), Size 100x40, Wide 5 and all sides: top
                    // (45,25,110,5), right (150,30,5,40), bottom (45,70,110,5) and left
                    // (45,30,5,40). The top and bottom bars take the corners, so the vertical bars
                    // keep the box's height.
                    if ((Sides & BorderSides.Top) == BorderSides.Top)
                        g.FillRectangle(
                            new SolidBrush(color),
                            (Sides & BorderSides.Left) == BorderSides.Left && (Sides & BorderSides.Right) == BorderSides.Right
                                ? checked(new Rectangle(Location.X - Wide, Location.Y - Wide, Size.Width + 2 * Wide, Wide))
                                : ((Sides & BorderSides.Left) == BorderSides.Left
                                    ? checked(new Rectangle(Location.X - Wide, Location.Y - Wide, Size.Width + Wide, Wide))
                                    : ((Sides & BorderSides.Right) == BorderSides.Right
                                        ? checked(new Rectangle(Location.X, Location.Y - Wide, Size.Width + Wide, Wide))
                                        : new Rectangle(Location.X, checked(Location.Y - Wide), Size.Width, Wide))));

                    // The right bar starts just past the box's right edge.
                    if ((Sides & BorderSides.Right) == BorderSides.Right)
                        g.FillRectangle(new SolidBrush(color), new Rectangle(checked(Location.X + Size.Width), Location.Y, Wide, Size.Height));

                    if ((Sides & BorderSides.Bottom) == BorderSides.Bottom)
                        g.FillRectangle(
                            new SolidBrush(color),
                            (Sides & BorderSides.Left) == BorderSides.Left && (Sides & BorderSides.Right) == BorderSides.Right
                                ? checked(new Rectangle(Location.X - Wide, Location.Y + Size.Height, Size.Width + 2 * Wide, Wide))
                                : ((Sides & BorderSides.Left) == BorderSides.Left
                                    ? checked(new Rectangle(Location.X - Wide, Location.Y + Size.Height, Size.Width + Wide, Wide))
                                    : ((Sides & BorderSides.Right) == BorderSides.Right
                                        ? checked(new Rectangle(Location.X, Location.Y + Size.Height, Size.Width + Wide, Wide))
                                        : new Rectangle(Location.X, checked(Location.Y + Size.Height), Size.Width, Wide))));

                    // The left bar ends just before the box's left edge, Wide pixels to its left.
                    if ((Sides & BorderSides.Left) == BorderSides.Left)
                        g.FillRectangle(new SolidBrush(color), new Rectangle(checked(Location.X - Wide), Location.Y, Wide, Size.Height));
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Gives the offset from the drawn box to the part not covered by the top and left bars:
        /// num2 plus Padding.Top when Top is painted, and num plus Padding.Left when Left is
        /// painted. Right and Bottom add nothing. Example: Wide 5, CurrentSize 100x40, Sides Top |
        /// Left and Padding Left 2, Top 3 give (7,8).
        /// </summary>
        public override Point GetAbsoluteLocation()
        {
            int num;
            int num2;
            Point point;
            Point result;
            try
            {
                num = 0;
                num2 = 0;
                point = Point.Empty;
                // Uses the same half-size clamp as DrawParent, but on CurrentSize, so the result
                // follows the box stored by the last Draw call.
                num = checked(Wide * 2) > CurrentSize.Width ? checked((int)Math.Round(CurrentSize.Width / 2.0)) : Wide;
                num2 = checked(Wide * 2) > CurrentSize.Height ? checked((int)Math.Round(CurrentSize.Height / 2.0)) : Wide;
                if ((Sides & BorderSides.Top) == BorderSides.Top)
                    point = new Point(point.X, checked(checked(point.Y + num2) + base.Padding.Top));

                if ((Sides & BorderSides.Left) == BorderSides.Left)
                    point = new Point(checked(checked(point.X + num) + base.Padding.Left), point.Y);

                result = point;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
                // Point.Empty on failure cannot be told apart from a component that paints neither
                // top nor left.
                result = Point.Empty;
            }

            return result;
        }

        /// <summary>
        /// Adds up the space taken by each painted side plus its padding. Example: Sides Left |
        /// Right, Wide 5, CurrentSize 100x40 and Padding Left 2, Right 2 give (14,0), that is
        /// 5+2+5+2 wide. The height stays 0 because neither Top nor Bottom is set. Size.Empty is
        /// returned on failure.
        /// </summary>
        public override Size GetAbsoluteSize()
        {
            Size size;
            int num;
            int num2;
            Size result;
            try
            {
                size = new Size(0, 0);
                num = 0;
                num2 = 0;
                // Clamped from CurrentSize like GetAbsoluteLocation; with CurrentSize 6 wide and
                // Wide 5 each vertical side counts as 3.
                num = checked(Wide * 2) > CurrentSize.Width ? checked((int)Math.Round(CurrentSize.Width / 2.0)) : Wide;
                num2 = checked(Wide * 2) > CurrentSize.Height ? checked((int)Math.Round(CurrentSize.Height / 2.0)) : Wide;
                if ((Sides & BorderSides.Top) == BorderSides.Top)
                    size = new Size(size.Width, checked(checked(size.Height + num2) + base.Padding.Top));

                if ((Sides & BorderSides.Left) == BorderSides.Left)
                    size = new Size(checked(checked(size.Width + num) + base.Padding.Left), size.Height);

                if ((Sides & BorderSides.Right) == BorderSides.Right)
                    size = new Size(checked(checked(size.Width + num) + base.Padding.Right), size.Height);

                if ((Sides & BorderSides.Bottom) == BorderSides.Bottom)
                    size = new Size(size.Width, checked(checked(size.Height + num2) + base.Padding.Bottom));

                result = size;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
                result = Size.Empty;
            }

            return result;
        }

        /// <summary>
        /// Creates a fresh ColorBox, lets base.Clone fill it in, then copies Name, Sides, Color,
        /// Wide and Fill through their setters. The copy therefore raises its own change events and
        /// invalidates itself. Any failure returns null, so callers must check the result.
        /// </summary>
        public ColorBox Clone()
        {
            ColorBox result;
            try
            {
                var colorBox = (ColorBox)base.Clone(new ColorBox());
                if (colorBox is not null)
                {
                    colorBox.Name = Name;
                    colorBox.Sides = Sides;
                    colorBox.Color = Color;
                    colorBox.Wide = Wide;
                    colorBox.Fill = Fill;
                }

                result = colorBox;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Runs the base version first, then adjusts the property grid only when IsOwnComponent is
        /// false and the parent is in design mode. In that case Fill is editable only in
        /// DrawMode.Parent, a fixed set of properties is hidden, Size and Location are locked while
        /// Fill is on, and DrawMode is locked when there is no Parent and the mode is None.
        /// </summary>
        public new void ChangePropertyAttribute()
        {
            try
            {
                base.ChangePropertyAttribute();
                // The non-short-circuit & calls GetParentIsDesignMode() even when IsOwnComponent
                // is true.
                if (!IsOwnComponent & GetParentIsDesignMode())
                {
                    // Draw reads Fill only in DrawMode.Parent, to choose between the parent's
                    // client area and Location/Size; the other modes ignore it, which is why it is
                    // locked there.
                    switch (DrawMode)
                    {
                        case DrawMode.DrawingParent:
                            DesignTime.SetReadOnly(this, "Fill", true);
                            break;
                        case DrawMode.Parent:
                            DesignTime.SetReadOnly(this, "Fill", false);
                            break;
                        case DrawMode.None:
                            DesignTime.SetReadOnly(this, "Fill", true);
                            break;
                    }

                    // These properties stay hidden whatever the mode, so while embedded the grid
                    // shows only the appearance settings.
                    DesignTime.SetBrowsable(this, "Parent", false);
                    DesignTime.SetBrowsable(this, "Name", false);
                    DesignTime.SetBrowsable(this, "DrawMode", false);
                    DesignTime.SetBrowsable(this, "Fill", false);
                    DesignTime.SetBrowsable(this, "Location", false);
                    DesignTime.SetBrowsable(this, "Size", false);
                    DesignTime.SetBrowsable(this, "DrawingParent", false);
                    DesignTime.SetBrowsable(this, "Enabled", false);
                    // With Fill on, Draw takes size and position from the parent's client area, so
                    // edits to Size or Location would have no visible effect.
                    if (Fill)
                    {
                        DesignTime.SetReadOnly(this, "Size", true);
                        DesignTime.SetReadOnly(this, "Location", true);
                    }
                    else
                    {
                        DesignTime.SetReadOnly(this, "Size", false);
                        DesignTime.SetReadOnly(this, "Location", false);
                    }

                    // With no Parent and mode None, DrawMode is locked; choosing Parent there
                    // would make Draw throw ArgumentNullException("Parent").
                    if (Parent is null && DrawMode == DrawMode.None)
                        DesignTime.SetReadOnly(this, "DrawMode", true);
                    else
                    {
                        DesignTime.SetReadOnly(this, "DrawMode", false);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Called by the host to paint, with Mode choosing the geometry. Parent paints inside
        /// Parent, over its whole client area when Fill is on or over Location/Size otherwise,
        /// shrunk by Padding. DrawingParent paints around Parent on DrawingParent, grown by
        /// Padding. None paints inside the supplied Rectangle, shrunk by Padding.
        /// </summary>
        public override void Draw(object sender, Rectangle Rectangle, Graphics g, DrawMode Mode)
        {
            try
            {
                // The base Draw runs first. GetObjectValue passes a reference-type sender through
                // unchanged and copies a boxed value type.
                base.Draw(RuntimeHelpers.GetObjectValue(sender), Rectangle, g, Mode);
                // Hidden components are still painted while IsDesignMode is true.
                if (Visible || IsDesignMode)
                {
                    Control parent;
                    Size size;
                    Point location;
                    bool bSpecial;
                    switch (Mode)
                    {
                        case DrawMode.Parent:
                            parent = Parent;
                            if (parent is not null)
                            {
                                // & binds more tightly than ||, so this reads GetParentVisible()
                                // || (Visible & GetParentIsDesignMode()).
                                if (GetParentVisible() || Visible & GetParentIsDesignMode())
                                {
                                    if (Fill)
                                    {
                                        // Example: a parent client area of 200x100 with Padding 4
                                        // on every side gives a 192x92 box at (4,4), measured from
                                        // the parent's client origin.
                                        size = new Size(checked(checked(parent.ClientSize.Width - base.Padding.Left) - base.Padding.Right), checked(checked(parent.ClientSize.Height - base.Padding.Top) - base.Padding.Bottom));
                                        location = new Point(checked(0 + base.Padding.Left), checked(0 + base.Padding.Top));
                                    }
                                    else
                                    {
                                        size = new Size(checked(checked(Size.Width - base.Padding.Left) - base.Padding.Right), checked(checked(Size.Height - base.Padding.Top) - base.Padding.Bottom));
                                        location = new Point(checked(Location.X + base.Padding.Left), checked(Location.Y + base.Padding.Top));
                                    }

                                    // The plain, unclipped painting path is always used from here.
                                    bSpecial = false;
                                    // The box is stored only when it differs from the previous
                                    // one; GetAbsoluteLocation and GetAbsoluteSize read it later.
                                    if (size.Width != CurrentSize.Width || size.Height != CurrentSize.Height)
                                        CurrentSize = size;

                                    if (location.X != CurrentLocation.X || location.Y != CurrentLocation.Y)
                                        CurrentLocation = location;

                                    DrawParent(g, bSpecial, location, size, Rectangle);
                                }
                            }
                            else
                            {
                                // Thrown into this method's own catch, so a missing Parent is
                                // reported, not passed on, and nothing is painted.
                                throw new ArgumentNullException("Parent");
                            }

                            break;
                        case DrawMode.DrawingParent:
                            parent = DrawingParent;
                            if (parent is not null)
                            {
                                if (Parent is not null)
                                {
                                    // Same precedence as in the Parent case: DrawingParent
                                    // visible, or this component visible while DrawingParent is in
                                    // design mode.
                                    if (GetDrawingParentVisible() || Visible & GetDrawingParentIsDesignMode())
                                    {
                                        // Parent.Location counts in DrawingParent's coordinates
                                        // because ExistsParent below requires Parent to be a
                                        // direct child of it. Padding pushes the box outwards, so
                                        // the bars sit Padding away from Parent. Example: Parent
                                        // at (50,30), 100x40, Padding 2 all round gives the box
                                        // (48,28) 104x44, and a Wide 5 left bar lands at
                                        // (43,28,5,44).
                                        location = new Point(checked(Parent.Location.X - base.Padding.Left), checked(Parent.Location.Y - base.Padding.Top));
                                        size = new Size(checked(checked(Parent.Size.Width + base.Padding.Left) + base.Padding.Right), checked(checked(Parent.Size.Height + base.Padding.Top) + base.Padding.Bottom));
                                        bSpecial = false;
                                        if (size.Width != CurrentSize.Width || size.Height != CurrentSize.Height)
                                            CurrentSize = size;

                                        if (location.X != CurrentLocation.X || location.Y != CurrentLocation.Y)
                                            CurrentLocation = location;

                                        if (Wide > 0)
                                        {
                                            // Painting goes ahead only when Parent is a direct
                                            // child of DrawingParent; a deeper nesting is reported
                                            // as an InvalidOperationException and nothing is
                                            // drawn.
                                            if (ExistsParent(DrawingParent, Parent))
                                                DrawDrawingParent(g, bSpecial, location, size, Rectangle);
                                            else
                                            {
                                                throw new InvalidOperationException("Parent konnte in DrawingParent nicht gefunden werden.");
                                            }
                                        }
                                        else
                                        {
                                            throw new ArgumentOutOfRangeException("Wide");
                                        }
                                    }
                                }
                                else
                                {
                                    // Like the other throws in Draw, this ends in the catch below
                                    // and is only logged.
                                    throw new ArgumentNullException("Parent");
                                }
                            }
                            else
                            {
                                throw new ArgumentNullException("DrawingParent");
                            }

                            break;
                        case DrawMode.None:
                            // Example: Rectangle (0,0,120,60) with Padding 3 on every side gives a
                            // 114x54 box at (3,3); this mode needs neither Parent nor
                            // DrawingParent.
                            size = new Size(checked(checked(Rectangle.Size.Width - base.Padding.Left) - base.Padding.Right), checked(checked(Rectangle.Size.Height - base.Padding.Top) - base.Padding.Bottom));
                            location = new Point(checked(Rectangle.Location.X + base.Padding.Left), checked(Rectangle.Location.Y + base.Padding.Top));
                            if (size.Width != CurrentSize.Width || size.Height != CurrentSize.Height)
                                CurrentSize = size;

                            if (location.X != CurrentLocation.X || location.Y != CurrentLocation.Y)
                                CurrentLocation = location;

                            if (Wide > 0)
                                DrawParent(g, false, location, size, Rectangle);
                            else
                            {
                                throw new ArgumentOutOfRangeException("Wide");
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception from the branches above, the deliberate throws included, ends
                // here and goes to the debug console.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Invalidates Parent and DrawingParent so they repaint the area this component drew on,
        /// then lets the base class dispose. Errors, including any from the base Dispose, are
        /// reported and not rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (Parent is not null)
                    Parent.Invalidate();

                DrawingParent?.Invalidate();
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
