namespace DrataTec
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DrataTec.Constants;
    using DrataTec.Controls;
    using DrataTec.Controls.AdvancedMenu;
    using DrataTec.Function;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.Win32;

    [DesignerGenerated]
    internal partial class frmOption : AdvancedForm
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem item = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem item2 = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem item3 = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem item4 = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            DrataTec.Controls.AdvancedMenu.AdvancedMenuItem item5 = new DrataTec.Controls.AdvancedMenu.AdvancedMenuItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOption));
            this.AdvancedMenu1 = new DrataTec.Controls.AdvancedMenu.AdvancedMenu();
            this.alblTitle = new DrataTec.Controls.AdvancedLabel();
            this.SuspendLayout();
            // 
            // AdvancedMenu1
            // 
            this.AdvancedMenu1.Border.Color = Color.LightGray;
            this.AdvancedMenu1.Border.DrawingParent = null;
            this.AdvancedMenu1.Border.Visible = true;
            this.AdvancedMenu1.ColorBox.Color = Color.Transparent;
            this.AdvancedMenu1.ColorBox.DrawingParent = null;
            this.AdvancedMenu1.ColorBox.Parent = null;
            this.AdvancedMenu1.ColorBox.Visible = true;
            this.AdvancedMenu1.ColorBox.Wide = 8;
            this.AdvancedMenu1.Counter.BackColor = Color.Transparent;
            this.AdvancedMenu1.Counter.Border.DrawingParent = null;
            this.AdvancedMenu1.Counter.Border.Visible = false;
            this.AdvancedMenu1.Counter.DotAtEnd = false;
            this.AdvancedMenu1.Counter.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.AdvancedMenu1.Counter.Location = new Point(0x9b, 0xa1);
            this.AdvancedMenu1.Counter.Name = "Control";
            this.AdvancedMenu1.Counter.Padding = new Padding(5, 0, 5, 0);
            this.AdvancedMenu1.Counter.Parent = null;
            this.AdvancedMenu1.Counter.Size = new System.Drawing.Size(11, 0x23);
            this.AdvancedMenu1.Counter.Text = "";
            this.AdvancedMenu1.Counter.UseParentBackColor = false;
            this.AdvancedMenu1.Group.BackColor = Color.Transparent;
            this.AdvancedMenu1.Group.Border.DrawingParent = null;
            this.AdvancedMenu1.Group.Border.Visible = false;
            this.AdvancedMenu1.Group.DotAtEnd = false;
            this.AdvancedMenu1.Group.Font = new System.Drawing.Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.AdvancedMenu1.Group.Name = "Control";
            this.AdvancedMenu1.Group.Padding = new Padding(15);
            this.AdvancedMenu1.Group.Parent = null;
            this.AdvancedMenu1.Group.Size = new System.Drawing.Size(0x1d, 0x13);
            this.AdvancedMenu1.Group.UseParentBackColor = false;
            this.AdvancedMenu1.HScroll.Border.DrawingParent = null;
            this.AdvancedMenu1.HScroll.Border.Sides = BorderSides.Bottom;
            this.AdvancedMenu1.HScroll.Border.Visible = true;
            this.AdvancedMenu1.HScroll.Location = new Point(1, 0x181);
            this.AdvancedMenu1.HScroll.Maximum = 0x14e;
            this.AdvancedMenu1.HScroll.Name = "Control";
            this.AdvancedMenu1.HScroll.Parent = this.AdvancedMenu1;
            this.AdvancedMenu1.HScroll.PercentBarWide = 0x23;
            this.AdvancedMenu1.HScroll.Size = new System.Drawing.Size(0xa5, 15);
            this.AdvancedMenu1.HScroll.Style = ScrollBarStyle.Horizontal;
            this.AdvancedMenu1.HScroll.UseParentBackColor = false;
            this.AdvancedMenu1.HScroll.ValueChange = 1;
            this.AdvancedMenu1.HScroll.Visible = false;
            this.AdvancedMenu1.Image.Align = ContentAlignment.MiddleCenter;
            this.AdvancedMenu1.Image.BackColor = Color.Transparent;
            this.AdvancedMenu1.Image.Border.DrawingParent = null;
            this.AdvancedMenu1.Image.Border.Visible = true;
            this.AdvancedMenu1.Image.Image = null;
            this.AdvancedMenu1.Image.Location = new Point(9, 0x79);
            this.AdvancedMenu1.Image.Name = "Control";
            this.AdvancedMenu1.Image.Parent = null;
            this.AdvancedMenu1.Image.Size = new System.Drawing.Size(0, 0);
            this.AdvancedMenu1.Image.UseParentBackColor = false;
            this.AdvancedMenu1.ItemBorder.DrawingParent = null;
            this.AdvancedMenu1.ItemBorder.Visible = false;
            item.Color = Color.Transparent;
            item.ContextMenu = null;
            item.Counter = "";
            item.Group = null;
            item.HoverImage = null;
            item.Image = null;
            item.Name = "admInfo";
            item.Padding = new Padding(0);
            item.SelectedBackColor = Color.FromArgb(210, 210, 210);
            item.SelectedHoverBackColor = Color.LightGray;
            item.SelectedHoverImage = null;
            item.SelectedImage = null;
            item.Tag = null;
            item.Title = "Info";
            item2.Color = Color.Transparent;
            item2.ContextMenu = null;
            item2.Counter = "";
            item2.Group = null;
            item2.HoverImage = null;
            item2.Image = null;
            item2.Name = "admProxy";
            item2.Padding = new Padding(0);
            item2.SelectedBackColor = Color.FromArgb(210, 210, 210);
            item2.SelectedHoverBackColor = Color.LightGray;
            item2.SelectedHoverImage = null;
            item2.SelectedImage = null;
            item2.Tag = null;
            item2.Title = "Proxy";
            item3.Color = Color.Transparent;
            item3.ContextMenu = null;
            item3.Counter = "";
            item3.Group = null;
            item3.HoverImage = null;
            item3.Image = null;
            item3.Name = "admFernwartung";
            item3.Padding = new Padding(0);
            item3.SelectedBackColor = Color.FromArgb(210, 210, 210);
            item3.SelectedHoverBackColor = Color.LightGray;
            item3.SelectedHoverImage = null;
            item3.SelectedImage = null;
            item3.Tag = null;
            item3.Title = "Fernwartung";
            item4.Color = Color.Transparent;
            item4.ContextMenu = null;
            item4.Counter = "";
            item4.Group = null;
            item4.HoverImage = null;
            item4.Image = null;
            item4.Name = "admFensterPosition";
            item4.Padding = new Padding(0);
            item4.SelectedBackColor = Color.FromArgb(210, 210, 210);
            item4.SelectedHoverBackColor = Color.LightGray;
            item4.SelectedHoverImage = null;
            item4.SelectedImage = null;
            item4.Tag = null;
            item4.Title = "Fenster Position";
            item5.Color = Color.Transparent;
            item5.ContextMenu = null;
            item5.Counter = "";
            item5.Group = null;
            item5.HoverImage = null;
            item5.Image = null;
            item5.Name = "admBenutzerAbmelden";
            item5.Padding = new Padding(0);
            item5.SelectedBackColor = Color.FromArgb(210, 210, 210);
            item5.SelectedHoverBackColor = Color.LightGray;
            item5.SelectedHoverImage = null;
            item5.SelectedImage = null;
            item5.Tag = null;
            item5.Title = "Benutzer Abmelden";
            this.AdvancedMenu1.Items.Add(item);
            this.AdvancedMenu1.Items.Add(item2);
            this.AdvancedMenu1.Items.Add(item3);
            this.AdvancedMenu1.Items.Add(item4);
            this.AdvancedMenu1.Items.Add(item5);
            this.AdvancedMenu1.Location = new Point(1, 0x32);
            this.AdvancedMenu1.Name = "AdvancedMenu1";
            this.AdvancedMenu1.Parent = this;
            this.AdvancedMenu1.ScrollBarWidth = 15;
            this.AdvancedMenu1.Seperator.DrawingParent = null;
            this.AdvancedMenu1.Seperator.Visible = true;
            this.AdvancedMenu1.Size = new System.Drawing.Size(0xa7, 0x191);
            this.AdvancedMenu1.Title.BackColor = Color.Transparent;
            this.AdvancedMenu1.Title.Border.DrawingParent = null;
            this.AdvancedMenu1.Title.Border.Visible = false;
            this.AdvancedMenu1.Title.DotAtEnd = false;
            this.AdvancedMenu1.Title.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.AdvancedMenu1.Title.Location = new Point(9, 0xa1);
            this.AdvancedMenu1.Title.Name = "Control";
            this.AdvancedMenu1.Title.Parent = null;
            this.AdvancedMenu1.Title.Size = new System.Drawing.Size(0x92, 0x23);
            this.AdvancedMenu1.Title.Text = "Benutzer Abmelden";
            this.AdvancedMenu1.Title.UseParentBackColor = false;
            this.AdvancedMenu1.TriangleHoverColor = Color.FromArgb(50, 50, 50);
            this.AdvancedMenu1.TriangleSelectedColor = Color.FromArgb(50, 50, 50);
            this.AdvancedMenu1.VScroll.Border.DrawingParent = null;
            this.AdvancedMenu1.VScroll.Border.Sides = BorderSides.Left;
            this.AdvancedMenu1.VScroll.Border.Visible = true;
            this.AdvancedMenu1.VScroll.Location = new Point(0x97, 1);
            this.AdvancedMenu1.VScroll.Maximum = 0x19;
            this.AdvancedMenu1.VScroll.Name = "Control";
            this.AdvancedMenu1.VScroll.Parent = this.AdvancedMenu1;
            this.AdvancedMenu1.VScroll.PercentBarWide = 0x33;
            this.AdvancedMenu1.VScroll.Size = new System.Drawing.Size(15, 0x18f);
            this.AdvancedMenu1.VScroll.UseParentBackColor = false;
            this.AdvancedMenu1.VScroll.ValueChange = 0xc0;
            this.AdvancedMenu1.VScroll.Visible = false;
            // 
            // alblTitle
            // 
            this.alblTitle.BackColor = Color.FromArgb(0xfb, 0xfb, 0xfb);
            this.alblTitle.Border.Color = Color.FromArgb(0xfb, 0xfb, 0xfb);
            this.alblTitle.Border.DrawingParent = null;
            this.alblTitle.Border.Visible = true;
            this.alblTitle.Font = new System.Drawing.Font("Segoe UI", 18f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.alblTitle.Location = new Point(12, 8);
            this.alblTitle.Name = "alblTitle";
            this.alblTitle.Parent = this;
            this.alblTitle.Size = new System.Drawing.Size(0x53, 0x29);
            this.alblTitle.Text = "Menü";
            this.alblTitle.UseParentBackColor = false;
            // 
            // frmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Border.DrawingParent = null;
            this.Border.Visible = true;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.AdvancedMenu1);
            this.Controls.Add(this.alblTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = cClassName;
            this.Size = new System.Drawing.Size(0x330, 0x1e9);
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = cClassName;
            this.UseTopBar = true;
            this.Controls.SetChildIndex(this.alblTitle, 0);
            this.Controls.SetChildIndex(this.AdvancedMenu1, 0);
            this.ResumeLayout(false);
        }

        internal virtual AdvancedMenu AdvancedMenu1
        {
            get
            {
                return this._AdvancedMenu1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DrataTec.Constants.AdvancedMenu.AdvancedMenuItemEventHandler handler = new DrataTec.Constants.AdvancedMenu.AdvancedMenuItemEventHandler(this.AdvancedMenu1_ItemClicked);
                if (this._AdvancedMenu1 != null)
                {
                    this._AdvancedMenu1.ItemClicked -= handler;
                }
                this._AdvancedMenu1 = value;
                if (this._AdvancedMenu1 != null)
                {
                    this._AdvancedMenu1.ItemClicked += handler;
                }
            }
        }

        internal virtual AdvancedLabel alblTitle
        {
            get
            {
                return this._alblTitle;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._alblTitle = value;
            }
        }

        // Fields
        public bool isAdmin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("AdvancedMenu1")]
        private AdvancedMenu _AdvancedMenu1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("alblTitle")]
        private AdvancedLabel _alblTitle;
        private IContainer components;
        public int menuSelectedValue;
        private const string ParentNode = @"Software\EvreRel\EVRATIX\5.0";
        private UcInfo ucInfo;
        private UcVerbindungseinstellungen ucVerbindungseinstellungen;
        private UcBenutzerAbmelden ucBenutzerAbmelden;
        public GRetrieveParams gRegParams;
        public GRetrieveParams gRetrieveParams;
        private const string cProjectName = "DrataTec";
        private const string cClassName = "frmOption";
        public const string cTitel = "S&K-EVRATIX 2023";
    }
}
