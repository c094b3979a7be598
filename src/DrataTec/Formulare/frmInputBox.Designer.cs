using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrataTec;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using BorderStyle = System.Windows.Forms.BorderStyle;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static Microsoft.VisualBasic.CompilerServices.Operators;
using static Microsoft.VisualBasic.CompilerServices.ProjectData;

namespace DrataTec.Formulare
{
    [DesignerGenerated()]
    internal class frmInputBox : Controls.AdvancedForm
    {

        #region  WINFORM DESIGNER

        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private IContainer components;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            {
                var resources = new ComponentResourceManager(typeof(frmInputBox));
                lblTitel = new Label();
                lblInfo = new Label();
                btnOK = new Button();
                btnAbbrechen = new Button();
                pbColorArea = new PictureBox();
                txtFeld = new Controls.AdvancedTextBox();
                lblWarning = new Label();
                comFeld = new Controls.AdvancedComboBox();
                ((System.ComponentModel.ISupportInitialize)pbColorArea).BeginInit();
                SuspendLayout();
                // 
                // lblTitel
                // 
                lblTitel.AutoSize = true;
                lblTitel.Font = new Font("Segoe UI", 15.0F);
                lblTitel.Location = new Point(77, 41);
                lblTitel.Name = "lblTitel";
                lblTitel.Size = new Size(85, 28);
                lblTitel.TabIndex = 58;
                lblTitel.Text = "EVRATIX";
                // 
                // lblInfo
                // 
                lblInfo.AutoSize = true;
                lblInfo.Font = new Font("Segoe UI", 10.0F);
                lblInfo.Location = new Point(78, 87);
                lblInfo.Name = "lblInfo";
                lblInfo.Size = new Size(91, 19);
                lblInfo.TabIndex = 3;
                lblInfo.Text = "Beschreibung";
                // 
                // btnOK
                // 
                btnOK.Font = new Font("Segoe UI", 9.0F);
                btnOK.Location = new Point(245, 338);
                btnOK.Name = "btnOK";
                btnOK.Size = new Size(97, 23);
                btnOK.TabIndex = 69;
                btnOK.Text = "OK";
                btnOK.UseVisualStyleBackColor = true;
                // 
                // btnAbbrechen
                // 
                btnAbbrechen.Font = new Font("Segoe UI", 9.0F);
                btnAbbrechen.Location = new Point(358, 338);
                btnAbbrechen.Name = "btnAbbrechen";
                btnAbbrechen.Size = new Size(97, 23);
                btnAbbrechen.TabIndex = 67;
                btnAbbrechen.Text = "Schließen";
                btnAbbrechen.UseVisualStyleBackColor = true;
                // 
                // pbColorArea
                // 
                pbColorArea.BackColor = Color.FromArgb(240, 240, 240);
                pbColorArea.Location = new Point(1, 321);
                pbColorArea.Name = "pbColorArea";
                pbColorArea.Size = new Size(474, 51);
                pbColorArea.TabIndex = 68;
                pbColorArea.TabStop = false;
                // 
                // txtFeld
                // 
                txtFeld.ArrowColor = Color.Gray;
                txtFeld.ArrowHoverColor = Color.Gray;
                txtFeld.ArrowSelectedColor = Color.Gray;
                txtFeld.BorderStyle = System.Windows.Forms.BorderStyle.None;
                txtFeld.DropDownDescriptionFont = new Font("Microsoft Sans Serif", 7.25F);
                txtFeld.DropDownFont = new Font("Segoe UI Semibold", 9.0F);
                txtFeld.DropDownImageSize = new Size(32, 32);
                txtFeld.DropDownWidth = 340;
                txtFeld.Font = new Font("Segoe UI", 12.0F);
                txtFeld.Location = new Point(82, 244);
                txtFeld.Name = "txtFeld";
                txtFeld.Size = new Size(340, 22);
                txtFeld.SpecialBorder = true;
                txtFeld.TabIndex = 71;
                txtFeld.ToolTipText = null;
                txtFeld.WaterMarkFont = new Font("Segoe UI", 12.0F);
                txtFeld.WaterMarkPadding = new Padding(5, 2, 5, 2);
                txtFeld.WaterMarkText = "";
                // 
                // lblWarning
                // 
                lblWarning.AutoSize = true;
                lblWarning.Font = new Font("Segoe UI", 10.0F);
                lblWarning.ForeColor = Color.IndianRed;
                lblWarning.Location = new Point(78, 106);
                lblWarning.Name = "lblWarning";
                lblWarning.Size = new Size(65, 19);
                lblWarning.TabIndex = 73;
                lblWarning.Text = "Warnung";
                // 
                // comFeld
                // 
                comFeld.ArrowBackColors.Default = Color.White;
                comFeld.ArrowBackColors.Hover = Color.FromArgb(204, 228, 247);
                comFeld.ArrowBackColors.Selected = Color.FromArgb(204, 228, 247);
                comFeld.ArrowBackColors.SelectedHover = Color.FromArgb(204, 228, 247);
                comFeld.ArrowBorderColors.Default = Color.Gray;
                comFeld.ArrowBorderColors.Hover = Color.FromArgb(0, 120, 215);
                comFeld.ArrowBorderColors.Selected = Color.FromArgb(0, 84, 153);
                comFeld.ArrowBorderColors.SelectedHover = Color.FromArgb(0, 120, 215);
                comFeld.ArrowColors.Default = Color.Gray;
                comFeld.ArrowColors.Hover = Color.FromArgb(46, 48, 50);
                comFeld.ArrowColors.Selected = Color.FromArgb(82, 87, 90);
                comFeld.ArrowColors.SelectedHover = Color.FromArgb(46, 48, 50);
                comFeld.BackColors.Default = Color.White;
                comFeld.BackColors.Hover = Color.FromArgb(0, 120, 215);
                comFeld.BackColors.Selected = Color.FromArgb(0, 84, 153);
                comFeld.BackColors.SelectedHover = Color.FromArgb(0, 120, 215);
                comFeld.Borders.Default.Color = Color.LightGray;
                comFeld.Borders.Default.DrawingParent = null;
                comFeld.Borders.Default.Sides = Constants.BorderSides.Bottom;
                comFeld.Borders.Default.Visible = true;
                comFeld.Borders.Hover.Color = Color.FromArgb(0, 120, 215);
                comFeld.Borders.Hover.DrawingParent = null;
                comFeld.Borders.Hover.Sides = Constants.BorderSides.Bottom;
                comFeld.Borders.Hover.Visible = true;
                comFeld.Borders.Selected.Color = Color.FromArgb(0, 84, 153);
                comFeld.Borders.Selected.DrawingParent = null;
                comFeld.Borders.Selected.Sides = Constants.BorderSides.Bottom;
                comFeld.Borders.Selected.Visible = true;
                comFeld.Borders.SelectedHover.Color = Color.FromArgb(0, 120, 215);
                comFeld.Borders.SelectedHover.DrawingParent = null;
                comFeld.Borders.SelectedHover.Sides = Constants.BorderSides.Bottom;
                comFeld.Borders.SelectedHover.Visible = true;
                comFeld.DropDownDescriptionFont = new Font("Microsoft Sans Serif", 7.25F);
                comFeld.DropDownFont = new Font("Segoe UI Semibold", 9.0F);
                comFeld.DropDownImageSize = new Size(32, 32);
                comFeld.DropDownStyle = Constants.ComboBoxStyle.DropDownList;
                comFeld.DropDownWidth = 340;
                // 
                // comFeld.ImageBox
                // 
                comFeld.ImageBox.Align = ContentAlignment.MiddleCenter;
                comFeld.ImageBox.Border.DrawingParent = null;
                comFeld.ImageBox.Border.Visible = false;
                comFeld.ImageBox.Image = null;
                comFeld.ImageBox.Name = "Control";
                comFeld.ImageBox.Parent = null;
                comFeld.ImageBox.Size = new Size(0, 0);
                comFeld.LoadingImage = null;
                comFeld.LoadingText = "Bitte warten...";
                comFeld.Location = new Point(82, 285);
                comFeld.Name = "comFeld";
                comFeld.Parent = this;
                comFeld.ShowImage = false;
                comFeld.Size = new Size(340, 20);
                // 
                // comFeld.TextColors
                // 
                comFeld.TextColors.Default = Color.Black;
                comFeld.TextColors.Hover = Color.White;
                comFeld.TextColors.Selected = Color.White;
                comFeld.TextColors.SelectedHover = Color.White;
                comFeld.TitelFont = new Font("Segoe UI Semibold", 10.0F);
                // 
                // comFeld.Title
                // 
                comFeld.Title.Border.DrawingParent = null;
                comFeld.Title.Border.Visible = false;
                comFeld.Title.Font = new Font("Segoe UI", 13.0F, FontStyle.Regular, GraphicsUnit.Pixel);
                comFeld.Title.Name = "Control";
                comFeld.Title.Parent = null;
                comFeld.Title.Size = new Size(29, 19);
                comFeld.UseParentBackColor = false;
                comFeld.Value = "";
                // 
                // frmInputBox
                // 
                AllowResize = false;
                AutoScaleDimensions = new SizeF(6.0F, 13.0F);
                AutoScaleMode = AutoScaleMode.Font;
                Border.DrawingParent = null;
                Border.Visible = true;
                ClientSize = new Size(475, 373);
                // 
                // Me.CloseBottomButton
                // 
                CloseBottomButton.BackColor = Color.Transparent;
                CloseBottomButton.DefaultMode.Border.Color = Color.LightGray;
                CloseBottomButton.DefaultMode.Border.DrawingParent = null;
                CloseBottomButton.DefaultMode.Border.Visible = true;
                CloseBottomButton.DefaultMode.Color = Color.White;
                CloseBottomButton.DefaultMode.ImageBox.Align = ContentAlignment.MiddleCenter;
                CloseBottomButton.DefaultMode.ImageBox.Border.DrawingParent = null;
                CloseBottomButton.DefaultMode.ImageBox.Border.Visible = false;
                CloseBottomButton.DefaultMode.ImageBox.Image = null;
                CloseBottomButton.DefaultMode.ImageBox.Name = "Control";
                CloseBottomButton.DefaultMode.ImageBox.Parent = null;
                CloseBottomButton.DefaultMode.ImageBox.Size = new Size(0, 0);
                CloseBottomButton.DefaultMode.Parent = CloseBottomButton;
                CloseBottomButton.DefaultMode.Title.Align = ContentAlignment.MiddleCenter;
                CloseBottomButton.DefaultMode.Title.Border.DrawingParent = null;
                CloseBottomButton.DefaultMode.Title.Border.Visible = false;
                CloseBottomButton.DefaultMode.Title.DotAtEnd = false;
                CloseBottomButton.DefaultMode.Title.Font = new Font("Segoe UI", 13.0F, FontStyle.Regular, GraphicsUnit.Pixel);
                CloseBottomButton.DefaultMode.Title.Name = "Control";
                CloseBottomButton.DefaultMode.Title.Parent = null;
                CloseBottomButton.DefaultMode.Title.Size = new Size(29, 19);
                CloseBottomButton.DefaultMode.Title.Text = "Schließen";
                CloseBottomButton.HoverMode.Border.Color = Color.FromArgb(0, 120, 212);
                CloseBottomButton.HoverMode.Border.DrawingParent = null;
                CloseBottomButton.HoverMode.Border.Visible = true;
                CloseBottomButton.HoverMode.Color = Color.FromArgb(224, 238, 249);
                CloseBottomButton.HoverMode.ImageBox.Align = ContentAlignment.MiddleCenter;
                CloseBottomButton.HoverMode.ImageBox.Border.DrawingParent = null;
                CloseBottomButton.HoverMode.ImageBox.Border.Visible = false;
                CloseBottomButton.HoverMode.ImageBox.Image = null;
                CloseBottomButton.HoverMode.ImageBox.Name = "Control";
                CloseBottomButton.HoverMode.ImageBox.Parent = null;
                CloseBottomButton.HoverMode.ImageBox.Size = new Size(0, 0);
                CloseBottomButton.HoverMode.Parent = CloseBottomButton;
                CloseBottomButton.HoverMode.Title.Align = ContentAlignment.MiddleCenter;
                CloseBottomButton.HoverMode.Title.Border.DrawingParent = null;
                CloseBottomButton.HoverMode.Title.Border.Visible = false;
                CloseBottomButton.HoverMode.Title.DotAtEnd = false;
                CloseBottomButton.HoverMode.Title.Font = new Font("Segoe UI", 13.0F, FontStyle.Regular, GraphicsUnit.Pixel);
                CloseBottomButton.HoverMode.Title.Name = "Control";
                CloseBottomButton.HoverMode.Title.Parent = null;
                CloseBottomButton.HoverMode.Title.Size = new Size(29, 19);
                CloseBottomButton.HoverMode.Title.Text = "Schließen";
                CloseBottomButton.Name = "Control";
                CloseBottomButton.Parent = null;
                CloseBottomButton.RoundedCorners = true;
                CloseBottomButton.RoundedCornersDiamater = 10;
                CloseBottomButton.SelectMode.Border.Color = Color.FromArgb(0, 120, 215);
                CloseBottomButton.SelectMode.Border.DrawingParent = null;
                CloseBottomButton.SelectMode.Border.Visible = true;
                CloseBottomButton.SelectMode.Border.Wide = 2;
                CloseBottomButton.SelectMode.Color = Color.FromArgb(225, 225, 225);
                CloseBottomButton.SelectMode.ImageBox.Align = ContentAlignment.MiddleCenter;
                CloseBottomButton.SelectMode.ImageBox.Border.DrawingParent = null;
                CloseBottomButton.SelectMode.ImageBox.Border.Visible = false;
                CloseBottomButton.SelectMode.ImageBox.Image = null;
                CloseBottomButton.SelectMode.ImageBox.Name = "Control";
                CloseBottomButton.SelectMode.ImageBox.Parent = null;
                CloseBottomButton.SelectMode.ImageBox.Size = new Size(0, 0);
                CloseBottomButton.SelectMode.Parent = CloseBottomButton;
                CloseBottomButton.SelectMode.Title.Align = ContentAlignment.MiddleCenter;
                CloseBottomButton.SelectMode.Title.Border.DrawingParent = null;
                CloseBottomButton.SelectMode.Title.Border.Visible = false;
                CloseBottomButton.SelectMode.Title.DotAtEnd = false;
                CloseBottomButton.SelectMode.Title.Font = new Font("Segoe UI", 13.0F, FontStyle.Regular, GraphicsUnit.Pixel);
                CloseBottomButton.SelectMode.Title.Name = "Control";
                CloseBottomButton.SelectMode.Title.Parent = null;
                CloseBottomButton.SelectMode.Title.Size = new Size(29, 19);
                CloseBottomButton.SelectMode.Title.Text = "Button";
                CloseBottomButton.Size = new Size(100, 23);
                CloseBottomButton.TabIndex = 0;
                CloseBottomButton.TabStop = false;
                CloseBottomButton.Visible = false;
                Controls.Add(comFeld);
                Controls.Add(lblWarning);
                Controls.Add(txtFeld);
                Controls.Add(btnOK);
                Controls.Add(btnAbbrechen);
                Controls.Add(pbColorArea);
                Controls.Add(lblInfo);
                Controls.Add(lblTitel);
                Icon = ((Icon)(resources.GetObject("$this.Icon")));
                KeyPreview = true;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = cClassName;
                // 
                // Me.SaveBottomButton
                // 
                SaveBottomButton.BackColor = Color.Transparent;
                SaveBottomButton.DefaultMode.Border.Color = Color.LightGray;
                SaveBottomButton.DefaultMode.Border.DrawingParent = null;
                SaveBottomButton.DefaultMode.Border.Visible = true;
                SaveBottomButton.DefaultMode.Color = Color.White;
                SaveBottomButton.DefaultMode.ImageBox.Align = ContentAlignment.MiddleCenter;
                SaveBottomButton.DefaultMode.ImageBox.Border.DrawingParent = null;
                SaveBottomButton.DefaultMode.ImageBox.Border.Visible = false;
                SaveBottomButton.DefaultMode.ImageBox.Image = null;
                SaveBottomButton.DefaultMode.ImageBox.Name = "Control";
                SaveBottomButton.DefaultMode.ImageBox.Parent = null;
                SaveBottomButton.DefaultMode.ImageBox.Size = new Size(0, 0);
                SaveBottomButton.DefaultMode.Parent = SaveBottomButton;
                SaveBottomButton.DefaultMode.Title.Align = ContentAlignment.MiddleCenter;
                SaveBottomButton.DefaultMode.Title.Border.DrawingParent = null;
                SaveBottomButton.DefaultMode.Title.Border.Visible = false;
                SaveBottomButton.DefaultMode.Title.DotAtEnd = false;
                SaveBottomButton.DefaultMode.Title.Font = new Font("Segoe UI", 13.0F, FontStyle.Regular, GraphicsUnit.Pixel);
                SaveBottomButton.DefaultMode.Title.Name = "Control";
                SaveBottomButton.DefaultMode.Title.Parent = null;
                SaveBottomButton.DefaultMode.Title.Size = new Size(29, 19);
                SaveBottomButton.DefaultMode.Title.Text = "Speichern";
                SaveBottomButton.HoverMode.Border.Color = Color.FromArgb(0, 120, 212);
                SaveBottomButton.HoverMode.Border.DrawingParent = null;
                SaveBottomButton.HoverMode.Border.Visible = true;
                SaveBottomButton.HoverMode.Color = Color.FromArgb(224, 238, 249);
                SaveBottomButton.HoverMode.ImageBox.Align = ContentAlignment.MiddleCenter;
                SaveBottomButton.HoverMode.ImageBox.Border.DrawingParent = null;
                SaveBottomButton.HoverMode.ImageBox.Border.Visible = false;
                SaveBottomButton.HoverMode.ImageBox.Image = null;
                SaveBottomButton.HoverMode.ImageBox.Name = "Control";
                SaveBottomButton.HoverMode.ImageBox.Parent = null;
                SaveBottomButton.HoverMode.ImageBox.Size = new Size(0, 0);
                SaveBottomButton.HoverMode.Parent = SaveBottomButton;
                SaveBottomButton.HoverMode.Title.Align = ContentAlignment.MiddleCenter;
                SaveBottomButton.HoverMode.Title.Border.DrawingParent = null;
                SaveBottomButton.HoverMode.Title.Border.Visible = false;
                SaveBottomButton.HoverMode.Title.DotAtEnd = false;
                SaveBottomButton.HoverMode.Title.Font = new Font("Segoe UI", 13.0F, FontStyle.Regular, GraphicsUnit.Pixel);
                SaveBottomButton.HoverMode.Title.Name = "Control";
                SaveBottomButton.HoverMode.Title.Parent = null;
                SaveBottomButton.HoverMode.Title.Size = new Size(29, 19);
                SaveBottomButton.HoverMode.Title.Text = "Speichern";
                SaveBottomButton.Name = "Control";
                SaveBottomButton.Parent = null;
                SaveBottomButton.RoundedCorners = true;
                SaveBottomButton.RoundedCornersDiamater = 10;
                SaveBottomButton.SelectMode.Border.Color = Color.FromArgb(0, 120, 215);
                SaveBottomButton.SelectMode.Border.DrawingParent = null;
                SaveBottomButton.SelectMode.Border.Visible = true;
                SaveBottomButton.SelectMode.Border.Wide = 2;
                SaveBottomButton.SelectMode.Color = Color.FromArgb(225, 225, 225);
                SaveBottomButton.SelectMode.ImageBox.Align = ContentAlignment.MiddleCenter;
                SaveBottomButton.SelectMode.ImageBox.Border.DrawingParent = null;
                SaveBottomButton.SelectMode.ImageBox.Border.Visible = false;
                SaveBottomButton.SelectMode.ImageBox.Image = null;
                SaveBottomButton.SelectMode.ImageBox.Name = "Control";
                SaveBottomButton.SelectMode.ImageBox.Parent = null;
                SaveBottomButton.SelectMode.ImageBox.Size = new Size(0, 0);
                SaveBottomButton.SelectMode.Parent = SaveBottomButton;
                SaveBottomButton.SelectMode.Title.Align = ContentAlignment.MiddleCenter;
                SaveBottomButton.SelectMode.Title.Border.DrawingParent = null;
                SaveBottomButton.SelectMode.Title.Border.Visible = false;
                SaveBottomButton.SelectMode.Title.DotAtEnd = false;
                SaveBottomButton.SelectMode.Title.Font = new Font("Segoe UI", 13.0F, FontStyle.Regular, GraphicsUnit.Pixel);
                SaveBottomButton.SelectMode.Title.Name = "Control";
                SaveBottomButton.SelectMode.Title.Parent = null;
                SaveBottomButton.SelectMode.Title.Size = new Size(29, 19);
                SaveBottomButton.SelectMode.Title.Text = "Button";
                SaveBottomButton.Size = new Size(100, 23);
                SaveBottomButton.TabIndex = 0;
                SaveBottomButton.TabStop = false;
                SaveBottomButton.Visible = false;
                ShowInTaskbar = false;
                Size = new Size(491, 412);
                SizeGripStyle = SizeGripStyle.Hide;
                StartPosition = FormStartPosition.Manual;
                Text = "EVRATIX";
                Controls.SetChildIndex(lblTitel, 0);
                Controls.SetChildIndex(lblInfo, 0);
                Controls.SetChildIndex(pbColorArea, 0);
                Controls.SetChildIndex(btnAbbrechen, 0);
                Controls.SetChildIndex(btnOK, 0);
                Controls.SetChildIndex(txtFeld, 0);
                Controls.SetChildIndex(lblWarning, 0);
                Controls.SetChildIndex(comFeld, 0);
                ((System.ComponentModel.ISupportInitialize)pbColorArea).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        internal virtual Label lblTitel
        {
            get
            {
                return _lblTitel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTitel = value;
            }
        }

        private Label _lblTitel;

        internal virtual Button btnOK
        {
            get
            {
                return _btnOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler withEventsField__btnOK_Click = btnOK_Click;
                if (_btnOK != null)
                {
                    _btnOK.Click -= withEventsField__btnOK_Click;
                }

                _btnOK = value;
                if (_btnOK != null)
                {
                    _btnOK.Click += withEventsField__btnOK_Click;
                }
            }
        }

        private Button _btnOK;

        internal virtual Button btnAbbrechen
        {
            get
            {
                return _btnAbbrechen;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler withEventsField__btnAbbrechen_Click = btnAbbrechen_Click;
                if (_btnAbbrechen != null)
                {
                    _btnAbbrechen.Click -= withEventsField__btnAbbrechen_Click;
                }

                _btnAbbrechen = value;
                if (_btnAbbrechen != null)
                {
                    _btnAbbrechen.Click += withEventsField__btnAbbrechen_Click;
                }
            }
        }

        private Button _btnAbbrechen;

        internal virtual PictureBox pbColorArea
        {
            get
            {
                return _pbColorArea;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbColorArea = value;
            }
        }

        private PictureBox _pbColorArea;

        internal virtual Controls.AdvancedTextBox txtFeld
        {
            get
            {
                return _txtFeld;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtFeld = value;
            }
        }

        private Controls.AdvancedTextBox _txtFeld;

        internal virtual Label lblWarning
        {
            get
            {
                return _lblWarning;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblWarning = value;
            }
        }

        private Label _lblWarning;

        internal virtual Label lblInfo
        {
            get
            {
                return _lblInfo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo = value;
            }
        }

        private Label _lblInfo;

        internal virtual Controls.AdvancedComboBox comFeld
        {
            get
            {
                return _comFeld;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _comFeld = value;
            }
        }

        private Controls.AdvancedComboBox _comFeld;

        #endregion
        private bool _PasswordChar;
        private bool _Alphanumeric;
        private bool _ShowList;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(false), Category("Verhalten"), Description("Bestimmt ein Wert, welches angibt, ob eine Liste statt eines Textfeldes anzeigt werden soll.")]
        public bool ShowList
        {
            get
            {
                return _ShowList;
            }

            set
            {
                _ShowList = value;
                OnPropertyChanged(null);
                OnShowListChanged(null);
            }
        }

