/*
 * Builds and shows a borderless popup list under or beside the text box, and holds the box's
 * setup, text-area padding, confirm and tooltip logic. OpenDropDown discards any earlier popup,
 * grid, search box and buttons and rebuilds them on each call. It filters DropDownItems by a
 * case-insensitive prefix, sizes the form from the summed row heights, lays out the controls, and
 * shows the form only if at least one row survives. It then scrolls to the row that matches the
 * current Text and places the form against the box on the side named by DropDownAlign. Initialize
 * wires the box's own events, and SetPadding narrows the editable area through EM_SETRECT. Each
 * method catches its exceptions and reports them through ErrorF.Show.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using System.Timers;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Controls
{
    internal partial class AdvancedTextBox : TextBox
    {

        /// <summary>
        /// Rebuilds and opens the popup; strText is the filter prefix, and an empty string lists
        /// every item. bDropDown is set at the start and reset only on the path where no row
        /// survives the filter.
        /// </summary>
        private void OpenDropDown(string strText)
        {
            try
            {
                bDropDown = true;

                // The mouse filter is created once per box and its handlers are attached only
                // then, so later opens reuse it without adding handlers again; clicks and wheel
                // events both go to MouseFilter_MouseClick.
                if (MouseFilter == null)
                {
                    MouseFilter = new DrataTec.Components.MouseCapture();
                    MouseFilter.MouseClick += MouseFilter_MouseClick;
                    MouseFilter.MouseWheel += MouseFilter_MouseClick;
                }

                MouseFilter.StartFiltering();

                Invalidate();

                // IsClosing is true only while the previous popup is closed and dropped. Close is
                // called only when that popup is visible; a hidden one is simply dereferenced.
                if (frmDropDown != null)
                {
                    IsClosing = true;

                    if (frmDropDown.Visible)
                        frmDropDown.Close();

                    frmDropDown = null;

                    IsClosing = false;
                }

                frmDropDown = new FormWFocus();

                // DropDownLocation stays at (0,0) when there is no parent. Otherwise it is the
                // box's Location, which is in parent client coordinates, converted to screen
                // coordinates for placing the popup later.
                Point DropDownLocation = default(Point);
                if (Parent != null)
                {
                    DropDownLocation = Parent.PointToScreen(this.Location);
                    // If the parent hookup has not run yet, the ParentChanged handler is called
                    // directly with empty event args.
                    if (!ParentSet)
                        AdvancedTextBox_ParentChanged(this, new EventArgs());
                }

                frmDropDown.Deactivate += DropDown_Deactivate;
                frmDropDown.KeyDown += DropDown_KeyDown;
                frmDropDown.Paint += DropDown_Paint;

                // GetParentForm's result is used only if it is a Form, and the LocationChanged
                // handler is subscribed on every open.
                Form frmParent = DrataTec.Function.Window.GetParentForm(this) as Form;
                if (frmParent!=null)
                    frmParent.LocationChanged += DropDownParent_LocationChanged;

                // Manual start position makes the Location set at the end take effect. KeyPreview
                // lets DropDown_KeyDown see keys before the grid or search box receives them.
                frmDropDown.FormBorderStyle = FormBorderStyle.None;
                frmDropDown.StartPosition = FormStartPosition.Manual;
                frmDropDown.BackColor = DropDownBackColor;
                frmDropDown.KeyPreview = true;
                frmDropDown.ShowIcon = false;
                frmDropDown.ShowInTaskbar = false;

                // Height collects the content height in pixels: the search box, the button strip
                // (button height + 5) and every added row. It later gets a 10 px margin and is
                // capped by DropDownHeight.
                int Height = 0;

                // Damit die Farben auch stimmen, Suchbox darstellen
                if (DropDownSearchBox)
                {

                    // The search box is disposed and recreated on every open, so its handlers are
                    // attached to a fresh instance each time.
                    if (SearchTextBox != null)
                    {
                        SearchTextBox.Dispose();
                        SearchTextBox = null;
                    }

                    // The search box is a nested AdvancedTextBox, so it gets the same watermark,
                    // border and Enter handling as this box.
                    SearchTextBox = new AdvancedTextBox();
                    this.SearchTextBox.Dock = DockStyle.None;

                    if (UseDropDownFont)
                        SearchTextBox.WaterMarkFont = DropDownFont;
                    else
                        SearchTextBox.WaterMarkFont = this.Font;


                    SearchTextBox.WaterMarkText = "Suchen...";
                    SearchTextBox.WaterMarkColor = Color.FromArgb(150, 150, 150);
                    SearchTextBox.WaterMarkActiveColor = Color.FromArgb(150, 150, 150);

                    if (UseDropDownFont)
                        SearchTextBox.Font = DropDownFont;
                    else
                        SearchTextBox.Font = this.Font;


                    SearchTextBox.BackColor = DropDownBackColor;
                    SearchTextBox.ForeColor = DropDownFontColor;

                    SearchTextBox.BorderStyle = BorderStyle.None;
                    SearchTextBox.SpecialBorder = true;
                    SearchTextBox.IgnoreEnter = true;


                    // A multiline TextBox accepts an explicit height, while a single-line one
                    // keeps a height derived from its font; WordWrap off keeps the text on one
                    // line.
                    SearchTextBox.Multiline = true;
                    SearchTextBox.WordWrap = false;

                    SearchTextBox.TabStop = false;

                    SearchTextBox.BorderColor = DropDownBorderColor;



                    // Height is the measured height of "W" in the box's font plus 5. For example,
                    // a 15 px glyph gives a 20 px box; the width keeps its default until the
                    // layout step.
                    using (Graphics g = Graphics.FromHwnd(SearchTextBox.Handle))
                        // Damit die Textbox auch inklusive Linien mehrzeilig wird, eine Maßkorrektur mit der Textgröße
                        SearchTextBox.Size = new Size(SearchTextBox.Size.Width, DrataTec.Function.Text.MeasureText(g, "W", SearchTextBox.Font).Height + 5);

                    frmDropDown.Controls.Add(SearchTextBox);
                    Height += SearchTextBox.Size.Height;

                    SearchTextBox.TextChanged += SearchBox_TextChanged;
                    SearchTextBox.KeyDown += SearchBox_KeyDown;
                }

                // open records that the close button already reserved the top strip, so the fixed
                // button does not add that 25 px again.
                bool open = false;
                if (DropDownCloseOption)
                {

                    if (ButtonClose != null)
                    {
                        ButtonClose.Dispose();
                        ButtonClose = null;
                    }

                    // Each open replaces the close button with a new 25x20 image button that has
                    // gray and dark images for normal and hover state.
                    ButtonClose = new AdvancedButton();


                    ButtonClose.Style = Constants.ButtonStyles.Image;

                    ButtonClose.DefaultMode.Color = Color.White;
                    ButtonClose.DefaultMode.Border.Visible = false;
                    ButtonClose.DefaultMode.ImageBox.Image = DrataTec.My.Resources.Resources.ad_window_close_gray;

                    ButtonClose.HoverMode.Color = Color.White;
                    ButtonClose.HoverMode.Border.Visible = false;
                    ButtonClose.HoverMode.ImageBox.Image = DrataTec.My.Resources.Resources.ad_window_close_dark;

                    ButtonClose.Size = new Size(25, 20);
                    ButtonClose.TabStop = false;

                    frmDropDown.Controls.Add(ButtonClose);
                    Height += ButtonClose.Size.Height + 5;
                    open = true;


                    ButtonClose.Click += ButtonClose_Clicked;

                }

                if (DropDownFixedOption)
                {
                    if (ButtonFixed != null)
                    {
                        ButtonFixed.Dispose();
                        ButtonFixed = null;
                    }

                    // The fixed button has three image states (default, hover, selected) and
                    // shares the top strip with the close button.
                    ButtonFixed = new AdvancedButton();

                    ButtonFixed.Style = Constants.ButtonStyles.Image;

                    ButtonFixed.DefaultMode.Color = Color.White;
                    ButtonFixed.DefaultMode.Border.Visible = false;
                    ButtonFixed.DefaultMode.ImageBox.Image = DrataTec.My.Resources.Resources.@fixed;

                    ButtonFixed.HoverMode.Color = Color.White;
                    ButtonFixed.HoverMode.Border.Visible = false;
                    ButtonFixed.HoverMode.ImageBox.Image = DrataTec.My.Resources.Resources.fixed_hover;

                    ButtonFixed.SelectMode.Color = Color.White;
                    ButtonFixed.SelectMode.Border.Visible = false;
                    ButtonFixed.SelectMode.ImageBox.Image = DrataTec.My.Resources.Resources.fixed_selected;

                    ButtonFixed.Size = new Size(25, 20);
                    ButtonFixed.TabStop = false;

                    frmDropDown.Controls.Add(ButtonFixed);

                    // Adds the strip height only when the close button has not already added it.
                    if (!open)
                        Height += ButtonFixed.Size.Height + 5;


                    ButtonFixed.Click += ButtonFixed_Clicked;

                }


                // listFont is used both for the row style and for every text measurement below, so
                // row heights and widths match what is drawn.
                Font listFont;

                if (UseDropDownFont)
                    listFont = DropDownFont;
                else
                    listFont = this.Font;

                // The grid is disposed and recreated on each open.
                if (lv != null)
                {
                    lv.Dispose();
                    lv = null;
                }



                lv = new AdvancedDataGridView();
                lv.Dock = DockStyle.None;


                // DoubleBuffered
                lv.DoubleBuffered = true;

                lv.BackgroundColor = DropDownBackColor;
                lv.GridColor = DropDownBackColor;

                lv.AllowUserToAddRows = false;
                lv.AllowUserToDeleteRows = false;
                lv.AllowUserToOrderColumns = false;
                lv.AllowUserToResizeColumns = false;
                lv.AllowUserToResizeRows = false;

                lv.ReadOnly = true;

                lv.BorderStyle = BorderStyle.None;

                lv.ColumnHeadersVisible = false;
                lv.RowHeadersVisible = false;

                // Wrapping lets a "text\r\ndescription" value show on two lines, and
                // AutoSizeRowsMode None keeps the row heights set by hand below.
                lv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                lv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                lv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


                // Kein Rahmen
                lv.CellBorderStyle = DataGridViewCellBorderStyle.None;

                lv.MultiSelect = false;


                lv.RowsDefaultCellStyle.Font = listFont;
                lv.RowsDefaultCellStyle.BackColor = DropDownBackColor;

                lv.RowsDefaultCellStyle.ForeColor = DropDownFontColor;
                lv.RowsDefaultCellStyle.SelectionForeColor = DropDownFontColor;

                // Image mode uses a 35 px image column and a text column filling the rest. For
                // example, DropDownWidth 300 with a 17 px scroll bar gives 300 - 35 - 17 - 4 = 244
                // px.
                if (ShowDropDownImage)
                {
                    lv.Columns.Add(new DataGridViewImageColumn());
                    lv.Columns.Add(new DataGridViewTextBoxColumn());

                    lv.Columns[0].Width = 35;
                    lv.Columns[1].Width = DropDownWidth - 35 - SystemInformation.VerticalScrollBarWidth - 4;

                    // intImageHeight is the minimum row height when images are shown at their own
                    // size; intWidth tracks the widest measured text.
                    int intImageHeight = 32;
                    int intWidth = 0;

                    // Alle Items hinzufügen als Zeile
                    for (int iCount = 0; iCount <= DropDownItems.Count - 1; iCount++)
                    {
                        bool bAdd = false;

                        // An empty filter adds every item. Otherwise both strings are lowercased
                        // and matched as a prefix, so "ab" matches "Abc" but not "Cab".
                        if (Operators.CompareString(strText, "", false) == 0)
                            bAdd = true;
                        else
                        {
                            if (Strings.LCase(DropDownItems[iCount].Text).StartsWith(Strings.LCase(strText)))
                                bAdd = true;
                        }

                        if (bAdd)
                        {
                            // Cloning the row template and calling CreateCells gives a row with
                            // one cell per grid column, in column order.
                            DataGridViewRow lvItem = (DataGridViewRow)lv.RowTemplate.Clone();
                            lvItem.CreateCells(lv);

                            // With FitDropDownImage the item image is cast to Bitmap and resized
                            // to DropDownImageSize; otherwise the image is stored as is.
                            if (FitDropDownImage)
                                lvItem.Cells[0].Value = DrataTec.Function.Image.Resize((Bitmap)DropDownItems[iCount].Image, DropDownImageSize);
                            else
                                lvItem.Cells[0].Value = DropDownItems[iCount].Image;

                            // A non-empty description goes on a second line under the text, and
                            // that line break is what the scroll search below splits on.
                            if (Operators.CompareString(DropDownItems[iCount].Description, "", false) != 0)
                                lvItem.Cells[1].Value = DropDownItems[iCount].Text + "\r\n" + DropDownItems[iCount].Description;
                            else
                                lvItem.Cells[1].Value = DropDownItems[iCount].Text;

                            // Höhe 
                            lvItem.Height = TextRenderer.MeasureText(lvItem.Cells[1].Value.ToString(), listFont).Height + 4;

                            if (FitDropDownImage)
                            {
                                if (lvItem.Height < DropDownImageSize.Height)
                                    lvItem.Height = DropDownImageSize.Height;
                            }
                            else if (lvItem.Height < intImageHeight)
                                lvItem.Height = intImageHeight;


                            Height += lvItem.Height;


                            // Breite
                            if (AutoDropDownWidth)
                            {
                                // Width is measured only in auto-width mode, and intWidth keeps
                                // the largest value across the added rows.
                                int intWidthValue = TextRenderer.MeasureText(lvItem.Cells[1].Value.ToString(), listFont).Width + 4;

                                if (intWidthValue > intWidth)
                                    intWidth = intWidthValue;
                            }


                            // The Tag stores only the item text, without the description, so a row
                            // can be mapped back to its plain item text.
                            lvItem.Tag = DropDownItems[iCount].Text;
                            lv.Rows.Add(lvItem);
                        }
                    }


                    // If the widest text plus the image column and scroll bar is narrower than the
                    // box, the column keeps its default width; otherwise it widens to the text.
                    // For example, with a 200 px box and a 17 px bar, 120 px text gives 172 and
                    // keeps the default, while 180 px gives 232 and sets 180.
                    if (AutoDropDownWidth)
                    {
                        if (intWidth + 35 + SystemInformation.VerticalScrollBarWidth < Size.Width)
                            lv.Columns[1].Width = DropDownWidth - 35 - SystemInformation.VerticalScrollBarWidth - 4;
                        else
                            lv.Columns[1].Width = intWidth;
                    }

                }
                else
                {
                    // The text-only mode uses one column; every added row is measured for width,
                    // but intWidth is used only when AutoDropDownWidth is on.
                    lv.Columns.Add(new DataGridViewTextBoxColumn());
                    lv.Columns[0].Width = DropDownWidth - SystemInformation.VerticalScrollBarWidth - 4;

                    int intWidth = 0;

                    // Alle Items hinzufügen als Zeile
                    for (int iCount = 0; iCount <= DropDownItems.Count - 1; iCount++)
                    {
                        bool bAdd = false;

                        // Same prefix filter as in image mode: an empty strText admits all items,
                        // otherwise a lowercase StartsWith test decides.
                        if (Operators.CompareString(strText, "", false) == 0)
                            bAdd = true;
                        else if (Strings.LCase(DropDownItems[iCount].Text).StartsWith(Strings.LCase(strText)))
                            bAdd = true;

                        if (bAdd)
                        {
                            DataGridViewRow lvItem = (DataGridViewRow)lv.RowTemplate.Clone();
                            lvItem.CreateCells(lv);

                            if(Operators.CompareString(DropDownItems[iCount].Description, "", false) != 0)
                                lvItem.Cells[0].Value = DropDownItems[iCount].Text + "\r\n" + DropDownItems[iCount].Description;
                            else
                                lvItem.Cells[0].Value = DropDownItems[iCount].Text;

                            // Breite
                            int intWidthValue = TextRenderer.MeasureText(lvItem.Cells[0].Value.ToString(), listFont).Width + 4;

                            if (intWidthValue > intWidth)
                                intWidth = intWidthValue;

                            // Rows in this mode get the measured text height + 4 with no minimum,
                            // and the same amount goes into Height.
                            Height += TextRenderer.MeasureText(lvItem.Cells[0].Value.ToString(), listFont).Height + 4;
                            lvItem.Height = TextRenderer.MeasureText(lvItem.Cells[0].Value.ToString(), listFont).Height + 4;

                            lvItem.Tag = DropDownItems[iCount].Text;
                            lv.Rows.Add(lvItem);
                        }
                    }


                    if (AutoDropDownWidth)
                    {
                        // Here the widest text alone is compared with the box width, without the
                        // scroll bar margin used in image mode.
                        if (intWidth < Size.Width)
                            lv.Columns[0].Width = DropDownWidth - SystemInformation.VerticalScrollBarWidth - 4;
                        else
                            lv.Columns[0].Width = intWidth;
                    }

                }

                lv.TabStop = false;

                frmDropDown.Controls.Add(lv);
                lv.CellClick += LV_CellClick;
                lv.CellMouseMove += LV_CellMouseMove;
                lv.CellMouseLeave += LV_CellMouseLeave;
                lv.CellPainting += LV_CellPainting;
                lv.Scroll += LV_Scroll;

                lv.SelectionChanged += LV_SelectionChanged;


                // In auto-width mode, a column narrower than the box keeps the form at
                // DropDownWidth. A wider column makes the form its width plus the image column (if
                // any), scroll bar and 4 px. The height is Height + 10 capped at DropDownHeight:
                // with a cap of 200, Height 150 gives 160 and Height 250 gives 200.
                if (AutoDropDownWidth)
                {
                    bool break_Renamed = false;

                    if (ShowDropDownImage)
                    {
                        if (lv.Columns[1].Width + 35 < Size.Width)
                        {
                            if (Height + 10 <= DropDownHeight)
                                frmDropDown.Size = new Size(DropDownWidth, Height + 10);
                            else
                                frmDropDown.Size = new Size(DropDownWidth, DropDownHeight);
                            break_Renamed = true;
                        }
                    }
                    else
                    {
                        if (lv.Columns[0].Width < Size.Width)
                        {
                            if (Height + 10 <= DropDownHeight)
                                frmDropDown.Size = new Size(DropDownWidth, Height + 10);
                            else
                                frmDropDown.Size = new Size(DropDownWidth, DropDownHeight);
                            break_Renamed = true;
                        }
                    }

                    // Reached only when the column is at least as wide as the box, so the form
                    // width follows the measured text.
                    if (!break_Renamed)
                    {
                        if (Height + 10 <= DropDownHeight)
                        {
                            if (ShowDropDownImage)
                                frmDropDown.Size = new Size(lv.Columns[1].Width + 35 + SystemInformation.VerticalScrollBarWidth + 4, Height + 10);
                            else
                                frmDropDown.Size = new Size(lv.Columns[0].Width + SystemInformation.VerticalScrollBarWidth + 4, Height + 10);
                        }
                        else
                        {

                            if (ShowDropDownImage)
                                frmDropDown.Size = new Size(lv.Columns[1].Width + 35 + SystemInformation.VerticalScrollBarWidth + 4, DropDownHeight);
                            else
                                frmDropDown.Size = new Size(lv.Columns[0].Width + SystemInformation.VerticalScrollBarWidth + 4, DropDownHeight);
                        }
                    }
                }
                else
                {
                    // Without auto width the form is always DropDownWidth wide, and only the
                    // height follows the content.
                    if (Height + 10 <= DropDownHeight)
                        frmDropDown.Size = new Size(DropDownWidth, Height + 10);
                    else
                        frmDropDown.Size = new Size(DropDownWidth, DropDownHeight);
                }

                // Buttons sit 1 px from the top-right corner, with the fixed button left of the
                // close button. For example, on a 300 px form the close button is at x=274 and the
                // fixed button at x=248.
                if (DropDownCloseOption | DropDownFixedOption)
                {
                    if (DropDownCloseOption & DropDownFixedOption)
                    {
                        ButtonClose.Location = new Point(frmDropDown.Size.Width - ButtonClose.Size.Width - 1, 1);
                        ButtonFixed.Location = new Point(ButtonClose.Location.X - ButtonFixed.Size.Width - 1, 1);
                    }
                    else if (DropDownCloseOption)
                        ButtonClose.Location = new Point(frmDropDown.Size.Width - ButtonClose.Size.Width - 1, 1);
                    else if (DropDownFixedOption)
                        ButtonFixed.Location = new Point(frmDropDown.Size.Width - ButtonFixed.Size.Width - 1, 1);

                    // With buttons, content starts at y=25, below the 20 px strip and its gap. The
                    // grid starts right under the search box, if present, and fills the form
                    // height minus 5 px.
                    if (DropDownSearchBox)
                    {
                        SearchTextBox.Location = new Point(2, 25);
                        SearchTextBox.Size = new Size(frmDropDown.Size.Width - 2, SearchTextBox.Size.Height);

                        lv.Location = new Point(1, SearchTextBox.Location.Y + SearchTextBox.Size.Height);
                        lv.Size = new Size(frmDropDown.Size.Width - 2, frmDropDown.Size.Height - lv.Location.Y - 5);
                    }
                    else
                    {
                        lv.Location = new Point(1, 25);
                        lv.Size = new Size(frmDropDown.Size.Width - 2, frmDropDown.Size.Height - lv.Location.Y - 5);
                    }
                }
                else
                {
                    // Without buttons, content starts at the top with a 1 px inset, and the same
                    // grid sizing applies.
                    if (DropDownSearchBox)
                    {
                        SearchTextBox.Location = new Point(1, 1);
                        SearchTextBox.Size = new Size(frmDropDown.Size.Width - 2, SearchTextBox.Size.Height);

                        lv.Location = new Point(1, SearchTextBox.Location.Y + SearchTextBox.Size.Height);
                        lv.Size = new Size(frmDropDown.Size.Width - 2, frmDropDown.Size.Height - lv.Location.Y - 5);
                    }
                    else
                    {
                        lv.Location = new Point(1, 1);
                        lv.Size = new Size(frmDropDown.Size.Width - 2, frmDropDown.Size.Height - lv.Location.Y - 5);
                    }
                }

                // The laid-out size is saved before Show and written back after it if the shown
                // form's size differs.
                Size DropDownOldSize = frmDropDown.Size;

                // Wenn überhaupt Einträge vorhanden sind
                if (lv.Rows.Count > 0)
                {
                    DropDownButton.Selected = true;
                    DropDownOpened = true;

                    frmDropDown.Show(this);
                }
                else
                {
                    DropDownButton.Selected = false;
                    bDropDown = false;
                    return ;
                }

                // Wenn Suchtext, dann passenden Eintrag nach oben scrollen
                lv.ClearSelection();
                if (lv.Rows.Count > 0)
                {
                    if (Operators.CompareString(Text, "", false) != 0)
                    {
                        // More than one column means image mode, where the text is in column 1;
                        // otherwise it is in column 0.
                        if (lv.Columns.Count > 1)
                        {
                            for (int irow = 0; irow <= lv.Rows.Count - 1; irow++)
                            {
                                if (lv.Rows[irow].Cells[1].Value.ToString().Contains("\r\n"))
                                {
                                    // For two-line rows only the part before the line break, the
                                    // item text, is compared with the uppercased Text.
                                    if (Operators.CompareString(Strings.UCase(lv.Rows[irow].Cells[1].Value.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.None)[0]), Strings.UCase(Text), false) == 0)
                                    {
                                        lv.FirstDisplayedScrollingRowIndex = irow;
                                        break;
                                    }
                                }
                                else
                                {
                                    // For single-line rows Strings.UCase is called by late binding
                                    // on the cell value; Args[0] is written back to the cell only
                                    // if LateGet leaves CopyBack[0] true, and the result is then
                                    // compared as an object.
                                    DataGridViewCell argcell = lv.Rows[irow].Cells[1];

                                    object[] Args = new object[] {argcell.Value};
                                    bool[] CopyBack = new bool[] {true};
                                    object ObjectTemp = NewLateBinding.LateGet(null, typeof(Strings), "UCase", Args, null, null, CopyBack);
                                    if (CopyBack[0]) argcell.Value = RuntimeHelpers.GetObjectValue(Args[0]);

                                    if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(ObjectTemp, Strings.UCase(Text), false)))
                                    {
                                        lv.FirstDisplayedScrollingRowIndex = irow;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int irow = 0; irow <= lv.Rows.Count - 1; irow++)
                            {
                                if (lv.Rows[irow].Cells[0].Value.ToString().Contains("\r\n"))
                                {
                                    if (Operators.CompareString(Strings.UCase(lv.Rows[irow].Cells[0].Value.ToString().Split(new string[] {"\r\n"}, StringSplitOptions.None)[0]), Strings.UCase(Text), false) == 0)
                                    {
                                        lv.FirstDisplayedScrollingRowIndex = irow;
                                        break;
                                    }
                                }
                                else
                                {
                                    DataGridViewCell argcell1 = lv.Rows[irow].Cells[0];

                                    object[] Args1 = new object[] {argcell1.Value};
                                    bool[] CopyBack1 = new bool[] {true};
                                    object ObjectTemp1 = NewLateBinding.LateGet(null, typeof(Strings), "UCase", Args1, null, null, CopyBack1);
                                    if (CopyBack1[0]) argcell1.Value = RuntimeHelpers.GetObjectValue(Args1[0]);

                                    if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(ObjectTemp1, Strings.UCase(Text), false)))
                                    {
                                        lv.FirstDisplayedScrollingRowIndex = irow;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }


                // The form is moved after it is shown. Bottom puts it under the box, Top above it,
                // Left with its right edge on the box's left edge, and Right against the box's
                // right edge. For example, a box at screen (100,200) that is 24 px tall opens at
                // (100,224) for Bottom; any other DropDownAlign value leaves the location as is.
                if (frmDropDown != null)
                {

                    if (frmDropDown.Size.Width != DropDownOldSize.Width | frmDropDown.Size.Height != DropDownOldSize.Height)
                        frmDropDown.Size = DropDownOldSize;

                    // Open on Parent (Align)
                    switch (DropDownAlign)
                    {
                        case Constants.BorderSides.Bottom:
                            {
                                frmDropDown.Location = new Point(DropDownLocation.X, DropDownLocation.Y + Size.Height);
                                break;
                            }

                        case Constants.BorderSides.Left:
                            {
                                frmDropDown.Location = new Point(DropDownLocation.X - frmDropDown.Size.Width, DropDownLocation.Y);
                                break;
                            }

                        case Constants.BorderSides.Right:
                            {
                                frmDropDown.Location = new Point(DropDownLocation.X + Size.Width, DropDownLocation.Y);
                                break;
                            }

                        case Constants.BorderSides.Top:
                            {
                                frmDropDown.Location = new Point(DropDownLocation.X, DropDownLocation.Y - frmDropDown.Size.Height);
                                break;
                            }
                    }
                }


            }
            catch (Exception ex)
            {
                // Errors here go to the debug console. SetProjectError and ClearProjectError
                // bracket the report, and GetCalledMethod is given cClassName and the value 1.
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Sets flicker-free painting styles, starts the touch filter only on touch-enabled
        /// machines, creates the tooltip, picture box and the item list owned by this box, runs the
        /// watermark, confirm and combo setup, then wires the box's own events. WaterMarkFont takes
        /// the font as it is at this moment.
        /// </summary>
        private void Initialize()
        {
            try
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.DoubleBuffered = true;
                 

                // Use For Touch & Drag & Drop
                if (DrataTec.Function.Computer.IsTouchEnabled())
                {
                    TouchFilter = new DrataTec.Components.TouchCapture();
                    TouchFilter.StartFiltering();
                }

                WaterMarkFont = this.Font;

                PictureBox = new PictureBox();
                ToolTipObj = new ToolTip();

                DropDownItems = new DrataTec.Components.AdvancedComboBoxItemsImageList(this);


                InitializeWaterMark();
                InitializeConfirm();
                InitializeCombobox();


                this.Enter += AdvancedTextBox_Enter;
                this.Leave += AdvancedTextBox_Leave;

                this.TextChanged += AdvancedTextBox_TextChanged;
                this.MouseHover += AdvancedTextBox_MouseHover;
                this.ParentChanged += AdvancedTextBox_ParentChanged;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Narrows the editable text rectangle with EM_SETRECT: the rectangle is the control size
        /// minus Padding, and each active side button (confirm, drop-down) removes 32 px on the
        /// right. For example, a 200 px box with 3 px padding and both buttons gets a Right 64 px
        /// smaller. Because &amp; binds tighter than |, the message is sent when the handle exists
        /// and PaddingSet is true, or when either button is active; reading Handle in that case
        /// creates the handle if it does not exist yet.
        /// </summary>
        private void SetPadding()
        {
            try
            {
                // SendMessage EM_SETRECT 
                Rectangle rect = new Rectangle(this.Padding.Left, this.Padding.Top, this.Size.Width - this.Padding.Left - this.Padding.Right, this.Size.Height - this.Padding.Top - this.Padding.Bottom);
                DrataTec.Constants.Native.User32.RECT mrect = new DrataTec.Constants.Native.User32.RECT(rect);

                // Bild
                if (ShowConfirmButton & this.Enabled & !this.ReadOnly & EnterMode)
                    mrect.Right -= 32;

                if (ShowDropDown & this.Enabled & !this.ReadOnly)
                    mrect.Right -= 32;


                if (this.IsHandleCreated & PaddingSet | (ShowConfirmButton & this.Enabled & !this.ReadOnly) | (ShowDropDown & this.Enabled && !this.ReadOnly))
                    DrataTec.Constants.Native.User32.SendMessageRefRect(this.Handle, DrataTec.Constants.Native.Win32.EM_SETRECT, 0, ref mrect);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Commits the text. If empty confirms are not allowed, an empty Text returns without any
        /// change. Otherwise EnterMode is cleared and FirstText becomes the current text before
        /// ConfirmedText is raised, so handlers see the new baseline. RemoveConfirm runs last.
        /// </summary>
        public void Confirm()
        {
            try
            {
                if (!AllowEmptyConfirm)
                    if (Operators.CompareString(Text, "", false) == 0)
                        return;

                EnterMode = false;
                FirstText = Text;
                OnConfirmedText(new EventArgs());

                RemoveConfirm();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Clears the stored first text together with its flag.
        /// </summary>
        public void ResetFirstText()
        {
            try
            {
                FirstTextSet = false;
                FirstText = "";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Sets the tooltip only when ToolTipText is non-empty and differs from the one already
        /// assigned, so repeated hovers do not reassign the same text; an empty ToolTipText leaves
        /// any earlier tooltip in place.
        /// </summary>
        private void AdvancedTextBox_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (Operators.CompareString(ToolTipText, "", false) != 0)
                    if (Operators.CompareString(ToolTipObj.GetToolTip(this), ToolTipText, false) != 0)
                        ToolTipObj.SetToolTip(this, ToolTipText);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Clicking the watermark container moves focus into the text box.
        /// </summary>
        private void WaterMarkContainer_Click(object sender, EventArgs e)
        {
            try
            {
                Focus();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
