/*
 * Draws and drives one entry of a ComponentList as a user-painted check box with text. The
 * Checked, Fill, Selected and Enabled setters store their value, raise PropertyChanged and their
 * own change event, then Invalidate, so Draw hands off to DrawCheckBox. DrawCheckBox reapplies
 * every setting on a shared AdvancedCheckBox helper and lets it paint. The mouse handlers move
 * CurrentMode between Default, Hover, Selected and SelectedHover and toggle Checked. The helper is
 * created in Initialize and released in Dispose, which also takes the item out of its parent list
 * unless that list is being torn down.
 */
using System;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Controls;
using DrataTec.Function;
using Window = DrataTec.Function.Window;
using DrataTec.Model;

#pragma warning disable 1591
namespace IxlaVia.Controls.ComponentList
{
    /// <summary>
    /// Inherits painting, mode and error-reporting plumbing from IControl and overrides the paint
    /// path so the whole surface is one check box plus its caption.
    /// </summary>
    [Designer(typeof(ComponentListItemDesigner))]
    [DesignTimeVisible(false)]
    internal class ComponentListItem : IControl
    {
        //Fields
        private bool _Enabled = true;
        /// <summary>
        /// Backing field for Checked; it is written only through the Checked setter, which keeps
        /// CurrentMode in step with it.
        /// </summary>
        private bool _Checked = false;
        /// <summary>
        /// Starts at -1, which matches the DefaultValue(-1) declared on ID.
        /// </summary>
        private int _ID = -1;
        /// <summary>
        /// Selects which state's colors and texts the helper uses; it is copied onto
        /// AdvancedCheckBox on every draw.
        /// </summary>
        private ControlMode _CurrentMode = ControlMode.Default;
        private bool _DisableInvalidate = false;

        /// <summary>
        /// Chooses between the filled-square and the hook inner style in DrawCheckBox.
        /// </summary>
        private bool _Fill = false;
        /// <summary>
        /// Affects only the caption color: blue when true, black when false.
        /// </summary>
        private bool _Selected = false;
        /// <summary>
        /// Drawing helper, null until Initialize and again after Dispose; its BoxSize also defines
        /// the clickable area tested by MouseOnBox.
        /// </summary>
        private AdvancedCheckBox AdvancedCheckBox;

        /// <summary>
        /// When true, Dispose skips removing this item from its parent ComponentList.
        /// </summary>
        private bool _ParentDisposing = false;
        /// <summary>
        /// Last client point seen by OnMouseMove, used to skip a repaint when a move event reports
        /// the same point; it starts at (0,0).
        /// </summary>
        private Point LastMouseLocation;
        /// <summary>
        /// Cursor that was active before OnMouseMove switched to the hand cursor; OnMouseLeave puts
        /// it back.
        /// </summary>
        private Cursor tmpCursor;

