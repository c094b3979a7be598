using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace DrataTec.Formulare
{
	[DesignerGenerated()]
	internal partial class frmMsgBox : System.Windows.Forms.Form
	{
		 private System.ComponentModel.IContainer components;
		
		[DebuggerNonUserCode()]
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
		
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMsgBox));
			this.btn2 = new System.Windows.Forms.Button();
			this.btn1 = new System.Windows.Forms.Button();
			this.pbIcon = new System.Windows.Forms.PictureBox();
			this.lblMsg = new DrataTec.Controls.AdvancedLabel();
			this.btn3 = new System.Windows.Forms.Button();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
			this.SuspendLayout();
			//
			//btn2
			//
			this.btn2.Anchor = AnchorStyles.Right;
			this.btn2.Location = new System.Drawing.Point(267, 86);
			this.btn2.Name = "btn2";
			this.btn2.Size = new System.Drawing.Size(75, 23);
			this.btn2.TabIndex = 6;
			this.btn2.Text = "Nein";
			this.btn2.UseVisualStyleBackColor = true;
			//
			//btn1
			//
			this.btn1.Anchor = AnchorStyles.Right;
			this.btn1.ImageAlign = ContentAlignment.MiddleLeft;
			this.btn1.ImageKey = "(Keine)";
			this.btn1.Location = new System.Drawing.Point(158, 86);
			this.btn1.Name = "btn1";
			this.btn1.Size = new System.Drawing.Size(75, 23);
			this.btn1.TabIndex = 5;
			this.btn1.Text = "Ja";
			this.btn1.UseVisualStyleBackColor = true;
			//
			//pbIcon
			//
			this.pbIcon.Image = (System.Drawing.Image)DrataTec.My.Resources.Resources.Exclamination;
			this.pbIcon.Location = new System.Drawing.Point(12, 24);
			this.pbIcon.Name = "pbIcon";
			this.pbIcon.Size = new System.Drawing.Size(42, 46);
			this.pbIcon.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbIcon.TabIndex = 7;
			this.pbIcon.TabStop = false;
			//
			//lblMsg
			//
			this.lblMsg.Align = ContentAlignment.MiddleCenter;
			this.lblMsg.AutoSize = true;
			this.lblMsg.Border.DrawingParent = null;
			this.lblMsg.Border.Visible = false;
			this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblMsg.Location = new System.Drawing.Point(69, 15);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Parent = this;
			this.lblMsg.Size = new System.Drawing.Size(32, 16);
			this.lblMsg.Text = "Test";
			//
			//btn3
			//
			this.btn3.Anchor = AnchorStyles.Right;
			this.btn3.Location = new System.Drawing.Point(72, 86);
			this.btn3.Name = "btn3";
			this.btn3.Size = new System.Drawing.Size(75, 23);
			this.btn3.TabIndex = 8;
			this.btn3.Text = "Nein";
			this.btn3.UseVisualStyleBackColor = true;
			//
			//ImageList1
			//
			this.ImageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList1.Images.SetKeyName(0, "AdminShield.png");
			//
			//frmMsgBox
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 121);
			this.Controls.Add(this.btn3);
			this.Controls.Add(this.pbIcon);
			this.Controls.Add(this.btn2);
			this.Controls.Add(this.btn1);
			this.Controls.Add(this.lblMsg);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = cClassName;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = @"EVRATIX";
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		internal virtual Button btn2
		{
			get
			{
				return _btn2;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_EventHandler = Btn2_Click;
				if (_btn2 != null)
				{
					_btn2.Click -= value_EventHandler;
				}
				_btn2 = value;
				if (_btn2 != null)
				{
					_btn2.Click += value_EventHandler;
				}
			}
		}
		private Button _btn2;
		
		internal virtual Button btn1
		{
			get
			{
				return _btn1;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_EventHandler = Btn1_Click;
				if (_btn1 != null)
				{
					_btn1.Click -= value_EventHandler;
				}
				_btn1 = value;
				if (_btn1 != null)
				{
					_btn1.Click += value_EventHandler;
				}
			}
		}
		private Button _btn1;
		
		internal virtual PictureBox pbIcon
		{
			get
			{
				return _pbIcon;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pbIcon = value;
			}
		}
		private PictureBox _pbIcon;
		
		internal virtual DrataTec.Controls.AdvancedLabel lblMsg
		{
			get
			{
				return _lblMsg;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblMsg = value;
			}
		}
		private DrataTec.Controls.AdvancedLabel _lblMsg;
		
		internal virtual Button btn3
		{
			get
			{
				return _btn3;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_EventHandler = btn3_Click;
				if (_btn3 != null)
				{
					_btn3.Click -= value_EventHandler;
				}
				_btn3 = value;
				if (_btn3 != null)
				{
					_btn3.Click += value_EventHandler;
				}
			}
		}
		private Button _btn3;
		
		internal virtual ImageList ImageList1
		{
			get
			{
				return _ImageList1;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ImageList1 = value;
			}
		}
		private ImageList _ImageList1;
	}
	
}
