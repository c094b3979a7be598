using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Controls;

namespace DrataTec
{
    internal partial class UcBenutzerAbmelden : UserControl
    {
        // UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Für den Designer erforderlich.
        private IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var argdgBenutzer = new DataGridViewCellStyle();
            lblTitel = new Label();
            lblInfo = new Label();
            dgBenutzer = new DataGridView();
            colBenutzer = new DataGridViewTextBoxColumn();
            colDatum = new DataGridViewTextBoxColumn();
            btnForce = new LinkLabel();
            lblTimer = new Label();
            btnFortfahren = new AdvancedButton();
            btnWiederholen = new AdvancedButton();
            imgLoading = new ImageBox();
            ((ISupportInitialize)dgBenutzer).BeginInit();
            SuspendLayout();
            // 
            // lblTitel
            // 
            lblTitel.AutoSize = true;
            lblTitel.Font = new Font("Segoe UI", 15F);
            lblTitel.Location = new Point(33, 18);
            lblTitel.Name = "lblTitel";
            lblTitel.Size = new Size(144, 28);
            lblTitel.TabIndex = 75;
            lblTitel.Text = "Benutzerzugriff";
            // 
            // lblInfo
            // 
            lblInfo.Font = new Font("Segoe UI", 10F);
            lblInfo.Location = new Point(34, 55);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(314, 30);
            lblInfo.TabIndex = 76;
            lblInfo.Text = "Folgende Benutzer sind aktuell angemeldet:\r\n";
            // 
            // dgBenutzer
            // 
            dgBenutzer.AllowUserToAddRows = false;
            dgBenutzer.AllowUserToDeleteRows = false;
            dgBenutzer.AllowUserToResizeColumns = false;
            dgBenutzer.AllowUserToResizeRows = false;
            dgBenutzer.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgBenutzer.BackgroundColor = Color.White;
            dgBenutzer.BorderStyle = BorderStyle.Fixed3D;
            dgBenutzer.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgBenutzer.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgBenutzer.Columns.AddRange(new DataGridViewColumn[] { colBenutzer, colDatum });
            dgBenutzer.Location = new Point(38, 88);
            dgBenutzer.MultiSelect = false;
            dgBenutzer.Name = "dgBenutzer";
            dgBenutzer.ReadOnly = true;
            dgBenutzer.RowHeadersVisible = false;
            dgBenutzer.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            argdgBenutzer.SelectionBackColor = Color.FromArgb(230, 230, 230);
            argdgBenutzer.SelectionForeColor = Color.Black;
            dgBenutzer.RowsDefaultCellStyle = argdgBenutzer;
            dgBenutzer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgBenutzer.Size = new Size(585, 187);
            dgBenutzer.TabIndex = 77;
            // 
            // colBenutzer
            // 
            colBenutzer.HeaderText = "Benutzer";
            colBenutzer.Name = "colBenutzer";
            colBenutzer.ReadOnly = true;
            // 
            // colDatum
            // 
            colDatum.HeaderText = "angemeldet seit";
            colDatum.Name = "colDatum";
            colDatum.ReadOnly = true;
            // 
            // btnForce
            // 
            btnForce.AutoSize = true;
            btnForce.Font = new Font("Segoe UI", 9F);
            btnForce.LinkColor = Color.FromArgb(98, 145, 220);
            btnForce.Location = new Point(35, 291);
            btnForce.Name = "btnForce";
            btnForce.Size = new Size(198, 15);
            btnForce.TabIndex = 78;
            btnForce.TabStop = true;
            btnForce.Text = "Abmelden aller Benutzer erzwingen?";
            btnForce.Visible = false;
            // 
            // lblTimer
            // 
            lblTimer.AutoSize = true;
            lblTimer.ForeColor = Color.Gray;
            lblTimer.Location = new Point(302, 293);
            lblTimer.Name = "lblTimer";
            lblTimer.Size = new Size(24, 13);
            lblTimer.TabIndex = 81;
            lblTimer.Text = "30s";
            lblTimer.Visible = false;
            // 
            // btnFortfahren
            // 
            btnFortfahren.DefaultMode.Border.Color = Color.FromArgb(173, 173, 173);
            btnFortfahren.DefaultMode.Border.DrawingParent = null;
            btnFortfahren.DefaultMode.Border.Visible = true;
            btnFortfahren.DefaultMode.Color = Color.White;
            btnFortfahren.DefaultMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnFortfahren.DefaultMode.ImageBox.Border.DrawingParent = null;
            btnFortfahren.DefaultMode.ImageBox.Border.Visible = false;
            btnFortfahren.DefaultMode.ImageBox.Image = null;
            btnFortfahren.DefaultMode.ImageBox.Name = "Control";
            btnFortfahren.DefaultMode.ImageBox.Parent = null;
            btnFortfahren.DefaultMode.ImageBox.Size = new Size(0, 0);
            btnFortfahren.DefaultMode.Parent = btnFortfahren;
            btnFortfahren.DefaultMode.Title.Align = ContentAlignment.MiddleCenter;
            btnFortfahren.DefaultMode.Title.Border.DrawingParent = null;
            btnFortfahren.DefaultMode.Title.Border.Visible = false;
            btnFortfahren.DefaultMode.Title.DotAtEnd = false;
            btnFortfahren.DefaultMode.Title.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnFortfahren.DefaultMode.Title.Location = new Point(1, 1);
            btnFortfahren.DefaultMode.Title.Name = "Control";
            btnFortfahren.DefaultMode.Title.Parent = null;
            btnFortfahren.DefaultMode.Title.Size = new Size(107, 21);
            btnFortfahren.DefaultMode.Title.Text = "Trotzdem fortfahren";
            btnFortfahren.HoverMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnFortfahren.HoverMode.Border.DrawingParent = null;
            btnFortfahren.HoverMode.Border.Visible = true;
            btnFortfahren.HoverMode.Color = Color.FromArgb(229, 241, 251);
            btnFortfahren.HoverMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnFortfahren.HoverMode.ImageBox.Border.DrawingParent = null;
            btnFortfahren.HoverMode.ImageBox.Border.Visible = false;
            btnFortfahren.HoverMode.ImageBox.Image = null;
            btnFortfahren.HoverMode.ImageBox.Name = "Control";
            btnFortfahren.HoverMode.ImageBox.Parent = null;
            btnFortfahren.HoverMode.ImageBox.Size = new Size(0, 0);
            btnFortfahren.HoverMode.Parent = btnFortfahren;
            btnFortfahren.HoverMode.Title.Align = ContentAlignment.MiddleCenter;
            btnFortfahren.HoverMode.Title.Border.DrawingParent = null;
            btnFortfahren.HoverMode.Title.Border.Visible = false;
            btnFortfahren.HoverMode.Title.DotAtEnd = false;
            btnFortfahren.HoverMode.Title.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnFortfahren.HoverMode.Title.Name = "Control";
            btnFortfahren.HoverMode.Title.Parent = null;
            btnFortfahren.HoverMode.Title.Size = new Size(29, 19);
            btnFortfahren.HoverMode.Title.Text = "Trotzdem fortfahren";
            btnFortfahren.Location = new Point(420, 352);
            btnFortfahren.Name = "btnFortfahren";
            btnFortfahren.Parent = this;
            btnFortfahren.SelectMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnFortfahren.SelectMode.Border.DrawingParent = null;
            btnFortfahren.SelectMode.Border.Visible = true;
            btnFortfahren.SelectMode.Border.Wide = 2;
            btnFortfahren.SelectMode.Color = Color.FromArgb(225, 225, 225);
            btnFortfahren.SelectMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnFortfahren.SelectMode.ImageBox.Border.DrawingParent = null;
            btnFortfahren.SelectMode.ImageBox.Border.Visible = false;
            btnFortfahren.SelectMode.ImageBox.Image = null;
            btnFortfahren.SelectMode.ImageBox.Name = "Control";
            btnFortfahren.SelectMode.ImageBox.Parent = null;
            btnFortfahren.SelectMode.ImageBox.Size = new Size(0, 0);
            btnFortfahren.SelectMode.Parent = btnFortfahren;
            btnFortfahren.SelectMode.Title.Align = ContentAlignment.MiddleCenter;
            btnFortfahren.SelectMode.Title.Border.DrawingParent = null;
            btnFortfahren.SelectMode.Title.Border.Visible = false;
            btnFortfahren.SelectMode.Title.DotAtEnd = false;
            btnFortfahren.SelectMode.Title.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnFortfahren.SelectMode.Title.Name = "Control";
            btnFortfahren.SelectMode.Title.Parent = null;
            btnFortfahren.SelectMode.Title.Size = new Size(29, 19);
            btnFortfahren.SelectMode.Title.Text = "Button";
            btnFortfahren.Size = new Size(109, 23);
            btnFortfahren.TabIndex = 82;
            // 
            // btnWiederholen
            // 
            btnWiederholen.DefaultMode.Border.Color = Color.FromArgb(173, 173, 173);
            btnWiederholen.DefaultMode.Border.DrawingParent = null;
            btnWiederholen.DefaultMode.Border.Visible = true;
            btnWiederholen.DefaultMode.Color = Color.White;
            btnWiederholen.DefaultMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnWiederholen.DefaultMode.ImageBox.Border.DrawingParent = null;
            btnWiederholen.DefaultMode.ImageBox.Border.Visible = false;
            btnWiederholen.DefaultMode.ImageBox.Image = null;
            btnWiederholen.DefaultMode.ImageBox.Name = "Control";
            btnWiederholen.DefaultMode.ImageBox.Parent = null;
            btnWiederholen.DefaultMode.ImageBox.Size = new Size(0, 0);
            btnWiederholen.DefaultMode.Parent = btnWiederholen;
            btnWiederholen.DefaultMode.Title.Align = ContentAlignment.MiddleCenter;
            btnWiederholen.DefaultMode.Title.Border.DrawingParent = null;
            btnWiederholen.DefaultMode.Title.Border.Visible = false;
            btnWiederholen.DefaultMode.Title.DotAtEnd = false;
            btnWiederholen.DefaultMode.Title.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnWiederholen.DefaultMode.Title.Location = new Point(1, 1);
            btnWiederholen.DefaultMode.Title.Name = "Control";
            btnWiederholen.DefaultMode.Title.Parent = null;
            btnWiederholen.DefaultMode.Title.Size = new Size(86, 21);
            btnWiederholen.DefaultMode.Title.Text = "Wiederholen";
            btnWiederholen.HoverMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnWiederholen.HoverMode.Border.DrawingParent = null;
            btnWiederholen.HoverMode.Border.Visible = true;
            btnWiederholen.HoverMode.Color = Color.FromArgb(229, 241, 251);
            btnWiederholen.HoverMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnWiederholen.HoverMode.ImageBox.Border.DrawingParent = null;
            btnWiederholen.HoverMode.ImageBox.Border.Visible = false;
            btnWiederholen.HoverMode.ImageBox.Image = null;
            btnWiederholen.HoverMode.ImageBox.Name = "Control";
            btnWiederholen.HoverMode.ImageBox.Parent = null;
            btnWiederholen.HoverMode.ImageBox.Size = new Size(0, 0);
            btnWiederholen.HoverMode.Parent = btnWiederholen;
            btnWiederholen.HoverMode.Title.Align = ContentAlignment.MiddleCenter;
            btnWiederholen.HoverMode.Title.Border.DrawingParent = null;
            btnWiederholen.HoverMode.Title.Border.Visible = false;
            btnWiederholen.HoverMode.Title.DotAtEnd = false;
            btnWiederholen.HoverMode.Title.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnWiederholen.HoverMode.Title.Name = "Control";
            btnWiederholen.HoverMode.Title.Parent = null;
            btnWiederholen.HoverMode.Title.Size = new Size(29, 19);
            btnWiederholen.HoverMode.Title.Text = "Wiederholen";
            btnWiederholen.Location = new Point(535, 352);
            btnWiederholen.Name = "btnWiederholen";
            btnWiederholen.Parent = this;
            btnWiederholen.SelectMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnWiederholen.SelectMode.Border.DrawingParent = null;
            btnWiederholen.SelectMode.Border.Visible = true;
            btnWiederholen.SelectMode.Border.Wide = 2;
            btnWiederholen.SelectMode.Color = Color.FromArgb(225, 225, 225);
            btnWiederholen.SelectMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnWiederholen.SelectMode.ImageBox.Border.DrawingParent = null;
            btnWiederholen.SelectMode.ImageBox.Border.Visible = false;
            btnWiederholen.SelectMode.ImageBox.Image = null;
            btnWiederholen.SelectMode.ImageBox.Name = "Control";
            btnWiederholen.SelectMode.ImageBox.Parent = null;
            btnWiederholen.SelectMode.ImageBox.Size = new Size(0, 0);
            btnWiederholen.SelectMode.Parent = btnWiederholen;
            btnWiederholen.SelectMode.Title.Align = ContentAlignment.MiddleCenter;
            btnWiederholen.SelectMode.Title.Border.DrawingParent = null;
            btnWiederholen.SelectMode.Title.Border.Visible = false;
            btnWiederholen.SelectMode.Title.DotAtEnd = false;
            btnWiederholen.SelectMode.Title.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnWiederholen.SelectMode.Title.Name = "Control";
            btnWiederholen.SelectMode.Title.Parent = null;
            btnWiederholen.SelectMode.Title.Size = new Size(29, 19);
            btnWiederholen.SelectMode.Title.Text = "Button";
            btnWiederholen.Size = new Size(88, 23);
            btnWiederholen.TabIndex = 82;
            // 
            // imgLoading
            // 
            imgLoading.AllowAnimate = true;
            imgLoading.Border.DrawingParent = null;
            imgLoading.Border.Visible = false;
            imgLoading.Image = null;
            imgLoading.ImageChangeSize = true;
            imgLoading.ImageSize = new Size(25, 25);
            imgLoading.Location = new Point(271, 291);
            imgLoading.Name = "imgLoading";
            imgLoading.Parent = this;
            imgLoading.Size = new Size(25, 25);
            imgLoading.Visible = false;
            // 
            // UcBenutzerAbmelden
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(btnFortfahren);
            Controls.Add(btnWiederholen);
            Controls.Add(lblTimer);
            Controls.Add(imgLoading);
            Controls.Add(btnForce);
            Controls.Add(dgBenutzer);
            Controls.Add(lblInfo);
            Controls.Add(lblTitel);
            Name = "UcBenutzerAbmelden";
            Size = new Size(635, 390);
            ((ISupportInitialize)dgBenutzer).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Label lblTitel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField_lblTitel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_lblTitel = value;
            }
        }

        private Label withEventsField_lblTitel;
        internal virtual Label lblInfo
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField_lblInfo;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_lblInfo = value;
            }
        }

        private Label withEventsField_lblInfo;

        internal virtual DataGridView dgBenutzer
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField_dgBenutzer;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_dgBenutzer = value;
            }
        }

        private DataGridView withEventsField_dgBenutzer;

        internal virtual DataGridViewTextBoxColumn colBenutzer
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField_colBenutzer;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_colBenutzer = value;
            }
        }

        private DataGridViewTextBoxColumn withEventsField_colBenutzer;
        internal virtual DataGridViewTextBoxColumn colDatum
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField_colDatum;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_colDatum = value;
            }
        }

        private DataGridViewTextBoxColumn withEventsField_colDatum;

        internal virtual LinkLabel btnForce
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField_btnForce;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler LinkClickedEventHandler = btnForce_LinkClicked;
                if (withEventsField_btnForce != null)
                {
                    withEventsField_btnForce.LinkClicked -= LinkClickedEventHandler;
                }

                withEventsField_btnForce = value;
                if (withEventsField_btnForce != null)
                {
                    withEventsField_btnForce.LinkClicked += LinkClickedEventHandler;
                }
            }
        }

        private LinkLabel withEventsField_btnForce;
        internal virtual ImageBox imgLoading
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField_imgLoading;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_imgLoading = value;
            }
        }

        private ImageBox withEventsField_imgLoading;

        internal virtual Label lblTimer
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField_lblTimer;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_lblTimer = value;
            }
        }

        private Label withEventsField_lblTimer;

        internal virtual AdvancedButton btnFortfahren
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField_btnFortfahren;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = btnFortfahren_Click;
                if (withEventsField_btnFortfahren != null)
                {
                    withEventsField_btnFortfahren.Click -= ClickEventHandler;
                }

                withEventsField_btnFortfahren = value;
                if (withEventsField_btnFortfahren != null)
                {
                    withEventsField_btnFortfahren.Click += ClickEventHandler;
                }
            }
        }

        private AdvancedButton withEventsField_btnFortfahren;
        internal virtual AdvancedButton btnWiederholen
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField_btnWiederholen;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = btnWiederholen_Click;
                if (withEventsField_btnWiederholen != null)
                {
                    withEventsField_btnWiederholen.Click -= ClickEventHandler;
                }

                withEventsField_btnWiederholen = value;
                if (withEventsField_btnWiederholen != null)
                {
                    withEventsField_btnWiederholen.Click += ClickEventHandler;
                }
            }
        }

        private AdvancedButton withEventsField_btnWiederholen;
    }
}
