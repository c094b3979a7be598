using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrataTec.Function;

namespace IxlaVia.Ansichten
{
    [DesignerGenerated()]
    public class FrameInstallLoading : UserControl
    {
        private IContainer components;

        private const string cProjectName = "IxlaVia.Ansichten";
        private const string cClassName = "FrameInstallLoading";

        public FrameInstallLoading()
        {
            this.SizeChanged += FrameMainLoading_SizeChanged;
            Load += FrameMainLoading_Load;
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            imgLoading = new DrataTec.Controls.ImageBox();
            lblInfo = new Label();
            SuspendLayout();
            // 
            // imgLoading
            // 
            imgLoading.AllowAnimate = true;
            imgLoading.AutoSize = true;
            imgLoading.Border.DrawingParent = null;
            imgLoading.Border.Visible = false;
            imgLoading.Image = My.Resources.Resources.ladebalken;
            imgLoading.Location = new Point(200, 218);
            imgLoading.Name = "imgLoading";
            imgLoading.Parent = this;
            imgLoading.Size = new Size(250, 20);
            // 
            // lblInfo
            // 
            lblInfo.AutoSize = true;
            lblInfo.Font = new Font("Segoe UI", 11f);
            lblInfo.Location = new Point(273, 180);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(127, 25);
            lblInfo.TabIndex = 1;
            lblInfo.Text = "Beschreibung";
            lblInfo.TextAlign = ContentAlignment.BottomCenter;
            // 
            // FrameInstallLoading
            // 
            AutoScaleDimensions = new SizeF(8f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(lblInfo);
            Controls.Add(imgLoading);
            Font = new Font("Segoe UI", 9f);
            Margin = new Padding(4, 5, 4, 5);
            Name = cClassName;
            Size = new Size(650, 436);
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual DrataTec.Controls.ImageBox imgLoading
        {
            get
            {
                return _imgLoading;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _imgLoading = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("imgLoading")]
        private DrataTec.Controls.ImageBox _imgLoading;
        internal virtual Label lblInfo
        {
            get
            {
                return _lblInfo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblInfo")]
        private Label _lblInfo;

        private void CheckSizeAndLocation()
        {
            try
            {
                lblInfo.Location = new Point(checked((int)Math.Round(ClientSize.Width / 2d - lblInfo.Size.Width / 2d)), checked((int)Math.Round(ClientSize.Height / 2d - lblInfo.Size.Height - 5d)));
                imgLoading.Location = new Point(checked((int)Math.Round(ClientSize.Width / 2d - imgLoading.Size.Width / 2d)), checked((int)Math.Round(ClientSize.Height / 2d + 5d)));
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }

        public void SetInfoText(string strText)
        {
            try
            {
                lblInfo.Text = strText;
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }

        private void FrameMainLoading_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }

        private void FrameMainLoading_Load(object sender, EventArgs e)
        {
            try
            {
                IxlaVia.Function.mVariablen.gAnsichtInstallLoading = this;
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }
    }
}
