/*
 * Shows each composite control on a real form, lets it paint through Refresh and
 * Application.DoEvents, and then drives it with mouse events raised by reflection on Control's
 * protected handlers. The tests aim at points read back from the control's own layout after
 * painting (item locations and sizes, arrow, row and star rectangles), so every check runs after a
 * Refresh. Click also moves the system cursor because the tree and menu read the cursor in their
 * hit tests, while Raise only passes the coordinates in the event. Each test then checks which
 * events fired and what the control now holds as selected, expanded or visible.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrataTec.Controls;
using DrataTec.Controls.AdvancedMenu;
using DrataTec.Controls.ProjectList;
using DrataTec.Controls.TreeBox;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The composite controls: the tree, the menu and the text box with its watermark.
    /// </summary>
    public class CompositeTests
    {
        /// <summary>
        /// Puts the cursor over the point and raises the control's MouseClick there, as a click
        /// does; the controls read the cursor position in their hit tests.
        /// </summary>
        private static void Click(Control control, Point point)
        {
            // The point is in the control's client coordinates and is turned into screen
            // coordinates for the cursor.
            Cursor.Position = control.PointToScreen(point);
            // Pumping messages before and after the click lets the control handle the cursor move
            // and anything the click queues before the test reads its state.
            Application.DoEvents();
            // OnMouseClick is protected; invoking the base MethodInfo still dispatches to the
            // control's own override.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
            Application.DoEvents();
        }

        /// <summary>
        /// Like Click but without moving the cursor; a method name of OnMouseDoubleClick sends a
        /// click count of 2, any other sends 1.
        /// </summary>
        private static void Raise(Control control, string method, Point point)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, method == "OnMouseDoubleClick" ? 2 : 1, point.X, point.Y, 0) });
            Application.DoEvents();
        }

        /// <summary>
        /// Integer halves, so location (10, 20) with size (31, 15) gives (25, 27).
        /// </summary>
        private static Point Middle(Point location, Size size)
        {
            return new Point(location.X + size.Width / 2, location.Y + size.Height / 2);
        }

        [Fact]
        public void TreeBoxOpensAnItemWithChildrenOnAClickOfItsArrow()
        {
            using (var form = new Form { ClientSize = new Size(300, 240) })
            {
                var tree = new TreeBox { Location = new Point(0, 0), Size = new Size(300, 240) };
                form.Controls.Add(tree);
                var parent = new TreeBoxItem("Projekte");
                var child = new TreeBoxItem("Projekt 1");
                parent.Items.Add(child);
                tree.Items.Add(parent);
                tree.Items.Add(new TreeBoxItem("Benutzer"));
                TreeBoxItem clicked = null;
                tree.ItemClicked += (s, e, m) => clicked = e.Item;
                form.Show();
                // Item positions and arrow sizes are read only after this paint, which lays the
                // items out.
                tree.Refresh();
                Application.DoEvents();

                // Closed, the child is not laid out; a click on the arrow opens the item.
                Assert.False(parent.Expanded);
                // A positive arrow width shows the item with a child got an arrow to aim at.
                Assert.True(parent.CurrentArrowSize.Width > 0);
                Click(tree, Middle(parent.CurrentArrowLocation, new Size(parent.CurrentArrowSize.Width, parent.CurrentArrowSize.Height)));
                Assert.True(parent.Expanded);
                // Opening by the arrow does not count as a click on the item.
                Assert.Null(clicked);

                // Painted again, the child now stands below its parent; a click on it selects it.
                tree.Refresh();
                Application.DoEvents();
                Assert.True(child.CurrentLocation.Y > parent.CurrentLocation.Y);
                // A point inside the child's row, 20 pixels in from its right edge and at half its
                // height.
                Click(tree, new Point(child.CurrentLocation.X + child.CurrentSize.Width - 20, child.CurrentLocation.Y + child.CurrentSize.Height / 2));
                Assert.Same(child, clicked);
                Assert.Same(child, tree.SelectedItem);

                // A second click on the arrow closes the item again.
                Click(tree, Middle(parent.CurrentArrowLocation, parent.CurrentArrowSize));
                Assert.False(parent.Expanded);
            }
        }

        [Fact]
        public void AdvancedMenuWithTwoGroupsRaisesItemClickedForTheItemUnderTheMouse()
        {
            using (var form = new Form { ClientSize = new Size(260, 400) })
            {
                var menu = new AdvancedMenu { Location = new Point(0, 0), Size = new Size(260, 400) };
                form.Controls.Add(menu);
                var export = new AdvancedMenuGroup { Name = "AMGExport", Title = "Export" };
                var import = new AdvancedMenuGroup { Name = "AMGImport", Title = "Import" };
                menu.Groups.Add(export);
                menu.Groups.Add(import);
                menu.Items.Add(new AdvancedMenuItem { Name = "Tabelle", Title = "Tabelle", Group = export });
                menu.Items.Add(new AdvancedMenuItem { Name = "Abfrage", Title = "Abfrage", Group = export });
                menu.Items.Add(new AdvancedMenuItem { Name = "Datei", Title = "Datei", Group = import });
                menu.Items.Add(new AdvancedMenuItem { Name = "Gesperrt", Title = "Gesperrt", Group = import, Enabled = false });
                string clicked = null;
                // The menu reports the item's index as a string in e.ID, so the third item gives
                // "2".
                menu.ItemClicked += (s, e, m) => clicked = e.ID;
                form.Show();
                menu.Refresh();
                Application.DoEvents();

                // Each item has its own place; the second group's items stand below the first's.
                Assert.True(menu.Items[2].CurrentLocation.Y > menu.Items[1].CurrentLocation.Y);
                Assert.True(menu.Items[2].CurrentSize.Height > 0);

                Click(menu, Middle(menu.Items[2].CurrentLocation, menu.Items[2].CurrentSize));
                Assert.Equal("2", clicked);
                Assert.Equal(2, menu.SelectedItem);

                Click(menu, Middle(menu.Items[1].CurrentLocation, menu.Items[1].CurrentSize));
                Assert.Equal("1", clicked);

                // A disabled item and the space outside the items raise nothing.
                clicked = null;
                Click(menu, Middle(menu.Items[3].CurrentLocation, menu.Items[3].CurrentSize));
                // Near the bottom right corner of the 400-pixel-high menu, which the test expects
                // to lie outside every item.
                Click(menu, new Point(250, 395));
                Assert.Null(clicked);
                // The selection stays on the item from the last successful click.
                Assert.Equal(1, menu.SelectedItem);
            }
        }

        [Fact]
        public void AdvancedTextBoxShowsItsWatermarkWhileEmpty()
        {
            using (var form = new Form { ClientSize = new Size(260, 60) })
            {
                // The button takes the focus, so the box starts empty and unfocused.
                var focus = new Button { Location = new Point(0, 0) };
                var box = new AdvancedTextBox { Location = new Point(10, 30), Size = new Size(220, 24), BackColor = Color.White };
                box.WaterMarkText = "Produktschlüssel";
                box.WaterMarkColor = Color.Red;
                box.WaterMarkFont = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
                form.Controls.Add(focus);
                form.Controls.Add(box);
                form.Show();
                focus.Focus();
                Application.DoEvents();

                // Empty, a panel over the box carries the watermark text in its colour.
                Panel mark = box.Controls.OfType<Panel>().Single();
                Assert.True(mark.Visible);
                Assert.Equal(box.ClientSize, mark.Size);
                using (var bitmap = new Bitmap(mark.Width, mark.Height))
                {
                    mark.DrawToBitmap(bitmap, new Rectangle(Point.Empty, mark.Size));
                    // Counts strongly red pixels; the loose thresholds keep smoothed text edges,
                    // and the white background never counts, so more than 20 means red text was
                    // drawn.
                    int red = 0;
                    for (int x = 0; x < bitmap.Width; x++)
                        for (int y = 0; y < bitmap.Height; y++)
                        {
                            Color c = bitmap.GetPixel(x, y);
                            if (c.R > 180 && c.G < 90 && c.B < 90) red++;
                        }
                    Assert.True(red > 20);
                }

                // With text the watermark goes, and it comes back once the text is cleared.
                box.Text = "ABCD-1234";
                Application.DoEvents();
                // The panel is removed from the box's controls, not just hidden.
                Assert.Empty(box.Controls.OfType<Panel>());
                box.Text = "";
                Application.DoEvents();
                Assert.Single(box.Controls.OfType<Panel>());
            }
        }

        [Fact]
        public void ProjectListSelectsOnAClickAndReportsDoubleClicksAndStars()
        {
            using (var form = new Form { ClientSize = new Size(400, 300) })
            {
                var list = new ProjectList { Location = new Point(0, 0), Size = new Size(400, 300) };
                form.Controls.Add(list);
                list.Items.Add(new ProjectListItem { Header = "Kataster", Description = "Projekt 1", ID = "1" });
                list.Items.Add(new ProjectListItem { Header = "Leitungen", Description = "Projekt 2", ID = "2" });
                string opened = null, starred = null;
                // ProjectClicked passes the item as sender, while FavoritClicked reports the item
                // through e.ID.
                list.ProjectClicked += (s, e, m) => opened = ((ProjectListItem)s).ID;
                list.FavoritClicked += (s, e, m) => starred = e.ID;
                form.Show();
                list.Refresh();
                Application.DoEvents();

                ProjectListItem second = list.Items[1];
                // A point inside the second row, 20 pixels in from its right edge and at half its
                // height.
                Point text = new Point(second.Rectangle.Right - 20, second.Rectangle.Top + second.Rectangle.Height / 2);
                Raise(list, "OnMouseClick", text);
                Assert.True(second.Selected);
                Assert.False(list.Items[0].Selected);
                Assert.Null(opened);

                Raise(list, "OnMouseDoubleClick", text);
                Assert.Equal("2", opened);

                // The star raises FavoritClicked and neither selects nor opens the project.
                opened = null;
                // The middle of the first item's star rectangle.
                Raise(list, "OnMouseClick", Middle(list.Items[0].FavRectangle.Location, list.Items[0].FavRectangle.Size));
                Assert.Equal("1", starred);
                Assert.False(list.Items[0].Selected);
                Assert.Null(opened);
            }
        }
    }
}
