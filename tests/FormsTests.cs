/*
 * Tests the drawn controls by subclassing them so that their protected mouse, click and key
 * handlers can be called directly, then checks their state and the pixels they draw. xUnit creates
 * the class anew for each test, so each test gets its own host form, and Dispose frees it. The
 * button, check box and number box tests add their controls to that form. Pixel checks draw the
 * whole control with DrawToBitmap and read only its center, so borders are turned off where
 * colours are compared. The close-button and dialog tests reach the base button's protected
 * handlers through reflection instead, because those buttons are not probe subclasses.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrataTec.Controls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The drawn controls the forms are built from, on a real form under Xvfb. Mouse input is
    /// given through the controls' own mouse handlers.
    /// </summary>
    public class FormsTests : IDisposable
    {
        private readonly Form Host;

        public FormsTests()
        {
            // A fixed size and a manual position at 0,0 keep the window's placement the same from
            // run to run.
            Host = new Form { Size = new Size(300, 200), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
        }

        public void Dispose()
        {
            Host.Dispose();
        }

        /// <summary>
        /// Public wrappers over the protected handlers, so a test can enter, leave, press and
        /// release without real input; points are in the button's own client coordinates, as
        /// MouseEventArgs carries them.
        /// </summary>
        internal class ProbeButton : AdvancedButton
        {
            public void Enter() => OnMouseEnter(EventArgs.Empty);
            public void Leave() => OnMouseLeave(EventArgs.Empty);
            public void Down(Point p) => OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            public void Up(Point p) => OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        internal class ProbeCheckBox : AdvancedCheckBox
        {
            public void Click() => OnClick(EventArgs.Empty);
        }

        internal class ProbeNumBox : AdvancedNumBox
        {
            public void Press(Keys key) => OnKeyDown(new KeyEventArgs(key));
        }

        /// <summary>
        /// Draws the control into a bitmap of its own size and reads the middle pixel, e.g. 40,15
        /// for an 80x30 button. A zero width or height makes the Bitmap constructor throw, so the
        /// control must already be sized.
        /// </summary>
        private static Color CenterPixel(Control c)
        {
            using (var bmp = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                return bmp.GetPixel(c.Width / 2, c.Height / 2);
            }
        }

        /// <summary>
        /// A left press and release at 3,3 through the button's own mouse handlers.
        /// </summary>
        private static void PressAndRelease(AdvancedButton btn)
        {
            // 3,3 is near the top-left corner, so it falls inside the button's bounds and the
            // release counts as over it.
            var p = new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0);
            // OnMouseDown and OnMouseUp are protected; GetMethod returns null if the name isn't
            // found under these flags, and the Invoke call then throws.
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            typeof(AdvancedButton).GetMethod("OnMouseDown", flags).Invoke(btn, new object[] { p });
            typeof(AdvancedButton).GetMethod("OnMouseUp", flags).Invoke(btn, new object[] { p });
        }

        [Fact]
        public void AdvancedButton_TakesHoverLookOnEnter_AndClicksOnlyWhenReleasedOverIt()
        {
            // Image style with three distinct pure colours lets the center pixel alone show which
            // mode is drawn.
            var btn = new ProbeButton { Location = new Point(10, 10), Size = new Size(80, 30), Style = DrataTec.Constants.ButtonStyles.Image };
            btn.DefaultMode.Color = Color.FromArgb(255, 0, 0);
            btn.HoverMode.Color = Color.FromArgb(0, 0, 255);
            btn.SelectMode.Color = Color.FromArgb(0, 255, 0);
            // Borders are hidden so only the mode colour is painted.
            foreach (var m in new[] { btn.DefaultMode, btn.HoverMode, btn.SelectMode })
                m.Border.Visible = false;
            Host.Controls.Add(btn);
            // Showing the form and pumping messages creates the handle and lets the first paint
            // happen before any pixel is read.
            Host.Show();
            Application.DoEvents();

            int clicks = 0;
            btn.Click += (s, e) => clicks++;

            // Before any input the default red is drawn.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), CenterPixel(btn).ToArgb());
            btn.Enter();
            Assert.Same(btn.HoverMode, btn.CurrentMode);
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), CenterPixel(btn).ToArgb());

            var inside = new Point(40, 15);
            // A press switches to the green select look before the release.
            btn.Down(inside);
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), CenterPixel(btn).ToArgb());
            // Releasing at the same inside point raises exactly one Click.
            btn.Up(inside);
            Assert.Equal(1, clicks);

            // Pressed over it but released outside: no click.
            btn.Down(inside);
            // X 200 lies outside the 80-pixel-wide button, so this release must leave the count at
            // 1.
            btn.Up(new Point(200, 15));
            Assert.Equal(1, clicks);

            btn.Leave();
            // Leaving brings back the default red.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), CenterPixel(btn).ToArgb());
        }

        [Fact]
        public void AdvancedForm_CloseButtonSitsTopRight_AndClosesTheForm()
        {
            var frm = new AdvancedForm { Size = new Size(400, 300), StartPosition = FormStartPosition.Manual };
            bool closed = false;
            frm.FormClosed += (s, e) => closed = true;
            frm.Show();
            Application.DoEvents();

            var btn = frm.CloseButton;
            // The close button's right edge is inset from the client width by the border's
            // absolute X; e.g. a client width of 384 with the border at X 2 needs Right to be 382.
            Assert.Equal(frm.ClientSize.Width - frm.Border.GetAbsoluteLocation().X, btn.Right);
            Assert.Equal(frm.Border.GetAbsoluteLocation().Y, btn.Top);

            // DoEvents lets the close finish before FormClosed's flag is checked.
            PressAndRelease(btn);
            Application.DoEvents();
            Assert.True(closed);
        }

        [Theory]
        [InlineData("YesNo", "Ja", "Yes")]
        [InlineData("OK", "OK", "OK")]
        public void MessageDialog_ClickOnButtonGivesItsResultAndCloses(string buttons, string label, string result)
        {
            // Each row picks its button set from the enum name; the button is then found by a Tag
            // equal to its shown label, e.g. the YesNo row looks for "Ja" and expects Yes.
            var dlg = new DrataTec.Controls.MessageDialog.frmMessageDialog
            {
                Buttons = (DrataTec.Controls.MessageDialog.MessageDialogButton)Enum.Parse(typeof(DrataTec.Controls.MessageDialog.MessageDialogButton), buttons),
                InstructionText = "Weiter?",
                StartPosition = FormStartPosition.Manual
            };
            bool closed = false;
            dlg.FormClosed += (s, e) => closed = true;
            dlg.Show();
            Application.DoEvents();

            AdvancedButton btn = null;
            // Only direct children of the dialog are searched, and the last match wins.
            foreach (Control c in dlg.Controls)
                if (c is AdvancedButton b && Equals(b.Tag, label))
                    btn = b;
            Assert.NotNull(btn);
            // The hover title shows the label, which ties the Tag to the visible text.
            Assert.Equal(label, btn.HoverMode.Title.Text);

            PressAndRelease(btn);
            Application.DoEvents();
            // The result is compared by its enum name.
            Assert.Equal(result, dlg.Result.ToString());
            Assert.True(closed);
        }

        [Fact]
        public void MessageDialog_WithoutInstruction_GrowsToShowTheWholeDescription()
        {
            // An empty instruction with a four-line description; the dialog has to grow so that
            // the text ends above the buttons.
            var dlg = new DrataTec.Controls.MessageDialog.frmMessageDialog
            {
                Buttons = DrataTec.Controls.MessageDialog.MessageDialogButton.OK,
                InstructionText = "",
                Description = "Die Datei wird gerade benutzt.\nBitte schließen Sie das Programm,\ndas sie geöffnet hat,\nund versuchen Sie es erneut.",
                StartPosition = FormStartPosition.Manual
            };
            dlg.Show();
            Application.DoEvents();

            AdvancedButton btn = null;
            foreach (Control c in dlg.Controls)
                if (c is AdvancedButton b && Equals(b.Tag, "OK"))
                    btn = b;
            Assert.NotNull(btn);
            // The description's bottom must not pass the OK button's top; on failure the message
            // gives both values.
            Assert.True(dlg.DescriptionTitle.Bottom <= btn.Top, $"description ends at {dlg.DescriptionTitle.Bottom}, button starts at {btn.Top}");
            // Closed here because this dialog isn't a child of Host, so Dispose doesn't reach it.
            dlg.Close();
        }

        [Fact]
        public void AdvancedCheckBox_ClickToggles_AndDisabledBoxStays()
        {
            // Added to Host without showing it, so only the toggle state is tested, not painting.
            var box = new ProbeCheckBox { Size = new Size(120, 20) };
            Host.Controls.Add(box);
            int changes = 0;
            box.CheckedChanged += (s, e) => changes++;

            // The first click sets Checked and the Selected mode; each toggle raises
            // CheckedChanged once, giving 2 after two clicks.
            box.Click();
            Assert.True(box.Checked);
            Assert.Equal(DrataTec.Constants.ControlMode.Selected, box.CurrentMode);
            box.Click();
            Assert.False(box.Checked);
            Assert.Equal(2, changes);

            // A disabled box ignores the click, so both Checked and the change count stay as they
            // were.
            box.Enabled = false;
            box.Click();
            Assert.False(box.Checked);
            Assert.Equal(2, changes);
        }

        [Fact]
        public void AdvancedScrollBar_KeepsValueInRange_AndReportsEachChange()
        {
            // A step of 20 against a maximum of 50 makes the third step overshoot: 20, 40, then 60
            // clamped to 50, each reported once.
            var bar = new AdvancedScrollBar(false) { Maximum = 50, ValueChange = 20 };
            int changes = 0;
            bar.ValueChanged += (s, e) => changes++;

            bar.Value += bar.ValueChange;
            bar.Value += bar.ValueChange;
            bar.Value += bar.ValueChange;
            Assert.Equal(50, bar.Value);
            Assert.Equal(3, changes);
            // 80 clamps to 50, the current value, so no change is reported.
            bar.Value = 80;
            Assert.Equal(3, changes);

            // Lowering Maximum below the value pulls the value down to 10.
            bar.Maximum = 10;
            Assert.Equal(10, bar.Value);
            // Negative values clamp to 0.
            bar.Value = -5;
            Assert.Equal(0, bar.Value);
        }

        [Fact]
        public void AdvancedNumBox_EscapeOnAClearedBoxPutsTheConfirmedValueBack()
        {
            // The confirm button is shown and 7 is set before the box is shown.
            var box = new ProbeNumBox { ShowConfirmButton = true, Value = 7 };
            Host.Controls.Add(box);
            Host.Show();
            Application.DoEvents();

            // Clearing the box by hand, as typing does in its edit field.
            box.Controls.OfType<TextBox>().First().Text = "";
            // Escape on the cleared field must put 7 back into Text.
            box.Press(Keys.Escape);
            Assert.Equal(7m, decimal.Parse(box.Text));
        }
    }
}
