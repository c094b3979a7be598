using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;

namespace DrataTec.Controls.ProjectList
{
    /// <summary>
    /// A list of projects, one row each: favourite star, header and description. Style1 puts the
    /// description under the header, Style2 beside it. A click selects a row (or, on the star,
    /// raises FavoritClicked), a double click raises ProjectClicked; both pass the item as sender.
    /// </summary>
    [DesignTimeVisible(true)]
    [Designer(typeof(ProjectListDesigner))]
    internal class ProjectList : IControl
    {
        private const string cProjectName = "DrataTec.Controls.ProjectList";
        private const string cClassName = "ProjectList";
        private const string cTitle = "Fabrikam-EVRATIX";

        private ProjectListStyle _Style = ProjectListStyle.Style1;
        private int _ShowIndex = 0;
        private bool _ShowIndexAsPage = false;
        private bool _ShowFavorites = true;
        private ProjectListItemEventHandler FavoritClickedEvent;
        private ProjectListItemEventHandler ProjectClickedEvent;
        private AdvancedScrollBar VScroll;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Border Border { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ProjectListItemList Items { get; private set; }
        public Font HeaderFont { get; set; } = new Font("Segoe UI Semibold", 10f);
        public Font DescriptionFont { get; set; } = new Font("Segoe UI", 9f);
        public Color HeaderColor { get; set; } = Color.Black;
        public Color DescriptionColor { get; set; } = Color.DimGray;
        public Color SelectedBackColor { get; set; } = Color.FromArgb(204, 228, 247);
        public Color FavoriteColor { get; set; } = Color.Orange;

        [Category("Darstellung")]
        [Description("Bestimmt, ob die Beschreibung unter (Style1) oder neben (Style2) der Überschrift steht.")]
        public ProjectListStyle Style { get { return _Style; } set { _Style = value; OnPropertyChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        [Description("Bestimmt das oberste angezeigte Element (oder mit ShowIndexAsPage die Seite).")]
        public int ShowIndex { get { return _ShowIndex; } set { _ShowIndex = value; OnPropertyChanged(null); ScrollTo(ShowIndexAsPage ? value * RowsPerPage() : value); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob ShowIndex eine Seite statt eines Elementes angibt.")]
        public bool ShowIndexAsPage { get { return _ShowIndexAsPage; } set { _ShowIndexAsPage = value; OnPropertyChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt, ob der Favoriten-Stern gezeichnet wird und angeklickt werden kann.")]
        public bool ShowFavorites { get { return _ShowFavorites; } set { _ShowFavorites = value; OnPropertyChanged(null); Invalidate(); } }

        /// <summary>
        /// Tritt ein, wenn der Favoriten-Stern eines Projektes angeklickt wurde.
        /// </summary>
        public event ProjectListItemEventHandler FavoritClicked { add { FavoritClickedEvent += value; } remove { FavoritClickedEvent -= value; } }
        /// <summary>
        /// Tritt ein, wenn ein Projekt doppelt angeklickt wurde.
        /// </summary>
        public event ProjectListItemEventHandler ProjectClicked { add { ProjectClickedEvent += value; } remove { ProjectClickedEvent -= value; } }

        public override void Initialize()
        {
            try
            {
                base.Initialize();
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
                TabStop = true;
                Border = new Border(false);
                Items = new ProjectListItemList(this);
                Items.PropertyChanged += (s, e) => Invalidate();
                Items.ListChanged += (s, e) => Invalidate();
                VScroll = new AdvancedScrollBar();
                VScroll.Dock = DockStyle.Right;
                VScroll.Width = 12;
                VScroll.Visible = false;
                VScroll.ValueChanged += (s, e) => Invalidate();
                Controls.Add(VScroll);
                MouseClick += ProjectList_MouseClick;
                MouseDoubleClick += ProjectList_MouseDoubleClick;
                MouseWheel += (s, e) => { if (VScroll.Visible) VScroll.Value -= Math.Sign(e.Delta) * RowHeight(); };
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        private int RowHeight()
        {
            int Header = TextRenderer.MeasureText("W", HeaderFont).Height;
            return (Style == ProjectListStyle.Style1 ? Header + TextRenderer.MeasureText("W", DescriptionFont).Height : Header) + 10;
        }

        private int RowsPerPage()
        {
            return Math.Max(1, (Size.Height - Padding.Vertical) / RowHeight());
        }

        private void ScrollTo(int Index)
        {
            if (!VScroll.Visible) { Invalidate(); return; }
            VScroll.Value = Math.Max(0, Math.Min(VScroll.Maximum, Index * RowHeight()));
            Invalidate();
        }

        /// <summary>
        /// Scrolls the item at Index into view: moving down it becomes the last visible row,
        /// moving up the first, and nothing scrolls while it is already visible.
        /// </summary>
        public void SetScrollBarValue(int Index, bool Down)
        {
            try
            {
                if (!VScroll.Visible) { Invalidate(); return; }
                int Top = Index * RowHeight();
                int Visible = Size.Height - Padding.Vertical;
                if (Down && Top + RowHeight() > VScroll.Value + Visible)
                    VScroll.Value = Math.Min(VScroll.Maximum, Top + RowHeight() - Visible);
                else if (!Down && Top < VScroll.Value)
                    VScroll.Value = Math.Max(0, Top);
                Invalidate();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public override void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
        {
            try
            {
                base.Draw(sender, Rectangle, g);
                Graphics gr = g.Graphics;
                int Height = RowHeight();
                int Total = Items.Count * Height;
                int Visible = Size.Height - Padding.Vertical;
                VScroll.Maximum = Math.Max(0, Total - Visible);
                VScroll.Visible = Total > Visible;
                int Width = Size.Width - Padding.Horizontal - (VScroll.Visible ? VScroll.Width : 0);
                int Y = Padding.Top - (VScroll.Visible ? VScroll.Value : 0);
                int Star = ShowFavorites ? 20 : 0;

                for (int i = 0; i <= Items.Count - 1; i++, Y += Height)
                {
                    ProjectListItem Item = Items[i];
                    Item.Rectangle = new Rectangle(Padding.Left, Y, Width, Height);
                    Item.FavRectangle = ShowFavorites ? new Rectangle(Padding.Left, Y, Star, Height) : new Rectangle(-1, -1, -1, -1);
                    if (Y + Height < 0 || Y > Size.Height) continue;

                    if (Item.Selected)
                        using (SolidBrush Brush = new SolidBrush(SelectedBackColor))
                            gr.FillRectangle(Brush, Item.Rectangle);
                    if (ShowFavorites)
                        TextRenderer.DrawText(gr, Item.Favorite ? "★" : "☆", HeaderFont, Item.FavRectangle, FavoriteColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                    Rectangle Text = new Rectangle(Padding.Left + Star + 5, Y + 5, Width - Star - 10, Height - 10);
                    int HeaderHeight = TextRenderer.MeasureText("W", HeaderFont).Height;
                    if (Style == ProjectListStyle.Style1)
                    {
                        TextRenderer.DrawText(gr, Item.Header, HeaderFont, new Rectangle(Text.X, Text.Y, Text.Width, HeaderHeight), HeaderColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                        TextRenderer.DrawText(gr, Item.Description, DescriptionFont, new Rectangle(Text.X, Text.Y + HeaderHeight, Text.Width, Text.Height - HeaderHeight), DescriptionColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    }
                    else
                    {
                        TextRenderer.DrawText(gr, Item.Header, HeaderFont, new Rectangle(Text.X, Text.Y, Text.Width / 3, Text.Height), HeaderColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        TextRenderer.DrawText(gr, Item.Description, DescriptionFont, new Rectangle(Text.X + Text.Width / 3, Text.Y, Text.Width - Text.Width / 3, Text.Height), DescriptionColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                }

                if (Border.Visible)
                    Border.Draw(this, new Rectangle(0, 0, Size.Width, Size.Height), gr, DrataTec.Constants.DrawMode.None);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        private int MouseOnItem(Point Location, bool Favorite)
        {
            for (int i = 0; i <= Items.Count - 1; i++)
                if ((Favorite ? Items[i].FavRectangle : Items[i].Rectangle).Contains(Location))
                    return i;
            return -1;
        }

        private void ProjectList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int Favorite = ShowFavorites ? MouseOnItem(e.Location, true) : -1;
                if (Favorite > -1)
                {
                    ProjectListItemEventHandler Handler = FavoritClickedEvent;
                    if (Handler != null) Handler(Items[Favorite], new ProjectListItemEventArgs(Items[Favorite].ID, Items[Favorite].Tag), e);
                    Invalidate();
                    return;
                }

                int Index = MouseOnItem(e.Location, false);
                if (Index == -1) return;
                for (int i = 0; i <= Items.Count - 1; i++)
                    if (Items[i].Selected != (i == Index)) Items[i].Selected = i == Index;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        private void ProjectList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                int Index = MouseOnItem(e.Location, false);
                if (Index == -1 || (ShowFavorites && MouseOnItem(e.Location, true) == Index)) return;
                ProjectListItemEventHandler Handler = ProjectClickedEvent;
                if (Handler != null) Handler(Items[Index], new ProjectListItemEventArgs(Items[Index].ID, Items[Index].Tag), e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
    }
}
