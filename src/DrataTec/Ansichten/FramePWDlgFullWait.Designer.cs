using DrataTec.Function;
using DrataTec.Constants;

namespace DrataTec.Ansichten
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    [global::System.ComponentModel.DesignTimeVisible(false)]
    internal partial class FramePWDlgFullWait : global::DrataTec.Controls.AdvancedUserControl
    {

        //UserControl overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        //Required by the Windows Form Designer
        private global::System.ComponentModel.IContainer components = null;
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblText = new System.Windows.Forms.Label();
            imgLoading = new DrataTec.Controls.ImageBox();
            SuspendLayout();
            //lblText
            //
            lblText.BackColor = System.Drawing.Color.White;
            lblText.Font = new System.Drawing.Font("Segoe UI Semibold", 13f);
            lblText.Location = new System.Drawing.Point(3, 18);
            lblText.Name = "lblText";
            lblText.Size = new System.Drawing.Size(770, 73);
            lblText.TabIndex = 1;
            lblText.Text = "Wird geladen...";
            lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //imgLoading
            // 
            imgLoading.AllowAnimate = true;
            imgLoading.AutoSize = true;
            imgLoading.BackColor = System.Drawing.Color.White;
            imgLoading.Border.DrawingParent = null;
            imgLoading.Border.Visible = false;
            imgLoading.Image = My.Resources.Resources.TIFF_Loading2_Small_10s;
            imgLoading.Location = new System.Drawing.Point(273, 94);
            imgLoading.Name = "imgLoading";
            imgLoading.Parent = this;
            imgLoading.Size = new System.Drawing.Size(230, 140);
            imgLoading.UseParentBackColor = false;
            //
            //FramePWDlgFullWait
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClickThrough = true;
            Controls.Add(lblText);
            Controls.Add(imgLoading);
            Name = cClassName;
            Size = new System.Drawing.Size(786, 273);
            ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.Label lblText
        {
            get
            {
                return _lblText;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblText = value;
            }
        }

        internal virtual global::DrataTec.Controls.ImageBox imgLoading
        {
            get
            {
                return _imgLoading;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _imgLoading = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblText")]
        private global::System.Windows.Forms.Label _lblText;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("imgLoading")]
        private global::DrataTec.Controls.ImageBox _imgLoading;
        private const string cProjectName = "DrataTec.Ansichten";
        private const string cClassName = nameof(FramePWDlgFullWait);
    }
}
