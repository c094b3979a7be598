/*
 * Builds, paints and tears down the drop-down list of an AdvancedTextBox and decides when it
 * closes. SearchBox_TextChanged fills the grid lv from DropDownItems, filtered by the text in
 * SearchTextBox. LV_CellPainting then draws each row's name and description itself. Moving,
 * resizing or deactivating the parent form, clicking outside the drop-down, or picking a row each
 * set ValidateFocus and send message 8 to the control's own handle. WndProc catches that message
 * and runs AdvancedTextBox_Leave instead of the default handling. DropDown_Deactivate and
 * ButtonClose_Clicked close frmDropDown, stop MouseFilter and reset bDropDown, DropDownOpened and
 * the button state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Constants.Native;
using DrataTec.Function;
using Window = DrataTec.Function.Window;

namespace DrataTec.Controls
{
    internal partial class AdvancedTextBox : TextBox
    {
        /// <summary>
        /// Rebuilds the grid's columns and rows from DropDownItems each time the search text
        /// changes. There are four branches: no filter or a filter, each with or without an image
        /// column.
        /// </summary>
        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Columns are cleared as well as rows because the column layout depends on
                // ShowDropDownImage, so it is rebuilt each time.
                lv.Columns.Clear();
                lv.Rows.Clear();
                // An empty search box lists every item and applies no filter.
                if (Strings.Len(SearchTextBox.Text) == 0)
                {
                    if (ShowDropDownImage)
                    {
                        lv.Columns.Add(new DataGridViewImageColumn());
                        lv.Columns.Add(new DataGridViewTextBoxColumn());
                        // The image column is fixed at 35 pixels. The text column takes the rest
                        // minus a vertical scroll bar and 4 pixels, e.g. DropDownWidth 300 with a
                        // 17-pixel scroll bar gives 300 - 35 - 17 - 4 = 244.
                        lv.Columns[0].Width = 35;
                        lv.Columns[1].Width = DropDownWidth - 35 - SystemInformation.VerticalScrollBarWidth - 4;
                        var loopTo = DropDownItems.Count - 1;
                        for (int n = 0, loopTo1 = loopTo; n <= loopTo1; n++)
                        {
                            // Cloning RowTemplate gives each row the grid's template styling.
                            // CreateCells must run before Cells is indexed, since it builds one
                            // cell per current column.
                            var r = (DataGridViewRow)lv.RowTemplate.Clone();
                            r.CreateCells(lv);
                            r.Cells[0].Value = DropDownItems[n].Image;
                            // A non-empty description is appended after a CRLF; LV_CellPainting
                            // later splits on that CRLF to draw the two lines in different fonts.
                            if (!Operators.CompareString(DropDownItems[n].Description, "", false).Equals(0))
                            {
                                r.Cells[1].Value = DropDownItems[n].Text + "\r\n" + DropDownItems[n].Description;
                            }
                            else
                            {
                                r.Cells[1].Value = DropDownItems[n].Text;
                            }

                            // The row height is the measured height of the whole cell text plus 4,
                            // so a two-line entry measuring 30 pixels gets a 34-pixel row.
                            r.Height = TextRenderer.MeasureText(r.Cells[1].Value.ToString(), Font).Height + 4;
                            // With images the row is at least 32 pixels tall, e.g. a single line
                            // measuring 15 gives 19 and is raised to 32.
                            if (r.Height < 32)
                                r.Height = 32;
                            // Tag keeps only the item text without its description; LV_CellClick
                            // copies it into Text.
                            r.Tag = DropDownItems[n].Text;
                            lv.Rows.Add(r);
                        }
                    }
                    else
                    {
                        lv.Columns.Add(new DataGridViewTextBoxColumn());
                        // Without the image column the single text column takes the full width
                        // minus the scroll bar and 4 pixels.
                        lv.Columns[0].Width = DropDownWidth - SystemInformation.VerticalScrollBarWidth - 4;
                        var loopTo2 = DropDownItems.Count - 1;
                        for (int n = 0, loopTo3 = loopTo2; n <= loopTo3; n++)
                        {
                            var r = (DataGridViewRow)lv.RowTemplate.Clone();
                            r.CreateCells(lv);
                            if (!Operators.CompareString(DropDownItems[n].Description, "", false).Equals(0))
                            {
                                r.Cells[0].Value = DropDownItems[n].Text + "\r\n" + DropDownItems[n].Description;
                            }
                            else
                            {
                                r.Cells[0].Value = DropDownItems[n].Text;
                            }

                            // Text-only rows have no 32-pixel minimum, so they are only as tall as
                            // their text plus 4.
                            r.Height = TextRenderer.MeasureText(r.Cells[0].Value.ToString(), Font).Height + 4;
                            r.Tag = DropDownItems[n].Text;
                            lv.Rows.Add(r);
                        }
                    }
                }
                else if (ShowDropDownImage)
                {
                    lv.Columns.Add(new DataGridViewImageColumn());
                    lv.Columns.Add(new DataGridViewTextBoxColumn());
                    lv.Columns[0].Width = 35;
                    lv.Columns[1].Width = DropDownWidth - 35 - SystemInformation.VerticalScrollBarWidth - 4;
                    var loopTo4 = DropDownItems.Count - 1;
                    for (int n = 0, loopTo5 = loopTo4; n <= loopTo5; n++)
                    {
                        // The filter is a case-insensitive substring test on the item text only,
                        // e.g. a search for "Ab" keeps "Table" but not an item whose description
                        // alone contains "ab".
                        if (Strings.LCase(DropDownItems[n].Text).Contains(Strings.LCase(SearchTextBox.Text)))
                        {
                            var r = (DataGridViewRow)lv.RowTemplate.Clone();
                            r.CreateCells(lv);
                            r.Cells[0].Value = DropDownItems[n].Image;
                            if (!Operators.CompareString(DropDownItems[n].Description, "", false).Equals(0))
                            {
                                r.Cells[1].Value = DropDownItems[n].Text + "\r\n" + DropDownItems[n].Description;
                            }
                            else
                            {
                                r.Cells[1].Value = DropDownItems[n].Text;
                            }

                            r.Height = TextRenderer.MeasureText(r.Cells[1].Value.ToString(), Font).Height + 4;
                            if (r.Height < 32)
                                r.Height = 32;
                            r.Tag = DropDownItems[n].Text;
                            lv.Rows.Add(r);
                        }
                    }
                }
                else
                {
                    lv.Columns.Add(new DataGridViewTextBoxColumn());
                    lv.Columns[0].Width = DropDownWidth - SystemInformation.VerticalScrollBarWidth - 4;
                    var loopTo6 = DropDownItems.Count - 1;
                    for (int n = 0, loopTo7 = loopTo6; n <= loopTo7; n++)
                    {
                        // Same filter as the image branch, matching on item text only.
                        if (Strings.LCase(DropDownItems[n].Text).Contains(Strings.LCase(SearchTextBox.Text)))
                        {
                            var r = (DataGridViewRow)lv.RowTemplate.Clone();
                            r.CreateCells(lv);
                            if (!Operators.CompareString(DropDownItems[n].Description, "", false).Equals(0))
                            {
                                r.Cells[0].Value = DropDownItems[n].Text + "\r\n" + DropDownItems[n].Description;
                            }
                            else
                            {
                                r.Cells[0].Value = DropDownItems[n].Text;
                            }

                            r.Height = TextRenderer.MeasureText(r.Cells[0].Value.ToString(), Font).Height + 4;
                            r.Tag = DropDownItems[n].Text;
                            lv.Rows.Add(r);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported through ErrorF to the debug console and swallowed, so
                // no handler in this file lets an exception escape to the caller.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// When the control gets a parent, it hooks the form's events so the drop-down closes when
        /// that form moves, resizes or loses activation.
        /// </summary>
        private void AdvancedTextBox_ParentChanged(object sender, EventArgs e)
        {
            try
            {
                if (Parent != null)
                {
                    // Only a Form found by Window.GetParentForm gets hooked; without one, nothing
                    // is subscribed and ParentSet stays unchanged.
                    var form = Window.GetParentForm(this) as Form;
                    if (form != null)
                    {
                        // The immediate parent's LocationChanged is hooked as well as the form's,
                        // so moving a nested container also closes the drop-down.
                        Parent.LocationChanged += ParentForm_LocationChanged;
                        ParentSet = true;
                        form.LocationChanged += ParentForm_LocationChanged;
                        form.SizeChanged += ParentForm_SizeChanged;
                        form.Deactivate += ParentForm_Deactivate;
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
        /// While the drop-down is visible, moving the form closes it through the kill-focus path,
        /// so the separate drop-down window is not left behind.
        /// </summary>
        private void ParentForm_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                if (frmDropDown != null)
                {
                    if (frmDropDown.Visible)
                    {
                        ValidateFocus = true;
                        // Message 8 sent to the control's own handle reaches WndProc. Because
                        // ValidateFocus is set, WndProc runs AdvancedTextBox_Leave instead of the
                        // default focus-loss handling.
                        User32.SendMessage(Handle, 8, IntPtr.Zero, IntPtr.Zero);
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
        /// Resizing the form closes a visible drop-down the same way a move does.
        /// </summary>
        private void ParentForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (frmDropDown != null)
                {
                    if (frmDropDown.Visible)
                    {
                        ValidateFocus = true;
                        User32.SendMessage(Handle, 8, IntPtr.Zero, IntPtr.Zero);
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
        /// When the form loses activation, the drop-down closes unless the mouse is over the
        /// drop-down itself. This keeps a click into the drop-down window from closing it.
        /// </summary>
        private void ParentForm_Deactivate(object sender, EventArgs e)
        {
            try
            {
                if (frmDropDown != null)
                {
                    var pos = PointToClient(MousePosition);
                    // The drop-down bounds are built from its Location and Size and compared with
                    // the screen mouse position.
                    if (frmDropDown.Visible & !Window.PointInRectangle(new Rectangle(frmDropDown.Location, frmDropDown.Size), Control.MousePosition))
                    {
                        ValidateFocus = true;
                        User32.SendMessage(Handle, 8, IntPtr.Zero, IntPtr.Zero);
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
        /// Closes and forgets the drop-down form when it loses activation, unless a close is
        /// already in progress or the drop-down is pinned.
        /// </summary>
        private void DropDown_Deactivate(object sender, EventArgs e)
        {
            try
            {
                // IsClosing makes the handler return at once while the close below is still
                // running.
                if (IsClosing)
                    return;

                // With the pin option on and ButtonFixed selected, the drop-down stays open after
                // losing activation.
                if (DropDownFixedOption)
                {
                    if (ButtonFixed.Selected)
                        return;
                }

                if (frmDropDown != null)
                {
                    if (frmDropDown.Visible)
                    {
                        // IsClosing is set before Close and cleared only after frmDropDown is
                        // nulled, covering the whole close.
                        IsClosing = true;
                        if (frmDropDown != null)
                        {
                            // Close is called only when the form has a handle.
                            if (frmDropDown.IsHandleCreated)
                                frmDropDown.Close();
                        }
                    }

                    // frmDropDown is set to null even when it was already hidden, so the next
                    // opening creates a new form.
                    frmDropDown = null;
                    IsClosing = false;
                }

                // The mouse filter is stopped and released so clicks elsewhere no longer reach
                // MouseFilter_MouseClick.
                if (MouseFilter != null)
                {
                    MouseFilter.StopFiltering();
                    MouseFilter = null;
                }

                // These flags and the button state mark the drop-down as closed.
                bDropDown = false;
                DropDownOpened = false;
                if (DropDownButton != null)
                    DropDownButton.Selected = false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Repaints the whole grid on scroll, because the hover highlight in LV_CellPainting
        /// depends on the cursor position at paint time.
        /// </summary>
        private void LV_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (sender is DataGridView ctrl)
                {
                    ctrl.Invalidate();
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
        /// Owner-draws each data cell: it fills the background by state, then draws the text column
        /// as a name line and a description line. Header cells (index -1) keep default painting.
        /// </summary>
        private void LV_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 & e.RowIndex != -1)
                {
                    var ctrl = (DataGridView)sender;
                    // The cursor is converted to grid coordinates so HitTest can tell whether this
                    // cell's row is under the mouse.
                    var p = ctrl.PointToClient(Cursor.Position);
                    // The background is the selection colour for a selected cell, the hover colour
                    // for the row under the cursor, and DropDownBackColor otherwise.
                    if (e.State == DataGridViewElementStates.Selected)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(lv.DefaultCellStyle.SelectionBackColor), e.CellBounds);
                    }
                    else if (ctrl.HitTest(p.X, p.Y).RowIndex == e.RowIndex)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(DropDownHoverBackColor), e.CellBounds);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(new SolidBrush(DropDownBackColor), e.CellBounds);
                    }

                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    // With two columns the text is in column 1 and column 0 holds the image; with
                    // one column the text is in column 0.
                    if (ctrl.Columns.Count > 1)
                    {
                        if (e.ColumnIndex == 1)
                        {
                            // Only text containing a CRLF gets the two-line drawing; other cells
                            // use the default content painting over the background already filled.
                            if (ctrl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Contains("\r\n"))
                            {
                                // Only the first two parts of the split are drawn: the item text
                                // and the description.
                                var TextArray = ctrl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);
                                if (TextArray.Length > 1)
                                {
                                    // The measured height h of the first line places the
                                    // description directly below it, e.g. with h = 16 the
                                    // description starts 17 pixels below the cell top.
                                    var sz = DrataTec.Function.Text.MeasureText(e.Graphics, TextArray[0], Font);
                                    int h = sz.Height;
                                    if (ctrl.HitTest(p.X, p.Y).RowIndex == e.RowIndex)
                                    {
                                        // A hovered row draws both lines in
                                        // DropDownHoverFontColor.
                                        e.Graphics.DrawString(TextArray[0], Font, new SolidBrush(DropDownHoverFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1, e.CellBounds.Width, h), StringFormat.GenericDefault);
                                        e.Graphics.DrawString(TextArray[1], DropDownDescriptionFont, new SolidBrush(DropDownHoverFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + h, e.CellBounds.Width, h), StringFormat.GenericDefault);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(TextArray[0], Font, new SolidBrush(DropDownFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1, e.CellBounds.Width, h), StringFormat.GenericDefault);
                                        // Color.Transparent in DropDownDescriptionFontColor means
                                        // the description uses the normal font colour.
                                        if (DropDownDescriptionFontColor == Color.Transparent)
                                        {
                                            e.Graphics.DrawString(TextArray[1], DropDownDescriptionFont, new SolidBrush(DropDownFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + h, e.CellBounds.Width, h), StringFormat.GenericDefault);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(TextArray[1], DropDownDescriptionFont, new SolidBrush(DropDownDescriptionFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + h, e.CellBounds.Width, h), StringFormat.GenericDefault);
                                        }
                                    }
                                }
                                else
                                {
                                    // For the image column, PaintContent draws the image over the
                                    // filled background.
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
                    else if (e.ColumnIndex == 0)
                    {
                        // Single-column layout: same two-line drawing as above, applied to column
                        // 0.
                        if (ctrl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Contains("\r\n"))
                        {
                            var TextArray = ctrl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);
                            if (TextArray.Length > 1)
                            {
                                var sz = DrataTec.Function.Text.MeasureText(e.Graphics, TextArray[0], Font);
                                int h = sz.Height;
                                if (ctrl.HitTest(p.X, p.Y).RowIndex == e.RowIndex)
                                {
                                    e.Graphics.DrawString(TextArray[0], Font, new SolidBrush(DropDownHoverFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1, e.CellBounds.Width, h), StringFormat.GenericDefault);
                                    e.Graphics.DrawString(TextArray[1], DropDownDescriptionFont, new SolidBrush(DropDownHoverFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + h, e.CellBounds.Width, h), StringFormat.GenericDefault);
                                }
                                else
                                {
                                    e.Graphics.DrawString(TextArray[0], Font, new SolidBrush(DropDownFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1, e.CellBounds.Width, h), StringFormat.GenericDefault);
                                    if (DropDownDescriptionFontColor == Color.Transparent)
                                    {
                                        e.Graphics.DrawString(TextArray[1], DropDownDescriptionFont, new SolidBrush(DropDownFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + h, e.CellBounds.Width, h), StringFormat.GenericDefault);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(TextArray[1], DropDownDescriptionFont, new SolidBrush(DropDownDescriptionFontColor), new Rectangle(e.CellBounds.X, e.CellBounds.Y + 1 + h, e.CellBounds.Width, h), StringFormat.GenericDefault);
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

                    // Handled stops the grid from painting the cell again over this drawing,
                    // including for cells drawn only by PaintContent.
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
        /// The close button tears down the drop-down like DropDown_Deactivate, but without the pin
        /// check.
        /// </summary>
        private void ButtonClose_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (IsClosing)
                    return;

                if (frmDropDown != null)
                {
                    if (frmDropDown.Visible)
                    {
                        IsClosing = true;
                        // IsClosing is set before Close so DropDown_Deactivate, if raised during
                        // the close, returns immediately.
                        frmDropDown.Close();
                        if (MouseFilter != null)
                        {
                            MouseFilter.StopFiltering();
                            MouseFilter = null;
                        }
                    }

                    frmDropDown = null;
                    IsClosing = false;
                }

                bDropDown = false;
                DropDownOpened = false;
                DropDownButton.Selected = false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        private void DropDownButton_Paint(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Toggles the pin state; while ButtonFixed is selected, DropDown_Deactivate leaves the
        /// drop-down open.
        /// </summary>
        private void ButtonFixed_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (ButtonFixed.Selected)
                {
                    ButtonFixed.Selected = false;
                }
                else
                {
                    ButtonFixed.Selected = true;
                    // Pinning gives focus back to the drop-down form.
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
        /// Copies the clicked row's Tag into Text, calls Confirm only when the text really changed,
        /// then closes the drop-down through the kill-focus path.
        /// </summary>
        private void LV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (lv.Rows.Count > 0)
                {
                    // bClicked is set before Text changes, marking the change as coming from a
                    // list click.
                    bClicked = true;
                    var oldText = Text;
                    Text = lv.Rows[e.RowIndex].Tag.ToString();
                    // Clicking the item that is already in Text skips Confirm but still closes the
                    // drop-down.
                    if (!Operators.CompareString(oldText, Text, false).Equals(0))
                        Confirm();
                }

                if (frmDropDown != null)
                {
                    // The close runs whenever frmDropDown exists, even if the grid had no rows.
                    ValidateFocus = true;
                    User32.SendMessage(Handle, 8, IntPtr.Zero, IntPtr.Zero);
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
        /// Closes the drop-down when a filtered mouse click lands outside its bounds; clicks inside
        /// leave it open.
        /// </summary>
        private void MouseFilter_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (frmDropDown != null)
                {
                    if (!Window.PointInRectangle(new Rectangle(frmDropDown.Location, frmDropDown.Size), Control.MousePosition))
                    {
                        ValidateFocus = true;
                        User32.SendMessage(Handle, 8, IntPtr.Zero, IntPtr.Zero);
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
        /// Puts the hover colours into the row's default style while the mouse is over one of its
        /// cells.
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
        /// Restores the normal colours in the row style when the mouse leaves a cell.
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
        /// Intercepts WM_KILLFOCUS. ValidateFocus is a one-shot flag set by the handlers above to
        /// turn that message into a call to AdvancedTextBox_Leave.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    case 0x8: // WM_KILLFOCUS
                        {
                            if (ValidateFocus)
                            {
                                // The flag is cleared first, so a later real focus loss goes to
                                // the base handling again.
                                ValidateFocus = false;
                                // The message is not passed to base here, so the base TextBox does
                                // not process this focus loss.
                                AdvancedTextBox_Leave(this, new EventArgs());
                            }
                            else
                            {
                                base.WndProc(ref m);
                            }

                            break;
                        }

                    default:
                        {
                            base.WndProc(ref m);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Errors from message processing are reported to the console rather than the debug
                // console.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
