/*
 * Holds part of a list control that draws records from a data source in pages of rows under a
 * column header panel. Change events are raised through one pattern per property: a subscriber's
 * exception is logged through ErrorF instead of reaching the caller. Mouse positions are
 * hit-tested against the column headers, or against the narrow grab zones at their separators, in
 * the order given by Columns.SortedList(). GetClientRectangle removes the visible border sides and
 * the Padding from the control's Size. CheckMaxItems fits the row height from GetMaxItemHeight
 * into pnlItem to set MaxItemsEachPage and MaxPages, then grows or shrinks the Items pool to
 * match, so it depends on Columns, RecordCount and pnlItem being current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Controls
{
    internal partial class AdvancedList : DrataTec.Model.IPanel
    {
        /// <summary>
        /// Raises ShowGridChanged; the same pattern is used by every raiser in this part.
        /// </summary>
        internal void OnShowGridChanged(System.EventArgs e)
        {
            try
            {
                // The delegate is copied to a local first, so a subscriber removed between the
                // null test and the call cannot turn the invocation into a null reference.
                var handler = this.ShowGridChangedEvent;
                if (handler != null)
                {
                    // Subscribers run synchronously on the caller's thread, so any work they do
                    // finishes before the property change that raised the event carries on.
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                // Records the exception in the Visual Basic runtime error state while it is
                // reported, and the state is cleared again afterwards.
                ProjectData.SetProjectError(ex);

                // A failing subscriber is reported as a Console message with the class, project
                // and title fields, and the exception does not propagate, so the code that raised
                // the event keeps running.
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                // Clearing the project error here keeps a handled fault from showing through Err
                // to later code on this thread.
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ItemPaddingChanged. ItemPadding is added above and below every row height in
        /// GetMaxItemHeight.
        /// </summary>
        internal void OnItemPaddingChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.ItemPaddingChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ShowSeperatorItemChanged. When ShowSeperatorItem is true, CheckMaxItems adds
        /// SeperatorWideItem to each row's height.
        /// </summary>
        internal void OnShowSeperatorItemChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.ShowSeperatorItemChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ShowSeperatorBetwChanged. ShowSeperatorBetw gates the strip drawn by
        /// DrawSeperatorBetw under the column panel.
        /// </summary>
        internal void OnShowSeperatorBetwChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.ShowSeperatorBetwChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnSeperatorWideItemChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.SeperatorWideItemChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises SeperatorWideBetwChanged. SeperatorWideBetw is the height of the strip filled
        /// below pnlColumn.
        /// </summary>
        internal void OnSeperatorWideBetwChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.SeperatorWideBetwChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnSeperatorColorItemChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.SeperatorColorItemChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises SeperatorColorBetwChanged. A Transparent SeperatorColorBetw makes
        /// DrawSeperatorBetw skip the fill entirely.
        /// </summary>
        internal void OnSeperatorColorBetwChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.SeperatorColorBetwChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises Loaded through the same guarded pattern as the property change events.
        /// </summary>
        internal void OnLoaded(System.EventArgs e)
        {
            try
            {
                var handler = this.LoadedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises SeperatorWideColumnChanged. SeperatorWideColumn sizes the separator hit zones and
        /// is added to the widths computed by the width helpers.
        /// </summary>
        internal void OnSeperatorWideColumnChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.SeperatorWideColumnChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnSeperatorColorColumnChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.SeperatorColorColumnChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ShowSeperatorColumnChanged. ShowSeperatorColumn decides whether column separator
        /// widths count in GetMaxItemWidth and GetMaxItemWidthOnlyFrozen.
        /// </summary>
        internal void OnShowSeperatorColumnChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.ShowSeperatorColumnChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnSQLChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.SQLChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnUserChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.UserChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnPasswordChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.PasswordChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnDBPathChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.DBPathChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnDBPassChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.DBPassChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnMDAChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.MDAChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises MaxItemsEachPageChanged. The value it reports is the one CheckMaxItems derives
        /// from the panel height.
        /// </summary>
        internal void OnMaxItemsEachPageChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.MaxItemsEachPageChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnShowIndexChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.ShowIndexChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises MaxPagesChanged. CheckMaxItems sets MaxPages to the page count for RecordCount.
        /// </summary>
        internal void OnMaxPagesChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.MaxPagesChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnSelectedIndexAsPageChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.SelectedIndexAsPageChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        internal void OnModeChanged(System.EventArgs e)
        {
            try
            {
                var handler = this.ModeChangedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns the index, in Columns.SortedList() order and not in Columns order, of the first
        /// column whose separator grab zone contains the point, or -1 when none does, when there
        /// are no columns or pnlColumn is null, or when an error occurs.
        /// </summary>
        private int MouseOnColumnSeperator(Point MousePosition)
        {
            try
            {
                // Both operands of & are evaluated, so Columns.Count is read even when pnlColumn
                // is null.
                if (this.pnlColumn is object & Columns.Count > 0)
                {
                    Point mp = MousePosition;

                    // The sorted list is rebuilt on every call, and the returned index refers to
                    // it, so callers must index the same sorted order.
                    var collSortedList = Columns.SortedList();

                    int i = 0;
                    int loopTo = collSortedList.Count - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        Rectangle columnNrect;

                        // A frozen column's grab zone sits on its left edge, while any other
                        // column's zone sits on its right edge.
                        if (collSortedList[i].Frozen)
                        {
                            // Example: a frozen column at X = 100 with SeperatorWideColumn = 2
                            // gives a zone starting at 100 - 2 - 5 = 93 and 2 + 10 = 12 wide,
                            // covering x 93 to 104 over the header height.
                            columnNrect = new Rectangle(collSortedList[i].Location.X - this.SeperatorWideColumn - 5, collSortedList[i].Location.Y, this.SeperatorWideColumn + 10, collSortedList[i].Size.Height);
                        }
                        else
                        {
                            // Example: a column at X = 100, 80 wide, with SeperatorWideColumn = 2
                            // gives a zone from 100 + 80 - 5 = 175, 12 wide, so x 175 to 186,
                            // reaching 5 pixels into the column.
                            columnNrect = new Rectangle(collSortedList[i].Location.X + collSortedList[i].Size.Width - 5, collSortedList[i].Location.Y, this.SeperatorWideColumn + 10, collSortedList[i].Size.Height);
                        }

                        if (Function.Window.PointInRectangle(columnNrect, mp))
                        {
                            // The first match wins, so where two zones overlap the earlier column
                            // in sorted order is reported.
                            return i;
                        }
                    }
                }

                return -1;
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }

            // Reached only after an exception was caught and logged, and reports no hit.
            return -1;
        }

        /// <summary>
        /// Hit-tests the point against each column's header rectangle built from Location and Size,
        /// and returns the index in Columns.SortedList() order or -1 for no hit, no columns, a null
        /// pnlColumn or an error.
        /// </summary>
        private int MouseOnColumn(Point MousePosition)
        {
            try
            {
                if (this.pnlColumn is object & Columns.Count > 0)
                {
                    Point mp = MousePosition;

                    var collSortedList = Columns.SortedList();

                    int i = 0;
                    int loopTo = collSortedList.Count - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        var columnNrect = new Rectangle(collSortedList[i].Location.X, collSortedList[i].Location.Y, collSortedList[i].Size.Width, collSortedList[i].Size.Height);

                        if (Function.Window.PointInRectangle(columnNrect, mp))
                        {
                            // Adjacent headers that share an edge resolve to the earlier column in
                            // sorted order.
                            return i;
                        }
                    }
                }

                return -1;
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }

            return -1;
        }

        /// <summary>
        /// Returns the area inside the visible border and the Padding, in the control's own
        /// coordinates, or Rectangle.Empty if an exception is caught.
        /// </summary>
        private Rectangle GetClientRectangle()
        {
            try
            {
                // Starts from the full control at the origin; with a null or hidden border only
                // the Padding is removed below.
                Point mPoint = Point.Empty;
                var size = Size;

                /// <remarks>BORDER:</remarks>
                if (this.Border is object)
                {
                    if (this.Border.Visible)
                    {
                        // Top and bottom are handled as one if-chain, so each border side is
                        // subtracted at most once.
                        if ((this.Border.Sides & Constants.BorderSides.Top) == Constants.BorderSides.Top & (this.Border.Sides & Constants.BorderSides.Bottom) == Constants.BorderSides.Bottom)
                        {
                            // Both horizontal sides shrink the height by twice Border.Wide and
                            // move the top down by Border.Wide.
                            size = new Size(size.Width, size.Height - this.Border.Wide * 2);
                            mPoint = new Point(0, this.Border.Wide);
                        }
                        else if ((this.Border.Sides & Constants.BorderSides.Top) != Constants.BorderSides.None)
                        {
                            size = new Size(size.Width, size.Height - this.Border.Wide);
                            mPoint = new Point(0, this.Border.Wide);
                        }
                        else if ((this.Border.Sides & Constants.BorderSides.Bottom) != Constants.BorderSides.None)
                        {
                            size = new Size(size.Width, size.Height - this.Border.Wide);
                            // A bottom-only border keeps the top at 0 and only shortens the
                            // height.
                            mPoint = new Point(0, 0);
                        }

                        // The horizontal adjustment keeps the Y already chosen above, so the
                        // vertical and horizontal results combine.
                        if ((this.Border.Sides & Constants.BorderSides.Left) == Constants.BorderSides.Left & (this.Border.Sides & Constants.BorderSides.Right) == Constants.BorderSides.Right)
                        {
                            size = new Size(size.Width - this.Border.Wide * 2, size.Height);
                            mPoint = new Point(this.Border.Wide, mPoint.Y);
                        }
                        else if ((this.Border.Sides & Constants.BorderSides.Left) == Constants.BorderSides.Left)
                        {
                            size = new Size(size.Width - this.Border.Wide, size.Height);
                            mPoint = new Point(this.Border.Wide, mPoint.Y);
                        }
                        else if ((this.Border.Sides & Constants.BorderSides.Right) == Constants.BorderSides.Right)
                        {
                            size = new Size(size.Width - this.Border.Wide, size.Height);
                            // A right-only border keeps X at 0 and only narrows the width.
                            mPoint = new Point(0, mPoint.Y);
                        }
                    }
                }

                // Example: Size 200x100, Border.Wide 2 on all sides, Padding 3 everywhere: the
                // border gives (2,2) 196x96, and the Padding then gives (5,5) 190x90.
                mPoint = new Point(mPoint.X + this.Padding.Left, mPoint.Y + this.Padding.Top);
                // No lower bound is applied, so borders and padding larger than the control
                // produce a negative width or height.
                size = new Size(size.Width - this.Padding.Left - this.Padding.Right, size.Height - this.Padding.Top - this.Padding.Bottom);

                return new Rectangle(mPoint, size);
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// Fits whole rows into pnlItem to set MaxItemsEachPage and MaxPages, and resizes Items so
        /// it holds exactly one object per visible row.
        /// </summary>
        private void CheckMaxItems(Graphics g)
        {
            try
            {
                // Only the height of this size is used below; it is one row's height including any
                // item separator.
                var ProperItemSize = Size.Empty;

                // The & evaluates both sides, so ConnectToDatabase(false) is called even when
                // Columns is null, and nothing changes unless it returns true.
                if (Columns is object & this.ConnectToDatabase(false))
                {
                    if (Columns.Count > 0)
                    {
                        // Row height is the tallest column's row height from GetMaxItemHeight.
                        ProperItemSize = new Size(this.GetMaxItemWidth(g, true), GetMaxItemHeight(g));

                        if (this.ShowSeperatorItem)
                        {
                            // The item separator belongs to each row, so it is added before
                            // dividing the panel height.
                            ProperItemSize = new Size(ProperItemSize.Width, ProperItemSize.Height + this.SeperatorWideItem);
                        }

                        // Example: a panel 200 high and rows 22 high give Floor(9.09) = 9 rows.
                        // The property is only assigned when the value differs, so an unchanged
                        // layout does not set it again.
                        if (this.MaxItemsEachPage != Math.Floor(this.pnlItem.Size.Height / (double)ProperItemSize.Height))
                        {
                            // If the row height is 0, the division yields Infinity or NaN, and the
                            // checked cast throws OverflowException, which the catch below logs,
                            // leaving the later steps undone.
                            this.MaxItemsEachPage = checked((int)Math.Floor(this.pnlItem.Size.Height / (double)ProperItemSize.Height));
                        }

                        // Example: with 9 rows fitting but RecordCount 5, only 5 rows are kept, so
                        // there are never more rows than records.
                        if (this.MaxItemsEachPage > this.RecordCount)
                        {
                            this.MaxItemsEachPage = this.RecordCount;
                        }

                        // A positive row count is needed before dividing RecordCount by it for the
                        // page count.
                        if (this.MaxItemsEachPage > 0)
                        {
                            // Example: 23 records at 9 per page give Ceiling(2.56) = 3 pages.
                            if (this.MaxPages != Math.Ceiling(this.RecordCount / (double)this.MaxItemsEachPage))
                            {
                                this.MaxPages = checked((int)Math.Ceiling(this.RecordCount / (double)this.MaxItemsEachPage));
                            }
                        }
                        else
                        {
                            // With no rows per page, whether from no records or a panel too short
                            // for one row, the page count is reset to 0.
                            if (this.MaxPages != 0)
                            {
                                this.MaxPages = 0;
                            }
                        }

                        if (Items.Count != this.MaxItemsEachPage)
                        {
                            // Example: 12 items and 9 rows: i runs 12, 11, 10, so three items are
                            // removed from the end and the first nine are kept.
                            if (Items.Count > this.MaxItemsEachPage)
                            {
                                int loopTo = Items.Count;
                                int loopTo1 = this.MaxItemsEachPage + 1;
                                for (int i = loopTo; i >= loopTo1; i += -1)
                                    Items.RemoveAt(Items.Count - 1);
                            }
                            else
                            {
                                // Example: 5 items and 9 rows: j runs 5 to 8, adding four new
                                // AdvancedListItem objects at the end.
                                int loopTo2 = Items.Count;
                                int loopTo3 = this.MaxItemsEachPage - 1;
                                for (int j = loopTo2; j <= loopTo3; j++)
                                {
                                    var newItem = new AdvancedListItem();
                                    Items.Add(newItem);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no columns there is nothing to lay out, so the row pool and both
                        // counters are emptied.
                        if (Items.Count > 0)
                            Items.Clear();

                        if (this.MaxItemsEachPage != 0)
                        {
                            this.MaxItemsEachPage = 0;
                        }

                        if (this.MaxPages != 0)
                        {
                            this.MaxPages = 0;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns the right edge of the furthest column, taken from CurrentLocation.X plus
        /// CurrentSize.Width and not from a sum of widths, plus one SeperatorWideColumn when column
        /// separators are shown; 0 when there are no columns or on error.
        /// </summary>
        private int GetMaxItemWidth(Graphics g, bool bWithFrozen)
        {
            try
            {
                int MaxWidth = 0;

                if (Columns.Count > 0)
                {
                    var collSortedList = Columns.SortedList();

                    int i = 0;
                    int loopTo = collSortedList.Count - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        // With bWithFrozen true every column counts; with false, frozen columns
                        // are skipped, giving the extent of the scrolling columns only.
                        if (bWithFrozen)
                        {
                            if (MaxWidth < collSortedList[i].CurrentLocation.X + collSortedList[i].CurrentSize.Width)
                            {
                                MaxWidth = collSortedList[i].CurrentLocation.X + collSortedList[i].CurrentSize.Width;
                            }
                        }
                        else
                        {
                            if (!collSortedList[i].Frozen)
                            {
                                if (MaxWidth < collSortedList[i].CurrentLocation.X + collSortedList[i].CurrentSize.Width)
                                {
                                    MaxWidth = collSortedList[i].CurrentLocation.X + collSortedList[i].CurrentSize.Width;
                                }
                            }
                        }
                    }

                    if (this.ShowSeperatorColumn)
                    {
                        // Example: columns ending at 50 and 132 with SeperatorWideColumn 2 give
                        // 132 + 2 = 134.
                        MaxWidth = MaxWidth + this.SeperatorWideColumn;
                    }
                }

                return MaxWidth;
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }

            return 0;
        }

        /// <summary>
        /// Unlike GetMaxItemWidth, this sums the CurrentSize widths of frozen columns and ignores
        /// their positions.
        /// </summary>
        private int GetMaxItemWidthOnlyFrozen(Graphics g)
        {
            try
            {
                int MaxWidth = 0;

                if (Columns.Count > 0)
                {
                    var collSortedList = Columns.SortedList();

                    int i = 0;
                    int loopTo = collSortedList.Count - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        if (collSortedList[i].Frozen)
                        {
                            MaxWidth = MaxWidth + collSortedList[i].CurrentSize.Width;

                            // One separator width is added per frozen column. Example: frozen
                            // widths 40 and 60 with SeperatorWideColumn 2 give 40 + 2 + 60 + 2 =
                            // 104.
                            if (this.ShowSeperatorColumn)
                            {
                                MaxWidth = MaxWidth + this.SeperatorWideColumn;
                            }
                        }
                    }
                }

                return MaxWidth;
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }

            return 0;
        }

        /// <summary>
        /// Returns the tallest row height that any column's style needs, including ItemPadding, or
        /// 0 when there are no columns or on error.
        /// </summary>
        private int GetMaxItemHeight(Graphics g)
        {
            try
            {
                int MaxHeight = 0;
                var newSize = Size.Empty;

                if (Columns.Count > 0)
                {
                    var collSortedList = Columns.SortedList();

                    int i = 0;
                    int loopTo = collSortedList.Count - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        // A style not matched by any case leaves newSize holding the previous
                        // column's value, or Size.Empty for the first column.
                        switch (collSortedList[i].Style)
                        {
                            case Constants.AdvancedListItemStyle.Text:
                                {
                                    // The single character "W" is measured as a sample line height
                                    // for the item label font.
                                    newSize = Function.Text.MeasureText(g, "W", this.ItemLabel.Font);
                                    // Text rows include the label's own padding as well as the
                                    // item padding added on the next line.
                                    newSize = new Size(newSize.Width + this.ItemLabel.Padding.Left + this.ItemLabel.Padding.Right, newSize.Height + this.ItemLabel.Padding.Top + this.ItemLabel.Padding.Bottom);
                                    // Example: text 15 high with label padding 2 and 2 and
                                    // ItemPadding 3 and 3 gives 15 + 4 + 6 = 25.
                                    newSize = new Size(newSize.Width, newSize.Height + this.ItemPadding.Top + this.ItemPadding.Bottom);
                                    break;
                                }

                            case Constants.AdvancedListItemStyle.TextAndImage:
                                {
                                    newSize = Function.Text.MeasureText(g, "W", this.ItemLabel.Font);

                                    // TextAndImage takes the taller of the text and the image, and
                                    // adds only ItemPadding, not the label padding.
                                    if (newSize.Height < this.ItemImageBox.ImageSize.Height)
                                    {
                                        newSize = new Size(newSize.Width, this.ItemImageBox.ImageSize.Height);
                                    }

                                    newSize = new Size(newSize.Width, newSize.Height + this.ItemPadding.Top + this.ItemPadding.Bottom);
                                    break;
                                }

                            case Constants.AdvancedListItemStyle.Image:
                                {
                                    // Image and Button rows are sized from ItemImageBox.ImageSize
                                    // alone. Example: a 32-pixel image with ItemPadding 3 and 3
                                    // gives 38.
                                    newSize = new Size(this.ItemImageBox.ImageSize.Width, this.ItemImageBox.ImageSize.Height);

                                    newSize = new Size(newSize.Width, newSize.Height + this.ItemPadding.Top + this.ItemPadding.Bottom);
                                    break;
                                }

                            case Constants.AdvancedListItemStyle.Button:
                                {
                                    newSize = new Size(this.ItemImageBox.ImageSize.Width, this.ItemImageBox.ImageSize.Height);

                                    newSize = new Size(newSize.Width, newSize.Height + this.ItemPadding.Top + this.ItemPadding.Bottom);
                                    break;
                                }
                        }

                        // Only the largest height across all columns is kept, so one tall column
                        // sets the height of every row.
                        if (newSize.Height > MaxHeight)
                        {
                            MaxHeight = newSize.Height;
                        }
                    }
                }

                return MaxHeight;
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }

            return 0;
        }

        /// <summary>
        /// Fills a strip directly below pnlColumn, as wide as the panel and SeperatorWideBetw high,
        /// in SeperatorColorBetw.
        /// </summary>
        private void DrawSeperatorBetw(Graphics g)
        {
            try
            {
                // Drawing needs both the ShowSeperatorBetw flag and an existing pnlColumn, since
                // the strip is placed from the panel's location and size.
                if (this.ShowSeperatorBetw & this.pnlColumn is object)
                {
                    // A Transparent colour skips the fill, so nothing is painted over what lies
                    // beneath.
                    if (!(this.SeperatorColorBetw == Color.Transparent))
                    {
                        // Example: pnlColumn at (5,5), 190x24, with SeperatorWideBetw 2 fills x 5
                        // to 194 and y 29 to 30.
                        g.FillRectangle(new SolidBrush(this.SeperatorColorBetw), new Rectangle(this.pnlColumn.Location.X, this.pnlColumn.Location.Y + this.pnlColumn.Size.Height, this.pnlColumn.Size.Width, this.SeperatorWideBetw));
                    }
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, this.cProjectName, this.cClassName, ErrorF.GetCalledMethod(this.cClassName, 1), ex, this.cTitle);

                ProjectData.ClearProjectError();
            }
        }
    }
}
