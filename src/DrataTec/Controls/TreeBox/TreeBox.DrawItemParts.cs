/*
 * Raises the TreeBox's property-changed and item-click events and draws the parts of one item: its
 * image, its text, its button and its menu button. It also holds a recursive sub-item removal and
 * the client-rectangle calculation. Each draw method reuses the shared ImageBox or Label. It sets
 * position, size, colors and image on that object, then calls Draw, so any property a method
 * leaves unset keeps the value from the previous draw. DrawButton and DrawMenuButton store the
 * bounds they drew on the item itself, and DrawText can change SelectedItem while painting. Every
 * method catches its own exceptions and reports them through ErrorF instead of letting them
 * escape.
 */
#pragma warning disable 0109

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using Constants = DrataTec.Constants;
using System.Drawing; 
using System.Windows.Forms;
using DrataTec.Function;
using DrataTec.Model;

namespace DrataTec.Controls.TreeBox
{
    partial class TreeBox : DrataTec.Model.IControl
    {

        #region "Event"

        // -- Eigenschaft geändert

        internal void OnArrowColorChanged(System.EventArgs e)
        {
            // The try/catch means an exception thrown by any subscriber is reported to the console
            // through ErrorF and then swallowed, so the code that raised the property change
            // carries on.
            try
            {
                // The delegate is copied into a local first, so a handler that unsubscribes
                // between the null check and the call cannot turn the invocation into a null call.
                EventHandler ArrowColorChangedEvent = this.ArrowColorChangedEvent;
                if (ArrowColorChangedEvent != null)
                    ArrowColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError bracket the report so the Visual Basic Err
                // state is set while ErrorF.Show runs and is reset afterwards.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        /// <summary>
        /// Same raise-and-report pattern as OnArrowColorChanged, for the ArrowSizeChanged event.
        /// </summary>
        internal void OnArrowSizeChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ArrowSizeChangedEvent = this.ArrowSizeChangedEvent;
                if (ArrowSizeChangedEvent != null)
                    ArrowSizeChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }
        /// <summary>
        /// Raises ShowRoundedRectangleChanged; that setting also decides whether the draw methods
        /// below switch the shared ImageBox to rounded corners.
        /// </summary>
        internal void OnShowRoundedRectangleChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ShowRoundedRectangleChangedEvent = this.ShowRoundedRectangleChangedEvent;
                if (ShowRoundedRectangleChangedEvent != null)
                    ShowRoundedRectangleChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }
        internal void OnShowImageChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ShowImageChangedEvent = this.ShowImageChangedEvent;
                if (ShowImageChangedEvent != null)
                    ShowImageChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }
        /// <summary>
        /// Raises ScrollBarWidthChanged with the same local-copy and swallow-on-error behaviour as
        /// the other raisers.
        /// </summary>
        internal void OnScrollBarWidthChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ScrollBarWidthChangedEvent = this.ScrollBarWidthChangedEvent;
                if (ScrollBarWidthChangedEvent != null)
                    ScrollBarWidthChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        internal void OnScrollBarColorChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ScrollBarColorChangedEvent = this.ScrollBarColorChangedEvent;
                if (ScrollBarColorChangedEvent != null)
                    ScrollBarColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        /// <summary>
        /// Raises ShowButtonChanged; a handler failure is reported, not rethrown.
        /// </summary>
        internal void OnShowButtonChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ShowButtonChangedEvent = this.ShowButtonChangedEvent;
                if (ShowButtonChangedEvent != null)
                    ShowButtonChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        internal void OnItemSpaceChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ItemSpaceChangedEvent = this.ItemSpaceChangedEvent;
                if (ItemSpaceChangedEvent != null)
                    ItemSpaceChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        internal void OnItemSelectedFontColorChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ItemSelectedFontColorChangedEvent = this.ItemSelectedFontColorChangedEvent;
                if (ItemSelectedFontColorChangedEvent != null)
                    ItemSelectedFontColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        internal void OnItemSelectedBackColorChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ItemSelectedBackColorChangedEvent = this.ItemSelectedBackColorChangedEvent;
                if (ItemSelectedBackColorChangedEvent != null)
                    ItemSelectedBackColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        /// <summary>
        /// Raises ItemPaddingChanged; like every raiser here it does nothing when no handler is
        /// attached.
        /// </summary>
        internal void OnItemPaddingChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ItemPaddingChangedEvent = this.ItemPaddingChangedEvent;
                if (ItemPaddingChangedEvent != null)
                    ItemPaddingChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        internal void OnItemHoverFontColorChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ItemHoverFontColorChangedEvent = this.ItemHoverFontColorChangedEvent;
                if (ItemHoverFontColorChangedEvent != null)
                    ItemHoverFontColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        internal void OnItemHoverBackColorChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ItemHoverBackColorChangedEvent = this.ItemHoverBackColorChangedEvent;
                if (ItemHoverBackColorChangedEvent != null)
                    ItemHoverBackColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        internal void OnItemFontColorChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ItemFontColorChangedEvent = this.ItemFontColorChangedEvent;
                if (ItemFontColorChangedEvent != null)
                    ItemFontColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        internal void OnItemBackColorChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ItemBackColorChangedEvent = this.ItemBackColorChangedEvent;
                if (ItemBackColorChangedEvent != null)
                    ItemBackColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        /// <summary>
        /// Raises ItemFontChanged; DrawText applies ItemFont both when measuring the label height
        /// and when drawing it.
        /// </summary>
        internal void OnItemFontChanged(System.EventArgs e)
        {
            try
            {
                EventHandler ItemFontChangedEvent = this.ItemFontChangedEvent;
                if (ItemFontChangedEvent != null)
                    ItemFontChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }


        // -- Element angeklickt
        internal void OnItemClicked(TreeBoxItemEventArgs e, System.Windows.Forms.MouseEventArgs mouse)
        {
            // The click raisers differ from the property raisers only in the delegate type:
            // TreeBoxItemEventHandler takes the item arguments and the original mouse arguments,
            // so handlers can check the button and position.
            try
            {
                TreeBoxItemEventHandler ItemClickedEvent = this.ItemClickedEvent;
                if (ItemClickedEvent != null)
                    ItemClickedEvent(this, e, mouse);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        /// <summary>
        /// Double-click counterpart of OnItemClicked, with the same three-argument handler and
        /// error reporting.
        /// </summary>
        internal void OnItemDoubleClicked(TreeBoxItemEventArgs e, System.Windows.Forms.MouseEventArgs mouse)
        {
            try
            {
                TreeBoxItemEventHandler ItemDoubleClickedEvent = this.ItemDoubleClickedEvent;
                if (ItemDoubleClickedEvent != null)
                    ItemDoubleClickedEvent(this, e, mouse);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        /// <summary>
        /// Raised for clicks on an item's button, the one whose bounds DrawButton records on the
        /// item.
        /// </summary>
        internal void OnItemButtonClicked(TreeBoxItemEventArgs e, System.Windows.Forms.MouseEventArgs mouse)
        {
            try
            {
                TreeBoxItemEventHandler ItemButtonClickedEvent = this.ItemButtonClickedEvent;
                if (ItemButtonClickedEvent != null)
                    ItemButtonClickedEvent(this, e, mouse);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();


            }
        }

        /// <summary>
        /// Raised for clicks on the menu button, the one whose bounds DrawMenuButton records on the
        /// item.
        /// </summary>
        internal void OnItemMenuButtonClicked(TreeBoxItemEventArgs e, System.Windows.Forms.MouseEventArgs mouse)
        {
            try
            {
                TreeBoxItemEventHandler ItemMenuButtonClickedEvent = this.ItemMenuButtonClickedEvent;
                if (ItemMenuButtonClickedEvent != null)
                    ItemMenuButtonClickedEvent(this, e, mouse);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();

            }
        }

        #endregion "Event"

        #region "Draw"
        /// <summary>
        /// Draws the item's image at the left of the item row, vertically centred on ItemHeight,
        /// using the control-wide ImageSize rather than the image's own size.
        /// </summary>
        private void DrawImage(Point Location, Size Size, int ItemHeight, Graphics g, TreeBoxItem Item)
        {
            try
            {
                // Both null checks are evaluated because the non-short-circuit operator is used; a
                // null Item makes Item.Image throw, which lands in the catch and is reported to
                // the debug console.
                if (ImageBox is object & Item.Image is object)
                {
                    ImageBox.Image = Item.Image;
                    // Centring uses doubles before rounding: with ItemHeight 30 and
                    // ImageSize.Height 16 the offset is 15 - 8 = 7; with ItemHeight 25 it is 12.5
                    // - 8 = 4.5, which Math.Round's default to-even rounding turns into 4.
                    ImageBox.Location = new Point(Location.X, (int)Math.Round(Location.Y + (ItemHeight / 2d - ImageSize.Height / 2d)));
                    ImageBox.Size = new Size(ImageSize.Width, ImageSize.Height);
                    ImageBox.BackColor = Item.ImageBackColor;
                    // ImageChangeSize plus ImageSize makes the box scale the picture to ImageSize,
                    // so a larger image still fits the fixed slot.
                    ImageBox.ImageChangeSize = true;
                    ImageBox.ImageSize = new Size(ImageSize.Width, ImageSize.Height);
                    ImageBox.Border.Visible = false;
                    // Rounded corners are only switched on here, never off, so the shared ImageBox
                    // keeps whatever corner setting an earlier draw left when this flag is false.
                    if (ShowRoundedRectangle)
                        ImageBox.RoundedCorners = true;
                    ImageBox.Draw(this, g);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();
            }
        }



        /// <summary>
        /// Builds the display text (with search highlighting when the item is the current search
        /// hit), sizes and centres the shared Label, picks its font color from the item state and
        /// draws it.
        /// </summary>
        private void DrawText(Point Location, Size Size, int ItemHeight, Graphics g, TreeBoxItem Item)
        {
            try
            {
                if (Label is object)
                {
                    string Text;
                    // Highlighting applies only to the single item held in SearchItem; every other
                    // item draws its plain text.
                    if (SearchItem is object)
                    {
                        if (SearchItem.Equals(Item))
                        {
                            // With SearchWithSelect, painting the search hit also makes it the
                            // selected item; the Equals check avoids reassigning SelectedItem when
                            // it already holds this item.
                            if (SearchWithSelect)
                            {
                                if (SelectedItem is object)
                                {
                                    if (!SelectedItem.Equals(Item)) SelectedItem = Item;
                                }

                                else
                                {
                                    SelectedItem = Item;
                                }
                            }
                            // InStr is one-based and compares case-insensitively here, so
                            // searching "alp" in "Alpha" gives pos 1.
                            int pos = Strings.InStr(Item.Text, SearchText, CompareMethod.Text);
                            // Every case-insensitive occurrence of SearchText is replaced by the
                            // text taken from the first match via Mid, wrapped in a color tag
                            // built from SearchFontColor's R, G and B values and closed by the
                            // default tag. For example "Alpha" with search "ALP" keeps "Alp"
                            // inside the colored span.
                            Text = Strings.Replace(Item.Text, SearchText, "<#f:" + SearchFontColor.R.ToString() + "," + SearchFontColor.G.ToString() + "," + SearchFontColor.B.ToString() + ">" + Strings.Mid(Item.Text, pos, SearchText.Length) + "<#d>", 1, -1, CompareMethod.Text);
                        }

                        else
                        {
                            Text = Item.Text;
                        }
                    }

                    else
                    {
                        Text = Item.Text;
                    }

                    Label.Text = Text;
                    // The height is measured for the final text at the available width with
                    // ItemFont, so wrapped or tagged text gets the height it needs before it is
                    // centred.
                    Label.Size = new Size(Size.Width, Label.GetMaxHeight(g, true, true, Size.Width, Label.Text, false, ItemFont, false));
                    // Same centring arithmetic as DrawImage, but based on the label's measured
                    // height: ItemHeight 24 and label height 15 give 12 - 7.5 = 4.5, which rounds
                    // to 4.
                    Label.Location = new Point(Location.X, (int)Math.Round(Location.Y + (ItemHeight / 2d - Label.Size.Height / 2d)));
                    Label.BackColor = Color.Transparent;
                    Label.Font = ItemFont;
                    // Color precedence is UseItemTextColor first, then disabled (control or item),
                    // then hover, then selected, then the normal ItemFontColor.
                    if (UseItemTextColor)
                        Label.FontColor = Item.TextColor;
                    else if ((!Enabled | !Item.Enabled))
                        Label.FontColor = DisabledFontColor;
                    else if (HoverItem is null)
                    {
                        if (SelectedItem is object)
                        {
                            if (SelectedItem.Equals(Item))
                                Label.FontColor = ItemSelectedFontColor;
                            else
                            {
                                Label.FontColor = ItemFontColor;
                            }
                        }

                        else
                        {
                            Label.FontColor = ItemFontColor;
                        }
                    }
                    else
                    {
                        // The hover color is used only in Hover mode; in any other mode a hovered
                        // item falls through to the selected or normal color below.
                        if (Mode == TreeBoxMode.Hover & HoverItem.Equals(Item))
                            Label.FontColor = ItemHoverFontColor;
                        else
                        {
                            if (SelectedItem is object)
                            {
                                if (SelectedItem.Equals(Item))
                                    Label.FontColor = ItemSelectedFontColor;
                                else
                                {
                                    Label.FontColor = ItemFontColor;
                                }
                            }

                            else
                            {
                                Label.FontColor = ItemFontColor;
                            }
                        }
                    }

                    // DotAtEnd is set before drawing on every call, so the shared Label always
                    // shortens overflowing text the same way.
                    Label.DotAtEnd = true;
                    // Only when the horizontal scrollbar is at its maximum does the style matter:
                    // Style2 then draws with true and Style1 with false. A Style matching neither
                    // case draws no text in that position.
                    if (HScroll.Value == HScroll.Maximum)
                    {
                        switch (Style)
                        {
                            case TreeBoxStyle.Style1:
                                {
                                    Label.Draw(this, g, false);
                                    break;
                                }

                            case TreeBoxStyle.Style2:
                                {
                                    Label.Draw(this, g, true);
                                    break;
                                }
                        }
                    }

                    else
                    {
                        // Away from the scroll maximum every style draws with false.
                        Label.Draw(this, g, false);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        /// Searches the tree below Item depth-first and removes the first child equal to
        /// SearchItem, returning true as soon as one removal happens. It returns false when nothing
        /// matches, when Item has no children, or when an exception is reported.
        /// </summary>
        private bool RemoveSubItem(TreeBoxItem Item, TreeBoxItem SearchItem)
        {

            try
            {
                bool Return = false;

                {
                    var withBlock = Item;
                    // The upper bound is read once; this is only safe because the loop returns
                    // immediately after the one removal it makes, so no index is visited after the
                    // list shrinks.
                    int loopTo = withBlock.Items.Count - 1;
                    for (int i = 0; i <= loopTo; i++)
                    {
                        if (withBlock.Items[i].Equals(SearchItem))
                        {
                            // The direct child is checked before descending, so a match at a
                            // shallower level is removed before deeper branches of later siblings
                            // are searched.
                            withBlock.Items.Remove(SearchItem);
                            return true;
                        }

                        else if (withBlock.Items[i].Items.Count > 0)
                        {
                            // Only children that have their own children are searched, and the
                            // first branch that reports a removal ends the whole search.
                            Return = RemoveSubItem(withBlock.Items[i], SearchItem);
                            if (Return)
                                return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();
            }

            return false;
        }


        /// <summary>
        /// Draws the item's own button when it has a ButtonImage. It chooses normal or hover image
        /// and color, places the button by Style and records the final bounds on the item.
        /// </summary>
        private void DrawButton(Point Location, Size Size, int ItemHeight, Graphics g, TreeBoxItem Item)
        {
            try
            {
                if (Item.ButtonImage is object & ImageBox is object)
                {
                    // The hover image is used only when the mode is HoverButton, this item is the
                    // HoverButtonItem and a ButtonHoverImage exists; otherwise ButtonImage is
                    // shown.
                    if (HoverButtonItem is object)
                    {
                        if (Mode == TreeBoxMode.HoverButton & HoverButtonItem.Equals(Item))
                        {
                            if (Item.ButtonHoverImage is object)
                                ImageBox.Image = Item.ButtonHoverImage;
                            else
                            {
                                ImageBox.Image = Item.ButtonImage;
                            }
                        }

                        else
                        {
                            ImageBox.Image = Item.ButtonImage;
                        }
                    }

                    else
                    {
                        ImageBox.Image = Item.ButtonImage;
                    }

                    switch (Style)
                    {
                        case TreeBoxStyle.Style1:
                            {
                                // Style1 right-aligns the button with a 10-pixel margin:
                                // Location.X 20, Size.Width 200 and ImageSize.Width 16 give X = 20
                                // + 200 - 16 - 10 = 194.
                                ImageBox.Location = new Point(Location.X + Size.Width - ImageSize.Width - 10, (int)Math.Round(Location.Y + (ItemHeight / 2d - ImageSize.Height / 2d)));
                                break;
                            }

                        case TreeBoxStyle.Style2:
                            {
                                // Style2 puts the button at the start of the area passed in, where
                                // DrawImage would put the image.
                                ImageBox.Location = new Point(Location.X, (int)Math.Round(Location.Y + (ItemHeight / 2d - ImageSize.Height / 2d)));
                                break;
                            }
                    }

                    ImageBox.Size = new Size(ImageSize.Width, ImageSize.Height);
                    ImageBox.Border.Visible = false;
                    // The hover background follows the same rule as the hover image: HoverButton
                    // mode and this item must both match.
                    if (HoverButtonItem is object)
                    {
                        if (Mode == TreeBoxMode.HoverButton & HoverButtonItem.Equals(Item))
                            ImageBox.BackColor = ItemButtonHoverBackColor;
                        else
                        {
                            ImageBox.BackColor = ItemButtonBackColor;
                        }
                    }

                    else
                    {
                        ImageBox.BackColor = ItemButtonBackColor;
                    }

                    ImageBox.ImageChangeSize = true;
                    ImageBox.ImageSize = new Size(ImageSize.Width, ImageSize.Height);
                    // The stored location and size come from the shared ImageBox after they are
                    // set, so they describe exactly where this button was just painted.
                    Item.CurrentButtonLocation = ImageBox.Location;
                    Item.CurrentButtonSize = ImageBox.Size;
                    if (ShowRoundedRectangle)
                        ImageBox.RoundedCorners = true;
                    ImageBox.Draw(this, g);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        /// Draws the menu button with ItemMenuImage, swapping to ItemHoverMenuImage when
        /// MouseOnItemMenuButton returns this item. Its background follows the item's row state,
        /// and its bounds are recorded on the item.
        /// </summary>
        private void DrawMenuButton(Point Location, Size Size, int ItemHeight, Graphics g, TreeBoxItem Item)
        {
            try
            {
                if (ImageBox is object)
                {
                    // MouseOnItemMenuButton is called once per draw and its result is compared to
                    // this item; if it returns null, the normal menu image stays.
                    var MouseOnTreeItem = MouseOnItemMenuButton();
                    ImageBox.Image = ItemMenuImage;
                    if (MouseOnTreeItem is object)
                    {
                        if (MouseOnTreeItem.Equals(Item))
                        {
                            // Without an ItemHoverMenuImage the normal image set just above is
                            // kept, even while the mouse is over this item.
                            if (ItemHoverMenuImage is object)
                                ImageBox.Image = ItemHoverMenuImage;
                        }
                    }

                    switch (Style)
                    {
                        case TreeBoxStyle.Style1:
                            {
                                ImageBox.Location = new Point(Location.X + Size.Width - ImageSize.Width - 10, (int)Math.Round(Location.Y + (ItemHeight / 2d - ImageSize.Height / 2d)));
                                break;
                            }

                        case TreeBoxStyle.Style2:
                            {
                                // Style2 places the menu button just past the given area:
                                // Location.X 20 and Size.Width 200 give X = 220.
                                ImageBox.Location = new Point(Location.X + Size.Width, (int)Math.Round(Location.Y + (ItemHeight / 2d - ImageSize.Height / 2d)));
                                break;
                            }
                    }

                    ImageBox.Size = new Size(ImageSize.Width, ImageSize.Height);
                    ImageBox.Border.Visible = false;
                    // The background starts as ItemBackColor and is overwritten in order, so hover
                    // beats selected and selected beats normal. Unlike DrawText, the hover color
                    // here does not depend on Mode.
                    ImageBox.BackColor = ItemBackColor;
                    if (SelectedItem is object)
                    {
                        if (SelectedItem.Equals(Item))
                            ImageBox.BackColor = ItemSelectedBackColor;
                    }

                    if (HoverItem is object)
                    {
                        if (HoverItem.Equals(Item))
                            ImageBox.BackColor = ItemHoverBackColor;
                    }

                    ImageBox.ImageChangeSize = true;
                    ImageBox.ImageSize = new Size(ImageSize.Width, ImageSize.Height);
                    // Recording the bounds ties the item to where its menu button was last
                    // painted.
                    Item.CurrentMenuButtonLocation = ImageBox.Location;
                    Item.CurrentMenuButtonSize = ImageBox.Size;
                    if (ShowRoundedRectangle)
                        ImageBox.RoundedCorners = true;
                    ImageBox.Draw(this, g);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();
            }
        }

        #endregion "Draw"
        /// <summary>
        /// Returns the area inside the border: the border's absolute location and the control size
        /// minus the border's absolute size when the border is visible, otherwise the whole control
        /// from 0,0.
        /// </summary>
        private Rectangle GetClientRectangle()
        {
            try
            {
                Point Location;
                Size Size;
                if (Border is object)
                {
                    if (Border.Visible)
                    {
                        Location = Border.GetAbsoluteLocation();
                        Size = Border.GetAbsoluteSize();
                        // With a 300x200 control and a border absolute size of 4x4 the result is
                        // 296x196 at the border's location.
                        Size = new Size(this.Size.Width - Size.Width, this.Size.Height - Size.Height);
                    }

                    else
                    {
                        Location = new Point(0, 0);
                        Size = this.Size;
                    }
                }

                else
                {
                    // A missing Border is thrown here and caught just below, so callers never see
                    // the exception; they get Rectangle.Empty after it is reported.
                    throw new ArgumentNullException("Border");
                }

                {
                    // The rectangle is built only after both branches have assigned Location and
                    // Size.
                    var withBlock = new Rectangle(Location, Size);
                    return withBlock;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "QX-DEVSTATION");
                ProjectData.ClearProjectError();
            }

            // Reached only through the catch, so a zero-sized empty rectangle marks a failed
            // calculation.
            return Rectangle.Empty;
        }


    }
}
