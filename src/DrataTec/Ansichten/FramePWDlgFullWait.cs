/*
 * Keeps the loading image centred with its caption just above it, redoing the layout on every size
 * change. It also answers hit-testing as transparent so mouse input passes to whatever lies
 * beneath. Failures are reported through ErrorF.
 */
using DrataTec.Function;
using DrataTec.Constants;

namespace DrataTec.Ansichten
{
    internal partial class FramePWDlgFullWait
    {

        public FramePWDlgFullWait() : base()
        {
            // Subscribing before InitializeComponent lets the Size set there already trigger a
            // first layout pass.
            SizeChanged += FramePWDlgFullWait_SizeChanged;
            InitializeComponent();
        }

        private void CheckSizeAndLocation()
        {
            try
            {
                // At 786x273 with a 230x140 image: X = 393 - 115 = 278, Y = 136.5 - 70 + 30 =
                // 96.5, rounded to even as 96. The +30 leaves room for the caption.
                imgLoading.Location = new System.Drawing.Point(checked((int)System.Math.Round(ClientSize.Width / 2d - imgLoading.Size.Width / 2d)), checked((int)System.Math.Round(ClientSize.Height / 2d - imgLoading.Size.Height / 2d + 30d)));
                lblText.Size = new System.Drawing.Size(checked(ClientSize.Width - 20), lblText.Size.Height);
                // With the label 766 wide, X = 10 and Y = 96 - 73 - 5 = 18, a 5-pixel gap above
                // the image.
                lblText.Location = new System.Drawing.Point(checked((int)System.Math.Round(ClientSize.Width / 2d - lblText.Size.Width / 2d)), checked(imgLoading.Location.Y - lblText.Size.Height - 5));
            }
            catch (System.Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Northwind-Suite");
            }
        }

        private void FramePWDlgFullWait_SizeChanged(object sender, System.EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (System.Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Northwind-Suite");
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                const int WM_NCHITTEST = 0x0084;
                const int HTTRANSPARENT = -1;
                switch (m.Msg)
                {
                    case WM_NCHITTEST:
                        {
                            // Returning HTTRANSPARENT skips base.WndProc, so this message never
                            // reaches the normal handling that other messages get below.
                            m.Result = new System.IntPtr(HTTRANSPARENT);
                            return;
                        }
                }
            }
            catch (System.Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Northwind-Suite");
            }

            base.WndProc(ref m);
        }
    }
}
