#pragma warning disable 1591

namespace IxlaVia.Ansichten
{
    partial class FrameMainCode
    {
        
        //UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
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


        // HINWEIS: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        // Sie kann mit dem Windows Form-Designer modifiziert werden.
        // Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblTitel = new System.Windows.Forms.Label();
            this.txtKey = new DrataTec.Controls.AdvancedTextBox();
            this.lblZuletztVerw = new DrataTec.Controls.AdvancedLabel();
            this.lblProduktKeyTitel = new DrataTec.Controls.AdvancedLabel();
            this.lblInfo = new DrataTec.Controls.AdvancedRichTextBox();
            this.btnOK = new DrataTec.Controls.AdvancedButton();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new System.Drawing.Font("Segoe UI", 14.0F);
            this.lblTitel.Location = new System.Drawing.Point(73, 31);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(200, 25);
            this.lblTitel.TabIndex = 0;
            this.lblTitel.Text = "Produkt-Key eingeben";
            // 
            // txtKey
            // 
            this.txtKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKey.Font = new System.Drawing.Font("Segoe UI", 10.0F);
            this.txtKey.Location = new System.Drawing.Point(35, 246);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(632, 25);
            this.txtKey.TabIndex = 1;
            this.txtKey.WaterMarkActiveColor = System.Drawing.Color.Gray;
            this.txtKey.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtKey.WaterMarkFont = new System.Drawing.Font("Segoe UI", 9F);
            this.txtKey.WaterMarkPadding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.txtKey.WaterMarkText = "Bindestriche werden automatisch hinzugefügt.";
            // 
            // lblZuletztVerw
            // 
            this.lblZuletztVerw.Border.DrawingParent = null;
            this.lblZuletztVerw.Border.Visible = false;
            this.lblZuletztVerw.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblZuletztVerw.FontColor = System.Drawing.Color.FromArgb(98, 145, 220);
            this.lblZuletztVerw.Location = new System.Drawing.Point(33, 298);
            this.lblZuletztVerw.Name = "lblZuletztVerw";
            this.lblZuletztVerw.Parent = this;
            this.lblZuletztVerw.Size = new System.Drawing.Size(220, 15);
            this.lblZuletztVerw.Text = "Zuletzt verwedet (70077-X12... benutzen)";
            this.lblZuletztVerw.Visible = false;
            // 
            // lblProduktKeyTitel
            // 
            this.lblProduktKeyTitel.AutoSize = true;
            this.lblProduktKeyTitel.Border.DrawingParent = null;
            this.lblProduktKeyTitel.Border.Visible = false;
            this.lblProduktKeyTitel.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblProduktKeyTitel.Location = new System.Drawing.Point(32, 224);
            this.lblProduktKeyTitel.Name = "lblProduktKeyTitel";
            this.lblProduktKeyTitel.Parent = this;
            this.lblProduktKeyTitel.Size = new System.Drawing.Size(76, 18);
            this.lblProduktKeyTitel.Text = "Produkt-Key";
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.White;
            this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblInfo.DisableFocus = true;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblInfo.Location = new System.Drawing.Point(32, 80);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(635, 123);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Der Produkt-Key sollte in einer E-Mail oder auf der Lieferverpackung des Produkte" + "s angegeben sein.\n\nDer Produkt-Key sieht wie folgt aus:\n\nXXXXX - XXXXX - XXXXX -" + " XXXXX\n";
            // 
            // btnOK
            // 
            this.btnOK.DefaultMode.Border.Color = System.Drawing.Color.Transparent;
            this.btnOK.DefaultMode.Border.DrawingParent = null;
            this.btnOK.DefaultMode.Border.Visible = true;
            this.btnOK.DefaultMode.Color = System.Drawing.Color.Transparent;
            this.btnOK.DefaultMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.DefaultMode.ImageBox.Border.DrawingParent = null;
            this.btnOK.DefaultMode.ImageBox.Border.Visible = false;
            this.btnOK.DefaultMode.ImageBox.Image = My.Resources.Resources.login_normal;
            this.btnOK.DefaultMode.ImageBox.Location = new System.Drawing.Point(1, 1);
            this.btnOK.DefaultMode.ImageBox.Name = "Control";
            this.btnOK.DefaultMode.ImageBox.Parent = null;
            this.btnOK.DefaultMode.ImageBox.Size = new System.Drawing.Size(28, 23);
            this.btnOK.DefaultMode.Parent = this.btnOK;
            this.btnOK.DefaultMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.DefaultMode.Title.Border.DrawingParent = null;
            this.btnOK.DefaultMode.Title.Border.Visible = false;
            this.btnOK.DefaultMode.Title.DotAtEnd = false;
            this.btnOK.DefaultMode.Title.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.DefaultMode.Title.Location = new System.Drawing.Point(1, 1);
            this.btnOK.DefaultMode.Title.Name = "Control";
            this.btnOK.DefaultMode.Title.Parent = null;
            this.btnOK.DefaultMode.Title.Size = new System.Drawing.Size(73, 21);
            this.btnOK.DefaultMode.Title.Text = "Button";
            this.btnOK.HoverMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnOK.HoverMode.Border.DrawingParent = null;
            this.btnOK.HoverMode.Border.Visible = true;
            this.btnOK.HoverMode.Color = System.Drawing.Color.FromArgb(229, 241, 251);
            this.btnOK.HoverMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.HoverMode.ImageBox.Border.DrawingParent = null;
            this.btnOK.HoverMode.ImageBox.Border.Visible = false;
            this.btnOK.HoverMode.ImageBox.Image = My.Resources.Resources.login_normal;
            this.btnOK.HoverMode.ImageBox.Name = "Control";
            this.btnOK.HoverMode.ImageBox.Parent = null;
            this.btnOK.HoverMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            this.btnOK.HoverMode.Parent = this.btnOK;
            this.btnOK.HoverMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.HoverMode.Title.Border.DrawingParent = null;
            this.btnOK.HoverMode.Title.Border.Visible = false;
            this.btnOK.HoverMode.Title.DotAtEnd = false;
            this.btnOK.HoverMode.Title.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.HoverMode.Title.Name = "Control";
            this.btnOK.HoverMode.Title.Parent = null;
            this.btnOK.HoverMode.Title.Size = new System.Drawing.Size(29, 19);
            this.btnOK.HoverMode.Title.Text = "Button";
            this.btnOK.Location = new System.Drawing.Point(673, 246);
            this.btnOK.Name = "btnOK";
            this.btnOK.Parent = this;
            this.btnOK.SelectMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnOK.SelectMode.Border.DrawingParent = null;
            this.btnOK.SelectMode.Border.Visible = true;
            this.btnOK.SelectMode.Border.Wide = 2;
            this.btnOK.SelectMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.SelectMode.ImageBox.Border.DrawingParent = null;
            this.btnOK.SelectMode.ImageBox.Border.Visible = false;
            this.btnOK.SelectMode.ImageBox.Image = null;
            this.btnOK.SelectMode.ImageBox.Name = "Control";
            this.btnOK.SelectMode.ImageBox.Parent = null;
            this.btnOK.SelectMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            this.btnOK.SelectMode.Parent = this.btnOK;
            this.btnOK.SelectMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.SelectMode.Title.Border.DrawingParent = null;
            this.btnOK.SelectMode.Title.Border.Visible = false;
            this.btnOK.SelectMode.Title.DotAtEnd = false;
            this.btnOK.SelectMode.Title.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.SelectMode.Title.Name = "Control";
            this.btnOK.SelectMode.Title.Parent = null;
            this.btnOK.SelectMode.Title.Size = new System.Drawing.Size(29, 19);
            this.btnOK.SelectMode.Title.Text = "Button";
            this.btnOK.Size = new System.Drawing.Size(30, 25);
            this.btnOK.Style = DrataTec.Constants.ButtonStyles.Image;
            this.btnOK.TabIndex = 17;
            this.btnOK.TextAlign = DrataTec.Constants.ButtonTextAlign.Left;
            this.btnOK.Visible = false;
            // 
            // pbIcon
            // 
            this.pbIcon.Image = (System.Drawing.Image)My.Resources.Resources._001_key;
            this.pbIcon.Location = new System.Drawing.Point(35, 27);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(32, 32);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbIcon.TabIndex = 15;
            this.pbIcon.TabStop = false;
            // 
            // FrameMainCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblProduktKeyTitel);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.lblZuletztVerw);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblTitel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = cClassName;
            this.Size = new System.Drawing.Size(714, 480);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal virtual System.Windows.Forms.Label lblTitel
        {
            get
            {
                return _lblTitel;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTitel = value;
            }
        }

