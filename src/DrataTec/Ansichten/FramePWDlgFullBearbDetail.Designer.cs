using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataTec.Ansichten
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class FramePWDlgFullBearbDetail : UserControl
    {

        // UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblTitel = new Label();
            this.pbIcon = new PictureBox();
            this.btnBeenden = new DrataTec.Controls.AdvancedButton();
            this.AdvancedMenu = new DrataTec.Controls.AdvancedMenu.AdvancedMenu();
            this.btnBack = new DrataTec.Controls.AdvancedButton();
            ((System.ComponentModel.ISupportInitialize)this.pbIcon).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new Font("Segoe UI Semibold", 14F);
            this.lblTitel.Location = new Point(120, 19);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new Size(107, 25);
            this.lblTitel.TabIndex = 4;
            this.lblTitel.Text = "Überschrift";
            // 
            // pbIcon
            // 
            this.pbIcon.Image = My.Resources.Resources._2021_Abwasser;
            this.pbIcon.Location = new Point(84, 19);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new Size(34, 34);
            this.pbIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbIcon.TabIndex = 5;
            this.pbIcon.TabStop = false;
            // 
            // btnBeenden
            // 
            this.btnBeenden.DefaultMode.Border.Color = Color.FromArgb(173, 173, 173);
            this.btnBeenden.DefaultMode.Border.DrawingParent = null;
            this.btnBeenden.DefaultMode.Border.Visible = false;
            this.btnBeenden.DefaultMode.Color = Color.Transparent;
            this.btnBeenden.DefaultMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            this.btnBeenden.DefaultMode.ImageBox.Border.DrawingParent = null;
            this.btnBeenden.DefaultMode.ImageBox.Border.Visible = false;
            this.btnBeenden.DefaultMode.ImageBox.Image = My.Resources.Resources.action_Cancel_16xLG;
            this.btnBeenden.DefaultMode.ImageBox.Location = new Point(10, 4);
            this.btnBeenden.DefaultMode.ImageBox.Name = "Control";
            this.btnBeenden.DefaultMode.ImageBox.Parent = null;
            this.btnBeenden.DefaultMode.ImageBox.Size = new Size(16, 16);
            this.btnBeenden.DefaultMode.Parent = this.btnBeenden;
            this.btnBeenden.DefaultMode.Title.Align = ContentAlignment.MiddleCenter;
            this.btnBeenden.DefaultMode.Title.Border.DrawingParent = null;
            this.btnBeenden.DefaultMode.Title.Border.Visible = false;
            this.btnBeenden.DefaultMode.Title.DotAtEnd = false;
            this.btnBeenden.DefaultMode.Title.Font = new Font("Segoe UI Semibold", 12F);
            this.btnBeenden.DefaultMode.Title.Location = new Point(26, 0);
            this.btnBeenden.DefaultMode.Title.Name = "Control";
            this.btnBeenden.DefaultMode.Title.Parent = null;
            this.btnBeenden.DefaultMode.Title.Size = new Size(70, 23);
            this.btnBeenden.DefaultMode.Title.Text = "Beenden";
            this.btnBeenden.HoverMode.Border.Color = Color.FromArgb(0, 120, 215);
            this.btnBeenden.HoverMode.Border.DrawingParent = null;
            this.btnBeenden.HoverMode.Border.Visible = false;
            this.btnBeenden.HoverMode.Color = Color.LightGray;
            this.btnBeenden.HoverMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            this.btnBeenden.HoverMode.ImageBox.Border.DrawingParent = null;
            this.btnBeenden.HoverMode.ImageBox.Border.Visible = false;
            this.btnBeenden.HoverMode.ImageBox.Image = My.Resources.Resources.action_Cancel_16xLG;
            this.btnBeenden.HoverMode.ImageBox.Name = "Control";
            this.btnBeenden.HoverMode.ImageBox.Parent = null;
            this.btnBeenden.HoverMode.ImageBox.Size = new Size(0, 0);
            this.btnBeenden.HoverMode.Parent = this.btnBeenden;
            this.btnBeenden.HoverMode.Title.Align = ContentAlignment.MiddleCenter;
            this.btnBeenden.HoverMode.Title.Border.DrawingParent = null;
            this.btnBeenden.HoverMode.Title.Border.Visible = false;
            this.btnBeenden.HoverMode.Title.DotAtEnd = false;
            this.btnBeenden.HoverMode.Title.Font = new Font("Segoe UI Semibold", 12F);
            this.btnBeenden.HoverMode.Title.Name = "Control";
            this.btnBeenden.HoverMode.Title.Parent = null;
            this.btnBeenden.HoverMode.Title.Size = new Size(29, 19);
            this.btnBeenden.HoverMode.Title.Text = "Beenden";
            this.btnBeenden.Location = new Point(403, 370);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Parent = this;
            this.btnBeenden.SelectMode.Border.Color = Color.FromArgb(0, 120, 215);
            this.btnBeenden.SelectMode.Border.DrawingParent = null;
            this.btnBeenden.SelectMode.Border.Visible = true;
            this.btnBeenden.SelectMode.Border.Wide = 2;
            this.btnBeenden.SelectMode.Color = Color.FromArgb(225, 225, 225);
            this.btnBeenden.SelectMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            this.btnBeenden.SelectMode.ImageBox.Border.DrawingParent = null;
            this.btnBeenden.SelectMode.ImageBox.Border.Visible = false;
            this.btnBeenden.SelectMode.ImageBox.Image = null;
            this.btnBeenden.SelectMode.ImageBox.Name = "Control";
            this.btnBeenden.SelectMode.ImageBox.Parent = null;
            this.btnBeenden.SelectMode.ImageBox.Size = new Size(0, 0);
            this.btnBeenden.SelectMode.Parent = this.btnBeenden;
            this.btnBeenden.SelectMode.Title.Align = ContentAlignment.MiddleCenter;
            this.btnBeenden.SelectMode.Title.Border.DrawingParent = null;
            this.btnBeenden.SelectMode.Title.Border.Visible = false;
            this.btnBeenden.SelectMode.Title.DotAtEnd = false;
            this.btnBeenden.SelectMode.Title.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBeenden.SelectMode.Title.Name = "Control";
            this.btnBeenden.SelectMode.Title.Parent = null;
            this.btnBeenden.SelectMode.Title.Size = new Size(29, 19);
            this.btnBeenden.SelectMode.Title.Text = "Button";
            this.btnBeenden.Size = new Size(105, 23);
            this.btnBeenden.Style = DrataTec.Constants.ButtonStyles.TextAndImage;
            this.btnBeenden.TabIndex = 11;
            this.btnBeenden.TabStop = false;
            // 
            // AdvancedMenu
            // 
            this.AdvancedMenu.Border.DrawingParent = null;
            this.AdvancedMenu.Border.Visible = false;
            this.AdvancedMenu.ColorBox.Color = Color.Orange;
            this.AdvancedMenu.ColorBox.CustomRectangle = new Rectangle(5, 8, 5, 5);
            this.AdvancedMenu.ColorBox.DrawingParent = null;
            this.AdvancedMenu.ColorBox.Parent = null;
            this.AdvancedMenu.ColorBox.Style = DrataTec.Constants.ColorBoxStyle.CustomRectangle;
            this.AdvancedMenu.ColorBox.Visible = true;
            this.AdvancedMenu.ColorBox.Wide = 15;
            this.AdvancedMenu.Counter.BackColor = Color.Transparent;
            this.AdvancedMenu.Counter.Border.DrawingParent = null;
            this.AdvancedMenu.Counter.Border.Visible = false;
            this.AdvancedMenu.Counter.DotAtEnd = false;
            this.AdvancedMenu.Counter.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.AdvancedMenu.Counter.Location = new Point(433, 0);
            this.AdvancedMenu.Counter.Name = "Control";
            this.AdvancedMenu.Counter.Padding = new Padding(5, 0, 5, 0);
            this.AdvancedMenu.Counter.Parent = null;
            this.AdvancedMenu.Counter.Size = new Size(25, 23);
            this.AdvancedMenu.Counter.Text = "10";
            this.AdvancedMenu.Counter.UseParentBackColor = false;
            this.AdvancedMenu.Counter.Visible = false;
            this.AdvancedMenu.Group.BackColor = Color.Transparent;
            this.AdvancedMenu.Group.Border.DrawingParent = null;
            this.AdvancedMenu.Group.Border.Visible = false;
            this.AdvancedMenu.Group.DotAtEnd = false;
            this.AdvancedMenu.Group.Font = new Font("Segoe UI Semibold", 15F, FontStyle.Underline, GraphicsUnit.Pixel);
            this.AdvancedMenu.Group.Location = new Point(0, 113);
            this.AdvancedMenu.Group.Name = "Control";
            this.AdvancedMenu.Group.Padding = new Padding(15);
            this.AdvancedMenu.Group.Parent = null;
            this.AdvancedMenu.Group.Size = new Size(458, 48);
            this.AdvancedMenu.Group.Text = "Group";
            this.AdvancedMenu.Group.UseParentBackColor = false;
            this.AdvancedMenu.GroupSpace = 10;
            this.AdvancedMenu.HScroll.Border.DrawingParent = null;
            this.AdvancedMenu.HScroll.Border.Sides = DrataTec.Constants.BorderSides.Bottom;
            this.AdvancedMenu.HScroll.Border.Visible = true;
            this.AdvancedMenu.HScroll.Name = "Control";
            this.AdvancedMenu.HScroll.Parent = this.AdvancedMenu;
            this.AdvancedMenu.HScroll.PercentBarWide = 35;
            this.AdvancedMenu.HScroll.Size = new Size(15, 200);
            this.AdvancedMenu.HScroll.Style = DrataTec.Constants.ScrollBarStyle.Horizontal;
            this.AdvancedMenu.HScroll.UseParentBackColor = false;
            this.AdvancedMenu.HScroll.ValueChange = 1;
            this.AdvancedMenu.HScroll.Visible = false;
            this.AdvancedMenu.Image.Align = ContentAlignment.MiddleCenter;
            this.AdvancedMenu.Image.BackColor = Color.Transparent;
            this.AdvancedMenu.Image.Border.DrawingParent = null;
            this.AdvancedMenu.Image.Border.Visible = true;
            this.AdvancedMenu.Image.Image = null;
            this.AdvancedMenu.Image.Name = "Control";
            this.AdvancedMenu.Image.Parent = null;
            this.AdvancedMenu.Image.Size = new Size(0, 0);
            this.AdvancedMenu.Image.UseParentBackColor = false;
            this.AdvancedMenu.ItemBorder.DrawingParent = null;
            this.AdvancedMenu.ItemBorder.Visible = false;
            this.AdvancedMenu.ItemPadding = new Padding(15, 0, 0, 5);
            this.AdvancedMenu.ItemWide = 23;
            this.AdvancedMenu.Location = new Point(30, 70);
            this.AdvancedMenu.Name = "AdvancedMenu";
            this.AdvancedMenu.Parent = this;
            this.AdvancedMenu.ScrollBarWidth = 15;
            this.AdvancedMenu.Seperator.DrawingParent = null;
            this.AdvancedMenu.Seperator.Visible = true;
            this.AdvancedMenu.ShowCounterZero = false;
            this.AdvancedMenu.Size = new Size(458, 278);
            this.AdvancedMenu.Title.BackColor = Color.Transparent;
            this.AdvancedMenu.Title.Border.DrawingParent = null;
            this.AdvancedMenu.Title.Border.Visible = false;
            this.AdvancedMenu.Title.DotAtEnd = false;
            this.AdvancedMenu.Title.Font = new Font("Segoe UI Semibold", 11F);
            this.AdvancedMenu.Title.Location = new Point(25, 0);
            this.AdvancedMenu.Title.Name = "Control";
            this.AdvancedMenu.Title.Parent = null;
            this.AdvancedMenu.Title.Size = new Size(433, 23);
            this.AdvancedMenu.Title.Text = "Item";
            this.AdvancedMenu.Title.UseParentBackColor = false;
            this.AdvancedMenu.TriangleHoverColor = Color.FromArgb(50, 50, 50);
            this.AdvancedMenu.TriangleSelectedColor = Color.FromArgb(50, 50, 50);
            this.AdvancedMenu.VScroll.BackColor = Color.FromArgb(232, 232, 236);
            this.AdvancedMenu.VScroll.Border.DrawingParent = null;
            this.AdvancedMenu.VScroll.Border.Sides = DrataTec.Constants.BorderSides.Left;
            this.AdvancedMenu.VScroll.Border.Visible = false;
            this.AdvancedMenu.VScroll.Name = "Control";
            this.AdvancedMenu.VScroll.Parent = this.AdvancedMenu;
            this.AdvancedMenu.VScroll.PercentBarWide = 35;
            this.AdvancedMenu.VScroll.ScrollBarColor = Color.FromArgb(194, 195, 201);
            this.AdvancedMenu.VScroll.Size = new Size(15, 200);
            this.AdvancedMenu.VScroll.UseParentBackColor = false;
            this.AdvancedMenu.VScroll.ValueChange = 15;
            this.AdvancedMenu.VScroll.Visible = false;
            // 
            // btnBack
            // 
            this.btnBack.DefaultMode.Border.Color = Color.FromArgb(173, 173, 173);
            this.btnBack.DefaultMode.Border.DrawingParent = null;
            this.btnBack.DefaultMode.Border.Visible = false;
            this.btnBack.DefaultMode.Color = Color.Transparent;
            this.btnBack.DefaultMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            this.btnBack.DefaultMode.ImageBox.Border.DrawingParent = null;
            this.btnBack.DefaultMode.ImageBox.Border.Visible = false;
            this.btnBack.DefaultMode.ImageBox.Image = My.Resources.Resources.leftarrow;
            this.btnBack.DefaultMode.ImageBox.Name = "Control";
            this.btnBack.DefaultMode.ImageBox.Parent = null;
            this.btnBack.DefaultMode.ImageBox.Size = new Size(30, 25);
            this.btnBack.DefaultMode.Parent = this.btnBack;
            this.btnBack.DefaultMode.Title.Align = ContentAlignment.MiddleCenter;
            this.btnBack.DefaultMode.Title.Border.DrawingParent = null;
            this.btnBack.DefaultMode.Title.Border.Visible = false;
            this.btnBack.DefaultMode.Title.DotAtEnd = false;
            this.btnBack.DefaultMode.Title.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBack.DefaultMode.Title.Location = new Point(1, 1);
            this.btnBack.DefaultMode.Title.Name = "Control";
            this.btnBack.DefaultMode.Title.Parent = null;
            this.btnBack.DefaultMode.Title.Size = new Size(73, 21);
            this.btnBack.DefaultMode.Title.Text = "Button";
            this.btnBack.HoverMode.Border.Color = Color.FromArgb(0, 120, 215);
            this.btnBack.HoverMode.Border.DrawingParent = null;
            this.btnBack.HoverMode.Border.Visible = false;
            this.btnBack.HoverMode.Color = Color.Transparent;
            this.btnBack.HoverMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            this.btnBack.HoverMode.ImageBox.Border.DrawingParent = null;
            this.btnBack.HoverMode.ImageBox.Border.Visible = false;
            this.btnBack.HoverMode.ImageBox.Image = My.Resources.Resources.leftarrow_hover;
            this.btnBack.HoverMode.ImageBox.Name = "Control";
            this.btnBack.HoverMode.ImageBox.Parent = null;
            this.btnBack.HoverMode.ImageBox.Size = new Size(0, 0);
            this.btnBack.HoverMode.Parent = this.btnBack;
            this.btnBack.HoverMode.Title.Align = ContentAlignment.MiddleCenter;
            this.btnBack.HoverMode.Title.Border.DrawingParent = null;
            this.btnBack.HoverMode.Title.Border.Visible = false;
            this.btnBack.HoverMode.Title.DotAtEnd = false;
            this.btnBack.HoverMode.Title.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBack.HoverMode.Title.Name = "Control";
            this.btnBack.HoverMode.Title.Parent = null;
            this.btnBack.HoverMode.Title.Size = new Size(29, 19);
            this.btnBack.HoverMode.Title.Text = "Button";
            this.btnBack.Location = new Point(27, 22);
            this.btnBack.Name = "btnBack";
            this.btnBack.Parent = this;
            this.btnBack.SelectMode.Border.Color = Color.FromArgb(0, 120, 215);
            this.btnBack.SelectMode.Border.DrawingParent = null;
            this.btnBack.SelectMode.Border.Visible = true;
            this.btnBack.SelectMode.Border.Wide = 2;
            this.btnBack.SelectMode.Color = Color.FromArgb(225, 225, 225);
            this.btnBack.SelectMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            this.btnBack.SelectMode.ImageBox.Border.DrawingParent = null;
            this.btnBack.SelectMode.ImageBox.Border.Visible = false;
            this.btnBack.SelectMode.ImageBox.Image = null;
            this.btnBack.SelectMode.ImageBox.Name = "Control";
            this.btnBack.SelectMode.ImageBox.Parent = null;
            this.btnBack.SelectMode.ImageBox.Size = new Size(0, 0);
            this.btnBack.SelectMode.Parent = this.btnBack;
            this.btnBack.SelectMode.Title.Align = ContentAlignment.MiddleCenter;
            this.btnBack.SelectMode.Title.Border.DrawingParent = null;
            this.btnBack.SelectMode.Title.Border.Visible = false;
            this.btnBack.SelectMode.Title.DotAtEnd = false;
            this.btnBack.SelectMode.Title.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnBack.SelectMode.Title.Name = "Control";
            this.btnBack.SelectMode.Title.Parent = null;
            this.btnBack.SelectMode.Title.Size = new Size(29, 19);
            this.btnBack.SelectMode.Title.Text = "Button";
            this.btnBack.Size = new Size(30, 25);
            this.btnBack.Style = DrataTec.Constants.ButtonStyles.Image;
            this.btnBack.TabIndex = 6;
            this.btnBack.TabStop = false;
            this.btnBack.TextAlign = DrataTec.Constants.ButtonTextAlign.Left;
            // 
            // FramePWDlgFullBearbDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnBeenden);
            this.Controls.Add(this.AdvancedMenu);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.lblTitel);
            this.Name = cClassName;
            this.Size = new Size(522, 450);
            ((System.ComponentModel.ISupportInitialize)this.pbIcon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label _lblTitel;

        internal virtual Label lblTitel
        {
            get
            {
                return this._lblTitel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblTitel = value;
            }
        }

        private PictureBox _pbIcon;

        internal virtual PictureBox pbIcon
        {
            get
            {
                return this._pbIcon;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._pbIcon = value;
            }
        }

        private DrataTec.Controls.AdvancedButton _btnBack;

        internal virtual DrataTec.Controls.AdvancedButton btnBack
        {
            get
            {
                return this._btnBack;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = this.btnBack_Click;
                var loc_btnBack = this._btnBack;
                if (loc_btnBack != null)
                {
                    loc_btnBack.Click -= value_Click;
                }
                this._btnBack = value;
                loc_btnBack = this._btnBack;
                if (loc_btnBack != null)
                {
                    loc_btnBack.Click += value_Click;
                }
            }
        }

        private DrataTec.Controls.AdvancedMenu.AdvancedMenu _AdvancedMenu;

        internal virtual DrataTec.Controls.AdvancedMenu.AdvancedMenu AdvancedMenu
        {
            get
            {
                return this._AdvancedMenu;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DrataTec.Constants.AdvancedMenu.AdvancedMenuItemEventHandler value_ItemClicked = this.AdvancedMenu_ItemClicked;
                EventHandler value_SelectedItemChanged = this.AdvancedMenu_SelectedItemChanged;
                var loc_AdvancedMenu = this._AdvancedMenu;
                if (loc_AdvancedMenu != null)
                {
                    loc_AdvancedMenu.ItemClicked -= value_ItemClicked;
                    loc_AdvancedMenu.SelectedItemChanged -= value_SelectedItemChanged;
                }
                this._AdvancedMenu = value;
                loc_AdvancedMenu = this._AdvancedMenu;
                if (loc_AdvancedMenu != null)
                {
                    loc_AdvancedMenu.ItemClicked += value_ItemClicked;
                    loc_AdvancedMenu.SelectedItemChanged += value_SelectedItemChanged;
                }
            }
        }

        private DrataTec.Controls.AdvancedButton _btnBeenden;

        internal virtual DrataTec.Controls.AdvancedButton btnBeenden
        {
            get
            {
                return this._btnBeenden;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = this.btnBeenden_Click;
                var loc_btnBeenden = this._btnBeenden;
                if (loc_btnBeenden != null)
                {
                    loc_btnBeenden.Click -= value_Click;
                }
                this._btnBeenden = value;
                loc_btnBeenden = this._btnBeenden;
                if (loc_btnBeenden != null)
                {
                    loc_btnBeenden.Click += value_Click;
                }
            }
        }
    }
}
