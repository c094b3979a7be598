using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Controls.MessageDialog
{
    [DesignerGenerated()]
    internal partial class frmMessageDialog : DrataTec.Controls.AdvancedForm
    {

        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageDialog));
            this.lblCaption = new System.Windows.Forms.Label();
            this.colBoxBottom = new DrataTec.Components.ColorBox();
            this.borBottom = new DrataTec.Components.Border();
            SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblCaption.Location = new System.Drawing.Point(12, 9);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(60, 19);
            this.lblCaption.TabIndex = 3;
            this.lblCaption.Text = "EVRATIX";
            // 
            // colBoxBottom
            // 
            this.colBoxBottom.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.colBoxBottom.DrawingParent = null;
            this.colBoxBottom.Name = "colBoxBottom";
            this.colBoxBottom.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.colBoxBottom.Parent = this;
            this.colBoxBottom.Sides = DrataTec.Constants.BorderSides.Bottom;
            this.colBoxBottom.Visible = true;
            // 
            // borBottom
            // 
            this.borBottom.DrawingParent = null;
            this.borBottom.Fill = false;
            this.borBottom.Name = "borBottom";
            this.borBottom.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.borBottom.Parent = this;
            this.borBottom.Sides = DrataTec.Constants.BorderSides.Bottom;
            this.borBottom.Style = DrataTec.Constants.BorderStyle.Fixed3D;
            this.borBottom.ThirdColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.borBottom.Visible = true;
            // 
            // frmMessageDialog
            // 
            this.AllowResize = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Border.DrawingParent = null;
            this.Border.Visible = true;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lblCaption);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Size = new System.Drawing.Size(816, 489);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EVRATIX";
            this.Controls.SetChildIndex(this.lblCaption, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.Label lblCaption
        {
            get
            {
                return _lblCaption;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblCaption = value;
            }
        }

        internal virtual DrataTec.Components.ColorBox colBoxBottom
        {
            get
            {
                return _colBoxBottom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colBoxBottom = value;
            }
        }

        internal virtual DrataTec.Components.Border borBottom
        {
            get
            {
                return _borBottom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _borBottom = value;
            }
        }
    }
}