        internal virtual DrataTec.Controls.AdvancedTextBox txtKey
        {
            get
            {
                return _txtKey;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_txtKey != null)
                {
                    _txtKey.TextChanged -= this.txtKey_TextChanged;
                    _txtKey.KeyPress -= this.txtKey_KeyPress;
                    _txtKey.KeyUp -= this.txtKey_KeyDown;
                }

                _txtKey = value;
                if (_txtKey != null)
                {
                    _txtKey.TextChanged += this.txtKey_TextChanged;
                    _txtKey.KeyPress += this.txtKey_KeyPress;
                    _txtKey.KeyUp += this.txtKey_KeyDown;
                }
            }
        }

        internal virtual DrataTec.Controls.AdvancedLabel lblZuletztVerw
        {
            get
            {
                return _lblZuletztVerw;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_lblZuletztVerw != null)
                {
                    _lblZuletztVerw.Click -= this.lblZuletztVerw_LinkClicked;
                    _lblZuletztVerw.MouseMove -= this.lblZuletztVerw_MouseMove;
                    _lblZuletztVerw.MouseLeave -= this.lblZuletztVerw_MouseLeave;
                }

                _lblZuletztVerw = value;
                if (_lblZuletztVerw != null)
                {
                    _lblZuletztVerw.Click += this.lblZuletztVerw_LinkClicked;
                    _lblZuletztVerw.MouseMove += this.lblZuletztVerw_MouseMove;
                    _lblZuletztVerw.MouseLeave += this.lblZuletztVerw_MouseLeave;
                }
            }
        }

        internal virtual System.Windows.Forms.PictureBox pbIcon
        {
            get
            {
                return _pbIcon;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pbIcon = value;
            }
        }

        internal virtual DrataTec.Controls.AdvancedLabel lblProduktKeyTitel
        {
            get
            {
                return _lblProduktKeyTitel;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblProduktKeyTitel = value;
            }
        }

        internal virtual DrataTec.Controls.AdvancedRichTextBox lblInfo
        {
            get
            {
                return _lblInfo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo = value;
            }
        }

        internal virtual DrataTec.Controls.AdvancedButton btnOK
        {
            get
            {
                return _btnOK;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_btnOK != null)
                {
                    _btnOK.Click -= this.btnOK_Click;
                }

                _btnOK = value;
                if (_btnOK != null)
                {
                    _btnOK.Click += this.btnOK_Click;
                }
            }
        }

        private System.ComponentModel.BackgroundWorker BWCheck
        {
            get
            {
                return _BWCheck;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_BWCheck != null)
                {
                    _BWCheck.DoWork -= this.BWCheck_DoWork;
                    _BWCheck.RunWorkerCompleted -= this.BWCheck_RunWorkerCompleted;
                }

                _BWCheck = value;
                if (_BWCheck != null)
                {
                    _BWCheck.DoWork += this.BWCheck_DoWork;
                    _BWCheck.RunWorkerCompleted += this.BWCheck_RunWorkerCompleted;
                }
            }
        }

        private System.ComponentModel.BackgroundWorker BWProductList
        {
            get
            {
                return _BWProductList;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_BWProductList != null)
                {
                    _BWProductList.DoWork -= this.BWProductList_DoWork;
                    _BWProductList.RunWorkerCompleted -= this.BWProductList_RunWorkerCompleted;
                }

                _BWProductList = value;
                if (_BWProductList != null)
                {
                    _BWProductList.DoWork += this.BWProductList_DoWork;
                    _BWProductList.RunWorkerCompleted += this.BWProductList_RunWorkerCompleted;
                }
            }
        }

        private System.ComponentModel.BackgroundWorker BWProductInfo
        {
            get
            {
                return _BWProductInfo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_BWProductInfo != null)
                {
                    _BWProductInfo.DoWork -= this.BWProductInfo_DoWork;
                    _BWProductInfo.RunWorkerCompleted -= this.BWProductInfo_RunWorkerCompleted;
                }

                _BWProductInfo = value;
                if (_BWProductInfo != null)
                {
                    _BWProductInfo.DoWork += this.BWProductInfo_DoWork;
                    _BWProductInfo.RunWorkerCompleted += this.BWProductInfo_RunWorkerCompleted;
                }
            }
        }

        private System.ComponentModel.BackgroundWorker BWInstalled
        {
            get
            {
                return _BWInstalled;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_BWInstalled != null)
                {
                    _BWInstalled.DoWork -= this.BWInstalled_DoWork;
                    _BWInstalled.RunWorkerCompleted -= this.BWInstalled_RunWorkerCompleted;
                }

                _BWInstalled = value;
                if (_BWInstalled != null)
                {
                    _BWInstalled.DoWork += this.BWInstalled_DoWork;
                    _BWInstalled.RunWorkerCompleted += this.BWInstalled_RunWorkerCompleted;
                }
            }
        }
    }
}
