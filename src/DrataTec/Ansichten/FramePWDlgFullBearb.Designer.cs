namespace DrataTec.Ansichten
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class FramePWDlgFullBearb : System.Windows.Forms.UserControl
    {
        // UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem advancedMenuItem1 = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem advancedMenuItem2 = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem advancedMenuItem3 = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem advancedMenuItem4 = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem advancedMenuItem5 = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem advancedMenuItem6 = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            lblTitel = new System.Windows.Forms.Label();
            btnBeenden = new DrataTec.Controls.AdvancedButton();
            btnBack = new DrataTec.Controls.AdvancedButton();
            AdvancedMenu = new DrataTec.Controls.AdvancedMenu.AdvancedMenu();
            SuspendLayout();
            // 
            // lblTitel
            // 
            lblTitel.AutoSize = true;
            lblTitel.Font = new System.Drawing.Font("Segoe UI Semibold", 16F);
            lblTitel.Location = new System.Drawing.Point(71, 73);
            lblTitel.Name = "lblTitel";
            lblTitel.Size = new System.Drawing.Size(71, 30);
            lblTitel.TabIndex = 3;
            lblTitel.Text = "Menü";
            // 
            // btnBeenden
            // 
            btnBeenden.DefaultMode.Border.Color = System.Drawing.Color.FromArgb(173, 173, 173);
            btnBeenden.DefaultMode.Border.DrawingParent = null;
            btnBeenden.DefaultMode.Border.Visible = false;
            btnBeenden.DefaultMode.Color = System.Drawing.Color.Transparent;
            btnBeenden.DefaultMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBeenden.DefaultMode.ImageBox.Border.DrawingParent = null;
            btnBeenden.DefaultMode.ImageBox.Border.Visible = false;
            btnBeenden.DefaultMode.ImageBox.Image = My.Resources.Resources.action_Cancel_16xLG;
            btnBeenden.DefaultMode.ImageBox.Location = new System.Drawing.Point(10, 4);
            btnBeenden.DefaultMode.ImageBox.Name = "Control";
            btnBeenden.DefaultMode.ImageBox.Parent = null;
            btnBeenden.DefaultMode.ImageBox.Size = new System.Drawing.Size(16, 16);
            btnBeenden.DefaultMode.Parent = btnBeenden;
            btnBeenden.DefaultMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBeenden.DefaultMode.Title.Border.DrawingParent = null;
            btnBeenden.DefaultMode.Title.Border.Visible = false;
            btnBeenden.DefaultMode.Title.DotAtEnd = false;
            btnBeenden.DefaultMode.Title.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            btnBeenden.DefaultMode.Title.Location = new System.Drawing.Point(26, 0);
            btnBeenden.DefaultMode.Title.Name = "Control";
            btnBeenden.DefaultMode.Title.Parent = null;
            btnBeenden.DefaultMode.Title.Size = new System.Drawing.Size(70, 23);
            btnBeenden.DefaultMode.Title.Text = "Beenden";
            btnBeenden.HoverMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
            btnBeenden.HoverMode.Border.DrawingParent = null;
            btnBeenden.HoverMode.Border.Visible = false;
            btnBeenden.HoverMode.Color = System.Drawing.Color.LightGray;
            btnBeenden.HoverMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBeenden.HoverMode.ImageBox.Border.DrawingParent = null;
            btnBeenden.HoverMode.ImageBox.Border.Visible = false;
            btnBeenden.HoverMode.ImageBox.Image = My.Resources.Resources.action_Cancel_16xLG;
            btnBeenden.HoverMode.ImageBox.Name = "Control";
            btnBeenden.HoverMode.ImageBox.Parent = null;
            btnBeenden.HoverMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            btnBeenden.HoverMode.Parent = btnBeenden;
            btnBeenden.HoverMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBeenden.HoverMode.Title.Border.DrawingParent = null;
            btnBeenden.HoverMode.Title.Border.Visible = false;
            btnBeenden.HoverMode.Title.DotAtEnd = false;
            btnBeenden.HoverMode.Title.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            btnBeenden.HoverMode.Title.Name = "Control";
            btnBeenden.HoverMode.Title.Parent = null;
            btnBeenden.HoverMode.Title.Size = new System.Drawing.Size(29, 19);
            btnBeenden.HoverMode.Title.Text = "Beenden";
            btnBeenden.Location = new System.Drawing.Point(428, 419);
            btnBeenden.Name = "btnBeenden";
            btnBeenden.Parent = this;
            btnBeenden.SelectMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
            btnBeenden.SelectMode.Border.DrawingParent = null;
            btnBeenden.SelectMode.Border.Visible = true;
            btnBeenden.SelectMode.Border.Wide = 2;
            btnBeenden.SelectMode.Color = System.Drawing.Color.FromArgb(225, 225, 225);
            btnBeenden.SelectMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBeenden.SelectMode.ImageBox.Border.DrawingParent = null;
            btnBeenden.SelectMode.ImageBox.Border.Visible = false;
            btnBeenden.SelectMode.ImageBox.Image = null;
            btnBeenden.SelectMode.ImageBox.Name = "Control";
            btnBeenden.SelectMode.ImageBox.Parent = null;
            btnBeenden.SelectMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            btnBeenden.SelectMode.Parent = btnBeenden;
            btnBeenden.SelectMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBeenden.SelectMode.Title.Border.DrawingParent = null;
            btnBeenden.SelectMode.Title.Border.Visible = false;
            btnBeenden.SelectMode.Title.DotAtEnd = false;
            btnBeenden.SelectMode.Title.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnBeenden.SelectMode.Title.Name = "Control";
            btnBeenden.SelectMode.Title.Parent = null;
            btnBeenden.SelectMode.Title.Size = new System.Drawing.Size(29, 19);
            btnBeenden.SelectMode.Title.Text = "Button";
            btnBeenden.Size = new System.Drawing.Size(105, 23);
            btnBeenden.Style = DrataTec.Constants.ButtonStyles.TextAndImage;
            btnBeenden.TabIndex = 10;
            btnBeenden.TabStop = false;
            // 
            // btnBack
            // 
            btnBack.DefaultMode.Border.Color = System.Drawing.Color.FromArgb(173, 173, 173);
            btnBack.DefaultMode.Border.DrawingParent = null;
            btnBack.DefaultMode.Border.Visible = false;
            btnBack.DefaultMode.Color = System.Drawing.Color.Transparent;
            btnBack.DefaultMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBack.DefaultMode.ImageBox.Border.DrawingParent = null;
            btnBack.DefaultMode.ImageBox.Border.Visible = false;
            btnBack.DefaultMode.ImageBox.Image = My.Resources.Resources.leftarrow;
            btnBack.DefaultMode.ImageBox.Name = "Control";
            btnBack.DefaultMode.ImageBox.Parent = null;
            btnBack.DefaultMode.ImageBox.Size = new System.Drawing.Size(30, 25);
            btnBack.DefaultMode.Parent = btnBack;
            btnBack.DefaultMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBack.DefaultMode.Title.Border.DrawingParent = null;
            btnBack.DefaultMode.Title.Border.Visible = false;
            btnBack.DefaultMode.Title.DotAtEnd = false;
            btnBack.DefaultMode.Title.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnBack.DefaultMode.Title.Location = new System.Drawing.Point(1, 1);
            btnBack.DefaultMode.Title.Name = "Control";
            btnBack.DefaultMode.Title.Parent = null;
            btnBack.DefaultMode.Title.Size = new System.Drawing.Size(73, 21);
            btnBack.DefaultMode.Title.Text = "Button";
            btnBack.HoverMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
            btnBack.HoverMode.Border.DrawingParent = null;
            btnBack.HoverMode.Border.Visible = false;
            btnBack.HoverMode.Color = System.Drawing.Color.Transparent;
            btnBack.HoverMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBack.HoverMode.ImageBox.Border.DrawingParent = null;
            btnBack.HoverMode.ImageBox.Border.Visible = false;
            btnBack.HoverMode.ImageBox.Image = My.Resources.Resources.leftarrow_hover;
            btnBack.HoverMode.ImageBox.Name = "Control";
            btnBack.HoverMode.ImageBox.Parent = null;
            btnBack.HoverMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            btnBack.HoverMode.Parent = btnBack;
            btnBack.HoverMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBack.HoverMode.Title.Border.DrawingParent = null;
            btnBack.HoverMode.Title.Border.Visible = false;
            btnBack.HoverMode.Title.DotAtEnd = false;
            btnBack.HoverMode.Title.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnBack.HoverMode.Title.Name = "Control";
            btnBack.HoverMode.Title.Parent = null;
            btnBack.HoverMode.Title.Size = new System.Drawing.Size(29, 19);
            btnBack.HoverMode.Title.Text = "Button";
            btnBack.Location = new System.Drawing.Point(25, 75);
            btnBack.Name = "btnBack";
            btnBack.Parent = this;
            btnBack.SelectMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
            btnBack.SelectMode.Border.DrawingParent = null;
            btnBack.SelectMode.Border.Visible = true;
            btnBack.SelectMode.Border.Wide = 2;
            btnBack.SelectMode.Color = System.Drawing.Color.FromArgb(225, 225, 225);
            btnBack.SelectMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBack.SelectMode.ImageBox.Border.DrawingParent = null;
            btnBack.SelectMode.ImageBox.Border.Visible = false;
            btnBack.SelectMode.ImageBox.Image = null;
            btnBack.SelectMode.ImageBox.Name = "Control";
            btnBack.SelectMode.ImageBox.Parent = null;
            btnBack.SelectMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            btnBack.SelectMode.Parent = btnBack;
            btnBack.SelectMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            btnBack.SelectMode.Title.Border.DrawingParent = null;
            btnBack.SelectMode.Title.Border.Visible = false;
            btnBack.SelectMode.Title.DotAtEnd = false;
            btnBack.SelectMode.Title.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnBack.SelectMode.Title.Name = "Control";
            btnBack.SelectMode.Title.Parent = null;
            btnBack.SelectMode.Title.Size = new System.Drawing.Size(29, 19);
            btnBack.SelectMode.Title.Text = "Button";
            btnBack.Size = new System.Drawing.Size(30, 25);
            btnBack.Style = DrataTec.Constants.ButtonStyles.Image;
            btnBack.TabIndex = 8;
            btnBack.TabStop = false;
            btnBack.TextAlign = DrataTec.Constants.ButtonTextAlign.Left;
            // 
            // AdvancedMenu
            // 
            AdvancedMenu.Border.DrawingParent = null;
            AdvancedMenu.Border.ThirdColor = System.Drawing.Color.LightGreen;
            AdvancedMenu.Border.Visible = false;
            AdvancedMenu.ColorBox.Color = System.Drawing.Color.Transparent;
            AdvancedMenu.ColorBox.DrawingParent = null;
            AdvancedMenu.ColorBox.Parent = null;
            AdvancedMenu.ColorBox.Visible = false;
            AdvancedMenu.ColorBox.Wide = 8;
            AdvancedMenu.Counter.BackColor = System.Drawing.Color.Transparent;
            AdvancedMenu.Counter.Border.DrawingParent = null;
            AdvancedMenu.Counter.Border.Visible = false;
            AdvancedMenu.Counter.DotAtEnd = false;
            AdvancedMenu.Counter.Font = new System.Drawing.Font("Segoe UI Semibold", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            AdvancedMenu.Counter.Location = new System.Drawing.Point(448, 160);
            AdvancedMenu.Counter.Name = "Control";
            AdvancedMenu.Counter.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            AdvancedMenu.Counter.Parent = null;
            AdvancedMenu.Counter.Size = new System.Drawing.Size(20, 35);
            AdvancedMenu.Counter.Text = "0";
            AdvancedMenu.Counter.UseParentBackColor = false;
            AdvancedMenu.Counter.Visible = false;
            AdvancedMenu.Group.BackColor = System.Drawing.Color.Transparent;
            AdvancedMenu.Group.Border.DrawingParent = null;
            AdvancedMenu.Group.Border.Visible = false;
            AdvancedMenu.Group.DotAtEnd = false;
            AdvancedMenu.Group.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            AdvancedMenu.Group.Name = "Control";
            AdvancedMenu.Group.Padding = new System.Windows.Forms.Padding(15);
            AdvancedMenu.Group.Parent = null;
            AdvancedMenu.Group.Size = new System.Drawing.Size(29, 19);
            AdvancedMenu.Group.UseParentBackColor = false;
            AdvancedMenu.HScroll.Border.DrawingParent = null;
            AdvancedMenu.HScroll.Border.Sides = DrataTec.Constants.BorderSides.Bottom;
            AdvancedMenu.HScroll.Border.Visible = true;
            AdvancedMenu.HScroll.Name = "Control";
            AdvancedMenu.HScroll.Parent = AdvancedMenu;
            AdvancedMenu.HScroll.PercentBarWide = 35;
            AdvancedMenu.HScroll.Size = new System.Drawing.Size(16, 197);
            AdvancedMenu.HScroll.Style = DrataTec.Constants.ScrollBarStyle.Horizontal;
            AdvancedMenu.HScroll.UseParentBackColor = false;
            AdvancedMenu.HScroll.ValueChange = 1;
            AdvancedMenu.HScroll.Visible = false;
            AdvancedMenu.Image.Align = System.Drawing.ContentAlignment.MiddleCenter;
            AdvancedMenu.Image.BackColor = System.Drawing.Color.Transparent;
            AdvancedMenu.Image.Border.DrawingParent = null;
            AdvancedMenu.Image.Border.Visible = true;
            AdvancedMenu.Image.Image = null;
            AdvancedMenu.Image.Location = new System.Drawing.Point(15, 225);
            AdvancedMenu.Image.Name = "Control";
            AdvancedMenu.Image.Parent = null;
            AdvancedMenu.Image.Size = new System.Drawing.Size(50, 35);
            AdvancedMenu.Image.UseParentBackColor = false;
            AdvancedMenu.ItemBorder.DrawingParent = null;
            AdvancedMenu.ItemBorder.Visible = false;
            AdvancedMenu.ItemPadding = new System.Windows.Forms.Padding(15, 0, 0, 10);
            advancedMenuItem1.Color = System.Drawing.Color.Transparent;
            advancedMenuItem1.ContextMenu = null;
            advancedMenuItem1.Group = null;
            advancedMenuItem1.HoverBackColor = System.Drawing.Color.FromArgb(219, 231, 243);
            advancedMenuItem1.HoverImage = My.Resources.Resources._2023_Abwasser;
            advancedMenuItem1.Image = My.Resources.Resources._2023_Abwasser;
            advancedMenuItem1.Name = "AMIAbwasser";
            advancedMenuItem1.Padding = new System.Windows.Forms.Padding(0);
            advancedMenuItem1.SelectedBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem1.SelectedHoverBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem1.SelectedHoverImage = null;
            advancedMenuItem1.SelectedImage = null;
            advancedMenuItem1.Tag = null;
            advancedMenuItem1.Title = "Abwasser";
            advancedMenuItem2.Color = System.Drawing.Color.Transparent;
            advancedMenuItem2.ContextMenu = null;
            advancedMenuItem2.Group = null;
            advancedMenuItem2.HoverBackColor = System.Drawing.Color.FromArgb(219, 231, 243);
            advancedMenuItem2.HoverImage = My.Resources.Resources._2023_Wasser;
            advancedMenuItem2.Image = My.Resources.Resources._2023_Wasser;
            advancedMenuItem2.Name = "AMIWasser";
            advancedMenuItem2.Padding = new System.Windows.Forms.Padding(0);
            advancedMenuItem2.SelectedBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem2.SelectedHoverBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem2.SelectedHoverImage = null;
            advancedMenuItem2.SelectedImage = null;
            advancedMenuItem2.Tag = null;
            advancedMenuItem2.Title = "Wasserleitung";
            advancedMenuItem3.Color = System.Drawing.Color.Transparent;
            advancedMenuItem3.ContextMenu = null;
            advancedMenuItem3.Group = null;
            advancedMenuItem3.HoverBackColor = System.Drawing.Color.FromArgb(219, 231, 243);
            advancedMenuItem3.HoverImage = My.Resources.Resources._2023_ABS;
            advancedMenuItem3.Image = My.Resources.Resources._2023_ABS;
            advancedMenuItem3.Name = "AMIABS";
            advancedMenuItem3.Padding = new System.Windows.Forms.Padding(0);
            advancedMenuItem3.SelectedBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem3.SelectedHoverBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem3.SelectedHoverImage = null;
            advancedMenuItem3.SelectedImage = null;
            advancedMenuItem3.Tag = null;
            advancedMenuItem3.Title = "Allgemeines Bearbeitersystem";
            advancedMenuItem4.Color = System.Drawing.Color.Transparent;
            advancedMenuItem4.ContextMenu = null;
            advancedMenuItem4.Group = null;
            advancedMenuItem4.HoverBackColor = System.Drawing.Color.FromArgb(219, 231, 243);
            advancedMenuItem4.HoverImage = My.Resources.Resources._2023Schnittstellen;
            advancedMenuItem4.Image = My.Resources.Resources._2023Schnittstellen;
            advancedMenuItem4.Name = "AMISchnittstellen";
            advancedMenuItem4.Padding = new System.Windows.Forms.Padding(0);
            advancedMenuItem4.SelectedBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem4.SelectedHoverBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem4.SelectedHoverImage = null;
            advancedMenuItem4.SelectedImage = null;
            advancedMenuItem4.Tag = null;
            advancedMenuItem4.Title = "Schnittstellen";
            advancedMenuItem5.Color = System.Drawing.Color.Transparent;
            advancedMenuItem5.ContextMenu = null;
            advancedMenuItem5.Group = null;
            advancedMenuItem5.HoverBackColor = System.Drawing.Color.FromArgb(219, 231, 243);
            advancedMenuItem5.HoverImage = My.Resources.Resources._2023_Verwaltung;
            advancedMenuItem5.Image = My.Resources.Resources._2023_Verwaltung;
            advancedMenuItem5.Name = "AMIVerwaltung";
            advancedMenuItem5.Padding = new System.Windows.Forms.Padding(0);
            advancedMenuItem5.SelectedBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem5.SelectedHoverBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem5.SelectedHoverImage = null;
            advancedMenuItem5.SelectedImage = null;
            advancedMenuItem5.Tag = null;
            advancedMenuItem5.Title = "Verwaltung";
            advancedMenuItem6.ContextMenu = null;
            advancedMenuItem6.Group = null;
            advancedMenuItem6.HoverBackColor = System.Drawing.Color.FromArgb(219, 231, 243);
            advancedMenuItem6.HoverImage = My.Resources.Resources._2023_EXTRAS;
            advancedMenuItem6.Image = My.Resources.Resources._2023_EXTRAS;
            advancedMenuItem6.Name = "AMIExtras";
            advancedMenuItem6.Padding = new System.Windows.Forms.Padding(0);
            advancedMenuItem6.SelectedBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem6.SelectedHoverBackColor = System.Drawing.Color.FromArgb(214, 224, 235);
            advancedMenuItem6.SelectedHoverImage = null;
            advancedMenuItem6.SelectedImage = null;
            advancedMenuItem6.Tag = null;
            advancedMenuItem6.Title = "Extras";
            AdvancedMenu.Items.Add(advancedMenuItem1);
            AdvancedMenu.Items.Add(advancedMenuItem2);
            AdvancedMenu.Items.Add(advancedMenuItem3);
            AdvancedMenu.Items.Add(advancedMenuItem4);
            AdvancedMenu.Items.Add(advancedMenuItem5);
            AdvancedMenu.Items.Add(advancedMenuItem6);
            AdvancedMenu.Location = new System.Drawing.Point(30, 123);
            AdvancedMenu.Name = "AdvancedMenu";
            AdvancedMenu.Parent = this;
            AdvancedMenu.ScrollBarWidth = 15;
            AdvancedMenu.Seperator.DrawingParent = null;
            AdvancedMenu.Seperator.Visible = true;
            AdvancedMenu.ShowCounterZero = false;
            AdvancedMenu.Size = new System.Drawing.Size(489, 272);
            AdvancedMenu.Title.BackColor = System.Drawing.Color.Transparent;
            AdvancedMenu.Title.Border.DrawingParent = null;
            AdvancedMenu.Title.Border.Visible = false;
            AdvancedMenu.Title.DotAtEnd = false;
            AdvancedMenu.Title.Font = new System.Drawing.Font("Segoe UI Semibold", 11.0f);
            AdvancedMenu.Title.Location = new System.Drawing.Point(65, 225);
            AdvancedMenu.Title.Name = "Control";
            AdvancedMenu.Title.Parent = null;
            AdvancedMenu.Title.Size = new System.Drawing.Size(409, 35);
            AdvancedMenu.Title.Text = "Extras";
            AdvancedMenu.Title.UseParentBackColor = false;
            AdvancedMenu.TriangleHoverColor = System.Drawing.Color.FromArgb(50, 50, 50);
            AdvancedMenu.TriangleSelectedColor = System.Drawing.Color.FromArgb(50, 50, 50);
            AdvancedMenu.VScroll.BackColor = System.Drawing.Color.FromArgb(232, 232, 236);
            AdvancedMenu.VScroll.Border.DrawingParent = null;
            AdvancedMenu.VScroll.Border.Sides = DrataTec.Constants.BorderSides.Left;
            AdvancedMenu.VScroll.Border.Visible = false;
            AdvancedMenu.VScroll.Location = new System.Drawing.Point(474, 0);
            AdvancedMenu.VScroll.Maximum = 23;
            AdvancedMenu.VScroll.Name = "Control";
            AdvancedMenu.VScroll.Parent = AdvancedMenu;
            AdvancedMenu.VScroll.PercentBarWide = 35;
            AdvancedMenu.VScroll.ScrollBarColor = System.Drawing.Color.FromArgb(194, 195, 201);
            AdvancedMenu.VScroll.Size = new System.Drawing.Size(15, 272);
            AdvancedMenu.VScroll.UseParentBackColor = false;
            AdvancedMenu.VScroll.ValueChange = 5;
            // 
            // FramePWDlgFullBearb
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            Controls.Add(btnBeenden);
            Controls.Add(btnBack);
            Controls.Add(AdvancedMenu);
            Controls.Add(lblTitel);
            Name = cClassName;
            Size = new System.Drawing.Size(557, 450);
            ResumeLayout(false);
            PerformLayout();
        }

        private DrataTec.Controls.AdvancedMenu.AdvancedMenu _AdvancedMenu;
        private DrataTec.Controls.AdvancedButton _btnBack;
        private DrataTec.Controls.AdvancedButton _btnBeenden;

        internal virtual System.Windows.Forms.Label lblTitel { get; set; }
        internal virtual DrataTec.Controls.AdvancedMenu.AdvancedMenu AdvancedMenu
        {
            get
            {
                return _AdvancedMenu;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                DrataTec.Constants.AdvancedMenu.AdvancedMenuItemEventHandler AdvancedMenuItemEventHandler = AdvancedMenu_ItemClicked;
                System.EventHandler eventHandler = AdvancedMenu_SelectedItemChanged;
                var withBlock = _AdvancedMenu;
                if (withBlock != null)
                {
                    withBlock.ItemClicked -= AdvancedMenuItemEventHandler;
                    withBlock.SelectedItemChanged -= eventHandler;
                }

                _AdvancedMenu = value;
                withBlock = _AdvancedMenu;
                if (withBlock != null)
                {
                    withBlock.ItemClicked += AdvancedMenuItemEventHandler;
                    withBlock.SelectedItemChanged += eventHandler;
                }
            }
        }

        internal virtual DrataTec.Controls.AdvancedButton btnBack
        {
            get
            {
                return _btnBack;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = btnBack_Click;
                var withBlock = _btnBack;
                if (withBlock != null)
                    withBlock.Click -= eventHandler;
                _btnBack = value;
                withBlock = _btnBack;
                if (withBlock != null)
                    withBlock.Click += eventHandler;
            }
        }

        internal virtual DrataTec.Controls.AdvancedButton btnBeenden
        {
            get
            {
                return _btnBeenden;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler eventHandler = btnBeenden_Click;
                var withBlock = _btnBeenden;
                if (withBlock != null)
                    withBlock.Click -= eventHandler;
                _btnBeenden = value;
                withBlock = _btnBeenden;
                if (withBlock != null)
                    withBlock.Click += eventHandler;
            }
        }
    }
}
