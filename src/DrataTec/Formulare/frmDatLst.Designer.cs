using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
	[DesignerGenerated()]
	internal partial class frmDatLst : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public System.Windows.Forms.ToolTip ToolTip1;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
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

		#region "Event-Definitionen"
		#region "cmdAlle"
		public virtual System.Windows.Forms.Button cmdAlle {
			get { return _cmdAlle; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				if (_cmdAlle != null)
				{
					_cmdAlle.Click -= cmdAlle_Click;
				}

				_cmdAlle = value;
				if (_cmdAlle != null)
				{
					_cmdAlle.Click += cmdAlle_Click;
				}
			}
		}
		private System.Windows.Forms.Button _cmdAlle;
		#endregion

		#region "cmdUebernahme"
		public virtual System.Windows.Forms.Button cmdUebernahme {
			get { return _cmdUebernahme; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				if (_cmdUebernahme != null)
				{
					_cmdUebernahme.Click -= cmdUebernahme_Click;
				}

				_cmdUebernahme = value;
				if (_cmdUebernahme != null)
				{
					_cmdUebernahme.Click += cmdUebernahme_Click;
				}
			}
		}
		private System.Windows.Forms.Button _cmdUebernahme;
		#endregion

		#region "Picture1"
		public virtual System.Windows.Forms.PictureBox Picture1 {
			get { return _Picture1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_Picture1 = value;
			}
		}
		private System.Windows.Forms.PictureBox _Picture1;
		#endregion

		#region "cmdRsvFld"
		public virtual System.Windows.Forms.Button cmdRsvFld {
			get { return _cmdRsvFld; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				if (_cmdRsvFld != null)
				{
					_cmdRsvFld.Click -= cmdRsvFld_Click;
				}

				_cmdRsvFld = value;
				if (_cmdRsvFld != null)
				{
					_cmdRsvFld.Click += cmdRsvFld_Click;
				}
			}
		}
		private System.Windows.Forms.Button _cmdRsvFld;
		#endregion

		#region "cmdProp"
		public virtual System.Windows.Forms.Button cmdProp {
			get { return _cmdProp; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				if (_cmdProp != null)
				{
					_cmdProp.Click -= cmdProp_Click;
				}

				_cmdProp = value;
				if (_cmdProp != null)
				{
					_cmdProp.Click += cmdProp_Click;
				}
			}
		}
		private System.Windows.Forms.Button _cmdProp;
		#endregion

		#region "cmdForms"
		public virtual System.Windows.Forms.Button cmdForms {
			get { return _cmdForms; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				if (_cmdForms != null)
				{
					_cmdForms.Click -= cmdForms_Click;
				}

				_cmdForms = value;
				if (_cmdForms != null)
				{
					_cmdForms.Click += cmdForms_Click;
				}
			}
		}
		private System.Windows.Forms.Button _cmdForms;
		#endregion

		#region "cmdTabs"
		public virtual System.Windows.Forms.Button cmdTabs {
			get { return _cmdTabs; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				if (_cmdTabs != null)
				{
					_cmdTabs.Click -= cmdTabs_Click;
				}

				_cmdTabs = value;
				if (_cmdTabs != null)
				{
					_cmdTabs.Click += cmdTabs_Click;
				}
			}
		}
		private System.Windows.Forms.Button _cmdTabs;
		#endregion

		#region "cmdFelder"
		public virtual System.Windows.Forms.Button cmdFelder {
			get { return _cmdFelder; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				if (_cmdFelder != null)
				{
					_cmdFelder.Click -= cmdFelder_Click;
				}

				_cmdFelder = value;
				if (_cmdFelder != null)
				{
					_cmdFelder.Click += cmdFelder_Click;
				}
			}
		}
		private System.Windows.Forms.Button _cmdFelder;
		#endregion

		#region "_lvwDBereiche_ColumnHeader_1"
		public virtual System.Windows.Forms.ColumnHeader _lvwDBereiche_ColumnHeader_1 {
			get { return __lvwDBereiche_ColumnHeader_1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				__lvwDBereiche_ColumnHeader_1 = value;
			}
		}
		private System.Windows.Forms.ColumnHeader __lvwDBereiche_ColumnHeader_1;
		#endregion

		#region "lvwDBereiche"
		public virtual System.Windows.Forms.ListView lvwDBereiche {
			get { return _lvwDBereiche; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				if (_lvwDBereiche != null)
				{
					_lvwDBereiche.DoubleClick -= lvwDBereiche_DoubleClick;
				}

				_lvwDBereiche = value;
				if (_lvwDBereiche != null)
				{
					_lvwDBereiche.DoubleClick += lvwDBereiche_DoubleClick;
				}
			}
		}
		private System.Windows.Forms.ListView _lvwDBereiche;
		#endregion
		#endregion
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdUebernahme = new System.Windows.Forms.Button();
			this.cmdRsvFld = new System.Windows.Forms.Button();
			this.cmdProp = new System.Windows.Forms.Button();
			this.cmdForms = new System.Windows.Forms.Button();
			this.cmdTabs = new System.Windows.Forms.Button();
			this.cmdFelder = new System.Windows.Forms.Button();
			this.cmdAlle = new System.Windows.Forms.Button();
			this.lvwDBereiche = new System.Windows.Forms.ListView();
			this._lvwDBereiche_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
			this.Picture1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)this.Picture1).BeginInit();
			this.SuspendLayout();
			// 
			//cmdUebernahme
			// 
			this.cmdUebernahme.BackColor = System.Drawing.SystemColors.Control;
			this.cmdUebernahme.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdUebernahme.Enabled = false;
			this.cmdUebernahme.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdUebernahme.Location = new System.Drawing.Point(424, 449);
			this.cmdUebernahme.Name = "cmdUebernahme";
			this.cmdUebernahme.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdUebernahme.Size = new System.Drawing.Size(89, 24);
			this.cmdUebernahme.TabIndex = 6;
			this.cmdUebernahme.Text = "Ü&bernahme";
			this.ToolTip1.SetToolTip(this.cmdUebernahme, "Übernahme des ausgewählten Datenbereichs");
			this.cmdUebernahme.UseVisualStyleBackColor = true;
			this.cmdUebernahme.Visible = false;
			//
			//cmdRsvFld
			// 
			this.cmdRsvFld.BackColor = System.Drawing.SystemColors.Control;
			this.cmdRsvFld.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRsvFld.Enabled = false;
			this.cmdRsvFld.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdRsvFld.Location = new System.Drawing.Point(424, 184);
			this.cmdRsvFld.Name = "cmdRsvFld";
			this.cmdRsvFld.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdRsvFld.Size = new System.Drawing.Size(89, 24);
			this.cmdRsvFld.TabIndex = 5;
			this.cmdRsvFld.Text = "&Reservefelder";
			this.ToolTip1.SetToolTip(this.cmdRsvFld, "Reservefelder, die in dem Datenbereich enthalten sind");
			this.cmdRsvFld.UseVisualStyleBackColor = true;
			//
			//cmdProp
			// 
			this.cmdProp.BackColor = System.Drawing.SystemColors.Control;
			this.cmdProp.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdProp.Enabled = false;
			this.cmdProp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdProp.Location = new System.Drawing.Point(424, 56);
			this.cmdProp.Name = "cmdProp";
			this.cmdProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdProp.Size = new System.Drawing.Size(89, 24);
			this.cmdProp.TabIndex = 1;
			this.cmdProp.Text = "&Eigenschaften";
			this.ToolTip1.SetToolTip(this.cmdProp, "Eigenschaften des ausgewählten Datenbereichs");
			this.cmdProp.UseVisualStyleBackColor = true;
			//
			//cmdForms
			// 
			this.cmdForms.BackColor = System.Drawing.SystemColors.Control;
			this.cmdForms.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdForms.Enabled = false;
			this.cmdForms.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdForms.Location = new System.Drawing.Point(424, 88);
			this.cmdForms.Name = "cmdForms";
			this.cmdForms.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdForms.Size = new System.Drawing.Size(89, 24);
			this.cmdForms.TabIndex = 2;
			this.cmdForms.Text = "F&ormulare";
			this.ToolTip1.SetToolTip(this.cmdForms, "Formulare, in denen der Datenbereich verwendet werden kann");
			this.cmdForms.UseVisualStyleBackColor = true;
			//
			//cmdTabs
			// 
			this.cmdTabs.BackColor = System.Drawing.SystemColors.Control;
			this.cmdTabs.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdTabs.Enabled = false;
			this.cmdTabs.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdTabs.Location = new System.Drawing.Point(424, 120);
			this.cmdTabs.Name = "cmdTabs";
			this.cmdTabs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdTabs.Size = new System.Drawing.Size(89, 24);
			this.cmdTabs.TabIndex = 3;
			this.cmdTabs.Text = "&Tabellen";
			this.ToolTip1.SetToolTip(this.cmdTabs, "Tabellen, die in dem Datenbereich enthalten sind");
			this.cmdTabs.UseVisualStyleBackColor = true;
			//
			//cmdFelder
			// 
			this.cmdFelder.BackColor = System.Drawing.SystemColors.Control;
			this.cmdFelder.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdFelder.Enabled = false;
			this.cmdFelder.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdFelder.Location = new System.Drawing.Point(424, 152);
			this.cmdFelder.Name = "cmdFelder";
			this.cmdFelder.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdFelder.Size = new System.Drawing.Size(89, 24);
			this.cmdFelder.TabIndex = 4;
			this.cmdFelder.Text = "&Felder";
			this.ToolTip1.SetToolTip(this.cmdFelder, "Felder, die in dem Datenbereich enthalten sind");
			this.cmdFelder.UseVisualStyleBackColor = true;
            //
            //cmdAlle
            // 
            this.cmdAlle.BackColor = System.Drawing.SystemColors.Control;
			this.cmdAlle.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdAlle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdAlle.Location = new System.Drawing.Point(8, 8);
			this.cmdAlle.Name = "cmdAlle";
			this.cmdAlle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAlle.Size = new System.Drawing.Size(393, 20);
			this.cmdAlle.TabIndex = 8;
			this.cmdAlle.Text = "&Alle Bereiche anzeigen";
			this.cmdAlle.UseVisualStyleBackColor = true;

            //
			//lvwDBereiche
			// 
			this.lvwDBereiche.BackColor = System.Drawing.SystemColors.Window;
			this.lvwDBereiche.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this._lvwDBereiche_ColumnHeader_1 });
			this.lvwDBereiche.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lvwDBereiche.FullRowSelect = true;
			this.lvwDBereiche.HideSelection = false;
			this.lvwDBereiche.Location = new System.Drawing.Point(8, 32);
			this.lvwDBereiche.MultiSelect = false;
			this.lvwDBereiche.Name = "lvwDBereiche";
			this.lvwDBereiche.Size = new System.Drawing.Size(393, 441);
			this.lvwDBereiche.TabIndex = 0;
			this.lvwDBereiche.UseCompatibleStateImageBehavior = false;
			this.lvwDBereiche.View = System.Windows.Forms.View.Details;
			//
			//_lvwDBereiche_ColumnHeader_1
			// 
			this._lvwDBereiche_ColumnHeader_1.Text = "Datenbereiche";
			this._lvwDBereiche_ColumnHeader_1.Width = 350;
			//
			//Picture1
			// 
			this.Picture1.BackColor = System.Drawing.SystemColors.Control;
			this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Picture1.Image = global::DrataTec.My.Resources.Resources.data_visualization;
			this.Picture1.Location = new System.Drawing.Point(460, 8);
			this.Picture1.Name = "Picture1";
			this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Picture1.Size = new System.Drawing.Size(24, 24);
			this.Picture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Picture1.TabIndex = 7;
			this.Picture1.TabStop = false;
			//
			//frmDatLst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(527, 491);
			this.Controls.Add(this.cmdAlle);
            this.Controls.Add(this.cmdUebernahme);
			this.Controls.Add(this.Picture1);
			this.Controls.Add(this.cmdRsvFld);
			this.Controls.Add(this.cmdProp);
			this.Controls.Add(this.cmdForms);
			this.Controls.Add(this.cmdTabs);
			this.Controls.Add(this.cmdFelder);
			this.Controls.Add(this.lvwDBereiche);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(3, 22);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDatLst";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Datenbereiche";
			((System.ComponentModel.ISupportInitialize)this.Picture1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