        private List<AdvancedComboBoxItemImage> _ListEntry;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Daten"), Description("Bestimmt eine Liste mit den einzelnen Listeneinträgen.")]
        public List<AdvancedComboBoxItemImage> ListEntry
        {
            get
            {
                return _ListEntry;
            }

            set
            {
                _ListEntry = value;
                OnPropertyChanged(null);
                OnListEntryChanged(null);
            }
        }

        private string _Header;

        private string _Content;
        private string _Warning;


        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Daten"), Description("Bestimmt den Warnungstext.")]
        public string Warning
        {
            get
            {
                return _Warning;
            }

            set
            {
                _Warning = value;
                OnPropertyChanged(null);
                OnWarningChanged(null);
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(true), Category("Daten"), Description("Bestimmt einen Wert, welches angibt, ob der zu schreibende Text alphanummerisch sein darf.")]
        public bool Alphanumeric
        {
            get
            {
                return _Alphanumeric;
            }

            set
            {
                _Alphanumeric = value;
                OnPropertyChanged(null);
                OnAlphanumericChanged(null);
            }
        }

        private string _ReturnText;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue("EVRATIX"), Category("Verhalten"), Description("Bestimmt die Überschrift.")]
        public string Header
        {
            get
            {
                return _Header;
            }

            set
            {
                _Header = value;
                OnPropertyChanged(null);
                OnHeaderChanged(null);
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue("Beschreibung"), Category("Verhalten"), Description("Bestimmt den Inhalt.")]
        public string Content
        {
            get
            {
                return _Content;
            }

            set
            {
                _Content = value;
                OnPropertyChanged(null);
                OnContentChanged(null);
            }
        }

        private string _DefaultText;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt den Standardtext.")]
        public string DefaultText
        {
            get
            {
                return _DefaultText;
            }

            set
            {
                _DefaultText = value;
                OnPropertyChanged(null);
                OnDefaultTextChanged(null);
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt den Rückgabetext.")]
        public string ReturnText
        {
            get
            {
                return _ReturnText;
            }

            set
            {
                _ReturnText = value;
                OnPropertyChanged(null);
                OnReturnTextChanged(null);
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(false), Category("Verhalten"), Description("Bestimmt einen Wert, welches angibt, ob das Textfeld als Password-Feld dienen.")]
        public bool PasswordChar
        {
            get
            {
                return _PasswordChar;
            }

            set
            {
                _PasswordChar = value;
                OnPropertyChanged(null);
                OnPasswordCharChanged(null);
            }
        }

        [ReadOnly(false), Browsable(true)]
        public event EventHandler ListEntryChanged;

        [ReadOnly(false), Browsable(true)]
        public event EventHandler ShowListChanged;

        [ReadOnly(false), Browsable(true)]
        public event EventHandler WarningChanged;

        [ReadOnly(false), Browsable(true)]
        public event EventHandler AlphanumericChanged;

        [ReadOnly(false), Browsable(true)]
        public event EventHandler ReturnTextChanged;

        [ReadOnly(false), Browsable(true)]
        public event EventHandler PasswordCharChanged;

        [ReadOnly(false), Browsable(true)]
        public event EventHandler HeaderChanged;

        [ReadOnly(false), Browsable(true)]
        public event EventHandler DefaultTextChanged;

        [ReadOnly(false), Browsable(true)]
        public event EventHandler ContentChanged;

        internal void OnListEntryChanged(EventArgs e)
        {
            try
            {
                if (ListEntryChanged is object)
                    ListEntryChanged(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        internal void OnShowListChanged(EventArgs e)
        {
            try
            {
                if (ShowListChanged is object)
                    ShowListChanged(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        internal void OnWarningChanged(EventArgs e)
        {
            try
            {
                if (WarningChanged is object)
                    WarningChanged(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        internal void OnReturnTextChanged(EventArgs e)
        {
            try
            {
                if (ReturnTextChanged is object)
                    ReturnTextChanged(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        internal void OnPasswordCharChanged(EventArgs e)
        {
            try
            {
                if (PasswordCharChanged is object)
                    PasswordCharChanged(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        internal void OnHeaderChanged(EventArgs e)
        {
            try
            {
                if (HeaderChanged is object)
                    HeaderChanged(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        internal void OnDefaultTextChanged(EventArgs e)
        {
            try
            {
                if (DefaultTextChanged is object)
                    DefaultTextChanged(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        internal void OnContentChanged(EventArgs e)
        {
            try
            {
                if (ContentChanged is object)
                    ContentChanged(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        internal void OnAlphanumericChanged(EventArgs e)
        {
            try
            {
                if (AlphanumericChanged is object)
                    AlphanumericChanged(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmInputBox";

        private bool bClose;

        public frmInputBox()
        {
            Load += frmInputBox_Load;
            FormClosing += frmInputBox_FormClosing;
            SizeChanged += frmInputBox_SizeChanged;
            KeyDown += frmInputBox_KeyDown;
            _Header = "EVRATIX";
            _Content = "Beschreibung";
            _Warning = "";
            _DefaultText = "";
            _ReturnText = "";
            _PasswordChar = false;
            _Alphanumeric = true;
            _ShowList = false;
            bClose = false;
            InitializeComponent();
        }

        private void CheckSizeAndLocation()
        {
            try
            {
                if (Operators.CompareString(Warning, "", false) == 0)
                {
                    if (ShowList)
                    {
                        comFeld.Location = new Point(lblInfo.Location.X, lblInfo.Location.Y + lblInfo.Size.Height + 15);
                    }
                    else
                    {
                        txtFeld.Location = new Point(lblInfo.Location.X, lblInfo.Location.Y + lblInfo.Size.Height + 15);
                    }
                }
                else
                {
                    lblWarning.Location = new Point(lblInfo.Location.X, lblInfo.Location.Y + lblInfo.Size.Height + 5);
                    if (ShowList)
                    {
                        comFeld.Location = new Point(lblWarning.Location.X, lblWarning.Location.Y + lblWarning.Size.Height + 15);
                    }
                    else
                    {
                        txtFeld.Location = new Point(lblWarning.Location.X, lblWarning.Location.Y + lblWarning.Size.Height + 15);
                    }
                }

                int nMaxTextLength = 340;
                if (lblTitel.Size.Width > nMaxTextLength)
                    nMaxTextLength = lblTitel.Size.Width;
                if (lblInfo.Size.Width > nMaxTextLength)
                    nMaxTextLength = lblInfo.Size.Width;
                if (ShowList)
                {
                    if (Size.Width != comFeld.Location.X + nMaxTextLength + comFeld.Location.X | Size.Height != comFeld.Location.Y + comFeld.Size.Height + 75)
                        Size = new Size(comFeld.Location.X + nMaxTextLength + comFeld.Location.X, comFeld.Location.Y + comFeld.Size.Height + 75);
                }
                else
                {
                    if (Size.Width != txtFeld.Location.X + nMaxTextLength + txtFeld.Location.X | Size.Height != txtFeld.Location.Y + txtFeld.Size.Height + 75)
                        Size = new Size(txtFeld.Location.X + nMaxTextLength + txtFeld.Location.X, txtFeld.Location.Y + txtFeld.Size.Height + 75);
                }

                pbColorArea.Location = new Point(Border.GetAbsoluteLocation().X, Size.Height - pbColorArea.Size.Height - Border.GetAbsoluteLocation().Y);
                pbColorArea.Size = new Size(Size.Width - Border.GetAbsoluteSize().Width, pbColorArea.Size.Height);
                btnAbbrechen.Location = new Point(pbColorArea.Size.Width - btnAbbrechen.Size.Width - 15, (int)Math.Round(pbColorArea.Location.Y + pbColorArea.Size.Height / 2d - btnAbbrechen.Size.Height / 2d));
                btnOK.Location = new Point(btnAbbrechen.Location.X - btnOK.Size.Width - 15, btnAbbrechen.Location.Y);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        private void InitializeForm()
        {
            try
            {
                TopMost = false;
                Text = Header;
                lblTitel.Text = Header;
                lblInfo.Text = Content;
                if (ShowList)
                {
                    txtFeld.Visible = false;
                    comFeld.Visible = true;
                    int nFor = ListEntry.Count - 1;
                    for (int nListe = 0, loopTo = nFor; nListe <= loopTo; nListe++)
                        comFeld.Items.Add(ListEntry[nListe]);
                }
                else
                {
                    txtFeld.Visible = true;
                    comFeld.Visible = false;
                }

                txtFeld.Text = DefaultText;
                if (Operators.CompareString(Warning, "", false) == 0)
                {
                    lblWarning.Visible = false;
                }
                else
                {
                    lblWarning.Visible = true;
                    lblWarning.Text = Warning;
                }

                if (PasswordChar)
                    txtFeld.PasswordChar = '*';
                if (Alphanumeric)
                {
                    txtFeld.AllowAlphanumeric = true;
                }
                else
                {
                    txtFeld.AllowAlphanumeric = false;
                }

                if (ShowList)
                    ActiveControl = comFeld;
                else
                {
                    ActiveControl = txtFeld;
                }

                lblInfo.Refresh();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        private void frmInputBox_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeForm();
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        private void frmInputBox_FormClosing(object sender, EventArgs e)
        {
            try
            {
                if (!bClose)
                {
                    if (Operators.CompareString(DefaultText, "", false) != 0)
                        ReturnText = DefaultText;
                }
                else if (ShowList)
                {
                    if (comFeld.SelectedIndex == -1)
                        ReturnText = "";
                    else
                    {
                        AdvancedComboBoxItemImage item = comFeld.Items[comFeld.SelectedIndex];
                        ReturnText = item.Tag.ToString();
                    }
                }
                else
                {
                    ReturnText = txtFeld.Text;
                }
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        private void frmInputBox_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                bClose = true;
                Close();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            try
            {
                bClose = true;
                ReturnText = "";
                txtFeld.Text = "";
                comFeld.SelectedIndex = -1;
                Close();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }

        private void frmInputBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        {
                            bClose = true;
                            Close();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Musterfirma-EVRATIX");
                ClearProjectError();
            }
        }
    }
}