        //Property
        [ReadOnly(true)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Verhalten")]
        [Description("Bestimm einen Wert, der angibt, ob der Hintergrund mit gerundete Ecken gezeichnet werden soll.")]
        public new bool RoundedCorners
        {
            // Forwards to the base unchanged; the new declaration carries the attributes above,
            // which hide it from the property grid and from designer serialization, and the next
            // two properties follow the same pattern.
            get { return base.RoundedCorners; }
            set { base.RoundedCorners = value; }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Verhalten")]
        [Description("Bestimmt, an welche Seite die gerundete Ecken gezeichnet werden sollen.")]
        public new RoundedCornersSides RoundedCornersSides
        {
            get { return base.RoundedCornersSides; }
            set { base.RoundedCornersSides = value; }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Verhalten")]
        [Description("Bestimmt den Durchmesser der gerundeten Ecken.")]
        public new int RoundedCornersDiamater
        {
            get { return base.RoundedCornersDiamater; }
            set { base.RoundedCornersDiamater = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Kontrollkästchen gefüllt werden soll.")]
        public bool Fill
        {
            get { return _Fill; }
            set
            {
                // Store first, then notify, then repaint, so PropertyChanged and FillChanged
                // handlers already read the new value; both events get null EventArgs.
                _Fill = value;
                OnPropertyChanged(null);
                OnFillChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Steuerelement aktiv ist.")]
        public new bool Enabled
        {
            get { return _Enabled; }
            set
            {
                // The mouse handlers and DrawCheckBox read this field through the property, and
                // the base enabled-changed notification is raised with null arguments.
                _Enabled = value;
                OnPropertyChanged(null);
                base.OnEnabledChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Steuerelement ausgewählt wurde.")]
        public bool Checked
        {
            get { return _Checked; }
            set
            {
                // The mode update keeps any hover part only when it already matches. Example:
                // setting true while in Hover gives Selected, and the hover look returns only
                // after the next mouse move to a new point. Setting false while in SelectedHover
                // gives Default.
                _Checked = value;
                if (value)
                {
                    // The non-short-circuit & evaluates both comparisons; with plain bool operands
                    // the result equals that of &&.
                    if ((CurrentMode != ControlMode.Selected) & (CurrentMode != ControlMode.SelectedHover))
                        CurrentMode = ControlMode.Selected;
                }
                else
                {
                    if ((CurrentMode != ControlMode.Default) & (CurrentMode != ControlMode.Hover))
                        CurrentMode = ControlMode.Default;
                }

                OnPropertyChanged(null);
                OnCheckedChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("")]
        [Description("")]
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                // Only the caption color depends on this value, so a repaint is enough and no mode
                // change is made.
                _Selected = value;
                OnPropertyChanged(null);
                OnSelectedChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
         [Browsable(false)]
         [NotifyParentProperty(true)]
         [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
         [Category("Verhalten")]
         [Description("Bestimmt einen Wert, der angibt, ob die Resourcen aus dem Parent freigegeben werden.")]
        public bool ParentDisposing
        {
            // Plain flag with no notification; it is consulted only in Dispose.
            get { return _ParentDisposing; }
            set { _ParentDisposing = value; }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [Category("Entwurf")]
        [Description("Bestimmt einen Wert, der angibt, ob das Steuerelement sichtbar ist.")]
        public new bool Visible
        {
            // Draw sets this to false when the parent is too small to hold the item.
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        [ReadOnly(false)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Gibt an, ob die Größe des Steuerelementes automatisch an den Inhalt angepasst wird.")]
        public new bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(ControlMode.Default)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Beschreibt den Zustand des Steuerelementes.")]
        public ControlMode CurrentMode
        {
            // Setting the mode raises no event and does not repaint; each caller in this class
            // calls Invalidate itself afterwards.
            get { return _CurrentMode; }
            set { _CurrentMode = value; }
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Beschreibt einen Wert, der angibt, ob das Event 'PropertyChanged' aus einem bestimmten Grund nicht ausgelöst werden soll.")]
        public bool DisableInvalidate
        {
            get { return _DisableInvalidate; }
            set { _DisableInvalidate = value; }
        }

        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Point), "0,0")]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Layout")]
        [Description("Die Position des Steuerelementes in Pixel.")]
        public new Point Location
        {
            get { return base.Location; }
            set { base.Location = value; }
        }

        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Size), "50,50")]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Layout")]
        [Description("Die Größe des Steuerelementes in Pixel")]
        public new Size Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }

        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(-1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt den Steuerelement interne ID.")]
        public int ID
        {
            get { return _ID; }
            set
            {
                // No Invalidate here, because the ID is not part of what DrawCheckBox paints.
                _ID = value;
                OnPropertyChanged(null);
                OnIDChanged(null);
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Layout")]
        [Description("Bestimmt dem zugeordneten Text.")]
        public new string Text
        {
            // Copied into all four text states of the helper on each draw; Initialize sets it to
            // the class name.
            get { return base.Text; }
            set { base.Text = value; }
        }

        //Event
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FillChanged;
        /// <summary>
        /// These events are raised from the property setters with null EventArgs, so handlers must
        /// not dereference e.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler CheckedChanged;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler IDChanged;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler SelectedChanged;

        //EventHandling
        internal void OnSelectedChanged(EventArgs e)
        {
            try
            {
                // The delegate is copied to a local before the null check, so an unsubscribe in
                // between cannot null it. Any exception thrown by a subscriber is caught below and
                // reported to the console through ErrorF rather than reaching the setter that
                // raised the event.
                var handler = SelectedChanged;
                handler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                // VB runtime helpers set and then clear the project error state around the report;
                // the other three raisers and all handlers in this class use the same pattern.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        internal void OnFillChanged(EventArgs e)
        {
            try
            {
                var handler = FillChanged;
                handler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        internal void OnCheckedChanged(EventArgs e)
        {
            try
            {
                var handler = CheckedChanged;
                handler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        internal void OnIDChanged(EventArgs e)
        {
            try
            {
                var handler = IDChanged;
                handler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        //Function
        private bool MouseOnBox()
        {
            try
            {
                // Reads the live cursor position and converts it to client coordinates rather than
                // using an event's location. The box is tested at the origin, so with the 20x20
                // box set in DrawCheckBox the point (12,5) hits and (25,5) misses.
                var MousePoint = PointToClient(Cursor.Position);
                var Rect = new Rectangle(0, 0, AdvancedCheckBox.BoxSize.Width, AdvancedCheckBox.BoxSize.Height);
                if (Window.PointInRectangle(Rect, MousePoint))
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            // Reached only after an exception, for example when AdvancedCheckBox is still null,
            // and then the click is treated as outside the box.
            return false;
        }

        private void DrawCheckBox(Graphics g, Rectangle Rectangle)
        {
            try
            {
                Rectangle DrawRectangle;
                if (Rectangle.IsEmpty)
                {
                    // An empty rectangle means the whole control from the origin. With the initial
                    // 250x30 size this gives (0,0,250,30).
                    DrawRectangle = new Rectangle(new Point(0, 0), Size);
                }
                else
                {
                    DrawRectangle = Rectangle;
                }

                Font CheckBoxFont;
                // The parent's ItemFont is used only when the parent's exact runtime type is
                // ComponentList, because GetType() equality excludes subclasses; otherwise the
                // item's own Font is used.
                if(Parent != null)
                    if (Parent.GetType() == typeof(ComponentList))
                    {
                        var _ComponentList = (ComponentList) Parent;
                        if (_ComponentList != null)
                            CheckBoxFont = _ComponentList.ItemFont;
                        else
                            CheckBoxFont = Font;
                    }
                    else
                    {
                        CheckBoxFont = Font;
                    }
                else
                {
                   CheckBoxFont = Font;
                }

                // Before Initialize and after Dispose the helper is null, so nothing is painted.
                if (AdvancedCheckBox != null)

                {
                    // Every helper property is reassigned on every paint, so changes to Fill,
                    // Selected, Text, Checked, Enabled or CurrentMode show up at the next
                    // Invalidate without separate syncing.
                    AdvancedCheckBox.Style = CheckBoxStyles.Text;

                    // Fill draws an 8x8 blue square inside a transparent box, while the hook style
                    // draws a 15x15 white hook on a blue box background. Both vary only the
                    // Selected and SelectedHover colors, so only checked states differ.
                    if (Fill)
                    {
                        AdvancedCheckBox.InnerStyle = CheckBoxInnerStyles.Fill;

                        AdvancedCheckBox.CheckedFitted = false;

                        AdvancedCheckBox.CheckedColor.Selected = Color.FromArgb(51, 153, 255);
                        AdvancedCheckBox.CheckedColor.SelectedHover = Color.FromArgb(51, 153, 255);

                        AdvancedCheckBox.CheckedSize = new Size(8, 8);

                        AdvancedCheckBox.BoxBackColor.Selected = Color.Transparent;
                        AdvancedCheckBox.BoxBackColor.SelectedHover = Color.Transparent;
                    }
                    else
                    {
                        AdvancedCheckBox.InnerStyle = CheckBoxInnerStyles.Hook;

                        AdvancedCheckBox.CheckedFitted = false;

                        AdvancedCheckBox.CheckedColor.Selected = Color.White;
                        AdvancedCheckBox.CheckedColor.SelectedHover = Color.White;

                        AdvancedCheckBox.CheckedSize = new Size(15, 15);

                        AdvancedCheckBox.BoxBackColor.Selected = Color.FromArgb(51, 153, 255);
                        AdvancedCheckBox.BoxBackColor.SelectedHover = Color.FromArgb(51, 153, 255);
                    }

                    // The same caption is used for all four modes, so hovering changes only colors
                    // and never the text.
                    AdvancedCheckBox.Texts.Default = Text;
                    AdvancedCheckBox.Texts.Hover = Text;
                    AdvancedCheckBox.Texts.Selected = Text;
                    AdvancedCheckBox.Texts.SelectedHover = Text;

                    // Hover and SelectedHover captions are always blue, and the Default and
                    // Selected captions follow the Selected property.
                    AdvancedCheckBox.FontColors.Hover = Color.FromArgb(51, 153, 255);

                    if (Selected)
                    {
                        AdvancedCheckBox.FontColors.Default = Color.FromArgb(51, 153, 255);
                        AdvancedCheckBox.FontColors.Selected = Color.FromArgb(51, 153, 255);
                    }
                    else
                    {
                        AdvancedCheckBox.FontColors.Default = Color.Black;
                        AdvancedCheckBox.FontColors.Selected = Color.Black;
                    }

                    AdvancedCheckBox.FontColors.SelectedHover = Color.FromArgb(51, 153, 255);

                    AdvancedCheckBox.Font = CheckBoxFont;

                    // AutoSize is turned off so the helper keeps exactly the rectangle given to it
                    // instead of resizing to its content.
                    AdvancedCheckBox.AutoSize = false;
                    AdvancedCheckBox.Location = DrawRectangle.Location;
                    AdvancedCheckBox.Size = DrawRectangle.Size;
                    AdvancedCheckBox.BackColor = Color.Transparent;
                    AdvancedCheckBox.Checked = Checked;
                    AdvancedCheckBox.Enabled = Enabled;
                    // The helper picks its colors from this mode, which the mouse handlers and the
                    // Checked setter keep current.
                    AdvancedCheckBox.CurrentMode = CurrentMode;

                    // Fixed 20x20 box, the same area MouseOnBox treats as clickable, with a grey
                    // border when not checked.
                    AdvancedCheckBox.BoxSize = new Size(20, 20);
                    AdvancedCheckBox.BoxColor.Selected = Color.FromArgb(51, 153, 255);
                    AdvancedCheckBox.BoxColor.SelectedHover = Color.FromArgb(51, 153, 255);
                    AdvancedCheckBox.BoxColor.Default = Color.FromArgb(198, 198, 198);

                    // The helper paints into the caller's Graphics through fresh PaintEventArgs
                    // limited to its own bounds, with this item passed as sender.
                    AdvancedCheckBox.Draw(this, new Rectangle(AdvancedCheckBox.Location, AdvancedCheckBox.Size),
                        new PaintEventArgs(g, new Rectangle(AdvancedCheckBox.Location, AdvancedCheckBox.Size)));
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        //Public Overrides
        /// <summary>
        /// Initieller Start des Steuerelementes.
        /// </summary>
        /// <remarks>Wird intern verwendet.</remarks>
        public override void Initialize()
        {
            try
            {
                base.Initialize();

                // Double buffering together with UserPaint means all painting happens in the paint
                // path, and ResizeRedraw repaints the whole control after every resize.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.EnableNotifyMessage, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);

                // AutoSize is set before the size, so the item starts at 250x30.
                AutoSize = true;
                Size = new Size(250, 30);
                Text = cClassName;
                // The helper is created last; if an earlier step throws, it stays null and drawing
                // is skipped.
                AdvancedCheckBox = new AdvancedCheckBox(false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Dispose Methode des Steuerelementes
        /// </summary>
        /// <remarks>Wird intern verwendet.</remarks>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The item removes itself from its ComponentList only when neither this item's
                // flag nor the list's own Disposing says the list is being torn down, so the list
                // is not changed during its own disposal.
                if (!ParentDisposing)
                    if (Parent != null)
                        if (Parent.GetType() == typeof(ComponentList))
                        {
                            var _ComponentListItemList = Parent as ComponentList;
                            if (_ComponentListItemList != null)
                                if (!_ComponentListItemList.Disposing)
                                    _ComponentListItemList.RemoveItem(this);
                        }

                // The helper is disposed after the base and then set to null, so any later
                // DrawCheckBox or MouseOnBox call sees null.
                base.Dispose(disposing);

                if (AdvancedCheckBox != null)
                {
                    AdvancedCheckBox.Dispose();
                    AdvancedCheckBox = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Änderung der Attribute in Runtime sowie im Design.
        /// </summary>
        /// <remarks>Wird intern verwendet.</remarks>
        public new void ChangePropertyAttribute()
        {
            try
            {
                base.ChangePropertyAttribute();

                // Runs only when the item is not its own control and the parent is in design mode;
                // then it hides five inherited properties from the property grid. The & always
                // evaluates GetParentIsDesignMode.
                if (!IsOwnControl & GetParentIsDesignMode())
                {
                    DesignTime.SetBrowsable(this, "Parent", false);
                    DesignTime.SetBrowsable(this, "AutoSize", false);
                    DesignTime.SetBrowsable(this, "UseParentBackground", false);
                    DesignTime.SetBrowsable(this, "DisableSizeInvalidate", false);
                    DesignTime.SetBrowsable(this, "MouseClickEnabled", false);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Zeichnen des Hintergrunds des Steuerelementes
        /// </summary>
        /// <remarks>Wird intern verwendet.</remarks>
        public override void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
        {
            try
            {
                // The base paints first, so the check box is drawn on top of whatever the base
                // draws.
                base.Draw(sender, Rectangle, g);

                // As its own control, the item ignores the rectangle passed in and paints its full
                // size.
                if (IsOwnControl)
                    Rectangle = new Rectangle(0, 0, Size.Width, Size.Height);

                // If the item is wider or taller than the parent's client area, it hides itself,
                // moves to (-1,-1), shrinks to 1x1 and skips drawing. Example: a 250-wide item in
                // a 200-wide parent. Nothing in this class undoes this.
                if (Parent != null)
                    if (Parent.ClientSize.Width < Size.Width | Parent.ClientSize.Height < Size.Height)
                    {
                        Visible = false;
                        Location = new Point(-1, -1);
                        Size = new Size(1, 1);
                        return;
                    }

                //Zeichen der CheckBox
                DrawCheckBox(g.Graphics, Rectangle);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// While disabled nothing happens here, including the base call, so MouseMove subscribers
        /// are not notified.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                //Auswertung der Variable Enabled.
                if (Enabled)
                {
                    // The current cursor is saved only when it is not already the hand, so
                    // repeated moves cannot overwrite the saved one with the hand.
                    if (Cursor != Cursors.Hand)
                    {
                        tmpCursor = Cursor;

                        Cursor = Cursors.Hand;
                    }

                    //Prüfung ob Location Neu oder identisch von der Letzten gebrauchten.
                    if (!LastMouseLocation.Equals(e.Location))
                    {
                        // A repaint happens only when the point actually changed, which avoids an
                        // Invalidate for a move event at the same position.
                        LastMouseLocation = e.Location;

                        // Hover variant of the mode is chosen from Checked.
                        if (Checked)
                            CurrentMode = ControlMode.SelectedHover;
                        else
                            CurrentMode = ControlMode.Hover;

                        base.OnMouseMove(e);

                        Invalidate();
                    }
                    else
                    {
                        base.OnMouseMove(e);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Nothing happens while disabled; otherwise the cursor saved by OnMouseMove comes back and
        /// the mode drops its hover part.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                //Auswertung der Variable Enabled.
                if (Enabled)
                {

                    if (Cursor != tmpCursor)
                        Cursor = tmpCursor;

                    if (Checked)
                        CurrentMode = ControlMode.Selected;
                    else
                        CurrentMode = ControlMode.Default;

                    base.OnMouseLeave(e);

                    Invalidate();
                }

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            try
            {
                // Toggles only when the pointer is over the 20x20 box, while the base click is
                // raised even when disabled or outside the box.
                if (Enabled)
                    if (MouseOnBox())
                        if (Checked)
                            Checked = false;
                        else
                            Checked = true;

                base.OnMouseClick(e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Toggles wherever the double-click lands. Because the first click of a double-click also
        /// reaches OnMouseClick, a double-click on the box toggles twice and leaves Checked as it
        /// was, while one on the caption toggles once.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            try
            {
                if (Enabled)
                {
                    if (Checked)
                        Checked = false;
                    else
                        Checked = true;

                    base.OnMouseDoubleClick(e);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        //Konstante
        private const string cProjectName = "IxlaVia";
        /// <summary>
        /// Project, class and title strings passed to every ErrorF.Show call in this class.
        /// </summary>
        private const string cClassName = "ComponentListItem";
        private const string cTitle = "Contoso-EVRATIX";
    }
}
#pragma warning restore 1591
