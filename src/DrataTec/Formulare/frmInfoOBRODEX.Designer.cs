using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace DrataTec.Formulare
{
	partial class frmInfoOBRODEX : System.Windows.Forms.Form
	{

		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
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
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button _cmdSchliessen;
		public virtual System.Windows.Forms.Button cmdSchliessen
		{
			get
			{
				return _cmdSchliessen;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdSchliessen_Click;
				if (_cmdSchliessen != null)
				{
					_cmdSchliessen.Click -= eventHandler;
				}
				_cmdSchliessen = value;
				if (_cmdSchliessen != null)
				{
					_cmdSchliessen.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Label _lblInfo;
		public virtual System.Windows.Forms.Label lblInfo
		{
			get
			{
				return _lblInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = lblInfo_DoubleClick;
				if (_lblInfo != null)
				{
					_lblInfo.DoubleClick -= eventHandler;
				}
				_lblInfo = value;
				if (_lblInfo != null)
				{
					_lblInfo.DoubleClick += eventHandler;
				}
			}
		}
		private System.Windows.Forms.PictureBox _imgEVRATIX;
		public virtual System.Windows.Forms.PictureBox imgEVRATIX
		{
			get
			{
				return _imgEVRATIX;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = imgEVRATIX_DoubleClick;
				if (_imgEVRATIX != null)
				{
					_imgEVRATIX.DoubleClick -= eventHandler;
				}
				_imgEVRATIX = value;
				if (_imgEVRATIX != null)
				{
					_imgEVRATIX.DoubleClick += eventHandler;
				}
			}
		}

		//WICHTIG: Für den Designer ist die folgende Procedure erforderlich.
		//Sie kann mit dem Designer modifiziert werden.
		//Die Procedure nicht mit dem Code-Editor modifizieren.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdSchliessen = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.imgEVRATIX = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)this.imgEVRATIX).BeginInit();
			this.SuspendLayout();
			this.cmdSchliessen.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSchliessen.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSchliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdSchliessen.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdSchliessen.Location = new System.Drawing.Point(399, 10);
			this.cmdSchliessen.Name = "cmdSchliessen";
			this.cmdSchliessen.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSchliessen.Size = new System.Drawing.Size(97, 25);
			this.cmdSchliessen.TabIndex = 1;
			this.cmdSchliessen.Text = "&Schließen";
			this.cmdSchliessen.UseVisualStyleBackColor = true;
			this.lblInfo.BackColor = System.Drawing.Color.Transparent;
			this.lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfo.Size = new System.Drawing.Size(201, 161);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Info";
			this.imgEVRATIX.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgEVRATIX.Location = new System.Drawing.Point(0, 0);
			this.imgEVRATIX.Name = "imgEVRATIX";
			this.imgEVRATIX.Size = new System.Drawing.Size(519, 335);
			this.imgEVRATIX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgEVRATIX.TabIndex = 2;
			this.imgEVRATIX.TabStop = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.cmdSchliessen;
			this.ClientSize = new System.Drawing.Size(517, 333);
			this.ControlBox = false;
			this.Controls.Add(this.cmdSchliessen);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.imgEVRATIX);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Location = new System.Drawing.Point(1, 1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInfoOBRODEX";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)this.imgEVRATIX).EndInit();
			this.ResumeLayout(false);
		}
	}
}
