/*
 * Supplies the shared state and plumbing for components that paint themselves onto WinForms
 * controls without being controls. Most setters store the value, raise PropertyChanged and call
 * Invalidate, which repaints the host that DrawMode names. That host's Paint event reaches
 * Parent_Paint or DrawingParent_Paint, and each calls the virtual Draw only when the mode matches.
 * Derived types override Draw, GetAbsoluteLocation, GetAbsoluteSize and ChangePropertyAttribute,
 * and can use the helpers that walk the parent chain for enabled, visible and design-mode state.
 * Most methods catch their errors and send them to ErrorF rather than throwing, and Dispose
 * unhooks both Paint subscriptions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using DrawMode = DrataTec.Constants.DrawMode;

namespace DrataTec.Model
{
    /// <summary>
    /// The base of the components that paint onto a control, such as ColorBox and Border. DrawMode
    /// picks the host: Parent paints into the Parent's client area from its Paint event,
    /// DrawingParent paints around the Parent onto the DrawingParent from that one's Paint event,
    /// and None paints only when the owning control calls Draw with a rectangle.
    /// </summary>
    [DesignTimeVisible(true)]
    internal class IComponent : Component
    {
        /// <summary>
        /// These identify this class in ErrorF reports. cTitle is passed as the last argument of
        /// each report.
        /// </summary>
        private const string cProjectName = "DrataTec.Model";
        private const string cClassName = "IComponent";
        private const string cTitle = "MELNOLIO-EVRATIX";

        /// <summary>
        /// The control whose Paint event the component stays hooked to in every mode. Parent_Paint
        /// decides whether anything is drawn.
        /// </summary>
        private Control _Parent;
        /// <summary>
        /// Hooked to DrawingParent_Paint in every mode, in the same way as _Parent.
        /// </summary>
        private Control _DrawingParent;
        private Padding _Padding = new Padding(0);
        /// <summary>
        /// The default matches the property's DefaultValue attribute, so a designer leaves an
        /// unchanged mode out of generated code.
        /// </summary>
        private DrawMode _DrawMode = DrawMode.Parent;
        private bool _IsOwnComponent = true;
        private bool _Visible = true;
        private bool _Enabled = true;
        /// <summary>
        /// Used only while the component has no designer Site.
        /// </summary>
        private string _Name = "";
        private Point _Location = new Point(0, 0);
        private Size _Size = new Size(0, 0);
        private Point _CurrentLocation = new Point(0, 0);
        private Size _CurrentSize = new Size(0, 0);
        private Color _DisableColor = Color.Gray;
        /// <summary>
        /// Null by default, which ChangePropertyAttribute treats as nothing to hide.
        /// </summary>
        private string[] _RemoveDesignerProperties;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(null)]
        [Category("Entwurf")]
        [Description("Bestimmt das Steuerelement, auf dem die Komponente gezeichnet wird.")]
        public Control Parent
        {
            get => _Parent;

            set
            {
                // The Paint subscription moves with the parent, and the old parent repaints
                // without the component.
                if (_Parent is not null)
                {
                    // Removing before adding means that assigning the same control again leaves
                    // exactly one Paint subscription, not two.
                    _Parent.Paint -= Parent_Paint;
                    _Parent.Invalidate();
                }

                _Parent = value;
                if (_Parent is not null)
                    _Parent.Paint += Parent_Paint;

                // Reruns the virtual ChangePropertyAttribute on every Parent change, so a derived
                // override runs here as well. Invalidate then repaints whichever host the current
                // DrawMode names.
                ChangePropertyAttribute();
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(null)]
        [Category("Entwurf")]
        [Description("Bestimmt den Container der Parent-Eigenschaft, auf dem die Komponente um den Parent herum gezeichnet wird.")]
        public Control DrawingParent
        {
            get => _DrawingParent;

            set
            {
                // DrawingParent keeps a subscription separate from Parent's, so both hosts can be
                // hooked at once. Unlike the Parent setter, this one does not rerun
                // ChangePropertyAttribute.
                if (_DrawingParent is not null)
                {
                    _DrawingParent.Paint -= DrawingParent_Paint;
                    _DrawingParent.Invalidate();
                }

                _DrawingParent = value;
                if (_DrawingParent is not null)
                    _DrawingParent.Paint += DrawingParent_Paint;

                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Padding), "0,0,0,0")]
        [Category("Layout")]
        [Description("Gibt die Abstände der Komponente an.")]
        public Padding Padding
        {
            get => _Padding;

            // Stored and repainted only. This class never applies the padding while painting, so
            // its effect comes from the Draw overrides.
            set
            {
                _Padding = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(DrawMode), "Parent")]
        [Category("Entwurf")]
        [Description("Bestimmt, ob die Komponente mithilfe der Parent-Eigenschaft oder der DrawingParent-Eigenschaft gezeichnet werden soll.")]
        public DrawMode DrawMode
        {
            get => _DrawMode;

            set
            {
                // Both hosts are repainted, the one left and the one taken.
                _DrawMode = value;
                OnPropertyChanged(null);
                // In None mode both hosts are still invalidated. Their Paint handlers then draw
                // nothing because the mode no longer matches.
                if (_Parent is not null)
                    _Parent.Invalidate();

                _DrawingParent?.Invalidate();
            }
        }

        /// <summary>
        /// Read-only in the property grid and never serialized. Only code sets it, through this
        /// setter or the bool constructor, and the setter raises no event and repaints nothing.
        /// Within this class only Clone reads it.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt, ob die Komponente als eigenständiges Objekt oder in einem Steuerelement genutzt werden soll.")]
        public bool IsOwnComponent
        {
            get => _IsOwnComponent;
            set => _IsOwnComponent = value;
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Komponente sichtbar oder ausgeblendet ist.")]
        public bool Visible
        {
            get => _Visible;

            set
            {
                // Apart from Clone, this class never reads the flag when painting, so whether the
                // component is skipped depends on the Draw override.
                _Visible = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Gibt an, ob die Komponente aktiviert ist.")]
        public bool Enabled
        {
            get => _Enabled;

            set
            {
                // GetParentEnabled checks this flag first, before walking the parent chain.
                _Enabled = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Under a designer site the site owns the name, as in IPanel.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Entwurf")]
        [Description("Gibt den im Code zum Identifizieren des Objektes verwendeten Namen an.")]
        public string Name
        {
            get
            {
                var site = Site;
                if (site is not null)
                    return site.Name;

                return _Name;
            }

            set
            {
                var site = Site;
                if (site is not null)
                    site.Name = value;
                else
                    _Name = value;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Point), "0,0")]
        [Category("Layout")]
        [Description("Die Koordinate der linken oberen Ecke der Komponente relativ zu der oberen linken Ecke des Containers.")]
        public Point Location
        {
            get => _Location;

            set
            {
                _Location = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Size), "0,0")]
        [Category("Layout")]
        [Description("Die Größe der Komponente in Pixeln.")]
        public Size Size
        {
            get => _Size;

            set
            {
                _Size = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// The location and size of the last Draw, which GetAbsoluteLocation and GetAbsoluteSize
        /// read. Setting them raises nothing.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point CurrentLocation
        {
            get => _CurrentLocation;
            set => _CurrentLocation = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size CurrentSize
        {
            get => _CurrentSize;
            set => _CurrentSize = value;
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "Gray")]
        [Category("Darstellung")]
        [Description("Die Farbe, wenn das übergeordnete Steuerelement inaktiv ist.")]
        public Color DisableColor
        {
            get => _DisableColor;

            set
            {
                _DisableColor = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt eine Liste mit Eigenschaften, welche im Designer nicht angezeigt werden sollen.")]
        public string[] RemoveDesignerProperties
        {
            get => _RemoveDesignerProperties;

            // The setter is internal, so only code in this assembly chooses the hidden list.
            // Assigning it reapplies the list at once through ChangePropertyAttribute.
            internal set
            {
                _RemoveDesignerProperties = value;
                ChangePropertyAttribute();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDesignMode
        {
            get
            {
                // The license manager's usage mode is checked first because Site is null until the
                // component is sited. After siting, the site's DesignMode also counts.
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                    return true;

                return Site is not null && Site.DesignMode;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geänderte Eigenschaft")]
        [Description("Tritt ein, wenn ein Eigenschaftswert geändert wird.")]
        public event EventHandler PropertyChanged
        {
            // Plain delegate add and remove. The event is raised only through OnPropertyChanged.
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }

        public IComponent()
        {
        }

        /// <summary>
        /// Lets a derived control create the component with IsOwnComponent false while every other
        /// field keeps its default.
        /// </summary>
        public IComponent(bool IsOwnComponent)
        {
            _IsOwnComponent = IsOwnComponent;
        }

        internal void OnPropertyChanged(EventArgs e)
        {
            try
            {
                // The handler is copied to a local before the null check, so removing the last
                // handler between the check and the call cannot leave a null to invoke.
                EventHandler handler = PropertyChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                // Sets the Visual Basic Err state for the report and clears it afterwards, so Err
                // is empty again when the catch ends.
                ProjectData.SetProjectError(ex);
                // Handler exceptions are reported to the console and swallowed, so the setter that
                // raised the event still goes on to Invalidate.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Repaints the host of the current DrawMode. In None mode the owning control repaints on
        /// PropertyChanged.
        /// </summary>
        public void Invalidate()
        {
            try
            {
                // Any mode other than Parent and DrawingParent, None included, falls through
                // without repainting anything.
                switch (DrawMode)
                {
                    case DrawMode.Parent:
                        _Parent?.Invalidate();
                        break;
                    case DrawMode.DrawingParent:
                        _DrawingParent?.Invalidate();
                        break;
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
        /// Copies the base settings onto the given component and returns it; anything else gives
        /// null.
        /// </summary>
        public object Clone(object obj)
        {
            try
            {
                // A non-IComponent argument fails this cast, and a null one fails on the next
                // line. Both are reported and the method returns null. Properties assigned before
                // a failure stay on the target.
                var component = (IComponent)obj;
                component.IsOwnComponent = IsOwnComponent;
                // DrawMode is copied before Parent and DrawingParent, so the Invalidate calls in
                // those setters already use the copied mode. Each assignment goes through the
                // target's setter, so the target raises PropertyChanged once per property and
                // joins the same hosts' Paint events next to this component. Name,
                // RemoveDesignerProperties and the Current values are not copied.
                component.DrawMode = DrawMode;
                component.Parent = Parent;
                component.DrawingParent = DrawingParent;
                component.Padding = Padding;
                component.Location = Location;
                component.Size = Size;
                component.Visible = Visible;
                component.Enabled = Enabled;
                component.DisableColor = DisableColor;
                return component;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            return null;
        }

        /// <summary>
        /// Hides each listed property from the designer's property grid.
        /// </summary>
        public virtual void ChangePropertyAttribute()
        {
            try
            {
                // An exception from SetBrowsable ends the loop, so names after the failing one are
                // not processed.
                if (RemoveDesignerProperties is not null)
                {
                    foreach (string name in RemoveDesignerProperties)
                        DesignTime.SetBrowsable(this, name, false);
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
        /// Draws with the component's own DrawMode.
        /// </summary>
        public void Draw(object sender, Rectangle Rectangle, Graphics g)
        {
            // Callers that only want the component's own mode use this overload. The Paint
            // handlers pass the mode explicitly.
            Draw(sender, Rectangle, g, DrawMode);
        }

        /// <summary>
        /// The base paints nothing; the derived components paint over it.
        /// </summary>
        public virtual void Draw(object sender, Rectangle Rectangle, Graphics g, DrawMode Mode)
        {
        }

        /// <summary>
        /// The offset of the content inside the component; the base takes no room.
        /// </summary>
        public virtual Point GetAbsoluteLocation()
        {
            return Point.Empty;
        }

        /// <summary>
        /// The room the component takes around the content; the base takes none.
        /// </summary>
        public virtual Size GetAbsoluteSize()
        {
            return Size.Empty;
        }

        /// <summary>
        /// The component and the Parent with all its ancestors must be enabled. Without a Parent
        /// only the component counts.
        /// </summary>
        public bool GetParentEnabled()
        {
            try
            {
                if (!Enabled)
                    return false;

                // Walks from Parent up through each ancestor. A control passes only when both its
                // runtime Enabled and the value DesignTime.GetPropertyValue returns for Enabled
                // are true, and a null value counts as true. Example: the component and Parent are
                // enabled but the form above them is disabled, so the loop reaches the form and
                // returns false.
                for (Control control = _Parent; control is not null; control = control.Parent)
                {
                    object value = DesignTime.GetPropertyValue(control, "Enabled");
                    bool enabled = value is not null ? Conversions.ToBoolean(value) : true;
                    if (!(control.Enabled && enabled))
                        return false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            // Also reached after an exception, so a failed read reports the error and answers
            // true.
            return true;
        }

        public bool GetParentVisible()
        {
            // Without a Parent this answers false, since GetVisible treats a null control as not
            // visible.
            return GetVisible(_Parent);
        }

        public bool GetDrawingParentVisible()
        {
            // A component with no DrawingParent likewise reports it as not visible.
            return GetVisible(_DrawingParent);
        }

        public bool GetParentIsDesignMode()
        {
            // Answers true when the component itself is in design mode, even without a Parent.
            return GetIsDesignMode(_Parent);
        }

        public bool GetDrawingParentIsDesignMode()
        {
            return GetIsDesignMode(_DrawingParent);
        }

        /// <summary>
        /// The control and every ancestor must be visible; forms count by their runtime Visible
        /// only, as in IPanel.GetParentVisible. A missing control is not visible.
        /// </summary>
        private bool GetVisible(Control Control)
        {
            try
            {
                // A missing control answers false here, while an exception further on answers true
                // through the return at the end.
                if (Control is null)
                    return false;

                for (; Control is not null; Control = Control.Parent)
                {
                    bool visible = true;
                    if (!(Control is Form))
                    {
                        object value = DesignTime.GetPropertyValue(Control, "Visible");
                        visible = value is not null ? Conversions.ToBoolean(value) : true;
                    }

                    if (!(Control.Visible && visible))
                        return false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            return true;
        }

        private bool GetIsDesignMode(Control Control)
        {
            try
            {
                // The component's own design mode is checked first. Then each control from the
                // given one up to the top is checked through its Site. A null control skips the
                // loop and gives false unless the component itself is in design mode.
                if (IsDesignMode)
                    return true;

                for (; Control is not null; Control = Control.Parent)
                {
                    if (Control.Site is not null && Control.Site.DesignMode)
                        return true;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            return false;
        }

        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The Parent subscription stays in place while DrawMode changes, so this check
                // keeps the component off Parent in the other modes. ClipRectangle is the area
                // being repainted, and it can be smaller than the client area when only part of
                // the control was invalidated.
                if (DrawMode == DrawMode.Parent)
                    Draw(sender, e.ClipRectangle, e.Graphics, DrawMode.Parent);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        private void DrawingParent_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Same mode check for the DrawingParent subscription. The sender and the clip
                // rectangle are passed on to Draw unchanged.
                if (DrawMode == DrawMode.DrawingParent)
                    Draw(sender, e.ClipRectangle, e.Graphics, DrawMode.DrawingParent);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Leaves both hosts' Paint events, so a disposed component is no longer drawn.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only the event subscriptions are removed. The fields still point at the controls
                // when base.Dispose runs.
                if (_Parent is not null)
                    _Parent.Paint -= Parent_Paint;

                if (_DrawingParent is not null)
                    _DrawingParent.Paint -= DrawingParent_Paint;

                // base.Dispose sits inside the try, so an exception from it is reported rather
                // than passed on to the caller.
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
