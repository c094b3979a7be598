/*
 * Pixel tests for the drawing base. Each test either shows a control on a form and reads back its
 * rendering with DrawToBitmap, or draws an unparented element straight into a Graphics over a
 * plain bitmap. It then samples single pixels, or counts the pixels of one colour in a rectangle.
 * Colours match with a tolerance, so antialiased and ClearType-shaded edge pixels still count.
 * Forms are shown and the message queue is pumped before each snapshot, so the first paint has
 * happened. Further tests check the Border size and offset arithmetic, change forwarding in
 * IBorder, and two list comparers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Controls;
using DrataTec.Model;
using Xunit;
using BorderStyle = DrataTec.Constants.BorderStyle;
using DrawMode = DrataTec.Constants.DrawMode;

namespace Tests
{
    /// <summary>
    /// The drawing base of the controls: IPanel, IControl, IComponent, Border, AdvancedLabel,
    /// ImageBox, and the list sorter.
    /// </summary>
    public class BaseTests
    {
        /// <summary>
        /// Renders the control at its own size into a new bitmap that the caller must dispose. For
        /// a Form, DrawToBitmap includes the title bar and frame, which is why the border test
        /// below offsets by the client origin.
        /// </summary>
        private static Bitmap Snapshot(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        /// <summary>
        /// Each of R, G and B must differ by less than 40, and alpha is ignored. For example, (230,
        /// 30, 30) matches Red because 25, 30 and 30 are all below 40, while (200, 0, 0) does not.
        /// </summary>
        private static bool Same(Color a, Color b)
        {
            return Math.Abs(a.R - b.R) < 40 && Math.Abs(a.G - b.G) < 40 && Math.Abs(a.B - b.B) < 40;
        }

        /// <summary>
        /// Scans columns from Left up to but not including Right, and rows likewise. The area must
        /// lie inside the bitmap, or GetPixel throws ArgumentOutOfRangeException.
        /// </summary>
        private static int Count(Bitmap bitmap, Rectangle area, Color color)
        {
            int n = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (Same(bitmap.GetPixel(x, y), color))
                        n++;
            return n;
        }

        [Fact]
        public void AdvancedLabelOnAFormShowsItsBorderAndText()
        {
            // The white form background ensures that any red or blue pixel in the snapshot comes
            // from the label itself.
            using (var form = new Form { ClientSize = new Size(240, 80), BackColor = Color.White })
            {
                var label = new AdvancedLabel();
                label.Parent = form;
                label.Location = new Point(10, 10);
                label.Size = new Size(200, 40);
                label.Text = "Systemkomponenten";
                label.FontColor = Color.Blue;
                label.Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold);
                label.Border.Color = Color.Red;
                label.Border.Wide = 2;
                // Show and DoEvents let the label paint once before DrawToBitmap reads it.
                form.Show();
                Application.DoEvents();

                using (Bitmap bitmap = Snapshot(label))
                {
                    // The frame runs along all four sides, two pixels wide.
                    Assert.True(Same(bitmap.GetPixel(0, 20), Color.Red));
                    // With Wide 2 on a 200x40 label, the frame covers columns 0-1 and 198-199 and
                    // rows 0-1 and 38-39, so (3,3) is already interior.
                    Assert.True(Same(bitmap.GetPixel(1, 20), Color.Red));
                    Assert.True(Same(bitmap.GetPixel(199, 20), Color.Red));
                    Assert.True(Same(bitmap.GetPixel(100, 0), Color.Red));
                    Assert.True(Same(bitmap.GetPixel(100, 39), Color.Red));
                    Assert.False(Same(bitmap.GetPixel(3, 3), Color.Red));
                    // The text lies inside the frame in its font colour, none of it on the frame.
                    Assert.True(Count(bitmap, new Rectangle(2, 2, 196, 36), Color.Blue) > 30);
                    Assert.Equal(0, Count(bitmap, new Rectangle(0, 0, 200, 2), Color.Blue));
                }

                // Hidden, the border goes away and with it the text.
                label.Border.Visible = false;
                // The text is emptied together with hiding the border, so the empty snapshot tests
                // both.
                label.Text = "";
                using (Bitmap bitmap = Snapshot(label))
                {
                    Assert.Equal(0, Count(bitmap, new Rectangle(0, 0, 200, 40), Color.Red));
                    Assert.Equal(0, Count(bitmap, new Rectangle(0, 0, 200, 40), Color.Blue));
                }

                form.Close();
            }
        }

        [Fact]
        public void OwnedLabelIsDrawnAtItsLocationInTheOwnersGraphics()
        {
            // A label made with IsOwnControl false has no parent; the owner paints it by Draw.
            var label = new AdvancedLabel(false);
            // The expected lime area is x 20..79 and y 30..49. Pixel (79,49) is its last pixel,
            // and (10,35) and (85,35) lie just left and right of it.
            label.Location = new Point(20, 30);
            label.Size = new Size(60, 20);
            label.BackColor = Color.Lime;
            label.Border.Visible = false;
            using (var bitmap = new Bitmap(100, 60))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                var rectangle = new Rectangle(label.Location, label.Size);
                // The test instance is passed as the sender, and the clip rectangle equals the
                // drawing rectangle.
                label.Draw(this, rectangle, new PaintEventArgs(g, rectangle));
                Assert.True(Same(bitmap.GetPixel(25, 35), Color.Lime));
                Assert.True(Same(bitmap.GetPixel(79, 49), Color.Lime));
                Assert.True(Same(bitmap.GetPixel(10, 35), Color.White));
                Assert.True(Same(bitmap.GetPixel(85, 35), Color.White));

                // Drawn without the background, it leaves what lies under it.
                g.Clear(Color.White);
                // The extra false argument leaves out the background fill, so the white under the
                // label survives.
                label.Draw(this, rectangle, new PaintEventArgs(g, rectangle), false);
                Assert.True(Same(bitmap.GetPixel(25, 35), Color.White));
            }
        }

        [Fact]
        public void OwnedImageBoxDrawsItsImageAtImageSizeWhereAlignPutsIt()
        {
            using (var red = new Bitmap(4, 4))
            using (var bitmap = new Bitmap(60, 60))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                using (Graphics r = Graphics.FromImage(red))
                    r.Clear(Color.Red);
                // The 4x4 red image is scaled to ImageSize 10x10 and aligned bottom-right in the
                // box (10,10,30,30). It ends at 40, so it occupies x and y 30..39: (35,35) and
                // (31,31) are red, while (28,35) just left of it and (15,15) are white.
                var box = new ImageBox(false) { Location = new Point(10, 10), Size = new Size(30, 30), Image = red, ImageChangeSize = true, ImageSize = new Size(10, 10), Align = ContentAlignment.BottomRight };
                box.Border.Visible = false;
                g.Clear(Color.White);
                box.Draw(this, g);
                Assert.True(Same(bitmap.GetPixel(35, 35), Color.Red));
                Assert.True(Same(bitmap.GetPixel(31, 31), Color.Red));
                Assert.True(Same(bitmap.GetPixel(28, 35), Color.White));
                Assert.True(Same(bitmap.GetPixel(15, 15), Color.White));

                // Without ImageChangeSize and UseAlign the image keeps its size at the top left.
                box.ImageChangeSize = false;
                box.UseAlign = false;
                g.Clear(Color.White);
                box.Draw(this, g);
                Assert.True(Same(bitmap.GetPixel(12, 12), Color.Red));
                Assert.True(Same(bitmap.GetPixel(15, 15), Color.White));
            }
        }

        [Fact]
        public void PanelFillsItsBackColorAndNothingWithoutAParent()
        {
            using (var form = new Form { ClientSize = new Size(120, 80) })
            {
                var panel = new IPanel();
                panel.BackColor = Color.Lime;
                panel.Size = new Size(50, 40);
                // Before it has a parent, the panel's snapshot shows no lime at its centre.
                using (Bitmap bitmap = Snapshot(panel))
                    Assert.False(Same(bitmap.GetPixel(25, 20), Color.Lime));

                panel.Parent = form;
                form.Show();
                Application.DoEvents();
                using (Bitmap bitmap = Snapshot(panel))
                {
                    // Once the panel is parented and shown, lime fills it from just inside the
                    // top-left corner (1,1) to just inside the bottom-right corner (48,38).
                    Assert.True(Same(bitmap.GetPixel(1, 1), Color.Lime));
                    Assert.True(Same(bitmap.GetPixel(48, 38), Color.Lime));
                }

                form.Close();
            }
        }

        [Fact]
        public void BorderRoomFollowsStyleSidesAndPadding()
        {
            var border = new Border(false);
            // A default border takes one pixel on each side, so the size grows by 2 and content
            // starts at (1,1).
            Assert.Equal(new Size(2, 2), border.GetAbsoluteSize());
            Assert.Equal(new Point(1, 1), border.GetAbsoluteLocation());

            border.Style = BorderStyle.Fixed3D;
            border.Wide = 2;
            border.Sides = BorderSides.Left | BorderSides.Bottom;
            border.Padding = new Padding(1, 5, 7, 3);
            // Only the chosen sides and their padding count. Left gives 6, matching three
            // two-pixel lines, plus padding left 1, for width 7. Bottom gives 6 plus padding
            // bottom 3, for height 9. The offset is (6+1, 0) because the top side is not drawn.
            Assert.Equal(new Size(6 + 1, 6 + 3), border.GetAbsoluteSize());
            Assert.Equal(new Point(7, 0), border.GetAbsoluteLocation());

            border.Style = BorderStyle.None;
            // With no style, only the padding of the chosen sides remains: left 1 and bottom 3.
            Assert.Equal(new Size(1, 3), border.GetAbsoluteSize());
            // A Wide value of zero is rejected when it is set.
            Assert.Throws<ArgumentOutOfRangeException>(() => border.Wide = 0);
        }

        [Fact]
        public void Fixed3DBorderDrawsThreeLinesFromTheOutsideIn()
        {
            var border = new Border(false) { Style = BorderStyle.Fixed3D, Sides = BorderSides.Top, Color = Color.Red, SecondColor = Color.Lime, ThirdColor = Color.Blue };
            using (var bitmap = new Bitmap(40, 20))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                border.Draw(this, new Rectangle(5, 5, 30, 10), g);
                // From the rectangle's top edge at y 5 inward, the three one-pixel lines are
                // Color, SecondColor and ThirdColor. Row 8 and everything outside the rectangle
                // stay white.
                Assert.True(Same(bitmap.GetPixel(10, 5), Color.Red));
                Assert.True(Same(bitmap.GetPixel(10, 6), Color.Lime));
                Assert.True(Same(bitmap.GetPixel(10, 7), Color.Blue));
                Assert.True(Same(bitmap.GetPixel(10, 8), Color.White));
                Assert.True(Same(bitmap.GetPixel(10, 4), Color.White));
                Assert.True(Same(bitmap.GetPixel(4, 5), Color.White));
            }
        }

        [Fact]
        public void BorderWithAParentPaintsOnTheParentsPaintUntilDisposed()
        {
            using (var form = new Form { ClientSize = new Size(100, 60), BackColor = Color.White })
            {
                // This Border has a parent, so it draws onto the form's own paint instead of being
                // drawn by an owner.
                var border = new Border { Color = Color.Red, Wide = 3 };
                border.Parent = form;
                form.Show();
                Application.DoEvents();
                using (Bitmap bitmap = Snapshot(form))
                {
                    Rectangle client = form.RectangleToScreen(form.ClientRectangle);
                    // dx and dy are the client area's offset inside the window bitmap, converting
                    // client coordinates to snapshot coordinates. Client x 1 lies within the
                    // three-pixel frame, and x 50 lies in the white middle.
                    int dx = client.X - form.Bounds.X, dy = client.Y - form.Bounds.Y;
                    Assert.True(Same(bitmap.GetPixel(dx + 1, dy + 30), Color.Red));
                    Assert.True(Same(bitmap.GetPixel(dx + 50, dy + 30), Color.White));
                }

                // After Dispose, the next repaint of the form no longer shows the frame.
                border.Dispose();
                using (Bitmap bitmap = Snapshot(form))
                {
                    Rectangle client = form.RectangleToScreen(form.ClientRectangle);
                    int dx = client.X - form.Bounds.X, dy = client.Y - form.Bounds.Y;
                    Assert.False(Same(bitmap.GetPixel(dx + 1, dy + 30), Color.Red));
                }

                form.Close();
            }
        }

        [Fact]
        public void BorderStatesPassTheirChangesOnUntilReplaced()
        {
            var borders = new IBorder();
            int changes = 0;
            // Counts every PropertyChanged event that IBorder raises, including those raised for
            // changes inside its state borders.
            borders.PropertyChanged += (s, e) => changes++;
            borders.Hover.Color = Color.Red;
            Assert.Equal(1, changes);

            Border old = borders.Hover;
            borders.Hover = new Border(false);
            changes = 0;
            // The replaced border has been detached: changing it raises nothing on IBorder, while
            // the newly assigned Hover does raise one event.
            old.Color = Color.Blue;
            Assert.Equal(0, changes);
            borders.Hover.Wide = 3;
            Assert.Equal(1, changes);
        }

        [Fact]
        public void ListViewItemComparerSortsNumbersByValueAndTextWithoutCase()
        {
            var comparer = new ListViewItemComparer();
            var nine = new ListViewItem(new[] { "b", "9" });
            var ten = new ListViewItem(new[] { "A", "10" });
            // Order None keeps the order.
            Assert.Equal(0, comparer.Compare(nine, ten));

            comparer.Order = SortOrder.Ascending;
            comparer.SortColumn = 1;
            // Column 1 compares as numbers: 9 < 10 gives a negative result, where text order would
            // put "10" first. Column 0 ignores case, so "b" > "A" gives a positive result, and
            // Descending turns it negative.
            Assert.True(comparer.Compare(nine, ten) < 0);
            comparer.SortColumn = 0;
            Assert.True(comparer.Compare(nine, ten) > 0);
            comparer.Order = SortOrder.Descending;
            Assert.True(comparer.Compare(nine, ten) < 0);
            // A missing column sorts as empty text.
            comparer.SortColumn = 5;
            // Neither item has a column 5, so both read as empty text and compare equal.
            Assert.Equal(0, comparer.Compare(nine, ten));

            using (var listView = new ListView { Sorting = SortOrder.Descending })
                Assert.Equal(SortOrder.Descending, new ListViewItemComparer(listView).Order);
        }

        [Fact]
        public void PropertyDescriptorComparerFailsTheSortOnValuesItCannotCompare()
        {
            // A Point is not comparable: the sort fails, the order is not left to chance.
            var comparer = new PropertyDescriptorComparer<Control>(TypeDescriptor.GetProperties(typeof(Control))["Location"], ListSortDirection.Ascending);
            var labels = new System.Collections.Generic.List<Control> { new Label { Left = 3 }, new Label { Left = 1 }, new Label { Left = 2 } };
            using (var closer = new Timer { Interval = 50 })
            {
                // Closes any open form whose type name contains MessageBox every 50 ms, so a
                // dialog shown during the sort cannot keep Sort from returning.
                closer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                        form.Close();
                };
                closer.Start();
                Assert.Throws<InvalidOperationException>(() => labels.Sort(comparer));
            }
        }
    }
}
