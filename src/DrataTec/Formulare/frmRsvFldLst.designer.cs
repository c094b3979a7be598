using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
	[DesignerGenerated()]
	partial class frmRsvFldLst : System.Windows.Forms.Form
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

		//Für den Windows Form-Designer ist die folgende Prozedur erforderlich
		//Sie kann mit dem Windows Form-Designer bearbeitet werden.
		//Die Bearbeitung mit dem Code-Editor ist nicht möglich.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdDats = new System.Windows.Forms.Button();
            this.cmdForms = new System.Windows.Forms.Button();
            this.cmdProp = new System.Windows.Forms.Button();
            this.cmdTab = new System.Windows.Forms.Button();
            this.cmdEditOK = new System.Windows.Forms.Button();
            this.cmdEditCancel = new System.Windows.Forms.Button();
            this.cmdProjAuswahl = new System.Windows.Forms.Button();
            this.cmdProjProp = new System.Windows.Forms.Button();
            this.fraEdit = new System.Windows.Forms.GroupBox();
            this.txtBezeichnung = new System.Windows.Forms.TextBox();
            this.lblBez = new System.Windows.Forms.Label();
            this.lvwFelder = new System.Windows.Forms.ListView();
            this._lvwFelder_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            this._lvwFelder_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            this._lvwFelder_ColumnHeader_3 = new System.Windows.Forms.ColumnHeader();
            this._lvwFelder_ColumnHeader_4 = new System.Windows.Forms.ColumnHeader();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblProjekt = new System.Windows.Forms.Label();
            this.lblAktProjekt = new System.Windows.Forms.Label();
            this.Picture1 = new System.Windows.Forms.PictureBox();
            this.fraEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSave.Enabled = false;
            this.cmdSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSave.Location = new System.Drawing.Point(544, 312);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSave.Size = new System.Drawing.Size(89, 24);
            this.cmdSave.TabIndex = 8;
            this.cmdSave.Text = "S&peichern";
            this.ToolTip1.SetToolTip(this.cmdSave, "Speichern der geänderten Zuordnungen");
            this.cmdSave.UseVisualStyleBackColor = true;
            // 
            // cmdDats
            // 
            this.cmdDats.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDats.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDats.Enabled = false;
            this.cmdDats.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDats.Location = new System.Drawing.Point(544, 136);
            this.cmdDats.Name = "cmdDats";
            this.cmdDats.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDats.Size = new System.Drawing.Size(89, 24);
            this.cmdDats.TabIndex = 6;
            this.cmdDats.Text = "&Datenbereiche";
            this.ToolTip1.SetToolTip(this.cmdDats, "Datenbereiche, in denen das Reservefeld enthalten ist");
            this.cmdDats.UseVisualStyleBackColor = true;
            // 
            // cmdForms
            // 
            this.cmdForms.BackColor = System.Drawing.SystemColors.Control;
            this.cmdForms.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdForms.Enabled = false;
            this.cmdForms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdForms.Location = new System.Drawing.Point(544, 168);
            this.cmdForms.Name = "cmdForms";
            this.cmdForms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdForms.Size = new System.Drawing.Size(89, 24);
            this.cmdForms.TabIndex = 7;
            this.cmdForms.Text = "F&ormulare";
            this.ToolTip1.SetToolTip(this.cmdForms, "Formulare, in denen das Reservefeld enthalten ist");
            this.cmdForms.UseVisualStyleBackColor = true;
            // 
            // cmdProp
            // 
            this.cmdProp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdProp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdProp.Enabled = false;
            this.cmdProp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdProp.Location = new System.Drawing.Point(544, 72);
            this.cmdProp.Name = "cmdProp";
            this.cmdProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdProp.Size = new System.Drawing.Size(89, 24);
            this.cmdProp.TabIndex = 4;
            this.cmdProp.Text = "&Eigenschaften";
            this.ToolTip1.SetToolTip(this.cmdProp, "Eigenschaften des Reservefeldes");
            this.cmdProp.UseVisualStyleBackColor = true;
            // 
            // cmdTab
            // 
            this.cmdTab.BackColor = System.Drawing.SystemColors.Control;
            this.cmdTab.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdTab.Enabled = false;
            this.cmdTab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdTab.Location = new System.Drawing.Point(544, 104);
            this.cmdTab.Name = "cmdTab";
            this.cmdTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdTab.Size = new System.Drawing.Size(89, 24);
            this.cmdTab.TabIndex = 5;
            this.cmdTab.Text = "&Tabelle";
            this.ToolTip1.SetToolTip(this.cmdTab, "Tabelle des Reservefeldes");
            this.cmdTab.UseVisualStyleBackColor = true;
            // 
            // cmdEditOK
            // 
            this.cmdEditOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEditOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdEditOK.Enabled = false;
            this.cmdEditOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdEditOK.Location = new System.Drawing.Point(416, 56);
            this.cmdEditOK.Name = "cmdEditOK";
            this.cmdEditOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEditOK.Size = new System.Drawing.Size(89, 24);
            this.cmdEditOK.TabIndex = 3;
            this.cmdEditOK.Text = "Ü&bernehmen";
            this.ToolTip1.SetToolTip(this.cmdEditOK, "Übernehmen der Änderung");
            this.cmdEditOK.UseVisualStyleBackColor = false;
            // 
            // cmdEditCancel
            // 
            this.cmdEditCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEditCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdEditCancel.Enabled = false;
            this.cmdEditCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdEditCancel.Location = new System.Drawing.Point(416, 24);
            this.cmdEditCancel.Name = "cmdEditCancel";
            this.cmdEditCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEditCancel.Size = new System.Drawing.Size(89, 24);
            this.cmdEditCancel.TabIndex = 2;
            this.cmdEditCancel.Text = "&Abbrechen";
            this.ToolTip1.SetToolTip(this.cmdEditCancel, "Abbrechen der Änderung");
            this.cmdEditCancel.UseVisualStyleBackColor = false;
            // 
            // cmdProjAuswahl
            // 
            this.cmdProjAuswahl.BackColor = System.Drawing.SystemColors.Control;
            this.cmdProjAuswahl.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdProjAuswahl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdProjAuswahl.Image = global::DrataTec.My.Resources.Resources.Open_6529;
            this.cmdProjAuswahl.Location = new System.Drawing.Point(207, 8);
            this.cmdProjAuswahl.Name = "cmdProjAuswahl";
            this.cmdProjAuswahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdProjAuswahl.Size = new System.Drawing.Size(25, 25);
            this.cmdProjAuswahl.TabIndex = 9;
            this.cmdProjAuswahl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdProjAuswahl, "Projektauswahl");
            this.cmdProjAuswahl.UseVisualStyleBackColor = true;
            // 
            // cmdProjProp
            // 
            this.cmdProjProp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdProjProp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdProjProp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdProjProp.Image = global::DrataTec.My.Resources.Resources.Eigenschaften;
            this.cmdProjProp.Location = new System.Drawing.Point(232, 8);
            this.cmdProjProp.Name = "cmdProjProp";
            this.cmdProjProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdProjProp.Size = new System.Drawing.Size(25, 25);
            this.cmdProjProp.TabIndex = 10;
            this.cmdProjProp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdProjProp, "Eigenschaften des aktuellen Projekts");
            this.cmdProjProp.UseVisualStyleBackColor = true;
            // 
            // fraEdit
            // 
            this.fraEdit.BackColor = System.Drawing.SystemColors.Control;
            this.fraEdit.Controls.Add(this.txtBezeichnung);
            this.fraEdit.Controls.Add(this.cmdEditOK);
            this.fraEdit.Controls.Add(this.cmdEditCancel);
            this.fraEdit.Controls.Add(this.lblBez);
            this.fraEdit.Enabled = false;
            this.fraEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraEdit.Location = new System.Drawing.Point(15, 469);
            this.fraEdit.Name = "fraEdit";
            this.fraEdit.Padding = new System.Windows.Forms.Padding(0);
            this.fraEdit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraEdit.Size = new System.Drawing.Size(521, 96);
            this.fraEdit.TabIndex = 13;
            this.fraEdit.TabStop = false;
            this.fraEdit.Text = "Bearbeitung";
            // 
            // txtBezeichnung
            // 
            this.txtBezeichnung.AcceptsReturn = true;
            this.txtBezeichnung.BackColor = System.Drawing.SystemColors.Window;
            this.txtBezeichnung.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBezeichnung.Enabled = false;
            this.txtBezeichnung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBezeichnung.Location = new System.Drawing.Point(88, 32);
            this.txtBezeichnung.MaxLength = 0;
            this.txtBezeichnung.Name = "txtBezeichnung";
            this.txtBezeichnung.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBezeichnung.Size = new System.Drawing.Size(297, 20);
            this.txtBezeichnung.TabIndex = 1;
            // 
            // lblBez
            // 
            this.lblBez.BackColor = System.Drawing.SystemColors.Control;
            this.lblBez.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBez.Enabled = false;
            this.lblBez.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBez.Location = new System.Drawing.Point(8, 32);
            this.lblBez.Name = "lblBez";
            this.lblBez.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBez.Size = new System.Drawing.Size(73, 17);
            this.lblBez.TabIndex = 14;
            this.lblBez.Text = "Bezeichnung:";
            // 
            // lvwFelder
            // 
            this.lvwFelder.BackColor = System.Drawing.SystemColors.Window;
            this.lvwFelder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._lvwFelder_ColumnHeader_1,
            this._lvwFelder_ColumnHeader_2,
            this._lvwFelder_ColumnHeader_3,
            this._lvwFelder_ColumnHeader_4});
            this.lvwFelder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwFelder.FullRowSelect = true;
            this.lvwFelder.GridLines = true;
            this.lvwFelder.HideSelection = false;
            this.lvwFelder.Location = new System.Drawing.Point(8, 48);
            this.lvwFelder.MultiSelect = false;
            this.lvwFelder.Name = "lvwFelder";
            this.lvwFelder.Size = new System.Drawing.Size(521, 289);
            this.lvwFelder.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwFelder.TabIndex = 0;
            this.lvwFelder.UseCompatibleStateImageBehavior = false;
            this.lvwFelder.View = System.Windows.Forms.View.Details;
            // 
            // _lvwFelder_ColumnHeader_1
            // 
            this._lvwFelder_ColumnHeader_1.Text = "Bezeichnung";
            this._lvwFelder_ColumnHeader_1.Width = 160;
            // 
            // _lvwFelder_ColumnHeader_2
            // 
            this._lvwFelder_ColumnHeader_2.Text = "urspr. Bezeichnung";
            this._lvwFelder_ColumnHeader_2.Width = 180;
            // 
            // _lvwFelder_ColumnHeader_3
            // 
            this._lvwFelder_ColumnHeader_3.Text = "Tab";
            this._lvwFelder_ColumnHeader_3.Width = 90;
            // 
            // _lvwFelder_ColumnHeader_4
            // 
            this._lvwFelder_ColumnHeader_4.Text = "Feldtyp";
            this._lvwFelder_ColumnHeader_4.Width = 65;
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo.Location = new System.Drawing.Point(9, 351);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfo.Size = new System.Drawing.Size(521, 25);
            this.lblInfo.TabIndex = 16;
            this.lblInfo.Text = "Die Bearbeitung der Reservefelder erfolgt über die Systemverwaltung!";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblProjekt
            // 
            this.lblProjekt.BackColor = System.Drawing.SystemColors.Control;
            this.lblProjekt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProjekt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProjekt.Location = new System.Drawing.Point(16, 14);
            this.lblProjekt.Name = "lblProjekt";
            this.lblProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblProjekt.Size = new System.Drawing.Size(41, 17);
            this.lblProjekt.TabIndex = 12;
            this.lblProjekt.Text = "Projekt:";
            // 
            // lblAktProjekt
            // 
            this.lblAktProjekt.BackColor = System.Drawing.SystemColors.Control;
            this.lblAktProjekt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAktProjekt.ForeColor = System.Drawing.Color.Black;
            this.lblAktProjekt.Location = new System.Drawing.Point(64, 14);
            this.lblAktProjekt.Name = "lblAktProjekt";
            this.lblAktProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAktProjekt.Size = new System.Drawing.Size(137, 19);
            this.lblAktProjekt.TabIndex = 11;
            // 
            // Picture1
            // 
            this.Picture1.BackColor = System.Drawing.SystemColors.Control;
            this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture1.Image = global::DrataTec.My.Resources.Resources.font;
            this.Picture1.Location = new System.Drawing.Point(600, 8);
            this.Picture1.Name = "Picture1";
            this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture1.Size = new System.Drawing.Size(33, 33);
            this.Picture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Picture1.TabIndex = 15;
            this.Picture1.TabStop = false;
            // 
            // frmRsvFldLst
            // 
            this.AcceptButton = this.cmdEditOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(641, 377);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdDats);
            this.Controls.Add(this.cmdForms);
            this.Controls.Add(this.cmdProp);
            this.Controls.Add(this.cmdTab);
            this.Controls.Add(this.Picture1);
            this.Controls.Add(this.fraEdit);
            this.Controls.Add(this.cmdProjAuswahl);
            this.Controls.Add(this.cmdProjProp);
            this.Controls.Add(this.lvwFelder);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblProjekt);
            this.Controls.Add(this.lblAktProjekt);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(3, 22);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRsvFldLst";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reservefelder";
            this.fraEdit.ResumeLayout(false);
            this.fraEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).EndInit();
            this.ResumeLayout(false);

		}

		public System.Windows.Forms.ToolTip ToolTip1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button _cmdSave;

		public virtual System.Windows.Forms.Button cmdSave
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdSave;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdSave_Click;
				if (_cmdSave != null)
				{
					_cmdSave.Click -= eventHandler;
				}

				_cmdSave = value;
				if (_cmdSave != null)
				{
					_cmdSave.Click += eventHandler;
				}
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button _cmdDats;

		public virtual System.Windows.Forms.Button cmdDats
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdDats;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdDats_Click;
				if (_cmdDats != null)
				{
					_cmdDats.Click -= eventHandler;
				}

				_cmdDats = value;
				if (_cmdDats != null)
				{
					_cmdDats.Click += eventHandler;
				}
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button _cmdForms;

		public virtual System.Windows.Forms.Button cmdForms
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdForms;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdForms_Click;
				if (_cmdForms != null)
				{
					_cmdForms.Click -= eventHandler;
				}

				_cmdForms = value;
				if (_cmdForms != null)
				{
					_cmdForms.Click += eventHandler;
				}
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button _cmdProp;

		public virtual System.Windows.Forms.Button cmdProp
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdProp;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdProp_Click;
				if (_cmdProp != null)
				{
					_cmdProp.Click -= eventHandler;
				}

				_cmdProp = value;
				if (_cmdProp != null)
				{
					_cmdProp.Click += eventHandler;
				}
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button _cmdTab;

		public virtual System.Windows.Forms.Button cmdTab
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdTab;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdTab_Click;
				if (_cmdTab != null)
				{
					_cmdTab.Click -= eventHandler;
				}

				_cmdTab = value;
				if (_cmdTab != null)
				{
					_cmdTab.Click += eventHandler;
				}
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.PictureBox _Picture1;

		public virtual System.Windows.Forms.PictureBox Picture1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _Picture1;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Picture1 = value;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.TextBox _txtBezeichnung;

		public virtual System.Windows.Forms.TextBox txtBezeichnung
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _txtBezeichnung;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtBezeichnung = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button _cmdEditOK;

		public virtual System.Windows.Forms.Button cmdEditOK
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdEditOK;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdEditOK_Click;
				if (_cmdEditOK != null)
				{
					_cmdEditOK.Click -= eventHandler;
				}

				_cmdEditOK = value;
				if (_cmdEditOK != null)
				{
					_cmdEditOK.Click += eventHandler;
				}
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button _cmdEditCancel;

		public virtual System.Windows.Forms.Button cmdEditCancel
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdEditCancel;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdEditCancel_Click;
				if (_cmdEditCancel != null)
				{
					_cmdEditCancel.Click -= eventHandler;
				}

				_cmdEditCancel = value;
				if (_cmdEditCancel != null)
				{
					_cmdEditCancel.Click += eventHandler;
				}
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Label _lblBez;

		public virtual System.Windows.Forms.Label lblBez
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lblBez;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblBez = value;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.GroupBox _fraEdit;

		public virtual System.Windows.Forms.GroupBox fraEdit
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _fraEdit;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_fraEdit = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button _cmdProjAuswahl;

		public virtual System.Windows.Forms.Button cmdProjAuswahl
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdProjAuswahl;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdProjAuswahl_Click;
				if (_cmdProjAuswahl != null)
				{
					_cmdProjAuswahl.Click -= eventHandler;
				}

				_cmdProjAuswahl = value;
				if (_cmdProjAuswahl != null)
				{
					_cmdProjAuswahl.Click += eventHandler;
				}
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button _cmdProjProp;

		public virtual System.Windows.Forms.Button cmdProjProp
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _cmdProjProp;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdProjProp_Click;
				if (_cmdProjProp != null)
				{
					_cmdProjProp.Click -= eventHandler;
				}

				_cmdProjProp = value;
				if (_cmdProjProp != null)
				{
					_cmdProjProp.Click += eventHandler;
				}
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.ColumnHeader __lvwFelder_ColumnHeader_1;

		public virtual System.Windows.Forms.ColumnHeader _lvwFelder_ColumnHeader_1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return __lvwFelder_ColumnHeader_1;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__lvwFelder_ColumnHeader_1 = value;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.ColumnHeader __lvwFelder_ColumnHeader_2;

		public virtual System.Windows.Forms.ColumnHeader _lvwFelder_ColumnHeader_2
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return __lvwFelder_ColumnHeader_2;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__lvwFelder_ColumnHeader_2 = value;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.ColumnHeader __lvwFelder_ColumnHeader_3;

		public virtual System.Windows.Forms.ColumnHeader _lvwFelder_ColumnHeader_3
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return __lvwFelder_ColumnHeader_3;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__lvwFelder_ColumnHeader_3 = value;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.ColumnHeader __lvwFelder_ColumnHeader_4;

		public virtual System.Windows.Forms.ColumnHeader _lvwFelder_ColumnHeader_4
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return __lvwFelder_ColumnHeader_4;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__lvwFelder_ColumnHeader_4 = value;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.ListView _lvwFelder;

		public virtual System.Windows.Forms.ListView lvwFelder
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lvwFelder;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				ColumnClickEventHandler columnClickEventHandler = lvwFelder_ColumnClick;
				EventHandler eventHandler = lvwFelder_SelectedIndexChanged;
				if (_lvwFelder != null)
				{
					_lvwFelder.ColumnClick -= columnClickEventHandler;
					_lvwFelder.SelectedIndexChanged -= eventHandler;
				}

				_lvwFelder = value;
				if (_lvwFelder != null)
				{
					_lvwFelder.ColumnClick += columnClickEventHandler;
					_lvwFelder.SelectedIndexChanged += eventHandler;
				}
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Label _lblInfo;

		public virtual System.Windows.Forms.Label lblInfo
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lblInfo;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblInfo = value;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Label _lblProjekt;

		public virtual System.Windows.Forms.Label lblProjekt
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lblProjekt;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblProjekt = value;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Label _lblAktProjekt;

		public virtual System.Windows.Forms.Label lblAktProjekt
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lblAktProjekt;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblAktProjekt = value;
			}
		}
	}
}
