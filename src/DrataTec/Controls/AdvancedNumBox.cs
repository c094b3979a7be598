/*
 * A numeric up-down box that tracks a last confirmed number (FirstText) and, when
 * ShowConfirmButton is on, shows a 32-pixel checkmark button while the shown value differs from
 * it. ValueChanged sets EnterMode and rebuilds the button. A click, Enter, leaving the control or
 * a call to Confirm copies Value into FirstText, raises ConfirmedText and removes the button.
 * Escape puts FirstText back into the text. With SpecialBorder a 1-pixel PictureBox in BorderColor
 * sits on the parent just below the box, and OnInvalidated places both it and the button. On touch
 * machines, touching inside the box opens the touch keyboard and touching outside closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Controls
{
    /// <summary>
    /// Stellt ein benutzerdefiniertes Formularsteuerelement dar.
    /// </summary>
	internal class AdvancedNumBox : NumericUpDown
    {
        #region Declaration of Variables

        private bool _SpecialBorder = false;
        private Color _BorderColor = Color.LightGray;
        private bool _ShowConfirmButton = false;
        private Color _ConfirmBackColor = Color.Transparent;
        private Color _ConfirmHoverBackColor = Color.FromArgb(200, 200, 200);
        /// <summary>
        /// Last confirmed number; the confirm flow compares Value against it to decide whether an
        /// edit is pending.
        /// </summary>
        private decimal _FirstText = 0;
        /// <summary>
        /// Starts true and is only ever set to true here; SetPadding reads it as one way to allow
        /// sending the edit rectangle.
        /// </summary>
        private bool PaddingSet = true;
        /// <summary>
        /// True while an edit differs from FirstText and is not yet confirmed; together with
        /// ShowConfirmButton, Enabled and ReadOnly it decides whether the confirm button exists.
        /// </summary>
        private bool EnterMode = false;
        private Components.TouchCapture _TouchFilter = null;
        /// <summary>
        /// Created lazily by InitializeConfirm and set back to null by RemoveConfirm, so null means
        /// no button is shown.
        /// </summary>
        private AdvancedButton ConfirmButton = null;
        /// <summary>
        /// The underline drawn for SpecialBorder; it is a child of this control's parent, not of
        /// this control.
        /// </summary>
        private PictureBox PictureBox = null;
        /// <summary>
        /// Set by the first assignment through Value so only that assignment becomes the initial
        /// FirstText; ResetFirstText clears it again.
        /// </summary>
        private bool FirstTextSet = false;

        /// <summary>
        /// The setter moves the TouchUp handler from the old filter to the new one; removing a
        /// freshly built delegate works because delegates compare equal by target and method.
        /// Synchronized locks on the instance while swapping.
        /// </summary>
        private Components.TouchCapture TouchFilter
        {
            get
            {
                return this._TouchFilter;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                //* Remove Eventhandler
                Constants.TouchEventHandler TouchUpCapture = new Constants.TouchEventHandler(this.TouchFilter_TouchUp);
                if (_TouchFilter != null)
                {
                    _TouchFilter.TouchUp -= TouchUpCapture;
                }
                this._TouchFilter = value;
                //* Add Eventhandler
                if (_TouchFilter != null)
                {
                    _TouchFilter.TouchUp += TouchUpCapture;
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [NotifyParentProperty(true)]
        [Category("Verhalten")]
        [Description("Bestimmt die Zahl.")]
        public new decimal Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                if (!this.FirstTextSet)
                {
                    this.FirstTextSet = true;
                    this.FirstText = value;
                }
                base.Value = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Category("Verhalten")]
        [Description("Bestimmt den ersten gesetzten Text.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal FirstText
        {
            get
            {
                return this._FirstText;
            }
            private set
            {
                _FirstText = value;
                this.OnPropertyChanged(null);
                this.OnFirstTextChanged(null);
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(typeof(Color), "Transparent")]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe für die Bestätigungsschaltfläche.")]
        public Color ConfirmBackColor
        {
            get
            {
                return this._ConfirmBackColor;
            }
            set
            {
                this._ConfirmBackColor = value;
                this.OnPropertyChanged(null);
                this.OnConfirmBackColorChanged(null);
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(typeof(Color), "200,200,200")]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe für die Bestätigungsschaltfläche, wenn sich die Maus über das Objekt befindet..")]
        public Color ConfirmHoverBackColor
        {
            get
            {
                return this._ConfirmHoverBackColor;
            }
            set
            {
                this._ConfirmHoverBackColor = value;
                this.OnPropertyChanged(null);
                this.OnConfirmHoverBackColorChanged(null);
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, welches angibt, ob eine Bestätigungsschaltfläche erscheinen soll.")]
        public bool ShowConfirmButton
        {
            get
            {
                return this._ShowConfirmButton;
            }
            set
            {
                this._ShowConfirmButton = value;
                this.OnPropertyChanged(null);
                this.OnShowConfirmButtonChanged(null);
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, welches angibt, ob der spezielle Rahmen um das Objekt gezeichnet werden soll.")]
        public bool SpecialBorder
        {
            get
            {
                return this._SpecialBorder;
            }
            set
            {
                this._SpecialBorder = value;
                this.OnPropertyChanged(null);
                this.OnSpecialBorderChanged(null);
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(typeof(Color), "Lightgray")]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt die Rahmenfarbe, wenn der spezielle Rahmen angezeigt werden soll.")]
        public Color BorderColor
        {
            get
            {
                return this._BorderColor;
            }
            set
            {
                this._BorderColor = value;
                this.OnPropertyChanged(null);
                this.OnBorderColorChanged(null);
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [DefaultValue(typeof(Padding), "0,0,0,0")]
        [NotifyParentProperty(true)]
        [Category("Layout")]
        [Description("Gibt die Abstände im Inneren des Steuerelementes an.")]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
                base.Padding = value;
                this.PaddingSet = true;
                this.SetPadding();
            }
        }

        #endregion



        #region *** Ereignisse ***

        #region *** Öffentliche Ereignisse ***

        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler BorderColorChanged;

        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler ShowDropDownChanged;

        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler SpecialBorderChanged;

        /// <summary>
        /// Raised, with null args, by every property setter in addition to that property's own
        /// event.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler PropertyChanged;

        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler ConfirmHoverBackColorChanged;

        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler ConfirmBackColorChanged;

        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler FirstTextChanged;

        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler ShowConfirmButtonChanged;

        /// <summary>
        /// Raised after FirstText has been updated, so handlers already see FirstText equal to
        /// Value.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler ConfirmedText;

        #endregion

        #region *** nicht öffentliche Ereignisse ***

        /// <summary>
        /// Each On... method copies the delegate to a local first, so an unsubscribe between the
        /// null check and the call cannot cause a null call. Handler exceptions are caught and
        /// handed to ErrorF.Show instead of reaching the setter.
        /// </summary>
        internal void OnPropertyChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        internal void OnSpecialBorderChanged(EventArgs e)
        {
            try
            {
                var handler = SpecialBorderChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        internal void OnFirstTextChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = FirstTextChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        internal void OnShowConfirmButtonChanged(EventArgs e)
        {
            try
            {
                var handler = ShowConfirmButtonChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        internal void OnBorderColorChanged(EventArgs e)
        {
            try
            {
                var handler = BorderColorChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        internal void OnConfirmHoverBackColorChanged(EventArgs e)
        {
            try
            {
                var handler = ConfirmHoverBackColorChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        internal void OnConfirmBackColorChanged(EventArgs e)
        {
            try
            {
                var handler = ConfirmBackColorChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// Public, unlike the other raisers, so outside code can raise ConfirmedText directly
        /// without changing FirstText.
        /// </summary>
        public void OnConfirmedText(EventArgs e)
        {
            try
            {
                var handler = ConfirmedText;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }
        #endregion

        #endregion

        #region *** Prozeduren ***

        /// <summary>
        /// Errors from Initialize are reported with the MessageBox kind rather than thrown from the
        /// constructor.
        /// </summary>
        public AdvancedNumBox()
            : base()
        {
            try
            {
                this.Initialize();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// Builds the checkmark button only when the button is enabled, the control is editable, an
        /// edit is pending and no button exists yet. Because of that null check, the repeated calls
        /// from OnPaint do nothing once the button exists.
        /// </summary>
        private void InitializeConfirm()
        {
            try
            {
                if (this.ShowConfirmButton && this.Enabled && !this.ReadOnly && this.EnterMode)
                {
                    if (this.ConfirmButton == null)
                    {
                        this.ConfirmButton = new AdvancedButton();
                        this.ConfirmButton.DefaultMode.Border.Visible = false;
                        this.ConfirmButton.DefaultMode.Color = this._ConfirmBackColor;
                        this.ConfirmButton.DefaultMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.checkmark;
                        this.ConfirmButton.HoverMode.Border.Visible = false;
                        this.ConfirmButton.HoverMode.Color = this.ConfirmHoverBackColor;
                        this.ConfirmButton.HoverMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.checkmark;
                        this.ConfirmButton.TabStop = false;
                        this.ConfirmButton.Style = Constants.ButtonStyles.Image;
                        // Example: a 200x24 Fixed3D box puts the button at (168,1) with size
                        // 32x22, inset one pixel at top and bottom inside the border.
                        switch (this.BorderStyle)
                        {
                            case BorderStyle.Fixed3D:
                                this.ConfirmButton.Location = new Point(this.Size.Width - 32, 1);
                                this.ConfirmButton.Size = new System.Drawing.Size(32, this.Size.Height - 2);
                                break;
                            case BorderStyle.FixedSingle:
                                this.ConfirmButton.Location = new Point(this.Size.Width - 32, 1);
                                this.ConfirmButton.Size = new System.Drawing.Size(32, this.Size.Height - 2);
                                break;
                            // For None without SpecialBorder the button keeps AdvancedButton's own
                            // default location and size.
                            case BorderStyle.None:
                                if (this.SpecialBorder)
                                {
                                    this.ConfirmButton.Location = new Point(this.Size.Width - 32, 0);
                                    this.ConfirmButton.Size = new System.Drawing.Size(32, this.Size.Height - 1);
                                }
                                break;
                        }
                        // The button is a child of this control, so it is drawn over the right end
                        // of the inner edit; SetPadding narrows the text area to match.
                        this.Controls.Add(this.ConfirmButton);
                        this.ConfirmButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ConfirmButton_MouseClick);
                    }
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// RemoveConfirm unhooks the click handler and disposes the button. Resetting the field to
        /// null lets the next InitializeConfirm build a new button with the current colors and
        /// size.
        /// </summary>
        private void RemoveConfirm()
        {
            try
            {
                if (ConfirmButton != null)
                {
                    this.Controls.Remove(this.ConfirmButton);
                    this.ConfirmButton.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.ConfirmButton_MouseClick);
                    this.ConfirmButton.Dispose();
                    this.ConfirmButton = null;
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// The touch filter is created and started only when the computer reports touch support.
        /// The underline PictureBox is always created, but OnInvalidated shows it only with
        /// SpecialBorder.
        /// </summary>
        private void Initialize()
        {
            try
            {
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.DoubleBuffered = true;
                //* Initialisierung des Touchfilters falls Touch enabled
                if (DrataTec.Function.Computer.IsTouchEnabled())
                {
                    this.TouchFilter = new Components.TouchCapture();
                    this.TouchFilter.StartFiltering();
                }
                this.PictureBox = new PictureBox();
                this.InitializeConfirm();
                this.Leave += new EventHandler(this.AdvancedNumBox_Leave);
                this.ValueChanged += new EventHandler(this.AdvancedNumBox_ValueChanged);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// Sends the inner edit its text rectangle from Padding. Example: Padding 2 on each side of
        /// a 200x24 box gives a rectangle at (2,2) sized 196x20. While the button is active, the
        /// RECT's right edge moves 32 pixels left so text does not run under the button.
        /// </summary>
        private void SetPadding()
        {
            try
            {
                Rectangle nRectangle = new Rectangle(this.Padding.Left, this.Padding.Top, this.Size.Width - this.Padding.Left - this.Padding.Right, this.Size.Height - this.Padding.Top - this.Padding.Bottom);
                DrataTec.Constants.Native.User32.RECT nRect = new Constants.Native.User32.RECT(nRectangle);
                if (this.ShowConfirmButton && this.Enabled && !this.ReadOnly && this.EnterMode)
                {
                    nRect.Right -= 32;
                }
                // The edit is found as the first TextBox among the child controls; without one,
                // nothing is sent.
                TextBox nEdit = this.Controls.OfType<TextBox>().FirstOrDefault();
                if (nEdit != null && ((this.IsHandleCreated && PaddingSet) || (this.ShowConfirmButton && this.Enabled && !this.ReadOnly)))
                    DrataTec.Constants.Native.User32.SendMessageRefRect(nEdit.Handle, DrataTec.Constants.Native.User32.EM_SETRECT, new System.IntPtr(0), ref nRect);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// Confirm runs the same sequence as the button click and Enter, but without their
        /// EnterMode and editability checks. EnterMode is cleared first, then FirstText is set so
        /// ConfirmedText handlers see the new baseline, and the button is removed last.
        /// </summary>
        public void Confirm()
        {
            try
            {
                this.EnterMode = false;
                this.FirstText = this.Value;
                this.OnConfirmedText(new EventArgs());
                this.RemoveConfirm();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// After this the next assignment through Value becomes the new FirstText. Setting
        /// FirstText to 0 still raises both change events.
        /// </summary>
        public void ResetFirstText()
        {
            try
            {
                this.FirstTextSet = false;
                this.FirstText = 0;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// When focus leaves, an open touch keyboard is closed; the state is checked again right
        /// before the toggle, since Toggle opens and closes alike. Then a pending edit is settled:
        /// with FirstText 5 and Value 5 the button is just dropped, while with Value 7 the edit is
        /// confirmed.
        /// </summary>
        private void AdvancedNumBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (DrataTec.Constants.Native.User32.TouchKeyboardOpen())
                {
                    var objTip = new Constants.Native.User32.UIHostNoLaunch();
                    Constants.Native.User32.ITipInvocation tip = (Constants.Native.User32.ITipInvocation)objTip;
                    if (DrataTec.Constants.Native.User32.TouchKeyboardOpen())
                        tip.Toggle(this.Handle);
                    Marshal.ReleaseComObject(objTip);
                }
                if (this.ShowConfirmButton && this.Enabled && !this.ReadOnly)
                {
                    if (this.EnterMode && this.Value == this.FirstText)
                    {
                        this.EnterMode = false;
                        this.RemoveConfirm();
                    }
                    else if (this.EnterMode && this.Value != this.FirstText)
                    {
                        this.Confirm();
                    }
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// Any value that differs from FirstText starts an edit. Remove followed by
        /// InitializeConfirm rebuilds the button with current colors and bounds. A value changed
        /// back to FirstText starts nothing, and a button already shown stays until Enter, a click
        /// or Leave.
        /// </summary>
        private void AdvancedNumBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.ShowConfirmButton && this.Enabled && !this.ReadOnly)
                {
                    if (this.FirstText != this.Value)
                    {
                        this.EnterMode = true;
                        this.RemoveConfirm();
                        this.InitializeConfirm();
                        this.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// Does the same as Confirm, but only when an edit is pending and the control is still
        /// editable.
        /// </summary>
        private void ConfirmButton_MouseClick(object sender, EventArgs e)
        {
            try
            {
                if (this.EnterMode && this.ShowConfirmButton && this.Enabled && !this.ReadOnly)
                {
                    this.EnterMode = false;
                    this.FirstText = this.Value;
                    this.OnConfirmedText(new EventArgs());
                    this.RemoveConfirm();
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// The touch point is taken as screen coordinates and converted to client coordinates, then
        /// tested against the control's whole client area. Inside, a closed touch keyboard is
        /// opened; outside, an open one is closed. Each branch releases its COM object after use.
        /// </summary>
        private void TouchFilter_TouchUp(object sender, MouseEventArgs mouse, Constants.TouchEventArgs touch)
        {
            try
            {
                Point ctlPoint = this.PointToClient(mouse.Location);
                if (DrataTec.Function.Window.PointInRectangle(new Rectangle(0, 0, this.Size.Width, this.Size.Height), ctlPoint))
                {
                    var objTip = new Constants.Native.User32.UIHostNoLaunch();
                    Constants.Native.User32.ITipInvocation tip = (Constants.Native.User32.ITipInvocation)objTip;
                    if (!DrataTec.Constants.Native.User32.TouchKeyboardOpen())
                        tip.Toggle(this.Handle);
                    Marshal.ReleaseComObject(objTip);
                }
                else
                {
                    var objTip = new Constants.Native.User32.UIHostNoLaunch();
                    Constants.Native.User32.ITipInvocation tip = (Constants.Native.User32.ITipInvocation)objTip;
                    if (DrataTec.Constants.Native.User32.TouchKeyboardOpen())
                        tip.Toggle(this.Handle);
                    Marshal.ReleaseComObject(objTip);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }
        #endregion



        #region *** Überschreibungen ***
        /// <summary>
        /// Painting is where the button actually appears: after ValueChanged or a property setter
        /// invalidates, this call creates it once the conditions hold.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                this.InitializeConfirm();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// On every invalidation the button is placed again, the edit rectangle is sent again and
        /// the underline is updated. For Fixed3D or FixedSingle a 200-pixel-wide box puts the
        /// button at x 167, one pixel further left than InitializeConfirm places it.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            try
            {
                base.OnInvalidated(e);
                if (ConfirmButton != null)
                {
                    switch (this.BorderStyle)
                    {
                        case System.Windows.Forms.BorderStyle.Fixed3D:
                            ConfirmButton.Location = new Point(this.Size.Width - 32 - 1, 1);
                            ConfirmButton.Size = new Size(32, this.Size.Height - 2);
                            break;
                        case System.Windows.Forms.BorderStyle.FixedSingle:
                            ConfirmButton.Location = new Point(this.Size.Width - 32 - 1, 1);
                            ConfirmButton.Size = new Size(32, this.Size.Height - 2);
                            break;
                        case System.Windows.Forms.BorderStyle.None:
                            if (this.SpecialBorder)
                            {
                                ConfirmButton.Location = new Point(this.Size.Width - 32, 0);
                                ConfirmButton.Size = new Size(32, this.Size.Height - 1);
                            }
                            break;
                    }
                }
                this.SetPadding();
                if (PictureBox != null)
                {
                    if (this.SpecialBorder)
                    {
                        if (this.Parent != null)
                        {
                            // The underline uses the parent's coordinates: for a box at (10,40)
                            // sized 200x24 it sits at (10,64), 200x1, just below the control.
                            this.PictureBox.Location = new Point(this.Location.X, this.Location.Y + this.Size.Height);
                            this.PictureBox.Size = new Size(this.Size.Width, 1);
                            this.PictureBox.BackColor = this.BorderColor;
                            // Adding to the parent only when it is not already the parent keeps
                            // repeated invalidations from adding it again; BringToFront keeps
                            // siblings from covering it.
                            if (!this.Parent.Equals(this.PictureBox.Parent))
                            {
                                this.PictureBox.Parent = this.Parent;
                                this.Parent.Controls.Add(this.PictureBox);
                            }
                            this.PictureBox.BringToFront();
                            this.PictureBox.Visible = true;
                        }
                    }
                    else
                    {
                        // Without SpecialBorder the underline is detached from the parent and
                        // hidden.
                        this.PictureBox.Parent = null;
                        this.PictureBox.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                // Escape puts the last confirmed value back as text, but only when the confirm
                // button is in use and the shown number differs. Both sides are compared as
                // double; an empty box counts as differing.
                if ((string.IsNullOrWhiteSpace(this.Text) || Conversions.ToDouble(this.Text) != Convert.ToDouble(this.FirstText)) && this.ShowConfirmButton)
                {
                    this.Text = Conversions.ToString(this.FirstText);
                }
            }
        }
        /// <summary>
        /// Enter during a pending edit confirms before the base control handles the key; the key is
        /// still passed on to the base afterwards.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r' && this.EnterMode && this.ShowConfirmButton && this.Enabled && !this.ReadOnly)
                {
                    this.EnterMode = false;
                    this.FirstText = this.Value;
                    this.OnConfirmedText(new EventArgs());
                    this.RemoveConfirm();
                }
                base.OnKeyPress(e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// Invalidating after a new parent is set lets OnInvalidated move the underline onto that
        /// parent.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            try
            {
                base.OnParentChanged(e);
                if (this.Parent != null)
                    this.Invalidate();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// When the parent becomes visible, invalidating places the button and underline again for
        /// the now-visible layout.
        /// </summary>
        protected override void OnParentVisibleChanged(EventArgs e)
        {
            try
            {
                base.OnParentVisibleChanged(e);
                if (this.Parent != null)
                {
                    if (this.Parent.Visible)
                    {
                        this.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// The underline lives on the parent, so it would not hide with this control; its
        /// visibility is copied from the control here.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            try
            {
                base.OnVisibleChanged(e);
                if (this.PictureBox != null)
                {
                    if (this.Visible != this.PictureBox.Visible)
                    {
                        this.PictureBox.Visible = this.Visible;
                    }
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        /// <summary>
        /// The underline and button are disposed first. Setting TouchFilter to null through the
        /// property also unhooks TouchUp after filtering stops, and only then is the base disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (this.PictureBox != null)
                {
                    this.PictureBox.Dispose();
                    this.PictureBox = null;
                }
                if (this.ConfirmButton != null)
                {
                    this.ConfirmButton.Dispose();
                    this.ConfirmButton = null;
                }
                if (this.TouchFilter != null)
                {
                    this.TouchFilter.StopFiltering();
                    this.TouchFilter = null;
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cBDESIGN);
            }
        }

        #endregion

        /// <summary>
        /// Passed with every error report to ErrorF.Show together with the calling method's name.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedNumBox";
        private const string cBDESIGN = "DEV-WORKSTATION";
    }

}
