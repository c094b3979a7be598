/*
 * Provides a Windows Forms control base that paints its own background and keeps its own copies of
 * many Control properties. Each wrapped setter stores the value, raises PropertyChanged and then a
 * specific change event through RaiseEvent with null EventArgs, and invalidates. Painting runs
 * from OnPaint into Draw, which applies the FastestQuality graphics settings, calls the CheckSize
 * hooks and then DrawBackColor. DrawBackColor chooses the fill color from the sender, the enabled
 * state of the ancestor chain and UseParentBackColor. The Parent setter forwards the parent's
 * Paint to ParentPaint, and design-time values are read and set through DesignTime. Most methods
 * catch their exceptions and report them through ErrorF instead of letting them propagate.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Model
{
    /// <summary>
    /// IPanel's drawing base on a plain Control. A control made with IsOwnControl false is not put
    /// into a container: its owner sets Location and Size in its own coordinates and paints it by
    /// calling Draw.
    /// </summary>
    internal class IControl : Control
    {

#region  ' IControl (Deklarationen) '

        /// <summary>
        /// Every catch block hands these three constants to ErrorF.Show. The class name is also
        /// passed to RaiseEvent, so failures in handlers are reported under this class.
        /// </summary>
        private const string cProjectName = "DrataTec.Model";
        private const string cClassName = "IControl";
        private const string cTitle = "MELNOLIO-EVRATIX";

        // Field defaults match the DefaultValue attributes, so the designer writes only values that
        // differ.
        private bool _RoundedCorners = false;
        /// <summary>
        /// Passed unchanged to Graphic.FillRoundedRectangle, and only used when RoundedCorners is
        /// true.
        /// </summary>
        private RoundedCornersSides _RoundedCornersSides = RoundedCornersSides.All;
        /// <summary>
        /// Passed unchanged as the corner diameter. No range check is made in this class.
        /// </summary>
        private int _RoundedCornersDiamater = 15;
        /// <summary>
        /// Null by default, so ChangePropertyAttribute does nothing until the internal setter
        /// assigns a list.
        /// </summary>
        private string[] _RemoveDesignerProperties;
        /// <summary>
        /// Used only while the control has no Site. Once it is sited, Name reads and writes
        /// Site.Name, and the hidden Control.Name is never set through this property.
        /// </summary>
        private string _Name = "";
        /// <summary>
        /// AutoSize, Enabled, Padding and BackColor keep their values in these fields. Setting them
        /// through an IControl reference leaves the Control properties they hide unchanged.
        /// </summary>
        private bool _AutoSize = false;
        private bool _Enabled = true;
        private System.Drawing.Color _DisableColor = System.Drawing.Color.Gray;
        private bool _MouseClickEnabled = true;
        /// <summary>
        /// Stays true until IsDesignMode is first assigned. While it is true the getter probes the
        /// environment on every read; after that the getter returns _IsDesignMode.
        /// </summary>
        private bool FirstDesignMode = true;
        private bool _IsDesignMode = false;
        /// <summary>
        /// With the default true, DrawBackColor fills from 0,0 in the control's own coordinates,
        /// and Draw paints only when a parent is set.
        /// </summary>
        private bool _IsOwnControl = true;
        private Padding _Padding = new Padding(0);
        /// <summary>
        /// DrawBackColor reads this field when the control paints itself, or when its parent paints
        /// it with UseParentBackColor off.
        /// </summary>
        private System.Drawing.Color _BackColor = System.Drawing.SystemColors.Control;
        private bool _UseParentBackColor = true;

        /// <summary>
        /// Backing delegates for the explicit add and remove accessors below. The On... raisers
        /// hand copies of them to RaiseEvent.
        /// </summary>
        private EventHandler RoundedCornersChangedEvent;
        private EventHandler RoundedCornersSidesChangedEvent;
        private EventHandler RoundedCornersDiamaterChangedEvent;
        private EventHandler ParentPaintEvent;
        private EventHandler PropertyChangedEvent;
        private EventHandler VisibleChangedEvent;
        private EventHandler DisableColorChangedEvent;
        private EventHandler EnabledChangedEvent;
        private EventHandler MouseClickEnabledChangedEvent;
        private EventHandler PaddingChangedEvent;
        private EventHandler SizeChangedEvent;
        private EventHandler BackColorChangedEvent;
        private EventHandler UseParentBackColorChangedEvent;

#endregion

#region  ' IControl (Eigenschaften) '

        /// <summary>
        /// This setter, like the others in this region, raises its events and invalidates on every
        /// assignment, even when the value does not change. Handlers receive null as EventArgs.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Darstellung")]
        [Description("Bestimmt, ob der Hintergrund mit gerundete Ecken gezeichnet werden soll.")]
        public bool RoundedCorners
        {
            get { return _RoundedCorners; }
            set
            {
                _RoundedCorners = value;
                OnPropertyChanged(null);
                // PropertyChanged runs first, so its handlers already see the new value before
                // RoundedCornersChanged subscribers are called.
                OnRoundedCornersChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(RoundedCornersSides.All)]
        [Category("Verhalten")]
        [Description("Bestimmt, an welche Seite die gerundete Ecken gezeichnet werden sollen.")]
        public RoundedCornersSides RoundedCornersSides
        {
            get { return _RoundedCornersSides; }
            set
            {
                _RoundedCornersSides = value;
                OnPropertyChanged(null);
                OnRoundedCornersSidesChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(15)]
        [Category("Verhalten")]
        [Description("Bestimmt den Durchmesser der gerundeten Ecken.")]
        public int RoundedCornersDiamater
        {
            get { return _RoundedCornersDiamater; }
            set
            {
                _RoundedCornersDiamater = value;
                OnPropertyChanged(null);
                OnRoundedCornersDiamaterChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// This hides Control.Parent rather than overriding it. The Paint hookup below happens only
        /// when Parent is assigned through an IControl reference. Controls.Add or a Control-typed
        /// reference sets base.Parent directly and skips this setter.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Entwurf")]
        [Description("Bestimmt das übergeordnete Container ab.")]
        public new Control Parent
        {
            get { return base.Parent; }
            set
            {
                // The old parent is kept so it can be invalidated after the switch. Unsubscribing
                // first means that assigning the same parent twice leaves one Parent_Paint
                // handler, not two.
                Control parentControl = null;
                if (base.Parent != null)
                {
                    base.Parent.Paint -= Parent_Paint;
                    parentControl = base.Parent;
                }
                base.Parent = value;
                if (value != null)
                {
                    // The old parent is invalidated so the area the control covered is redrawn without it.
                    if (parentControl != null)
                        parentControl.Invalidate();
                    // Only a non-null parent gets the Paint subscription. After assigning null the control
                    // listens to no parent's Paint.
                    value.Paint += Parent_Paint;
                }
                else
                if (parentControl != null)
                    parentControl.Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt eine Liste mit Eigenschaften, welche im Designer nicht angezeigt werden sollen, falls die Liste befüllt werden würde.")]
        public string[] RemoveDesignerProperties
        {
            get { return _RemoveDesignerProperties; }
            // Assigning a list hides each named property in the designer at once. Nothing here
            // sets a property back to browsable, so a name dropped from a later list stays hidden.
            internal set
            {
                _RemoveDesignerProperties = value;
                ChangePropertyAttribute();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Steuerelement sichtbar oder ausgeblendet ist.")]
        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                // Assigning base.Visible raises Control's own VisibleChanged. The next lines raise
                // the separate VisibleChanged declared in this class, so handlers attached through
                // an IControl reference and through a Control reference hear different events.
                base.Visible = value;
                OnPropertyChanged(null);
                OnVisibleChanged(null);
                Invalidate();
            }
        }

        [Browsable(true)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Category("Entwurf")]
        [Description("Gibt den im Code zum Identifizieren des Objektes verwendeten Namen an.")]
        public new string Name
        {
            get
            {
                // When a site exists its name wins in both directions, so the designer's name and
                // this property cannot differ.
                var site = Site;
                if (site != null)
                    return site.Name;
                return _Name;
            }
            set
            {
                var site = Site;
                if (site != null)
                    site.Name = value;
                else
                    _Name = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(System.Drawing.Size), "50,50")]
        [Category("Layout")]
        [Description("Die Größe des Steuerelementes in Pixeln.")]
        public new System.Drawing.Size Size
        {
            get { return base.Size; }
            set
            {
                // Assigning base.Size raises Control's SizeChanged. The OnSizeChanged called below
                // is this class's hiding raiser for the private SizeChangedEvent.
                base.Size = value;
                OnPropertyChanged(null);
                OnSizeChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Layout")]
        [Description("Gibt an, ob die Größe des Steuerelementes automatisch an den Inhalt anpasst.")]
        public new bool AutoSize
        {
            get { return _AutoSize; }
            set
            {
                _AutoSize = value;
                OnPropertyChanged(null);
                // OnAutoSizeChanged here is Control's protected method, so Control.AutoSizeChanged
                // fires with null args, while base.AutoSize keeps its old value.
                OnAutoSizeChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Gibt an, ob das Steuerelement aktiviert ist.")]
        public new bool Enabled
        {
            get { return _Enabled; }
            set
            {
                // Only the field changes. The hidden Control.Enabled is left as it is, and that is
                // the value GetParentEnabled tests for the control itself.
                _Enabled = value;
                OnPropertyChanged(null);
                OnEnabledChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(System.Drawing.Color), "Gray")]
        [Category("Darstellung")]
        [Description("Die Hintergrundfarbe, wenn das Steuerelement inaktiv ist.")]
        public System.Drawing.Color DisableColor
        {
            get { return _DisableColor; }
            set
            {
                _DisableColor = value;
                OnPropertyChanged(null);
                OnDisableColorChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Gibt an, ob ein Mausklick auf dem Steuerelement ausgeführt werden darf.")]
        public bool MouseClickEnabled
        {
            get { return _MouseClickEnabled; }
            // This setter does not call Invalidate, unlike its neighbours, so a change causes no
            // repaint.
            set
            {
                _MouseClickEnabled = value;
                OnPropertyChanged(null);
                OnMouseClickEnabledChanged(null);
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Category("Entwurf")]
        [Description("Bestimmt, ob das Steuerelement im Entwurfsmodus oder im Laufzeitmodus befindet.")]
        public bool IsDesignMode
        {
            get
            {
                // Until the first assignment, design mode counts as true if the LicenseManager
                // reports design time, if a site is in design mode, or if Component.DesignMode is
                // true.
                if (FirstDesignMode)
                {
                    if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                        return true;
                    if (Site != null)
                        if (Site.DesignMode)
                            return true;
                    if (DesignMode)
                        return true;
                    return false;
                }
                return _IsDesignMode;
            }
            set
            {
                // After any assignment the probe is off for good, so assigning false also pins the
                // value. Clone pins the copy's value this way.
                if (FirstDesignMode)
                    FirstDesignMode = false;
                _IsDesignMode = value;
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Point), "0,0")]
        [Category("Layout")]
        [Description("Die Koordinate der linken oberen Ecke des Steuerelementes relativ zu der oberen linken Ecke des Containers.")]
        public new Point Location
        {
            get { return base.Location; }
            set
            {
                base.Location = value;
                OnPropertyChanged(null);
                // Control's LocationChanged handlers run here with null EventArgs, even when the
                // location did not change.
                base.OnLocationChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Entwurf")]
        [Description("Bestimmt, ob das Steuerelement als eigenständiges Objekt oder in einem Steuerelement genutzt werden soll.")]
        public bool IsOwnControl
        {
            get { return _IsOwnControl; }
            // This is a plain store with no event and no repaint. A change shows only at the next
            // paint, where it moves the fill rectangle.
            set { _IsOwnControl = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Padding), "0,0,0,0")]
        [Category("Layout")]
        [Description("Gibt die Abstände im Inneren des Steuerelementes an.")]
        public new Padding Padding
        {
            get { return _Padding; }
            set
            {
                _Padding = value;
                OnPropertyChanged(null);
                OnPaddingChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(System.Drawing.Color), "Control")]
        [Category("Darstellung")]
        [Description("Die Hintergrundfarbe des Steuerelementes.")]
        public new System.Drawing.Color BackColor
        {
            get { return _BackColor; }
            set
            {
                _BackColor = value;
                OnPropertyChanged(null);
                OnBackColorChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Verhalten")]
        [Description("Gibt an, ob die Hintergrundfarbe von dem übergeordneten Steuerelementes benutzt werden soll.")]
        public bool UseParentBackColor
        {
            // The flag matters only when the parent paints this control, that is, when the parent
            // is the sender. When the control paints itself, DrawBackColor uses BackColor.
            get { return _UseParentBackColor; }
            set
            {
                _UseParentBackColor = value;
                OnPropertyChanged(null);
                OnUseParentBackColorChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Darstellung")]
        [Description("Der dem Steuerelement zugeordnete Text.")]
        public new string Text
        {
            get { return base.Text; }
            set
            {
                // Control.TextChanged comes from base.Text. This class declares no text event of
                // its own.
                base.Text = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

#endregion

#region  ' IControl (Ereignisse) '

        /// <summary>
        /// These events keep their handlers in the private delegates, so only this class's On...
        /// methods raise them; Control never does.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedCornersChanged
        {
            add { RoundedCornersChangedEvent += value; }
            remove { RoundedCornersChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedCornersSidesChanged
        {
            add { RoundedCornersSidesChangedEvent += value; }
            remove { RoundedCornersSidesChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedCornersDiamaterChanged
        {
            add { RoundedCornersDiamaterChangedEvent += value; }
            remove { RoundedCornersDiamaterChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn der ParentPaint-Eigenschaftswert geändert wird.")]
        public event EventHandler ParentPaint
        {
            add { ParentPaintEvent += value; }
            remove { ParentPaintEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn ein Eigenschaftswert geändert wird.")]
        public event EventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn der Visible-Eigenschaftswert geändert wird.")]
        public new event EventHandler VisibleChanged
        {
            // This hides Control.VisibleChanged. Subscribing through a Control-typed reference
            // attaches to the base event instead.
            add { VisibleChangedEvent += value; }
            remove { VisibleChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DisableColorChanged
        {
            add { DisableColorChangedEvent += value; }
            remove { DisableColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler UseParentBackColorChanged
        {
            add { UseParentBackColorChangedEvent += value; }
            remove { UseParentBackColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler MouseClickEnabledChanged
        {
            add { MouseClickEnabledChangedEvent += value; }
            remove { MouseClickEnabledChangedEvent -= value; }
        }

#endregion



        /// <summary>
        /// Initialize runs from the constructor, so a derived control's override sets its styles
        /// and defaults before the first paint.
        /// </summary>
        public IControl()
        {
            // Initialize is virtual, so a derived override runs before the derived constructor's
            // body. Fields that only that body sets still hold their defaults at that point.
            try
            {
                Initialize();
            }
            catch (Exception ex)
            {
                // A failure during construction is shown as a message box, not written to the
                // debug console like most failures.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// IsOwnControl false makes a control that another control owns and draws.
        /// </summary>
        public IControl(bool IsOwnControl) : this()
        {
            try
            {
                // this() has already run Initialize, so an override of Initialize sees
                // IsOwnControl at its default value of true.
                this.IsOwnControl = IsOwnControl;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Raises an event of IControl or IPanel. The delegate is handed over as a copy, so it cannot
        /// change between the null check and the call. An exception from a handler goes to the debug
        /// console, named after the raiser's caller, and does not reach the caller.
        /// </summary>
        internal static void RaiseEvent(Control sender, EventHandler eventHandler, EventArgs e, string strClassName)
        {
            try
            {
                // When no handler is attached, the null-conditional call does nothing.
                eventHandler?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, strClassName, ErrorF.GetCalledMethod(strClassName, 2), ex, cTitle);
            }
        }

        internal void OnPropertyChanged(EventArgs e)
        {
            RaiseEvent(this, PropertyChangedEvent, e, cClassName);
        }

        internal void OnRoundedCornersChanged(EventArgs e)
        {
            RaiseEvent(this, RoundedCornersChangedEvent, e, cClassName);
        }

        internal void OnRoundedCornersSidesChanged(EventArgs e)
        {
            RaiseEvent(this, RoundedCornersSidesChangedEvent, e, cClassName);
        }

        internal void OnRoundedCornersDiamaterChanged(EventArgs e)
        {
            RaiseEvent(this, RoundedCornersDiamaterChangedEvent, e, cClassName);
        }

        /// <summary>
        /// Hides Control.OnVisibleChanged like the other raisers here: only the Visible setter
        /// reaches it, and it raises the control's own VisibleChanged.
        /// </summary>
        internal new void OnVisibleChanged(EventArgs e)
        {
            RaiseEvent(this, VisibleChangedEvent, e, cClassName);
        }

        /// <summary>
        /// Raised from the parent's Paint, with the parent's PaintEventArgs.
        /// </summary>
        internal void OnParentPaint(PaintEventArgs e)
        {
            // The PaintEventArgs is passed on as plain EventArgs. ParentPaint handlers must cast
            // it to reach the parent's Graphics and clip rectangle.
            RaiseEvent(this, ParentPaintEvent, e, cClassName);
        }

        /// <summary>
        /// The control paints itself through Draw; Paint subscribers run after it and draw on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // OnPaint passes the control itself as sender, so DrawBackColor always takes the
                // branch that uses the control's own BackColor here.
                Draw(this, e.ClipRectangle, e);
                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        internal void OnUseParentBackColorChanged(EventArgs e)
        {
            RaiseEvent(this, UseParentBackColorChangedEvent, e, cClassName);
        }

        internal void OnDisableColorChanged(EventArgs e)
        {
            RaiseEvent(this, DisableColorChangedEvent, e, cClassName);
        }

        internal void OnEnabledChanged(EventArgs e)
        {
            RaiseEvent(this, EnabledChangedEvent, e, cClassName);
        }

        internal void OnMouseClickEnabledChanged(EventArgs e)
        {
            RaiseEvent(this, MouseClickEnabledChangedEvent, e, cClassName);
        }

        internal void OnPaddingChanged(EventArgs e)
        {
            RaiseEvent(this, PaddingChangedEvent, e, cClassName);
        }

        /// <summary>
        /// This hides Control.OnSizeChanged. Control's own resize handling still calls the base
        /// method, so SizeChangedEvent is raised only from the Size setter.
        /// </summary>
        internal void OnSizeChanged(EventArgs e)
        {
            RaiseEvent(this, SizeChangedEvent, e, cClassName);
        }

        internal void OnBackColorChanged(EventArgs e)
        {
            RaiseEvent(this, BackColorChangedEvent, e, cClassName);
        }

        /// <summary>
        /// Reports whether any frame on the current call stack is a method named Initialize or
        /// InitializeComponent, compared without regard to case through ToUpper. True therefore
        /// means the call is nested inside such a setup method.
        /// </summary>
        public bool GetStackTraceInitialize()
        {
            try
            {
                StackTrace StackTrace = new StackTrace();
                bool Init = false;
                int last = StackTrace.GetFrames().Length - 1;
                // The loop visits every frame, including this method's own frame at index 0, and
                // does not stop at the first match. The result is the same either way.
                for (int i = 0; i <= last; i++)
                {
                    string methodName = StackTrace.GetFrames()[i].GetMethod().Name.ToUpper();
                    if (methodName == "INITIALIZE" || methodName == "INITIALIZECOMPONENT")
                    {
                        Init = true;
                    }
                }
                return Init;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return false;
        }

        public bool GetDesignVisible()
        {
            try
            {
                object value = null;
                // A null answer from DesignTime, or an exception, leads to the final return true.
                // Conversions.ToBoolean from the Visual Basic runtime also accepts strings such as
                // "False" and numbers.
                value = DesignTime.GetPropertyValue(this, "Visible");
                if (value != null)
                {
                    return Conversions.ToBoolean(value);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return true;
        }

        public bool GetDesignEnabled()
        {
            try
            {
                object value = null;
                // Works like GetDesignVisible, for the design-time Enabled value: a missing value
                // or a failure counts as enabled.
                value = DesignTime.GetPropertyValue(this, "Enabled");
                if (value != null)
                {
                    return Conversions.ToBoolean(value);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return true;
        }

        public virtual void Initialize()
        {
            try
            {
                // Double buffering, together with painting only during WM_PAINT, makes OnPaint
                // draw into an off-screen buffer with no separate background erase, which avoids
                // flicker.
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                // With this style Control calls OnNotifyMessage for each window message the
                // control receives.
                SetStyle(ControlStyles.EnableNotifyMessage, true);
                // The whole control is repainted on each resize, so the background rectangle keeps
                // following Size.
                SetStyle(ControlStyles.ResizeRedraw, true);
                // The control paints itself instead of leaving it to the operating system.
                SetStyle(ControlStyles.UserPaint, true);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Copies the settings onto the given IControl and returns it; anything else gives null.
        /// </summary>
        public virtual object Clone(object obj)
        {
            try
            {
                // A non-IControl argument throws InvalidCastException here, and a null argument
                // fails on the next line. Both end in the catch and return null.
                IControl control = (IControl)obj;
                // Site is copied first, so when a site exists the later Name assignment writes to
                // that site's name.
                control.Site = base.Site;
                control.Size = base.Size;
                control.Location = base.Location;
                control.IsOwnControl = IsOwnControl;
                // Assigning Parent puts the target into the same container as this control, next
                // to it.
                control.Parent = base.Parent;
                control.Visible = base.Visible;
                control.AutoSize = AutoSize;
                control.DisableColor = DisableColor;
                control.Enabled = Enabled;
                control.MouseClickEnabled = MouseClickEnabled;
                // Component.DesignMode is copied, not IsDesignMode, and the assignment pins the
                // target's design-mode value.
                control.IsDesignMode = DesignMode;
                control.Name = Name;
                control.Padding = Padding;
                control.BackColor = BackColor;
                control.UseParentBackColor = UseParentBackColor;
                control.Text = Text;
                // The same object that was passed in is returned after being modified. No new
                // control is created.
                return obj;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return null;
        }

        public virtual void ChangePropertyAttribute()
        {
            try
            {
                if (RemoveDesignerProperties != null)
                {
                    // Checked arithmetic: an empty array gives -1 here, so the loop runs zero
                    // times.
                    int num = checked(RemoveDesignerProperties.Length - 1);
                    for (int i = 0; i <= num; i = checked(i + 1))
                    {
                        // Each listed name is made non-browsable through DesignTime.SetBrowsable.
                        DesignTime.SetBrowsable(this, RemoveDesignerProperties[i], false);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// An empty hook for derived controls. Draw calls both overloads before the background is
        /// filled, so an override can adjust the size first.
        /// </summary>
        public virtual void CheckSize()
        {
            // The base version does nothing. An override replaces the whole body.
            try
            {
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Draw calls this overload right after the parameterless one, with the paint Graphics. Its
        /// catch reports through a message box, not the debug console.
        /// </summary>
        public virtual void CheckSize(Graphics g)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Picks a fill color and then fills the whole control area. For example, with the parent
        /// as sender, an enabled ancestor chain and UseParentBackColor on, the parent's BackColor
        /// is used. If any ancestor is disabled, DisableColor is used. When the control is painted
        /// from its own OnPaint, BackColor is used whatever the enabled state.
        /// </summary>
        public virtual void DrawBackColor(object sender, Rectangle Rectangle, Graphics g)
        {
            try
            {
                // Nothing is drawn for a hidden control unless it is in design mode.
                if (!(IsDesignMode || base.Visible))
                {
                    return;
                }
                Color bgColor;
                // This is a reference check: only a call whose sender is the actual parent control
                // reaches the disabled and parent-color cases.
                if (ReferenceEquals(sender, base.Parent))
                {
                    if (!GetParentEnabled())
                    {
                        bgColor = DisableColor;
                    }
                    else if (UseParentBackColor)
                    {
                        // The parent's color is read through a Control reference. For an IControl
                        // parent this gives Control.BackColor, not the parent's hiding BackColor
                        // property.
                        bgColor = base.Parent.BackColor;
                    }
                    else
                    {
                        bgColor = BackColor;
                    }
                }
                else
                {
                    bgColor = BackColor;
                }
                // The passed rectangle is replaced by the whole control: at 0,0 for an own control,
                // at Location in the owner's coordinates for one that its owner draws.
                Rectangle = IsOwnControl ? new Rectangle(0, 0, base.Size.Width, base.Size.Height) : new Rectangle(base.Location, base.Size);
                // Color equality also compares how a color was created, not only its ARGB value.
                // So only the named Transparent color skips the fill; any other zero-alpha color
                // is still filled, with no visible result.
                if (bgColor != Color.Transparent)
                {
                    if (RoundedCorners)
                    {
                        // A new SolidBrush is made for each fill. The shape comes from
                        // Graphic.FillRoundedRectangle with the diameter and sides set on this
                        // control.
                        Graphic.FillRoundedRectangle(g, Rectangle, RoundedCornersDiamater, new SolidBrush(bgColor), RoundedCornersSides);
                    }
                    else
                    {
                        g.FillRectangle(new SolidBrush(bgColor), Rectangle);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Sets compositing, pixel offset, smoothing and interpolation as one group. A Mode outside
        /// the four cases leaves the Graphics as it was. Every case uses SourceOver, which blends
        /// with what is already drawn.
        /// </summary>
        public virtual void DrawSettings(ref Graphics g, GraphicMode Mode)
        {
            try
            {
                switch (Mode)
                {
                    case GraphicMode.Fastest:
                        g.CompositingMode = CompositingMode.SourceOver;
                        g.CompositingQuality = CompositingQuality.HighSpeed;
                        g.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                        g.SmoothingMode = SmoothingMode.None;
                        g.InterpolationMode = InterpolationMode.Low;
                        break;
                    case GraphicMode.FastestQuality:
                        g.CompositingMode = CompositingMode.SourceOver;
                        g.CompositingQuality = CompositingQuality.HighSpeed;
                        // Half pixel offset gives more exact placement while keeping high-speed
                        // compositing and no anti-aliasing. This is the mode Draw uses.
                        g.PixelOffsetMode = PixelOffsetMode.Half;
                        g.SmoothingMode = SmoothingMode.None;
                        g.InterpolationMode = InterpolationMode.Default;
                        break;
                    case GraphicMode.Normal:
                        g.CompositingMode = CompositingMode.SourceOver;
                        g.CompositingQuality = CompositingQuality.Default;
                        g.PixelOffsetMode = PixelOffsetMode.Default;
                        g.SmoothingMode = SmoothingMode.Default;
                        g.InterpolationMode = InterpolationMode.Default;
                        break;
                    case GraphicMode.Quality:
                        g.CompositingMode = CompositingMode.SourceOver;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public virtual void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
        {
            try
            {
                // The settings are applied to the PaintEventArgs' own Graphics, so they are still
                // in force for the Paint subscribers that base.OnPaint runs after Draw.
                Graphics graphics = g.Graphics;
                this.DrawSettings(ref graphics, GraphicMode.FastestQuality);
                // An own control without a parent paints nothing, not even the background. One that
                // its owner draws has no parent and is painted into the owner's Graphics.
                if (Parent != null || !IsOwnControl)
                {
                    // The clip rectangle from the args is handed on, not the Rectangle parameter.
                    // DrawBackColor replaces it with the control's bounds anyway.
                    Rectangle clipRectangle = g.ClipRectangle;
                    CheckSize();
                    CheckSize(g.Graphics);
                    // The fill is skipped only for a clip of exactly 0,0,0,0. Any other clip, even
                    // a zero-width one away from the origin, still leads to drawing.
                    if (!(clipRectangle.X == 0 && clipRectangle.Y == 0 && clipRectangle.Width == 0) || clipRectangle.Height != 0)
                    {
                        DrawBackColor(sender, clipRectangle, graphics);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// This hides Control.Invalidate rather than overriding it. Calls through a Control
        /// reference go straight to Control. Only IControl-typed calls, such as those in every
        /// setter here, pass through this catch.
        /// </summary>
        public virtual void Invalidate()
        {
            try
            {
                base.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Repaints the whole control, the same as the parameterless overload.
        /// </summary>
        public virtual void Invalidate(Rectangle Rect)
        {
            try
            {
                base.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// The control and every ancestor must be enabled both at runtime and in the design-time
        /// value. A missing design-time value counts as enabled. If the walk throws, the result is
        /// true.
        /// </summary>
        public bool GetParentEnabled()
        {
            try
            {
                // For the control itself the hidden Control.Enabled is tested, not this class's
                // Enabled field.
                if (!base.Enabled)
                {
                    return false;
                }
                // Example: an ancestor panel whose runtime Enabled is false gives false. So does a
                // panel that is enabled at runtime but whose design-time Enabled value converts to
                // false.
                for (Control parent = base.Parent; parent != null; parent = parent.Parent)
                {
                    object value = DesignTime.GetPropertyValue(parent, "Enabled");
                    bool enabled = value != null ? Conversions.ToBoolean(value) : true;
                    if (!(parent.Enabled && enabled))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return true;
        }

        /// <summary>
        /// True if this control or any ancestor with a site is in design mode. Ancestors without a
        /// site are passed over.
        /// </summary>
        public bool GetParentIsDesignMode()
        {
            try
            {

                // IsDesignMode is checked first, so a pinned true answers at once. A pinned false
                // still lets sited ancestors decide.
                if (IsDesignMode)
                {
                    return true;
                }
                // The local variable named Parent shadows the property. The walk starts at this
                // control's parent and climbs through Control.Parent, passing over ancestors that
                // have no site.
                for (Control Parent = this.Parent; Parent != null; Parent = Parent.Parent)
                {
                    if (Parent.Site != null)
                    {
                        if (Parent.Site.DesignMode)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return false;
        }

        public bool GetParentVisible()
        {
            try
            {
                // Control.Visible is already false when the control is hidden or an ancestor is
                // not visible. The walk below also checks each ancestor's design-time Visible
                // value, where a missing value counts as visible.
                if (!base.Visible)
                {
                    return false;
                }
                for (Control control = base.Parent; control != null; control = control.Parent)
                {
                    bool visible = true;
                    // For a Form the design-time lookup is skipped, and only its runtime Visible
                    // counts.
                    if (!(control is Form))
                    {
                        object value = DesignTime.GetPropertyValue(control, "Visible");
                        visible = value != null ? Conversions.ToBoolean(value) : true;
                    }
                    if (!(control.Visible && visible))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            // Reached after a successful walk, and also after an exception, so a failure counts as
            // visible.
            return true;
        }

        /// <summary>
        /// Only the Parent setter attaches this handler. It passes the parent's paint arguments on
        /// to ParentPaint subscribers.
        /// </summary>
        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                OnParentPaint(e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
  }
}
