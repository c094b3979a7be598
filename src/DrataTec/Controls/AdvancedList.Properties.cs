/*
 * Shows the records of an SQL query, read through ADODB from a Jet (Access) or SQL Server source,
 * as a paged, owner-drawn list with clickable column heads and rows. Every data setting (SQL,
 * User, Password, DBPath, DBPass, MDA, Mode) drops the cached Records in its setter, so the next
 * ConnectToDatabase call reads the records anew. Draw lays out the heads and sizes the scroll bar
 * from MaxPages. It then copies the current page's records into Items through FillItems and paints
 * heads, cells and separators, storing each row's and cell's rectangle as it goes.
 * AdvancedList_MouseClick hit-tests against those stored rectangles, so a click maps to what was
 * last painted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using Image = System.Drawing.Image;

namespace DrataTec.Controls
{
    /// <summary>
    /// The fields, properties and events the other pieces read, the record source, painting and
    /// the mouse. The list shows the records of SQL page by page: MaxItemsEachPage rows fill the
    /// item area below the column heads, ShowIndex is the page, and the vertical bar (or the
    /// wheel) turns the pages. Frozen columns stand at the right edge.
    /// </summary>
    partial class AdvancedList : Model.IPanel
    {
        /// <summary>
        /// Project, class and title text that every catch block in this file hands to ErrorF.Show
        /// to label its debug message.
        /// </summary>
        private readonly string cProjectName = "DrataTec.Controls";
        private readonly string cClassName = "AdvancedList";
        private readonly string cTitle = "Fabrikam-EVRATIX";

        /// <summary>
        /// Zero-based page being shown; the ShowIndex setter clamps it at 0 from below but sets no
        /// upper limit.
        /// </summary>
        private int _ShowIndex = 0;
        /// <summary>
        /// Mirrors Records.Count after a successful read and is reset to 0 when a read fails.
        /// </summary>
        private int RecordCount = 0;
        /// <summary>
        /// Cached rows, one object array per record, in FieldNames order. Null means not read yet,
        /// or discarded by a data setter, and makes ConnectToDatabase read again.
        /// </summary>
        private List<object[]> Records;
        /// <summary>
        /// Field names in recordset order; FillItems uses their position to find the array slot
        /// that matches a column's Field.
        /// </summary>
        private List<string> FieldNames;
        /// <summary>
        /// Head strip and item area, recomputed by LayoutColumns on every Draw.
        /// </summary>
        private Rectangle pnlColumn;
        private Rectangle pnlItem;
        /// <summary>
        /// Backing delegates for the ColumnClicked, ItemClicked and ItemButtonClicked events,
        /// invoked from AdvancedList_MouseClick.
        /// </summary>
        private AdvancedListColumnEventHandler ColumnClickedEvent;
        private AdvancedListItemEventHandler ItemClickedEvent;
        private AdvancedListItemButtonEventHandler ItemButtonClickedEvent;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Border Border { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AdvancedListColumnList Columns { get; private set; }
        [Browsable(false)]
        public AdvancedListItemList Items { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AdvancedLabel ItemLabel { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ImageBox ItemImageBox { get; private set; }
        [Browsable(false)]
        public new AdvancedScrollBar VScroll { get; private set; }

        [Category("Verhalten")]
        [Description("Bestimmt die angezeigte Seite.")]
        public int ShowIndex { get { return _ShowIndex; } set { _ShowIndex = Math.Max(0, value); OnShowIndexChanged(null); if (VScroll.Value != _ShowIndex) VScroll.Value = _ShowIndex; Invalidate(); } }

        private bool _ShowGrid = false;
        private Padding _ItemPadding = new Padding(5, 2, 5, 2);
        private bool _ShowSeperatorItem = true;
        private bool _ShowSeperatorBetw = true;
        private int _SeperatorWideItem = 1;
        private int _SeperatorWideBetw = 1;
        private Color _SeperatorColorItem = Color.LightGray;
        private Color _SeperatorColorBetw = Color.Gray;
        private int _SeperatorWideColumn = 1;
        private Color _SeperatorColorColumn = Color.LightGray;
        private bool _ShowSeperatorColumn = true;
        private string _SQL = "";
        private string _User = "";
        private string _Password = "";
        private string _DBPath = "";
        private string _DBPass = "";
        private string _MDA = "";
        private Constants.AdvancedListMode _Mode = Constants.AdvancedListMode.ACCESS;
        /// <summary>
        /// Rows per page; FillItems multiplies it by ShowIndex to find the first record of the
        /// page.
        /// </summary>
        private int _MaxItemsEachPage = 0;
        private int _MaxPages = 0;
        /// <summary>
        /// -1 stands for no selected entry.
        /// </summary>
        private int _SelectedIndexAsPage = -1;

        [Category("Darstellung")]
        public bool ShowGrid { get { return _ShowGrid; } set { _ShowGrid = value; OnShowGridChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        public Padding ItemPadding { get { return _ItemPadding; } set { _ItemPadding = value; OnItemPaddingChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        public bool ShowSeperatorItem { get { return _ShowSeperatorItem; } set { _ShowSeperatorItem = value; OnShowSeperatorItemChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        public bool ShowSeperatorBetw { get { return _ShowSeperatorBetw; } set { _ShowSeperatorBetw = value; OnShowSeperatorBetwChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        public int SeperatorWideItem { get { return _SeperatorWideItem; } set { _SeperatorWideItem = value; OnSeperatorWideItemChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        public int SeperatorWideBetw { get { return _SeperatorWideBetw; } set { _SeperatorWideBetw = value; OnSeperatorWideBetwChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        public Color SeperatorColorItem { get { return _SeperatorColorItem; } set { _SeperatorColorItem = value; OnSeperatorColorItemChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        public Color SeperatorColorBetw { get { return _SeperatorColorBetw; } set { _SeperatorColorBetw = value; OnSeperatorColorBetwChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        public int SeperatorWideColumn { get { return _SeperatorWideColumn; } set { _SeperatorWideColumn = value; OnSeperatorWideColumnChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        public Color SeperatorColorColumn { get { return _SeperatorColorColumn; } set { _SeperatorColorColumn = value; OnSeperatorColorColumnChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        public bool ShowSeperatorColumn { get { return _ShowSeperatorColumn; } set { _ShowSeperatorColumn = value; OnShowSeperatorColumnChanged(null); Invalidate(); } }
        [Category("Daten")]
        public string SQL { get { return _SQL; } set { _SQL = value; Records = null; OnSQLChanged(null); Invalidate(); } }
        [Category("Daten")]
        public string User { get { return _User; } set { _User = value; Records = null; OnUserChanged(null); Invalidate(); } }
        [Category("Daten")]
        public string Password { get { return _Password; } set { _Password = value; Records = null; OnPasswordChanged(null); Invalidate(); } }
        [Category("Daten")]
        public string DBPath { get { return _DBPath; } set { _DBPath = value; Records = null; OnDBPathChanged(null); Invalidate(); } }
        [Category("Daten")]
        public string DBPass { get { return _DBPass; } set { _DBPass = value; Records = null; OnDBPassChanged(null); Invalidate(); } }
        [Category("Daten")]
        public string MDA { get { return _MDA; } set { _MDA = value; Records = null; OnMDAChanged(null); Invalidate(); } }
        [Category("Daten")]
        public Constants.AdvancedListMode Mode { get { return _Mode; } set { _Mode = value; Records = null; OnModeChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        public int MaxItemsEachPage { get { return _MaxItemsEachPage; } set { _MaxItemsEachPage = value; OnMaxItemsEachPageChanged(null); } }
        [Category("Verhalten")]
        public int MaxPages { get { return _MaxPages; } set { _MaxPages = value; OnMaxPagesChanged(null); } }
        [Category("Darstellung")]
        public int SelectedIndexAsPage { get { return _SelectedIndexAsPage; } set { _SelectedIndexAsPage = value; OnSelectedIndexAsPageChanged(null); Invalidate(); } }

        /// <summary>
        /// Each change event keeps its handlers in a private delegate field through explicit
        /// add/remove accessors. The property setters call the matching On…Changed method with null
        /// EventArgs.
        /// </summary>
        private EventHandler ShowGridChangedEvent;
        public event EventHandler ShowGridChanged { add { ShowGridChangedEvent += value; } remove { ShowGridChangedEvent -= value; } }
        private EventHandler ItemPaddingChangedEvent;
        public event EventHandler ItemPaddingChanged { add { ItemPaddingChangedEvent += value; } remove { ItemPaddingChangedEvent -= value; } }
        private EventHandler ShowSeperatorItemChangedEvent;
        public event EventHandler ShowSeperatorItemChanged { add { ShowSeperatorItemChangedEvent += value; } remove { ShowSeperatorItemChangedEvent -= value; } }
        private EventHandler ShowSeperatorBetwChangedEvent;
        public event EventHandler ShowSeperatorBetwChanged { add { ShowSeperatorBetwChangedEvent += value; } remove { ShowSeperatorBetwChangedEvent -= value; } }
        private EventHandler SeperatorWideItemChangedEvent;
        public event EventHandler SeperatorWideItemChanged { add { SeperatorWideItemChangedEvent += value; } remove { SeperatorWideItemChangedEvent -= value; } }
        private EventHandler SeperatorWideBetwChangedEvent;
        public event EventHandler SeperatorWideBetwChanged { add { SeperatorWideBetwChangedEvent += value; } remove { SeperatorWideBetwChangedEvent -= value; } }
        private EventHandler SeperatorColorItemChangedEvent;
        public event EventHandler SeperatorColorItemChanged { add { SeperatorColorItemChangedEvent += value; } remove { SeperatorColorItemChangedEvent -= value; } }
        private EventHandler SeperatorColorBetwChangedEvent;
        public event EventHandler SeperatorColorBetwChanged { add { SeperatorColorBetwChangedEvent += value; } remove { SeperatorColorBetwChangedEvent -= value; } }
        private EventHandler SeperatorWideColumnChangedEvent;
        public event EventHandler SeperatorWideColumnChanged { add { SeperatorWideColumnChangedEvent += value; } remove { SeperatorWideColumnChangedEvent -= value; } }
        private EventHandler SeperatorColorColumnChangedEvent;
        public event EventHandler SeperatorColorColumnChanged { add { SeperatorColorColumnChangedEvent += value; } remove { SeperatorColorColumnChangedEvent -= value; } }
        private EventHandler ShowSeperatorColumnChangedEvent;
        public event EventHandler ShowSeperatorColumnChanged { add { ShowSeperatorColumnChangedEvent += value; } remove { ShowSeperatorColumnChangedEvent -= value; } }
        private EventHandler SQLChangedEvent;
        public event EventHandler SQLChanged { add { SQLChangedEvent += value; } remove { SQLChangedEvent -= value; } }
        private EventHandler UserChangedEvent;
        public event EventHandler UserChanged { add { UserChangedEvent += value; } remove { UserChangedEvent -= value; } }
        private EventHandler PasswordChangedEvent;
        public event EventHandler PasswordChanged { add { PasswordChangedEvent += value; } remove { PasswordChangedEvent -= value; } }
        private EventHandler DBPathChangedEvent;
        public event EventHandler DBPathChanged { add { DBPathChangedEvent += value; } remove { DBPathChangedEvent -= value; } }
        private EventHandler DBPassChangedEvent;
        public event EventHandler DBPassChanged { add { DBPassChangedEvent += value; } remove { DBPassChangedEvent -= value; } }
        private EventHandler MDAChangedEvent;
        public event EventHandler MDAChanged { add { MDAChangedEvent += value; } remove { MDAChangedEvent -= value; } }
        private EventHandler MaxItemsEachPageChangedEvent;
        public event EventHandler MaxItemsEachPageChanged { add { MaxItemsEachPageChangedEvent += value; } remove { MaxItemsEachPageChangedEvent -= value; } }
        private EventHandler ShowIndexChangedEvent;
        public event EventHandler ShowIndexChanged { add { ShowIndexChangedEvent += value; } remove { ShowIndexChangedEvent -= value; } }
        private EventHandler MaxPagesChangedEvent;
        public event EventHandler MaxPagesChanged { add { MaxPagesChangedEvent += value; } remove { MaxPagesChangedEvent -= value; } }
        private EventHandler SelectedIndexAsPageChangedEvent;
        public event EventHandler SelectedIndexAsPageChanged { add { SelectedIndexAsPageChangedEvent += value; } remove { SelectedIndexAsPageChangedEvent -= value; } }
        private EventHandler ModeChangedEvent;
        public event EventHandler ModeChanged { add { ModeChangedEvent += value; } remove { ModeChangedEvent -= value; } }
        /// <summary>
        /// OnLoaded is called with this event's name after every successful read in
        /// ConnectToDatabase.
        /// </summary>
        private EventHandler LoadedEvent;
        public event EventHandler Loaded { add { LoadedEvent += value; } remove { LoadedEvent -= value; } }
        /// <summary>
        /// These three events share the backing delegates declared with the other fields at the top
        /// of the class.
        /// </summary>
        public event AdvancedListColumnEventHandler ColumnClicked { add { ColumnClickedEvent += value; } remove { ColumnClickedEvent -= value; } }
        public event AdvancedListItemEventHandler ItemClicked { add { ItemClickedEvent += value; } remove { ItemClickedEvent -= value; } }
        public event AdvancedListItemButtonEventHandler ItemButtonClicked { add { ItemButtonClickedEvent += value; } remove { ItemButtonClickedEvent -= value; } }

        public AdvancedList()
        {
            try
            {
                // With UserPaint and AllPaintingInWmPaint the control paints everything itself,
                // and double buffering avoids flicker. ResizeRedraw repaints on every resize, so
                // LayoutColumns runs again for the new size.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
                Border = new Border(false);
                Columns = new AdvancedListColumnList();
                // Adding, removing or changing a column repaints, which re-runs the layout.
                Columns.ListChanged += (s, e) => Invalidate();
                Items = new AdvancedListItemList();
                // ItemLabel and ItemImageBox are not added to Controls here. Draw and
                // LayoutColumns read only their settings: font, font color, padding and image
                // size.
                ItemLabel = new AdvancedLabel(false);
                ItemLabel.Border.Visible = false;
                ItemImageBox = new ImageBox(false);
                ItemImageBox.Border.Visible = false;
                // A 12-pixel bar docked at the right, hidden until Draw finds more than one page.
                VScroll = new AdvancedScrollBar();
                VScroll.Dock = DockStyle.Right;
                VScroll.Width = 12;
                VScroll.Visible = false;
                // The inequality check stops the round trip with the ShowIndex setter, which
                // writes VScroll.Value back.
                VScroll.ValueChanged += (s, e) => { if (ShowIndex != VScroll.Value) ShowIndex = VScroll.Value; };
                Controls.Add(VScroll);
                MouseClick += AdvancedList_MouseClick;
            }
            catch (Exception ex)
            {
                // Exceptions are reported to the debug console and swallowed, so the constructor
                // still returns.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Reads the records of SQL from the database once (again after SQL or a connection
        /// setting changed, or with bReload); true when there is a record source.
        /// </summary>
        private bool ConnectToDatabase(bool bReload)
        {
            try
            {
                // Cache hit: the records already read are reused unless bReload asks for a fresh
                // read.
                if (Records != null && !bReload) return true;
                // Both SQL and DBPath are required; without them the method returns false and
                // leaves Records as it is.
                if (string.IsNullOrEmpty(SQL) || string.IsNullOrEmpty(DBPath)) return false;

                string ConnectionString;
                // MSSQL uses the SQLOLEDB provider with DBPath as the data source. Any other mode
                // uses Jet 4.0 and appends the workgroup file (MDA) and the database password
                // (DBPass) only when they are set.
                if (Mode == AdvancedListMode.MSSQL)
                    ConnectionString = "Provider=SQLOLEDB;Data Source=" + DBPath;
                else
                {
                    ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBPath;
                    if (!string.IsNullOrEmpty(MDA)) ConnectionString += ";Jet OLEDB:System database=" + MDA;
                    if (!string.IsNullOrEmpty(DBPass)) ConnectionString += ";Jet OLEDB:Database Password=" + DBPass;
                }

                var Connection = new ADODB.Connection();
                // User and Password go to Open as separate arguments rather than into the
                // connection string.
                Connection.Open(ConnectionString, User, Password);
                var Recordset = new ADODB.Recordset();
                Recordset.Open(SQL, Connection);
                FieldNames = new List<string>();
                // Field names are read once, before the rows, so every record array can be sized
                // and ordered by them.
                for (int i = 0; i <= Recordset.Fields.Count - 1; i++)
                    FieldNames.Add(Recordset.Fields[i].Name);
                Records = new List<object[]>();
                while (!Recordset.EOF)
                {
                    // Each record gets one slot per field, filled in field order, so
                    // FieldNames.IndexOf(name) is also the slot index.
                    var Record = new object[FieldNames.Count];
                    for (int i = 0; i <= FieldNames.Count - 1; i++)
                        Record[i] = Recordset.Fields[i].Value;
                    Records.Add(Record);
                    Recordset.MoveNext();
                }
                Recordset.Close();
                Connection.Close();
                // RecordCount is set before OnLoaded, so Loaded handlers already see the new
                // count.
                RecordCount = Records.Count;
                OnLoaded(new EventArgs());
                return true;
            }
            catch (Exception ex)
            {
                // On failure the cache is cleared, so the next call tries again and FillItems
                // hides every row.
                Records = null;
                RecordCount = 0;
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
            return false;
        }

        /// <summary>
        /// Places the column heads (frozen ones from the right edge) and the item area under them.
        /// </summary>
        private void LayoutColumns(Graphics g)
        {
            // Right stops short of the scroll bar when it is visible, which is why Draw lays out
            // again after toggling its visibility.
            Rectangle Client = GetClientRectangle();
            int Right = Client.Right - (VScroll.Visible ? VScroll.Width : 0);
            // Head height is the height of "W" in the label font plus the label's and the items'
            // vertical padding. With 15-pixel text, no label padding and the default ItemPadding
            // (2 + 2), the head is 19 pixels high.
            int HeadHeight = Function.Text.MeasureText(g, "W", ItemLabel.Font).Height + ItemLabel.Padding.Vertical + ItemPadding.Vertical;
            pnlColumn = new Rectangle(Client.X, Client.Y, Right - Client.X, HeadHeight);
            // The item area starts below the separator between heads and rows when that separator
            // is shown.
            int Top = pnlColumn.Bottom + (ShowSeperatorBetw ? SeperatorWideBetw : 0);
            pnlItem = new Rectangle(Client.X, Top, pnlColumn.Width, Client.Bottom - Top);

            // Unfrozen columns run left to right in display order, each followed by a
            // SeperatorWideColumn gap. With widths 100 and 80, a 1-pixel gap and Client.X at 0,
            // they start at 0 and 101.
            int Left = Client.X;
            List<AdvancedListColumn> Sorted = Columns.SortedList();
            foreach (AdvancedListColumn Column in Sorted)
                if (!Column.Frozen)
                {
                    Column.Location = new Point(Left, pnlColumn.Y);
                    Column.Size = new Size(Column.Width, HeadHeight);
                    Left += Column.Width + SeperatorWideColumn;
                }
            // Frozen columns are walked from the last in display order, so the last one sits at
            // the right edge and earlier ones stack to its left. With Right = 400 and frozen
            // widths 50 then 60, the second starts at 340 and the first at 289.
            for (int i = Sorted.Count - 1; i >= 0; i--)
                if (Sorted[i].Frozen)
                {
                    Right -= Sorted[i].Width;
                    Sorted[i].Location = new Point(Right, pnlColumn.Y);
                    Sorted[i].Size = new Size(Sorted[i].Width, HeadHeight);
                    Right -= SeperatorWideColumn;
                }
        }

        /// <summary>
        /// Fills the page's rows from the records: one sub item per column, by the column's
        /// Field (or its position when Field names no field).
        /// </summary>
        private void FillItems()
        {
            // Sub item IDs and positions follow this display order, matching the layout.
            List<AdvancedListColumn> Sorted = Columns.SortedList();
            for (int Row = 0; Row <= Items.Count - 1; Row++)
            {
                // Record index of this row; on page 2 with 10 rows per page, row 3 shows record
                // 23.
                int Record = ShowIndex * MaxItemsEachPage + Row;
                AdvancedListItem Item = Items[Row];
                Item.SubItems.Clear();
                // Rows past the last record, or all rows when Records is null, are hidden with a
                // null Tag. They still get one empty sub item per column, so SubItems always
                // matches the column count.
                Item.Visible = Records != null && Record < Records.Count;
                Item.Tag = Item.Visible ? Records[Record] : null;
                for (int i = 0; i <= Sorted.Count - 1; i++)
                {
                    var SubItem = new AdvancedListSubItem();
                    SubItem.ID = i;
                    if (Item.Visible)
                    {
                        // The column's Field is matched case-sensitively against the field names;
                        // when it names no field, the column's position is used. A position past
                        // the record's length gives null, which Convert.ToString turns into empty
                        // text.
                        int Field = FieldNames.IndexOf(Sorted[i].Field);
                        if (Field == -1) Field = i;
                        object Value = Field < Records[Record].Length ? Records[Record][Field] : null;
                        // Image values are kept as images; every other value is shown as its
                        // string form.
                        if (Value is Image) SubItem.Image = (Image)Value; else SubItem.Text = Convert.ToString(Value);
                    }
                    Item.SubItems.Add(SubItem);
                }
            }
        }

        public override void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
        {
            try
            {
                // The base drawing runs first, so everything below is painted over it.
                base.Draw(sender, Rectangle, g);
                Graphics gr = g.Graphics;
                // Order matters: layout first, then CheckMaxItems, then the scroll range (MaxPages
                // 5 gives Maximum 4, while 0 or 1 gives 0 and hides the bar). When visibility
                // flips, the layout is redone because the usable width changes by VScroll.Width.
                LayoutColumns(gr);
                CheckMaxItems(gr);
                VScroll.Maximum = Math.Max(0, MaxPages - 1);
                if (VScroll.Visible != MaxPages > 1) { VScroll.Visible = MaxPages > 1; LayoutColumns(gr); }
                // Filling after the layout and before painting makes the rows show the current
                // ShowIndex page.
                FillItems();

                List<AdvancedListColumn> Sorted = Columns.SortedList();
                // Heads are drawn in their laid-out rectangles, vertically centred, with an
                // ellipsis when the text is too long.
                foreach (AdvancedListColumn Column in Sorted)
                    TextRenderer.DrawText(gr, Column.Text, ItemLabel.Font, new Rectangle(Column.Location, Column.Size), ItemLabel.FontColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                DrawSeperatorBetw(gr);

                // Every row gets the same height.
                int Height = GetMaxItemHeight(gr);
                int Y = pnlItem.Y;
                foreach (AdvancedListItem Item in Items)
                {
                    // Every row's rectangle is stored for hit-testing in AdvancedList_MouseClick.
                    // Hidden rows still take up space and advance Y, but their sub items are not
                    // placed.
                    Item.CurrentLocation = new Point(pnlItem.X, Y);
                    Item.CurrentSize = new Size(pnlItem.Width, Height);
                    if (Item.Visible)
                        for (int i = 0; i <= Sorted.Count - 1 && i < Item.SubItems.Count; i++)
                        {
                            AdvancedListSubItem SubItem = Item.SubItems[i];
                            SubItem.CurrentLocation = new Point(Sorted[i].Location.X, Y);
                            SubItem.CurrentSize = new Size(Sorted[i].Width, Height);
                            Rectangle Cell = new Rectangle(SubItem.CurrentLocation, SubItem.CurrentSize);
                            // An image is drawn unless the column's Style is Text, capped at
                            // ItemImageBox.ImageSize and at the cell size. Text is skipped for
                            // Image and Button columns.
                            if (SubItem.Image != null && Sorted[i].Style != AdvancedListItemStyle.Text)
                                gr.DrawImage(SubItem.Image, new Rectangle(Cell.X + ItemPadding.Left, Cell.Y + ItemPadding.Top, Math.Min(ItemImageBox.ImageSize.Width, Cell.Width), Math.Min(ItemImageBox.ImageSize.Height, Cell.Height)));
                            if (Sorted[i].Style != AdvancedListItemStyle.Image && Sorted[i].Style != AdvancedListItemStyle.Button)
                                TextRenderer.DrawText(gr, SubItem.Text, ItemLabel.Font, new Rectangle(Cell.X + ItemPadding.Left, Cell.Y, Cell.Width - ItemPadding.Horizontal, Cell.Height), ItemLabel.FontColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        }
                    // Y moves past the row and its separator, so after the loop it marks the
                    // bottom of the last separator.
                    Y += Height;
                    if (ShowSeperatorItem)
                    {
                        using (SolidBrush Brush = new SolidBrush(SeperatorColorItem))
                            gr.FillRectangle(Brush, pnlItem.X, Y, pnlItem.Width, SeperatorWideItem);
                        Y += SeperatorWideItem;
                    }
                }

                // Vertical separators go right of an unfrozen column and left of a frozen one,
                // reaching from the head top down to the last row.
                if (ShowSeperatorColumn)
                    using (SolidBrush Brush = new SolidBrush(SeperatorColorColumn))
                        foreach (AdvancedListColumn Column in Sorted)
                            gr.FillRectangle(Brush, Column.Frozen ? Column.Location.X - SeperatorWideColumn : Column.Location.X + Column.Width, pnlColumn.Y, SeperatorWideColumn, Y - pnlColumn.Y);

                // The border is drawn last, on top of the content.
                if (Border.Visible)
                    Border.Draw(this, new Rectangle(0, 0, Size.Width, Size.Height), gr, Constants.DrawMode.None);
            }
            catch (Exception ex)
            {
                // Painting errors are reported, not rethrown, so a bad paint does not stop later
                // repaints.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// A click on a column head raises ColumnClicked, one on a row ItemClicked (and, on a
        /// Button column, ItemButtonClicked); the IDs are the column's and the row's index.
        /// </summary>
        private void AdvancedList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A result above -1 counts as a head hit; head clicks take precedence and end the
                // handler.
                int Column = MouseOnColumn(e.Location);
                if (Column > -1)
                {
                    // The column's index is passed as a string.
                    ColumnClickedEvent?.Invoke(this, new AdvancedListColumnEventArgs(Convert.ToString(Column)), e);
                    return;
                }
                // The first visible row whose last-drawn rectangle holds the point wins; hidden
                // rows are skipped even though they have positions.
                for (int Row = 0; Row <= Items.Count - 1; Row++)
                {
                    AdvancedListItem Item = Items[Row];
                    if (!Item.Visible || !new Rectangle(Item.CurrentLocation, Item.CurrentSize).Contains(e.Location)) continue;
                    // Single selection: every other row is deselected.
                    foreach (AdvancedListItem Other in Items) Other.Selected = ReferenceEquals(Other, Item);
                    // ItemClicked fires before the button check, so button handlers run after the
                    // row handler; the row index is passed as a string.
                    ItemClickedEvent?.Invoke(this, new AdvancedListItemEventArgs(Convert.ToString(Row)), e);
                    List<AdvancedListColumn> Sorted = Columns.SortedList();
                    // Only Button-style cells are tested, against the cell rectangles stored by
                    // the last Draw.
                    for (int i = 0; i <= Sorted.Count - 1 && i < Item.SubItems.Count; i++)
                        if (Sorted[i].Style == AdvancedListItemStyle.Button && new Rectangle(Item.SubItems[i].CurrentLocation, Item.SubItems[i].CurrentSize).Contains(e.Location))
                            ItemButtonClickedEvent?.Invoke(this, new AdvancedListItemButtonEventArgs(Item, i), e);
                    // Repaints to show the changed selection; the return means at most one row
                    // reacts to a click.
                    Invalidate();
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
    }
}
