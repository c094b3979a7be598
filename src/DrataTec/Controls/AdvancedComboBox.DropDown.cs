/*
 * Builds, paints and closes the searchable drop-down list of the combo box, and also gates its
 * mouse events and paints its background by mode. Each keystroke in the search box rebuilds the
 * grid lv from Items. It keeps the rows whose text contains the search text and stores each item's
 * own text in the row Tag. The grid's paint handler then draws title and description lines with
 * hover colors, and a row click writes the Tag into Value. The pop-up is closed by
 * DropDown_Deactivate (skipped while the fixed button is pinned) or ButtonClose_Clicked, each
 * clearing frmDropDown, bDropDown and DropDownOpened and resetting Mode so DrawBackColor repaints
 * with the default color. Every handler catches its own exceptions and reports them through
 * ErrorF.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

using Brush = System.Drawing.Brush;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using DrataTec.Constants;
using DrataTec.Function;
using Window = DrataTec.Function.Window;
using DrataTec.Components;
using DrataTec.Model;
using DrataTec.Designer;

namespace DrataTec.Controls
{
    internal partial class AdvancedComboBox : IControl
    {
        /// <summary>
        /// Rebuilds the whole list for the current search text: columns and rows are created anew,
        /// each shown row gets its text, height and Tag, and with AutoDropDownWidth the text column
        /// may be widened to the widest measured entry.
        /// </summary>
        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow row;

                // rowWidth and maxWidth start at 0, so with no matching item maxWidth stays 0 and
                // the width test below keeps the default column width.
                int rowWidth = 0;
                int maxWidth = 0;

                // Columns are cleared too, not just rows, because the branches below add either
                // two columns (image and text) or one, depending on ShowImage.
                lv.Columns.Clear();
                lv.Rows.Clear();

                // An empty search text lists every item; any other text keeps only items whose
                // Text contains it.
                if (SearchTextBox.Text == "")
                {
                    if (ShowImage)
                    {
                        lv.Columns.Add(new DataGridViewImageColumn());
                        lv.Columns.Add(new DataGridViewTextBoxColumn());
                        // The image column is fixed at 35 and the text column takes the rest of
                        // DropDownWidth after the scroll bar and 4 pixels; for DropDownWidth 200
                        // and a 17-pixel scroll bar that gives 200 - 35 - 17 - 4 = 144.
                        lv.Columns[0].Width = 35;
                        lv.Columns[1].Width = DropDownWidth - 35 - SystemInformation.VerticalScrollBarWidth - 4;
                        for (int index = 0, loopTo = Items.Count - 1; index <= loopTo; index++)
                        {
                            row = (DataGridViewRow)lv.RowTemplate.Clone();
                            row.CreateCells(lv);
                            row.Cells[0].Value = Items[index].Image;
                            // Title and description are joined by CR LF in one cell value;
                            // LV_CellPainting splits on that same separator to draw them in two
                            // fonts.
                            if (Items[index].Description != "")
                                row.Cells[1].Value = Items[index].Text + "\r\n" + Items[index].Description;
                            else
                                row.Cells[1].Value = Items[index].Text;
                            // Height is measured from the whole cell text with Title.Font plus 4,
                            // so a row with a description gets room for two lines.
                            row.Height = TextRenderer.MeasureText(row.Cells[1].Value.ToString(), Title.Font).Height + 4;
                            // With FitDropDownImage the row is raised to at least
                            // DropDownImageSize.Height; otherwise it is raised to at least 32, so
                            // a one-line row of height 19 becomes 32.
                            if (FitDropDownImage)
                            {
                                if (row.Height < DropDownImageSize.Height)
                                    row.Height = DropDownImageSize.Height;
                            }
                            else if (row.Height < 32)
                                row.Height = 32;
                            // Widths are only measured here when AutoDropDownWidth is set, since
                            // nothing else in this branch uses them.
                            if (AutoDropDownWidth)
                            {
                                rowWidth = TextRenderer.MeasureText(row.Cells[1].Value.ToString(), Title.Font).Width + 4;
                                if (rowWidth > maxWidth)
                                    maxWidth = rowWidth;
                            }
                            // The Tag holds only the item Text, without the description;
                            // LV_CellClick turns it into the control's Value.
                            row.Tag = Items[index].Text;
                            lv.Rows.Add(row);
                        }

                        if (AutoDropDownWidth)
                        {
                            // The test uses the control's Size.Width, not DropDownWidth: with
                            // Size.Width 150, a 17-pixel scroll bar and maxWidth 120, 120 + 35 +
                            // 17 = 172 is not below 150, so the column becomes 120 wide; with
                            // maxWidth 90 the sum 142 is below 150 and the default width stays.
                            if (maxWidth + 35 + SystemInformation.VerticalScrollBarWidth < Size.Width)
                                lv.Columns[1].Width = DropDownWidth - 35 - SystemInformation.VerticalScrollBarWidth - 4;
                            else
                                lv.Columns[1].Width = maxWidth;
                        }
                    }
                    else
                    {
                        // A single text column fills DropDownWidth minus the scroll bar and 4,
                        // e.g. 200 - 17 - 4 = 179.
                        lv.Columns.Add(new DataGridViewTextBoxColumn());
                        lv.Columns[0].Width = DropDownWidth - SystemInformation.VerticalScrollBarWidth - 4;
                        for (int index = 0, loopTo1 = Items.Count - 1; index <= loopTo1; index++)
                        {
                            row = (DataGridViewRow)lv.RowTemplate.Clone();
                            row.CreateCells(lv);
                            if (Items[index].Description != "")
                                row.Cells[0].Value = Items[index].Text + "\r\n" + Items[index].Description;
                            else
                                row.Cells[0].Value = Items[index].Text;
                            // In the text-only branch the width is measured for every row, but it
                            // is only applied below when AutoDropDownWidth is set.
                            rowWidth = TextRenderer.MeasureText(row.Cells[0].Value.ToString(), Title.Font).Width + 4;
                            if (rowWidth > maxWidth)
                                maxWidth = rowWidth;
                            // Text-only rows get no 32-pixel minimum; a one-line row is simply its
                            // measured text height plus 4.
                            row.Height = TextRenderer.MeasureText(row.Cells[0].Value.ToString(), Title.Font).Height + 4;
                            row.Tag = Items[index].Text;
                            lv.Rows.Add(row);
                        }

                        if (AutoDropDownWidth)
                        {
                            // Here the widest entry is compared with Size.Width minus scroll bar
                            // and 4; only an entry at least that wide replaces the default column
                            // width.
                            if (maxWidth < Size.Width - SystemInformation.VerticalScrollBarWidth - 4)
                                lv.Columns[0].Width = DropDownWidth - SystemInformation.VerticalScrollBarWidth - 4;
                            else
                                lv.Columns[0].Width = maxWidth;
                        }
                    }
                }
                else if (ShowImage)
                {
                    // The filtered image branch repeats the unfiltered layout, adding only the
                    // rows that pass the search test.
                    lv.Columns.Add(new DataGridViewImageColumn());
                    lv.Columns.Add(new DataGridViewTextBoxColumn());
                    lv.Columns[0].Width = 35;
                    lv.Columns[1].Width = DropDownWidth - 35 - SystemInformation.VerticalScrollBarWidth - 4;
                    for (int index = 0, loopTo2 = Items.Count - 1; index <= loopTo2; index++)
                    {
                        // Both sides are lowered with Strings.LCase before the substring test, so
                        // "pp" or "PP" matches an item "Apple"; only Text is searched, not
                        // Description.
                        if (Strings.LCase(Items[index].Text).Contains(Strings.LCase(SearchTextBox.Text)))
                        {
                            row = (DataGridViewRow)lv.RowTemplate.Clone();
                            row.CreateCells(lv);
                            row.Cells[0].Value = Items[index].Image;
                            if (Items[index].Description != "")
                                row.Cells[1].Value = Items[index].Text + "\r\n" + Items[index].Description;
                            else
                                row.Cells[1].Value = Items[index].Text;
                            row.Height = TextRenderer.MeasureText(row.Cells[1].Value.ToString(), Title.Font).Height + 4;
                            if (FitDropDownImage)
                            {
                                if (row.Height < DropDownImageSize.Height)
                                    row.Height = DropDownImageSize.Height;
                            }
                            else if (row.Height < 32)
                                row.Height = 32;
                            if (AutoDropDownWidth)
                            {
                                rowWidth = TextRenderer.MeasureText(row.Cells[1].Value.ToString(), Title.Font).Width + 4;
                                if (rowWidth > maxWidth)
                                    maxWidth = rowWidth;
                            }
                            row.Tag = Items[index].Text;
                            lv.Rows.Add(row);
                        }
                    }

                    if (AutoDropDownWidth)
                    {
                        if (maxWidth + 35 + SystemInformation.VerticalScrollBarWidth < Size.Width)
                            lv.Columns[1].Width = DropDownWidth - 35 - SystemInformation.VerticalScrollBarWidth - 4;
                        else
                            lv.Columns[1].Width = maxWidth;
                    }
                }
                else
                {
                    lv.Columns.Add(new DataGridViewTextBoxColumn());
                    lv.Columns[0].Width = DropDownWidth - SystemInformation.VerticalScrollBarWidth - 4;
                    for (int index = 0, loopTo3 = Items.Count - 1; index <= loopTo3; index++)
                    {
                        // Same case-insensitive substring filter as the image branch, applied to
                        // Text only.
                        if (Strings.LCase(Items[index].Text).Contains(Strings.LCase(SearchTextBox.Text)))
                        {
                            row = (DataGridViewRow)lv.RowTemplate.Clone();
                            row.CreateCells(lv);
                            if (Items[index].Description != "")
                                row.Cells[0].Value = Items[index].Text + "\r\n" + Items[index].Description;
                            else
                                row.Cells[0].Value = Items[index].Text;
                            rowWidth = TextRenderer.MeasureText(row.Cells[0].Value.ToString(), Title.Font).Width + 4;
                            if (rowWidth > maxWidth)
                                maxWidth = rowWidth;
                            row.Height = TextRenderer.MeasureText(row.Cells[0].Value.ToString(), Title.Font).Height + 4;
                            row.Tag = Items[index].Text;
                            lv.Rows.Add(row);
                        }
                    }

                    // Same width decision as the unfiltered text-only branch, based on the widest
                    // row that passed the filter.
                    if (AutoDropDownWidth)
                    {
                        if (maxWidth < Size.Width - SystemInformation.VerticalScrollBarWidth - 4)
                            lv.Columns[0].Width = DropDownWidth - SystemInformation.VerticalScrollBarWidth - 4;
                        else
                            lv.Columns[0].Width = maxWidth;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is recorded in the Visual Basic error state, written to the debug
                // console via ErrorF, and then cleared, so the list may be left partly built.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Closes the pop-up and returns the control to its resting state; MouseFilter_MouseClick
        /// and LV_CellClick call it directly as well.
        /// </summary>
        private void DropDown_Deactivate(object sender, EventArgs e)
        {
            try
            {
                Form parentForm = null;

                // While the fixed option is on and the pin button is selected, nothing is closed
                // or reset, so the pop-up stays open after losing activation.
                if (DropDownFixedOption)
                    if (ButtonFixed.Selected)
                        return;  

                if (frmDropDown != null)
                {
                    if (frmDropDown.Visible)
                    {
                        // The owner form is made topmost around the close and then set back,
                        // keeping it in front while the pop-up window goes away.
                        parentForm = Window.GetParentOwnerForm(frmDropDown);
                        if (parentForm != null)
                            parentForm.TopMost = true;

                        frmDropDown.Close();
                        // The mouse filter is stopped once the pop-up is closed, so outside clicks
                        // no longer reach MouseFilter_MouseClick.
                        if (MouseFilter != null)
                            MouseFilter.StopFiltering();

                        if (parentForm != null)
                            parentForm.TopMost = false;
                    }
                    // frmDropDown is cleared even when the form was already hidden, so a repeated
                    // call and the other handlers skip the closing branch.
                    frmDropDown = null;
                }

                // Both open flags are cleared after the form is handled, whether or not a form
                // existed.
                bDropDown = false;
                DropDownOpened = false;

                // Only a non-default mode is reset; the hover state is cleared and Invalidate
                // makes DrawBackColor repaint with the default back color.
                if (Mode != ComboBoxMode.Default)
                {
                    Mode = ComboBoxMode.Default;
                    HoverArrow = false;
                    HoverID = -1;
                    Invalidate();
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
        /// Repaints the whole grid after a scroll, because LV_CellPainting picks the hover row from
        /// the current cursor position and the row under the cursor changes as the list moves.
        /// </summary>
        private void LV_Scroll(object sender, EventArgs e)
        {
            try
            {
                DataGridView grid = sender as DataGridView;
                if (grid != null)
                    grid.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Draws every data cell itself: the background by selection and hover, then either a title
        /// line and a description line or the grid's own content painting.
        /// </summary>
        private void LV_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells have row or column index -1 and are left to the grid's default
                // painting, since Handled is only set inside this block.
                if (e.ColumnIndex != -1 & e.RowIndex != -1)
                {
                    DataGridView grid = (DataGridView)sender;
                    // Hover is found by hit-testing the cursor in grid client coordinates, not
                    // from mouse events, so a cell repaint always matches where the cursor is.
                    Point position = grid.PointToClient(Cursor.Position);
                    // Selected cells take the grid's selection back color, the row under the
                    // cursor takes DropDownHoverBackColor, and all others DropDownBackColor.
                    if (e.State == DataGridViewElementStates.Selected)
                        e.Graphics.FillRectangle(new SolidBrush(lv.DefaultCellStyle.SelectionBackColor), e.CellBounds);
                    else if (grid.HitTest(position.X, position.Y).RowIndex == e.RowIndex)
                        e.Graphics.FillRectangle(new SolidBrush(DropDownHoverBackColor), e.CellBounds);
                    else
                        e.Graphics.FillRectangle(new SolidBrush(DropDownBackColor), e.CellBounds);

                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                    string[] texts;
                    Size textSize;
                    int textHeight;
                    // With two columns the text is in column 1 and column 0 holds the image; with
                    // one column the text is in column 0.
                    if (grid.Columns.Count > 1)
                    {
                        if (e.ColumnIndex == 1)
                        {
                            // Only values containing CR LF are drawn as two lines; if the
                            // description itself contains CR LF, only the first two parts are
                            // drawn.
                            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Contains("\r\n"))
                            {
                                texts = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                if (texts.Length > 1)
                                {
                                    // The height of the title line in Title.Font sets both
                                    // rectangles: the title at top + 1, the description directly
                                    // below at top + 1 + that height.
                                    textSize = DrataTec.Function.Text.MeasureText(e.Graphics, texts[0], Title.Font);
                                    textHeight = textSize.Height;

                                    // On the hovered row title and description both use
                                    // DropDownHoverFontColor.
                                    if (grid.HitTest(position.X, position.Y).RowIndex == e.RowIndex)
                                    {
                                        e.Graphics.DrawString(texts[0], Title.Font, new SolidBrush(DropDownHoverFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1, e.CellBounds.Width, textHeight), StringFormat.GenericDefault);
                                        e.Graphics.DrawString(texts[1], DropDownDescriptionFont, new SolidBrush(DropDownHoverFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + textHeight, e.CellBounds.Width, textHeight), StringFormat.GenericDefault);
                                    }

                                    else
                                    {
                                        e.Graphics.DrawString(texts[0], Title.Font, new SolidBrush(DropDownFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1, e.CellBounds.Width, textHeight), StringFormat.GenericDefault);
                                        // A Transparent description color means the description
                                        // uses the normal DropDownFontColor instead.
                                        if (DropDownDescriptionFontColor == Color.Transparent)
                                        {
                                             e.Graphics.DrawString(texts[1], DropDownDescriptionFont, new SolidBrush(DropDownFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + textHeight, e.CellBounds.Width, textHeight), StringFormat.GenericDefault);
                                        }
                                        else
                                        {
                                             e.Graphics.DrawString(texts[1], DropDownDescriptionFont, new SolidBrush(DropDownDescriptionFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + textHeight, e.CellBounds.Width, textHeight), StringFormat.GenericDefault);
                                        }
                                    }
                                }

                                else
                                {
                                    // Any value that does not split into two parts falls back to
                                    // the grid's own content painting over the background drawn
                                    // above.
                                    e.PaintContent(e.ClipBounds);
                                }
                            }

                            else
                            {
                                // Single-line text uses default content painting, which takes its
                                // colors from the cell style that LV_CellMouseMove and
                                // LV_CellMouseLeave set on the row.
                                e.PaintContent(e.ClipBounds);
                            }
                        }

                        else
                        {
                            // The image column is painted by the grid itself.
                            e.PaintContent(e.ClipBounds);
                        }
                    }

                    else
                    {
                        // Single-column layout: the same two-line drawing as above, for the text
                        // in column 0.
                        if (e.ColumnIndex == 0)
                        {
                            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Contains("\r\n"))
                            {
                             texts = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                if (texts.Length > 1)
                                {
                                    textSize = DrataTec.Function.Text.MeasureText(e.Graphics, texts[0], Title.Font);
                                    textHeight = textSize.Height;

                                    if (grid.HitTest(position.X, position.Y).RowIndex == e.RowIndex)
                                    {
                                        e.Graphics.DrawString(texts[0], Title.Font, new SolidBrush(DropDownHoverFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1, e.CellBounds.Width, textHeight), StringFormat.GenericDefault);
                                        e.Graphics.DrawString(texts[1], DropDownDescriptionFont, new SolidBrush(DropDownHoverFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + textHeight, e.CellBounds.Width, textHeight), StringFormat.GenericDefault);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(texts[0], Title.Font, new SolidBrush(DropDownFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1, e.CellBounds.Width, textHeight), StringFormat.GenericDefault);
                                        if (DropDownDescriptionFontColor == Color.Transparent)
                                        {
                                            e.Graphics.DrawString(texts[1], DropDownDescriptionFont, new SolidBrush(DropDownFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + textHeight, e.CellBounds.Width, textHeight), StringFormat.GenericDefault);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(texts[1], DropDownDescriptionFont, new SolidBrush(DropDownDescriptionFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + textHeight, e.CellBounds.Width, textHeight), StringFormat.GenericDefault);
                                        }
                                    }
                                }
                                else
                                {
                                    e.PaintContent(e.ClipBounds);
                                }
                            }
                            else
                            {
                                e.PaintContent(e.ClipBounds);
                            }
                        }
                        else
                        {
                            e.PaintContent(e.ClipBounds);
                        }
                    }

                    // Handled stops the grid from painting the cell again over the custom
                    // background and text.
                    e.Handled = true;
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
        /// Closes the pop-up on the close button; unlike DropDown_Deactivate it does not check the
        /// pin and does not change the owner's TopMost.
        /// </summary>
        private void ButtonClose_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (frmDropDown != null)
                {
                    if (frmDropDown.Visible)
                    {
                        // The mouse filter is stopped together with closing the form, as in
                        // DropDown_Deactivate.
                        frmDropDown.Close();
                        if (MouseFilter != null)
                            MouseFilter.StopFiltering();
                        
                    }
                    // Cleared even if the form was hidden, matching the reset in
                    // DropDown_Deactivate.
                    frmDropDown = null;
                }

                bDropDown = false;
                DropDownOpened = false;

                if (Mode != ComboBoxMode.Default)
                {
                    Mode = ComboBoxMode.Default;
                    HoverArrow = false;
                    HoverID = -1;
                    Invalidate();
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
        /// Handles clicks reported by the mouse filter while the pop-up is open; clicks inside the
        /// pop-up are ignored.
        /// </summary>
        private void MouseFilter_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // frmDropDown.Location and MousePosition are both in screen coordinates, so the
                // test says whether the click fell outside the pop-up.
                if (frmDropDown != null)
                    if (!Window.PointInRectangle(new Rectangle(frmDropDown.Location, frmDropDown.Size), MousePosition))
                    {
                        // With an owner form, activating it takes activation from the pop-up; with
                        // no owner, DropDown_Deactivate is called directly.
                        Form parentForm = Window.GetParentOwnerForm(frmDropDown);
                        if (parentForm != null)
                            parentForm.Activate();
                        else
                        {
                            DropDown_Deactivate(sender, new EventArgs());
                        }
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
        /// Toggles the pin that DropDown_Deactivate checks before closing.
        /// </summary>
        private void ButtonFixed_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (ButtonFixed.Selected)
                    ButtonFixed.Selected = false;
                else
                {
                    ButtonFixed.Selected = true;
                    // When pinning, focus goes back to the pop-up; this throws if frmDropDown is
                    // null, and the catch below reports it.
                    frmDropDown.Focus();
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
        /// Selects the clicked row: the Tag text becomes Value, then the pop-up is closed.
        /// </summary>
        private void LV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The Tag set in SearchBox_TextChanged is the item Text, so Value receives the
                // title without its description.
                if (lv.Rows.Count > 0)
                    Value = lv.Rows[e.RowIndex].Tag.ToString();
                if (frmDropDown != null)
                {
                    // The owner form is activated as on an outside click. The pop-up, shown
                    // without activation, then gets no Deactivate, so it is closed directly.
                    Form parentForm = Window.GetParentOwnerForm(frmDropDown);
                    if (parentForm != null)
                        parentForm.Activate();
                    else
                    {
                        DropDown_Deactivate(sender, new EventArgs());
                    }
                    // This second call always runs; without an owner it runs after the first call
                    // has already cleared frmDropDown, so it only repeats the reset. While pinned,
                    // both calls return early and the pop-up stays open.
                    DropDown_Deactivate(sender, new EventArgs());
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
        /// Sets hover colors on the row style; default content painting in LV_CellPainting then
        /// draws single-line text in DropDownHoverFontColor.
        /// </summary>
        private void LV_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                lv.Rows[e.RowIndex].DefaultCellStyle.BackColor = DropDownHoverBackColor;
                lv.Rows[e.RowIndex].DefaultCellStyle.ForeColor = DropDownHoverFontColor;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Restores the normal row colors when the mouse leaves, undoing LV_CellMouseMove.
        /// </summary>
        private void LV_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                lv.Rows[e.RowIndex].DefaultCellStyle.BackColor = DropDownBackColor;
                lv.Rows[e.RowIndex].DefaultCellStyle.ForeColor = DropDownFontColor;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// With MouseClickEnabled off, base.OnClick is skipped, so the Click event is not raised;
        /// the three overrides below gate their events the same way.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            try
            {
                if (MouseClickEnabled)
                    base.OnClick(e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Errors in these overrides are reported with MessageTyp.MessageBox, not the debug
                // console used by the drop-down handlers.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            try
            {
                if (MouseClickEnabled)
                    base.OnDoubleClick(e);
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
                if (MouseClickEnabled)
                    base.OnMouseClick(e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            try
            {
                if (MouseClickEnabled)
                    base.OnMouseDoubleClick(e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fills the control background with the color chosen by Mode, overridden by DisableColor
        /// when this control or a parent is disabled.
        /// </summary>
        public override void DrawBackColor(object sender, Rectangle Rectangle, Graphics g)
        {
            Color color = new Color();
        
            try
            {
                switch (Mode)
                {
                    case ComboBoxMode.Default:
                        {
                            color = BackColors.Default;
                            break;
                        }

                    case ComboBoxMode.Hover:
                        {
                            color = BackColors.Hover;
                            break;
                        }

                    case ComboBoxMode.Selected:
                        {
                            color = BackColors.Selected;
                            break;
                        }

                    case ComboBoxMode.SelectedHover:
                        {
                            color = BackColors.SelectedHover;
                            break;
                        }

                    // HoverArrow uses the default color, so hovering only the arrow does not
                    // change the background.
                    case ComboBoxMode.HoverArrow:
                        {
                            color = BackColors.Default;
                            break;
                        }
                }

                // The disabled check comes after the mode switch, so DisableColor wins over every
                // mode.
                if (!Enabled | !GetParentEnabled())
                    color = DisableColor;

                // Transparent skips filling, leaving whatever is already drawn underneath.
                if (color != Color.Transparent)
                {
                    // Rounded fills use the corner diameter, sides and anti-aliasing settings;
                    // plain fills cover the whole rectangle.
                    if (RoundedCorners)
                    {
                        using (SolidBrush brush = new SolidBrush(color))
                        {
                            Graphic.FillRoundedRectangle(g, Rectangle, RoundedCornersDiamater, brush, RoundedCornersSides, RoundedAntiAliasing);
                        }
                    }
                    else
                    {
                        g.FillRectangle(new SolidBrush(color), Rectangle);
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
    }
}
