using DrataTec.My.Resources;
namespace DrataTec.Formulare
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class frmTabProp : System.Windows.Forms.Form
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
		
		//Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button withEventsField__cmdRsvFld;
		public virtual System.Windows.Forms.Button cmdRsvFld
		{
			get
			{
				return withEventsField__cmdRsvFld;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = cmdRsvFld_Click;
				if (withEventsField__cmdRsvFld != null)
				{
					withEventsField__cmdRsvFld.Click -= handler;
				}
				withEventsField__cmdRsvFld = value;
				if (withEventsField__cmdRsvFld != null)
				{
					withEventsField__cmdRsvFld.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button withEventsField__cmdFelder;
		public virtual System.Windows.Forms.Button cmdFelder
		{
			get
			{
				return withEventsField__cmdFelder;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = cmdFelder_Click;
				if (withEventsField__cmdFelder != null)
				{
					withEventsField__cmdFelder.Click -= handler;
				}
				withEventsField__cmdFelder = value;
				if (withEventsField__cmdFelder != null)
				{
					withEventsField__cmdFelder.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button withEventsField__cmdDat;
		public virtual System.Windows.Forms.Button cmdDat
		{
			get
			{
				return withEventsField__cmdDat;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = cmdDat_Click;
				if (withEventsField__cmdDat != null)
				{
					withEventsField__cmdDat.Click -= handler;
				}
				withEventsField__cmdDat = value;
				if (withEventsField__cmdDat != null)
				{
					withEventsField__cmdDat.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Label _lblIntIDT;
		public virtual System.Windows.Forms.Label lblIntIDT
		{
			get
			{
				return _lblIntIDT;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblIntIDT = value;
			}
		}
		private System.Windows.Forms.Label _lblIntNameT;
		public virtual System.Windows.Forms.Label lblIntNameT
		{
			get
			{
				return _lblIntNameT;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblIntNameT = value;
			}
		}
		private System.Windows.Forms.Label _lblName;
		public virtual System.Windows.Forms.Label lblName
		{
			get
			{
				return _lblName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblName = value;
			}
		}
		private System.Windows.Forms.Label _lblIntName;
		public virtual System.Windows.Forms.Label lblIntName
		{
			get
			{
				return _lblIntName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblIntName = value;
			}
		}
		private System.Windows.Forms.Label _lblIntID;
		public virtual System.Windows.Forms.Label lblIntID
		{
			get
			{
				return _lblIntID;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblIntID = value;
			}
		}
		private System.Windows.Forms.Label _Label1;
		public virtual System.Windows.Forms.Label Label1
		{
			get
			{
				return _Label1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
		private System.Windows.Forms.Label _lblAnzahl;
		public virtual System.Windows.Forms.Label lblAnzahl
		{
			get
			{
				return _lblAnzahl;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblAnzahl = value;
			}
		}
		private System.Windows.Forms.Label _lblAktProjekt;
		public virtual System.Windows.Forms.Label lblAktProjekt
		{
			get
			{
				return _lblAktProjekt;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblAktProjekt = value;
			}
		}
		private System.Windows.Forms.Label _lblProjekt;
		public virtual System.Windows.Forms.Label lblProjekt
		{
			get
			{
				return _lblProjekt;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblProjekt = value;
			}
		}
		private System.Windows.Forms.GroupBox _frmAnzahl;
		public virtual System.Windows.Forms.GroupBox frmAnzahl
		{
			get
			{
				return _frmAnzahl;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_frmAnzahl = value;
			}
		}
		private System.Windows.Forms.Button withEventsField__cmdAnzahl;
		public virtual System.Windows.Forms.Button cmdAnzahl
		{
			get
			{
				return withEventsField__cmdAnzahl;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = cmdAnzahl_Click;
				if (withEventsField__cmdAnzahl != null)
				{
					withEventsField__cmdAnzahl.Click -= handler;
				}
				withEventsField__cmdAnzahl = value;
				if (withEventsField__cmdAnzahl != null)
				{
					withEventsField__cmdAnzahl.Click += handler;
				}
			}
		}
		private System.Windows.Forms.PictureBox _Picture1;
		public virtual System.Windows.Forms.PictureBox Picture1
		{
			get
			{
				return _Picture1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Picture1 = value;
			}
		}
		private System.Windows.Forms.GroupBox _Frame1;
		public virtual System.Windows.Forms.GroupBox Frame1
		{
			get
			{
				return _Frame1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Frame1 = value;
			}
		}
		private System.Windows.Forms.Button withEventsField__cmdProjAuswahl;
		public virtual System.Windows.Forms.Button cmdProjAuswahl
		{
			get
			{
				return withEventsField__cmdProjAuswahl;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = cmdProjAuswahl_Click;
				if (withEventsField__cmdProjAuswahl != null)
				{
					withEventsField__cmdProjAuswahl.Click -= handler;
				}
				withEventsField__cmdProjAuswahl = value;
				if (withEventsField__cmdProjAuswahl != null)
				{
					withEventsField__cmdProjAuswahl.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button withEventsField__cmdProp;
		public virtual System.Windows.Forms.Button cmdProp
		{
			get
			{
				return withEventsField__cmdProp;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = cmdProp_Click;
				if (withEventsField__cmdProp != null)
				{
					withEventsField__cmdProp.Click -= handler;
				}
				withEventsField__cmdProp = value;
				if (withEventsField__cmdProp != null)
				{
					withEventsField__cmdProp.Click += handler;
				}
			}
		}
		private System.Windows.Forms.TabPage __regProp_TabPage0;
		public virtual System.Windows.Forms.TabPage _regProp_TabPage0
		{
			get
			{
				return __regProp_TabPage0;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				__regProp_TabPage0 = value;
			}
		}
		private System.Windows.Forms.TextBox _txtBesond;
		public virtual System.Windows.Forms.TextBox txtBesond
		{
			get
			{
				return _txtBesond;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_txtBesond = value;
			}
		}
		private System.Windows.Forms.TabPage __regProp_TabPage1;
		public virtual System.Windows.Forms.TabPage _regProp_TabPage1
		{
			get
			{
				return __regProp_TabPage1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				__regProp_TabPage1 = value;
			}
		}
		private System.Windows.Forms.TabControl _regProp;
		public virtual System.Windows.Forms.TabControl regProp
		{
			get
			{
				return _regProp;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_regProp = value;
			}
		}
		//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.
		//Die Verwendung des Code-Editors ist nicht möglich.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdRsvFld = new System.Windows.Forms.Button();
			this.cmdFelder = new System.Windows.Forms.Button();
			this.cmdDat = new System.Windows.Forms.Button();
			this.cmdAnzahl = new System.Windows.Forms.Button();
			this.regProp = new System.Windows.Forms.TabControl();
			this._regProp_TabPage0 = new System.Windows.Forms.TabPage();
			this.lblIntIDT = new System.Windows.Forms.Label();
			this.lblIntNameT = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblIntName = new System.Windows.Forms.Label();
			this.lblIntID = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.lblAnzahl = new System.Windows.Forms.Label();
			this.lblAktProjekt = new System.Windows.Forms.Label();
			this.lblProjekt = new System.Windows.Forms.Label();
			this.frmAnzahl = new System.Windows.Forms.GroupBox();
			this.Frame1 = new System.Windows.Forms.GroupBox();
			this._regProp_TabPage1 = new System.Windows.Forms.TabPage();
			this.txtBesond = new System.Windows.Forms.TextBox();
			this.Picture1 = new System.Windows.Forms.PictureBox();
			this.cmdProjAuswahl = new System.Windows.Forms.Button();
			this.cmdProp = new System.Windows.Forms.Button();
			this.regProp.SuspendLayout();
			this._regProp_TabPage0.SuspendLayout();
			this._regProp_TabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) this.Picture1).BeginInit();
			this.SuspendLayout();
			//
			//cmdRsvFld
			//
			this.cmdRsvFld.BackColor = System.Drawing.SystemColors.Control;
			this.cmdRsvFld.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRsvFld.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdRsvFld.Location = new System.Drawing.Point(56, 240);
			this.cmdRsvFld.Name = "cmdRsvFld";
			this.cmdRsvFld.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdRsvFld.Size = new System.Drawing.Size(89, 24);
			this.cmdRsvFld.TabIndex = 0;
			this.cmdRsvFld.Text = "&Reservefelder";
			this.ToolTip1.SetToolTip(this.cmdRsvFld, "Reservefelder, die in der Tabelle enthalten sind");
			this.cmdRsvFld.UseVisualStyleBackColor = true;
			//
			//cmdFelder
			//
			this.cmdFelder.BackColor = System.Drawing.SystemColors.Control;
			this.cmdFelder.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdFelder.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdFelder.Location = new System.Drawing.Point(152, 240);
			this.cmdFelder.Name = "cmdFelder";
			this.cmdFelder.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdFelder.Size = new System.Drawing.Size(89, 24);
			this.cmdFelder.TabIndex = 1;
			this.cmdFelder.Text = "&Felder";
			this.ToolTip1.SetToolTip(this.cmdFelder, "Felder, die in der Tabelle enthalten sind");
			this.cmdFelder.UseVisualStyleBackColor = true;
			//
			//cmdDat
			//
			this.cmdDat.BackColor = System.Drawing.SystemColors.Control;
			this.cmdDat.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdDat.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdDat.Location = new System.Drawing.Point(248, 240);
			this.cmdDat.Name = "cmdDat";
			this.cmdDat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdDat.Size = new System.Drawing.Size(89, 24);
			this.cmdDat.TabIndex = 2;
			this.cmdDat.Text = "&Datenbereiche";
			this.ToolTip1.SetToolTip(this.cmdDat, "Datenbereiche, in denen die Tabelle enthalten ist");
			this.cmdDat.UseVisualStyleBackColor = true;
			//
			//cmdAnzahl
			//
			this.cmdAnzahl.BackColor = System.Drawing.SystemColors.Control;
			this.cmdAnzahl.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdAnzahl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdAnzahl.Location = new System.Drawing.Point(21, 162);
			this.cmdAnzahl.Name = "cmdAnzahl";
			this.cmdAnzahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAnzahl.Size = new System.Drawing.Size(89, 24);
			this.cmdAnzahl.TabIndex = 3;
			this.cmdAnzahl.Text = "&Ermitteln";
			this.ToolTip1.SetToolTip(this.cmdAnzahl, "Anzahl enthaltener Datensätze ermitteln");
			this.cmdAnzahl.UseVisualStyleBackColor = true;
			//
			//regProp
			//
			this.regProp.Controls.Add(this._regProp_TabPage0);
			this.regProp.Controls.Add(this._regProp_TabPage1);
			this.regProp.ItemSize = new System.Drawing.Size(42, 18);
			this.regProp.Location = new System.Drawing.Point(8, 8);
			this.regProp.Name = "regProp";
			this.regProp.SelectedIndex = 1;
			this.regProp.Size = new System.Drawing.Size(329, 225);
			this.regProp.TabIndex = 6;
			//
			//_regProp_TabPage0
			//
			this._regProp_TabPage0.Controls.Add(this.lblIntIDT);
			this._regProp_TabPage0.Controls.Add(this.lblIntNameT);
			this._regProp_TabPage0.Controls.Add(this.lblName);
			this._regProp_TabPage0.Controls.Add(this.lblIntName);
			this._regProp_TabPage0.Controls.Add(this.lblIntID);
			this._regProp_TabPage0.Controls.Add(this.Label1);
			this._regProp_TabPage0.Controls.Add(this.lblAnzahl);
			this._regProp_TabPage0.Controls.Add(this.lblAktProjekt);
			this._regProp_TabPage0.Controls.Add(this.lblProjekt);
			this._regProp_TabPage0.Controls.Add(this.frmAnzahl);
			this._regProp_TabPage0.Controls.Add(this.cmdAnzahl);
			this._regProp_TabPage0.Controls.Add(this.Picture1);
			this._regProp_TabPage0.Controls.Add(this.Frame1);
			this._regProp_TabPage0.Controls.Add(this.cmdProjAuswahl);
			this._regProp_TabPage0.Controls.Add(this.cmdProp);
			this._regProp_TabPage0.Location = new System.Drawing.Point(4, 22);
			this._regProp_TabPage0.Name = "_regProp_TabPage0";
			this._regProp_TabPage0.Size = new System.Drawing.Size(321, 199);
			this._regProp_TabPage0.TabIndex = 0;
			this._regProp_TabPage0.Text = "Allgemein";
			//
			//lblIntIDT
			//
			this.lblIntIDT.BackColor = System.Drawing.SystemColors.Control;
			this.lblIntIDT.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblIntIDT.ForeColor = System.Drawing.Color.Black;
			this.lblIntIDT.Location = new System.Drawing.Point(20, 90);
			this.lblIntIDT.Name = "lblIntIDT";
			this.lblIntIDT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblIntIDT.Size = new System.Drawing.Size(73, 19);
			this.lblIntIDT.TabIndex = 7;
			this.lblIntIDT.Text = "ID:";
			//
			//lblIntNameT
			//
			this.lblIntNameT.BackColor = System.Drawing.SystemColors.Control;
			this.lblIntNameT.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblIntNameT.ForeColor = System.Drawing.Color.Black;
			this.lblIntNameT.Location = new System.Drawing.Point(20, 66);
			this.lblIntNameT.Name = "lblIntNameT";
			this.lblIntNameT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblIntNameT.Size = new System.Drawing.Size(73, 19);
			this.lblIntNameT.TabIndex = 8;
			this.lblIntNameT.Text = "int. Bezeich.:";
			//
			//lblName
			//
			this.lblName.BackColor = System.Drawing.SystemColors.Control;
			this.lblName.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblName.ForeColor = System.Drawing.Color.Black;
			this.lblName.Location = new System.Drawing.Point(100, 18);
			this.lblName.Name = "lblName";
			this.lblName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblName.Size = new System.Drawing.Size(209, 19);
			this.lblName.TabIndex = 9;
			//
			//lblIntName
			//
			this.lblIntName.BackColor = System.Drawing.SystemColors.Control;
			this.lblIntName.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblIntName.ForeColor = System.Drawing.Color.Black;
			this.lblIntName.Location = new System.Drawing.Point(100, 66);
			this.lblIntName.Name = "lblIntName";
			this.lblIntName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblIntName.Size = new System.Drawing.Size(209, 19);
			this.lblIntName.TabIndex = 12;
			//
			//lblIntID
			//
			this.lblIntID.BackColor = System.Drawing.SystemColors.Control;
			this.lblIntID.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblIntID.ForeColor = System.Drawing.Color.Black;
			this.lblIntID.Location = new System.Drawing.Point(100, 90);
			this.lblIntID.Name = "lblIntID";
			this.lblIntID.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblIntID.Size = new System.Drawing.Size(209, 19);
			this.lblIntID.TabIndex = 13;
			//
			//Label1
			//
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.ForeColor = System.Drawing.Color.Black;
			this.Label1.Location = new System.Drawing.Point(20, 130);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(73, 19);
			this.Label1.TabIndex = 16;
			this.Label1.Text = "Datensätze:";
			//
			//lblAnzahl
			//
			this.lblAnzahl.BackColor = System.Drawing.SystemColors.Control;
			this.lblAnzahl.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAnzahl.ForeColor = System.Drawing.Color.Black;
			this.lblAnzahl.Location = new System.Drawing.Point(100, 130);
			this.lblAnzahl.Name = "lblAnzahl";
			this.lblAnzahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAnzahl.Size = new System.Drawing.Size(209, 19);
			this.lblAnzahl.TabIndex = 17;
			//
			//lblAktProjekt
			//
			this.lblAktProjekt.BackColor = System.Drawing.SystemColors.Control;
			this.lblAktProjekt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAktProjekt.ForeColor = System.Drawing.Color.Black;
			this.lblAktProjekt.Location = new System.Drawing.Point(156, 167);
			this.lblAktProjekt.Name = "lblAktProjekt";
			this.lblAktProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAktProjekt.Size = new System.Drawing.Size(97, 19);
			this.lblAktProjekt.TabIndex = 18;
			//
			//lblProjekt
			//
			this.lblProjekt.BackColor = System.Drawing.SystemColors.Control;
			this.lblProjekt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblProjekt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblProjekt.Location = new System.Drawing.Point(116, 167);
			this.lblProjekt.Name = "lblProjekt";
			this.lblProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblProjekt.Size = new System.Drawing.Size(41, 17);
			this.lblProjekt.TabIndex = 19;
			this.lblProjekt.Text = "Projekt:";
			//
			//frmAnzahl
			//
			this.frmAnzahl.BackColor = System.Drawing.SystemColors.Control;
			this.frmAnzahl.ForeColor = System.Drawing.Color.Black;
			this.frmAnzahl.Location = new System.Drawing.Point(4, 114);
			this.frmAnzahl.Name = "frmAnzahl";
			this.frmAnzahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.frmAnzahl.Padding = new System.Windows.Forms.Padding(0);
			this.frmAnzahl.Size = new System.Drawing.Size(313, 2);
			this.frmAnzahl.TabIndex = 10;
			this.frmAnzahl.TabStop = false;
			//
			//Frame1
			//
			this.Frame1.BackColor = System.Drawing.SystemColors.Control;
			this.Frame1.ForeColor = System.Drawing.Color.Black;
			this.Frame1.Location = new System.Drawing.Point(4, 50);
			this.Frame1.Name = "Frame1";
			this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame1.Padding = new System.Windows.Forms.Padding(0);
			this.Frame1.Size = new System.Drawing.Size(313, 2);
			this.Frame1.TabIndex = 15;
			this.Frame1.TabStop = false;
			//
			//_regProp_TabPage1
			//
			this._regProp_TabPage1.Controls.Add(this.txtBesond);
			this._regProp_TabPage1.Location = new System.Drawing.Point(4, 22);
			this._regProp_TabPage1.Name = "_regProp_TabPage1";
			this._regProp_TabPage1.Size = new System.Drawing.Size(321, 199);
			this._regProp_TabPage1.TabIndex = 1;
			this._regProp_TabPage1.Text = "Besonderheiten";
			//
			//txtBesond
			//
			this.txtBesond.AcceptsReturn = true;
			this.txtBesond.BackColor = System.Drawing.SystemColors.Control;
			this.txtBesond.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtBesond.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtBesond.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBesond.Location = new System.Drawing.Point(11, 12);
			this.txtBesond.MaxLength = 0;
			this.txtBesond.Multiline = true;
			this.txtBesond.Name = "txtBesond";
			this.txtBesond.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtBesond.Size = new System.Drawing.Size(297, 161);
			this.txtBesond.TabIndex = 11;
			//
			//Picture1
			//
			this.Picture1.BackColor = System.Drawing.SystemColors.Control;
			this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Picture1.Image = (System.Drawing.Image) Resources.data_spreadsheet;
			this.Picture1.Location = new System.Drawing.Point(20, 10);
			this.Picture1.Name = "Picture1";
			this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Picture1.Size = new System.Drawing.Size(24, 24);
			this.Picture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.Picture1.TabIndex = 14;
			this.Picture1.TabStop = false;
			//
			//cmdProjAuswahl
			//
			this.cmdProjAuswahl.BackColor = System.Drawing.SystemColors.Control;
			this.cmdProjAuswahl.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdProjAuswahl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdProjAuswahl.Image = (System.Drawing.Image) Resources.Open_6529;
			this.cmdProjAuswahl.Location = new System.Drawing.Point(267, 162);
			this.cmdProjAuswahl.Name = "cmdProjAuswahl";
			this.cmdProjAuswahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdProjAuswahl.Size = new System.Drawing.Size(25, 25);
			this.cmdProjAuswahl.TabIndex = 4;
			this.cmdProjAuswahl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolTip1.SetToolTip(this.cmdProjAuswahl, "Projektauswahl");
			this.cmdProjAuswahl.UseVisualStyleBackColor = true;
			//
			//cmdProp
			//
			this.cmdProp.BackColor = System.Drawing.SystemColors.Control;
			this.cmdProp.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdProp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdProp.Image = (System.Drawing.Image) Resources.Eigenschaften;
			this.cmdProp.Location = new System.Drawing.Point(292, 162);
			this.cmdProp.Name = "cmdProp";
			this.cmdProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdProp.Size = new System.Drawing.Size(25, 25);
			this.cmdProp.TabIndex = 5;
			this.cmdProp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolTip1.SetToolTip(this.cmdProp, "Eigenschaften des aktuellen Projekts");
			this.cmdProp.UseVisualStyleBackColor = true;
			//
			//frmTabProp
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(344, 268);
			this.Controls.Add(this.cmdRsvFld);
			this.Controls.Add(this.cmdFelder);
			this.Controls.Add(this.cmdDat);
			this.Controls.Add(this.regProp);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		    this.KeyPreview = true;
			this.Location = new System.Drawing.Point(3, 22);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTabProp";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Eigenschaften Tabelle";
			this.regProp.ResumeLayout(false);
			this._regProp_TabPage0.ResumeLayout(false);
			this._regProp_TabPage0.PerformLayout();
			this._regProp_TabPage1.ResumeLayout(false);
			this._regProp_TabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) this.Picture1).EndInit();
			this.ResumeLayout(false);
		}
	}
}
