using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
	[DesignerGenerated()]
	internal partial class frmDatProp : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(Disposing);
		}

		public virtual Button cmdRsvFld
		{
			get
			{
				return _cmdRsvFld;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdRsvFld_Click;
				if (_cmdRsvFld != null)
				{
					_cmdRsvFld.Click -= obj;
				}
				_cmdRsvFld = value;
				if (_cmdRsvFld != null)
				{
					_cmdRsvFld.Click += obj;
				}
			}
		}

		public virtual Button cmdFelder
		{
			get
			{
				return _cmdFelder;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdFelder_Click;
				if (_cmdFelder != null)
				{
					_cmdFelder.Click -= obj;
				}
				_cmdFelder = value;
				if (_cmdFelder != null)
				{
					_cmdFelder.Click += obj;
				}
			}
		}

		public virtual Button cmdTabs
		{
			get
			{
				return _cmdTabs;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdTabs_Click;
				if (_cmdTabs != null)
				{
					_cmdTabs.Click -= obj;
				}
				_cmdTabs = value;
				if (_cmdTabs != null)
				{
					_cmdTabs.Click += obj;
				}
			}
		}

		public virtual Button cmdForms
		{
			get
			{
				return _cmdForms;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdForms_Click;
				if (_cmdForms != null)
				{
					_cmdForms.Click -= obj;
				}
				_cmdForms = value;
				if (_cmdForms != null)
				{
					_cmdForms.Click += obj;
				}
			}
		}

		public virtual Label lblIntNameT
		{
			get
			{
				return _lblIntNameT;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIntNameT = value;
			}
		}

		public virtual Label lblIntIDT
		{
			get
			{
				return _lblIntIDT;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIntIDT = value;
			}
		}

		public virtual Label Label2
		{
			get
			{
				return _Label2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		public virtual Label lblSubstMan
		{
			get
			{
				return _lblSubstMan;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSubstMan = value;
			}
		}

		public virtual Label lblFiltMan
		{
			get
			{
				return _lblFiltMan;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFiltMan = value;
			}
		}

		public virtual Label Label4
		{
			get
			{
				return _Label4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label4 = value;
			}
		}

		public virtual Label lblName
		{
			get
			{
				return _lblName;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblName = value;
			}
		}

		public virtual Label lblIntName
		{
			get
			{
				return _lblIntName;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIntName = value;
			}
		}

		public virtual Label lblIntID
		{
			get
			{
				return _lblIntID;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIntID = value;
			}
		}

		public virtual Label lblAnzahl
		{
			get
			{
				return _lblAnzahl;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblAnzahl = value;
			}
		}

		public virtual Label lblAktProjekt
		{
			get
			{
				return _lblAktProjekt;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblAktProjekt = value;
			}
		}

		public virtual Label lblProjekt
		{
			get
			{
				return _lblProjekt;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblProjekt = value;
			}
		}

		public virtual Button cmdAnzahl
		{
			get
			{
				return _cmdAnzahl;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdAnzahl_Click;
				if (_cmdAnzahl != null)
				{
					_cmdAnzahl.Click -= obj;
				}
				_cmdAnzahl = value;
				if (_cmdAnzahl != null)
				{
					_cmdAnzahl.Click += obj;
				}
			}
		}

		public virtual GroupBox Frame1
		{
			get
			{
				return _Frame1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Frame1 = value;
			}
		}

		public virtual GroupBox Frame2
		{
			get
			{
				return _Frame2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Frame2 = value;
			}
		}

		public virtual PictureBox Picture1
		{
			get
			{
				return _Picture1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Picture1 = value;
			}
		}

		public virtual GroupBox Frame3
		{
			get
			{
				return _Frame3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Frame3 = value;
			}
		}

		public virtual Button cmdProjAuswahl
		{
			get
			{
				return _cmdProjAuswahl;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdProjAuswahl_Click;
				if (_cmdProjAuswahl != null)
				{
					_cmdProjAuswahl.Click -= obj;
				}
				_cmdProjAuswahl = value;
				if (_cmdProjAuswahl != null)
				{
					_cmdProjAuswahl.Click += obj;
				}
			}
		}

		public virtual Button cmdProp
		{
			get
			{
				return _cmdProp;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdProp_Click;
				if (_cmdProp != null)
				{
					_cmdProp.Click -= obj;
				}
				_cmdProp = value;
				if (_cmdProp != null)
				{
					_cmdProp.Click += obj;
				}
			}
		}

		public virtual TabPage _regDat_TabPage0
		{
			get
			{
				return __regDat_TabPage0;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__regDat_TabPage0 = value;
			}
		}

		public virtual Label Label5
		{
			get
			{
				return _Label5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label5 = value;
			}
		}

		public virtual ColumnHeader _lvwVerwendung_ColumnHeader_1
		{
			get
			{
				return __lvwVerwendung_ColumnHeader_1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__lvwVerwendung_ColumnHeader_1 = value;
			}
		}

		public virtual ColumnHeader _lvwVerwendung_ColumnHeader_2
		{
			get
			{
				return __lvwVerwendung_ColumnHeader_2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__lvwVerwendung_ColumnHeader_2 = value;
			}
		}

		public virtual ListView lvwVerwendung
		{
			get
			{
				return _lvwVerwendung;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lvwVerwendung = value;
			}
		}

		public virtual PictureBox Picture2
		{
			get
			{
				return _Picture2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Picture2 = value;
			}
		}

		public virtual TabPage _regDat_TabPage1
		{
			get
			{
				return __regDat_TabPage1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__regDat_TabPage1 = value;
			}
		}

		public virtual Label Label6
		{
			get
			{
				return _Label6;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label6 = value;
			}
		}

		public virtual TextBox txtSQL
		{
			get
			{
				return _txtSQL;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtSQL = value;
			}
		}

		public virtual Button cmdKopieren
		{
			get
			{
				return _cmdKopieren;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdKopieren_Click;
				if (_cmdKopieren != null)
				{
					_cmdKopieren.Click -= obj;
				}
				_cmdKopieren = value;
				if (_cmdKopieren != null)
				{
					_cmdKopieren.Click += obj;
				}
			}
		}

		public virtual PictureBox Picture3
		{
			get
			{
				return _Picture3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Picture3 = value;
			}
		}

		public virtual TabPage _regDat_TabPage2
		{
			get
			{
				return __regDat_TabPage2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__regDat_TabPage2 = value;
			}
		}

		public virtual TextBox txtBesond
		{
			get
			{
				return _txtBesond;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtBesond = value;
			}
		}

		public virtual TabPage _regDat_TabPage3
		{
			get
			{
				return __regDat_TabPage3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__regDat_TabPage3 = value;
			}
		}

		public virtual TabControl regDat
		{
			get
			{
				return _regDat;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_regDat = value;
			}
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		public ToolTip ToolTip1;
		[AccessedThroughProperty("cmdRsvFld")]
		private Button _cmdRsvFld;
		[AccessedThroughProperty("cmdFelder")]
		private Button _cmdFelder;
		[AccessedThroughProperty("cmdTabs")]
		private Button _cmdTabs;
		[AccessedThroughProperty("cmdForms")]
		private Button _cmdForms;
		[AccessedThroughProperty("lblIntNameT")]
		private Label _lblIntNameT;
		[AccessedThroughProperty("lblIntIDT")]
		private Label _lblIntIDT;
		[AccessedThroughProperty("Label2")]
		private Label _Label2;
		[AccessedThroughProperty("lblSubstMan")]
		private Label _lblSubstMan;
		[AccessedThroughProperty("lblFiltMan")]
		private Label _lblFiltMan;
		[AccessedThroughProperty("Label4")]
		private Label _Label4;
		[AccessedThroughProperty("lblName")]
		private Label _lblName;
		[AccessedThroughProperty("lblIntName")]
		private Label _lblIntName;
		[AccessedThroughProperty("lblIntID")]
		private Label _lblIntID;
		[AccessedThroughProperty("lblAnzahl")]
		private Label _lblAnzahl;
		[AccessedThroughProperty("lblAktProjekt")]
		private Label _lblAktProjekt;
		[AccessedThroughProperty("lblProjekt")]
		private Label _lblProjekt;
		[AccessedThroughProperty("cmdAnzahl")]
		private Button _cmdAnzahl;
		[AccessedThroughProperty("Frame1")]
		private GroupBox _Frame1;
		[AccessedThroughProperty("Frame2")]
		private GroupBox _Frame2;
		[AccessedThroughProperty("Picture1")]
		private PictureBox _Picture1;
		[AccessedThroughProperty("Frame3")]
		private GroupBox _Frame3;
		[AccessedThroughProperty("cmdProjAuswahl")]
		private Button _cmdProjAuswahl;
		[AccessedThroughProperty("cmdProp")]
		private Button _cmdProp;
		[AccessedThroughProperty("_regDat_TabPage0")]
		private TabPage __regDat_TabPage0;
		[AccessedThroughProperty("Label5")]
		private Label _Label5;
		[AccessedThroughProperty("_lvwVerwendung_ColumnHeader_1")]
		private ColumnHeader __lvwVerwendung_ColumnHeader_1;
		[AccessedThroughProperty("_lvwVerwendung_ColumnHeader_2")]
		private ColumnHeader __lvwVerwendung_ColumnHeader_2;
		[AccessedThroughProperty("lvwVerwendung")]
		private ListView _lvwVerwendung;
		[AccessedThroughProperty("Picture2")]
		private PictureBox _Picture2;
		[AccessedThroughProperty("_regDat_TabPage1")]
		private TabPage __regDat_TabPage1;
		[AccessedThroughProperty("Label6")]
		private Label _Label6;
		[AccessedThroughProperty("txtSQL")]
		private TextBox _txtSQL;
		[AccessedThroughProperty("cmdKopieren")]
		private Button _cmdKopieren;
		[AccessedThroughProperty("Picture3")]
		private PictureBox _Picture3;
		[AccessedThroughProperty("_regDat_TabPage2")]
		private TabPage __regDat_TabPage2;
		[AccessedThroughProperty("txtBesond")]
		private TextBox _txtBesond;
		[AccessedThroughProperty("_regDat_TabPage3")]
		private TabPage __regDat_TabPage3;
		[AccessedThroughProperty("regDat")]
		private TabControl _regDat;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdRsvFld = new System.Windows.Forms.Button();
			this.cmdFelder = new System.Windows.Forms.Button();
			this.cmdTabs = new System.Windows.Forms.Button();
			this.cmdForms = new System.Windows.Forms.Button();
			this.cmdAnzahl = new System.Windows.Forms.Button();
			this.cmdKopieren = new System.Windows.Forms.Button();
			this.cmdProjAuswahl = new System.Windows.Forms.Button();
			this.cmdProp = new System.Windows.Forms.Button();
			this.regDat = new System.Windows.Forms.TabControl();
			this._regDat_TabPage0 = new System.Windows.Forms.TabPage();
			this.lblIntNameT = new System.Windows.Forms.Label();
			this.lblIntIDT = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.lblSubstMan = new System.Windows.Forms.Label();
			this.lblFiltMan = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblIntName = new System.Windows.Forms.Label();
			this.lblIntID = new System.Windows.Forms.Label();
			this.lblAnzahl = new System.Windows.Forms.Label();
			this.lblAktProjekt = new System.Windows.Forms.Label();
			this.lblProjekt = new System.Windows.Forms.Label();
			this.Frame1 = new System.Windows.Forms.GroupBox();
			this.Frame2 = new System.Windows.Forms.GroupBox();
			this.Picture1 = new System.Windows.Forms.PictureBox();
			this.Frame3 = new System.Windows.Forms.GroupBox();
			this._regDat_TabPage1 = new System.Windows.Forms.TabPage();
			this.Label5 = new System.Windows.Forms.Label();
			this.lvwVerwendung = new System.Windows.Forms.ListView();
			this._lvwVerwendung_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
			this._lvwVerwendung_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
			this.Picture2 = new System.Windows.Forms.PictureBox();
			this._regDat_TabPage2 = new System.Windows.Forms.TabPage();
			this.Label6 = new System.Windows.Forms.Label();
			this.txtSQL = new System.Windows.Forms.TextBox();
			this.Picture3 = new System.Windows.Forms.PictureBox();
			this._regDat_TabPage3 = new System.Windows.Forms.TabPage();
			this.txtBesond = new System.Windows.Forms.TextBox();
			this.regDat.SuspendLayout();
			this._regDat_TabPage0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Picture1).BeginInit();
			this._regDat_TabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Picture2).BeginInit();
			this._regDat_TabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Picture3).BeginInit();
			this._regDat_TabPage3.SuspendLayout();
			this.SuspendLayout();
			//
			//cmdRsvFld
			//
			this.cmdRsvFld.BackColor = System.Drawing.SystemColors.Control;
			this.cmdRsvFld.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRsvFld.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdRsvFld.Location = new System.Drawing.Point(24, 328);
			this.cmdRsvFld.Name = "cmdRsvFld";
			this.cmdRsvFld.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdRsvFld.Size = new System.Drawing.Size(89, 24);
			this.cmdRsvFld.TabIndex = 2;
			this.cmdRsvFld.Text = "&Reservefelder";
			this.ToolTip1.SetToolTip(this.cmdRsvFld, "Reservefelder, die in dem Datenbereich enthalten sind");
			this.cmdRsvFld.UseVisualStyleBackColor = true;
			//
			//cmdFelder
			//
			this.cmdFelder.BackColor = System.Drawing.SystemColors.Control;
			this.cmdFelder.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdFelder.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdFelder.Location = new System.Drawing.Point(123, 328);
			this.cmdFelder.Name = "cmdFelder";
			this.cmdFelder.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdFelder.Size = new System.Drawing.Size(89, 24);
			this.cmdFelder.TabIndex = 3;
			this.cmdFelder.Text = "&Felder";
			this.ToolTip1.SetToolTip(this.cmdFelder, "Felder, die in dem Datenbereich enthalten sind");
			this.cmdFelder.UseVisualStyleBackColor = true;
			//
			//cmdTabs
			//
			this.cmdTabs.BackColor = System.Drawing.SystemColors.Control;
			this.cmdTabs.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdTabs.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdTabs.Location = new System.Drawing.Point(221, 328);
			this.cmdTabs.Name = "cmdTabs";
			this.cmdTabs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdTabs.Size = new System.Drawing.Size(89, 24);
			this.cmdTabs.TabIndex = 4;
			this.cmdTabs.Text = "&Tabellen";
			this.ToolTip1.SetToolTip(this.cmdTabs, "Tabellen, die in dem Datenbereich enthalten sind");
			this.cmdTabs.UseVisualStyleBackColor = true;
			//
			//cmdForms
			//
			this.cmdForms.BackColor = System.Drawing.SystemColors.Control;
			this.cmdForms.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdForms.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdForms.Location = new System.Drawing.Point(320, 328);
			this.cmdForms.Name = "cmdForms";
			this.cmdForms.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdForms.Size = new System.Drawing.Size(89, 24);
			this.cmdForms.TabIndex = 5;
			this.cmdForms.Text = "F&ormulare";
			this.ToolTip1.SetToolTip(this.cmdForms, "Formulare, in denen der Datenbereich verwendet werden kann");
			this.cmdForms.UseVisualStyleBackColor = true;
			//
			//cmdAnzahl
			//
			this.cmdAnzahl.BackColor = System.Drawing.SystemColors.Control;
			this.cmdAnzahl.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdAnzahl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdAnzahl.Location = new System.Drawing.Point(16, 242);
			this.cmdAnzahl.Name = "cmdAnzahl";
			this.cmdAnzahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAnzahl.Size = new System.Drawing.Size(89, 24);
			this.cmdAnzahl.TabIndex = 6;
			this.cmdAnzahl.Text = "&Ermitteln";
			this.ToolTip1.SetToolTip(this.cmdAnzahl, "Ermitteln der enthaltenen Datensätze");
			this.cmdAnzahl.UseVisualStyleBackColor = true;
			//
			//cmdKopieren
			//
			this.cmdKopieren.BackColor = System.Drawing.SystemColors.Control;
			this.cmdKopieren.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdKopieren.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdKopieren.Location = new System.Drawing.Point(16, 258);
			this.cmdKopieren.Name = "cmdKopieren";
			this.cmdKopieren.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdKopieren.Size = new System.Drawing.Size(89, 24);
			this.cmdKopieren.TabIndex = 11;
			this.cmdKopieren.Text = "&Kopieren";
			this.ToolTip1.SetToolTip(this.cmdKopieren, "Kopieren der SQL-Anweisung in die Zwischenablage");
			this.cmdKopieren.UseVisualStyleBackColor = true;
			//
			//cmdProjAuswahl
			//
			this.cmdProjAuswahl.BackColor = System.Drawing.SystemColors.Control;
			this.cmdProjAuswahl.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdProjAuswahl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdProjAuswahl.Image = global::DrataTec.My.Resources.Resources.Open_6529;
			this.cmdProjAuswahl.Location = new System.Drawing.Point(327, 242);
			this.cmdProjAuswahl.Name = "cmdProjAuswahl";
			this.cmdProjAuswahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdProjAuswahl.Size = new System.Drawing.Size(25, 25);
			this.cmdProjAuswahl.TabIndex = 7;
			this.cmdProjAuswahl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolTip1.SetToolTip(this.cmdProjAuswahl, "Projektauswahl");
			this.cmdProjAuswahl.UseVisualStyleBackColor = true;
			//
			//cmdProp
			//
			this.cmdProp.BackColor = System.Drawing.SystemColors.Control;
			this.cmdProp.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdProp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdProp.Image = global::DrataTec.My.Resources.Resources.Eigenschaften;
			this.cmdProp.Location = new System.Drawing.Point(352, 242);
			this.cmdProp.Name = "cmdProp";
			this.cmdProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdProp.Size = new System.Drawing.Size(25, 25);
			this.cmdProp.TabIndex = 8;
			this.cmdProp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolTip1.SetToolTip(this.cmdProp, "Eigenschaften des aktuellen Projekts");
			this.cmdProp.UseVisualStyleBackColor = true;
			//
			//regDat
			//
			this.regDat.Controls.Add(this._regDat_TabPage0);
			this.regDat.Controls.Add(this._regDat_TabPage1);
			this.regDat.Controls.Add(this._regDat_TabPage2);
			this.regDat.Controls.Add(this._regDat_TabPage3);
			this.regDat.ItemSize = new System.Drawing.Size(42, 18);
			this.regDat.Location = new System.Drawing.Point(8, 8);
			this.regDat.Name = "regDat";
			this.regDat.SelectedIndex = 3;
			this.regDat.Size = new System.Drawing.Size(401, 313);
			this.regDat.TabIndex = 1;
			//
			//_regDat_TabPage0
			//
			this._regDat_TabPage0.Controls.Add(this.lblIntNameT);
			this._regDat_TabPage0.Controls.Add(this.lblIntIDT);
			this._regDat_TabPage0.Controls.Add(this.Label2);
			this._regDat_TabPage0.Controls.Add(this.lblSubstMan);
			this._regDat_TabPage0.Controls.Add(this.lblFiltMan);
			this._regDat_TabPage0.Controls.Add(this.Label4);
			this._regDat_TabPage0.Controls.Add(this.lblName);
			this._regDat_TabPage0.Controls.Add(this.lblIntName);
			this._regDat_TabPage0.Controls.Add(this.lblIntID);
			this._regDat_TabPage0.Controls.Add(this.lblAnzahl);
			this._regDat_TabPage0.Controls.Add(this.lblAktProjekt);
			this._regDat_TabPage0.Controls.Add(this.lblProjekt);
			this._regDat_TabPage0.Controls.Add(this.cmdAnzahl);
			this._regDat_TabPage0.Controls.Add(this.Frame1);
			this._regDat_TabPage0.Controls.Add(this.Frame2);
			this._regDat_TabPage0.Controls.Add(this.Picture1);
			this._regDat_TabPage0.Controls.Add(this.Frame3);
			this._regDat_TabPage0.Controls.Add(this.cmdProjAuswahl);
			this._regDat_TabPage0.Controls.Add(this.cmdProp);
			this._regDat_TabPage0.Location = new System.Drawing.Point(4, 22);
			this._regDat_TabPage0.Name = "_regDat_TabPage0";
			this._regDat_TabPage0.Size = new System.Drawing.Size(393, 287);
			this._regDat_TabPage0.TabIndex = 0;
			this._regDat_TabPage0.Text = "Allgemein";
			//
			//lblIntNameT
			//
			this.lblIntNameT.BackColor = System.Drawing.SystemColors.Control;
			this.lblIntNameT.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblIntNameT.ForeColor = System.Drawing.Color.Black;
			this.lblIntNameT.Location = new System.Drawing.Point(16, 74);
			this.lblIntNameT.Name = "lblIntNameT";
			this.lblIntNameT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblIntNameT.Size = new System.Drawing.Size(73, 19);
			this.lblIntNameT.TabIndex = 9;
			this.lblIntNameT.Text = "int. Bezeich.:";
			//
			//lblIntIDT
			//
			this.lblIntIDT.BackColor = System.Drawing.SystemColors.Control;
			this.lblIntIDT.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblIntIDT.ForeColor = System.Drawing.Color.Black;
			this.lblIntIDT.Location = new System.Drawing.Point(16, 98);
			this.lblIntIDT.Name = "lblIntIDT";
			this.lblIntIDT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblIntIDT.Size = new System.Drawing.Size(73, 19);
			this.lblIntIDT.TabIndex = 12;
			this.lblIntIDT.Text = "ID:";
			//
			//Label2
			//
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.ForeColor = System.Drawing.Color.Black;
			this.Label2.Location = new System.Drawing.Point(16, 210);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(73, 19);
			this.Label2.TabIndex = 14;
			this.Label2.Text = "Datensätze:";
			//
			//lblSubstMan
			//
			this.lblSubstMan.BackColor = System.Drawing.SystemColors.Control;
			this.lblSubstMan.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSubstMan.ForeColor = System.Drawing.Color.Black;
			this.lblSubstMan.Location = new System.Drawing.Point(120, 170);
			this.lblSubstMan.Name = "lblSubstMan";
			this.lblSubstMan.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSubstMan.Size = new System.Drawing.Size(113, 17);
			this.lblSubstMan.TabIndex = 16;
			this.lblSubstMan.Text = "Suchen/Ersetzen";
			//
			//lblFiltMan
			//
			this.lblFiltMan.BackColor = System.Drawing.SystemColors.Control;
			this.lblFiltMan.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFiltMan.ForeColor = System.Drawing.Color.Black;
			this.lblFiltMan.Location = new System.Drawing.Point(120, 144);
			this.lblFiltMan.Name = "lblFiltMan";
			this.lblFiltMan.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFiltMan.Size = new System.Drawing.Size(57, 17);
			this.lblFiltMan.TabIndex = 17;
			this.lblFiltMan.Text = "Filter";
			//
			//Label4
			//
			this.Label4.BackColor = System.Drawing.SystemColors.Control;
			this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label4.Location = new System.Drawing.Point(16, 143);
			this.Label4.Name = "Label4";
			this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label4.Size = new System.Drawing.Size(65, 17);
			this.Label4.TabIndex = 19;
			this.Label4.Text = "Manager:";
			//
			//lblName
			//
			this.lblName.BackColor = System.Drawing.SystemColors.Control;
			this.lblName.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblName.Location = new System.Drawing.Point(120, 26);
			this.lblName.Name = "lblName";
			this.lblName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblName.Size = new System.Drawing.Size(249, 19);
			this.lblName.TabIndex = 22;
			//
			//lblIntName
			//
			this.lblIntName.BackColor = System.Drawing.SystemColors.Control;
			this.lblIntName.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblIntName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblIntName.Location = new System.Drawing.Point(120, 74);
			this.lblIntName.Name = "lblIntName";
			this.lblIntName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblIntName.Size = new System.Drawing.Size(249, 19);
			this.lblIntName.TabIndex = 23;
			//
			//lblIntID
			//
			this.lblIntID.BackColor = System.Drawing.SystemColors.Control;
			this.lblIntID.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblIntID.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblIntID.Location = new System.Drawing.Point(120, 98);
			this.lblIntID.Name = "lblIntID";
			this.lblIntID.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblIntID.Size = new System.Drawing.Size(249, 19);
			this.lblIntID.TabIndex = 24;
			//
			//lblAnzahl
			//
			this.lblAnzahl.BackColor = System.Drawing.SystemColors.Control;
			this.lblAnzahl.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAnzahl.ForeColor = System.Drawing.Color.Black;
			this.lblAnzahl.Location = new System.Drawing.Point(120, 210);
			this.lblAnzahl.Name = "lblAnzahl";
			this.lblAnzahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAnzahl.Size = new System.Drawing.Size(249, 19);
			this.lblAnzahl.TabIndex = 25;
			//
			//lblAktProjekt
			//
			this.lblAktProjekt.BackColor = System.Drawing.SystemColors.Control;
			this.lblAktProjekt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAktProjekt.ForeColor = System.Drawing.Color.Black;
			this.lblAktProjekt.Location = new System.Drawing.Point(160, 246);
			this.lblAktProjekt.Name = "lblAktProjekt";
			this.lblAktProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAktProjekt.Size = new System.Drawing.Size(153, 17);
			this.lblAktProjekt.TabIndex = 30;
			//
			//lblProjekt
			//
			this.lblProjekt.BackColor = System.Drawing.SystemColors.Control;
			this.lblProjekt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblProjekt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblProjekt.Location = new System.Drawing.Point(120, 246);
			this.lblProjekt.Name = "lblProjekt";
			this.lblProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblProjekt.Size = new System.Drawing.Size(41, 17);
			this.lblProjekt.TabIndex = 31;
			this.lblProjekt.Text = "Projekt:";
			//
			//Frame1
			//
			this.Frame1.BackColor = System.Drawing.SystemColors.Control;
			this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame1.Location = new System.Drawing.Point(8, 194);
			this.Frame1.Name = "Frame1";
			this.Frame1.Padding = new System.Windows.Forms.Padding(0);
			this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame1.Size = new System.Drawing.Size(385, 2);
			this.Frame1.TabIndex = 15;
			this.Frame1.TabStop = false;
			//
			//Frame2
			//
			this.Frame2.BackColor = System.Drawing.SystemColors.Control;
			this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame2.Location = new System.Drawing.Point(8, 130);
			this.Frame2.Name = "Frame2";
			this.Frame2.Padding = new System.Windows.Forms.Padding(0);
			this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame2.Size = new System.Drawing.Size(385, 2);
			this.Frame2.TabIndex = 18;
			this.Frame2.TabStop = false;
			//
			//Picture1
			//
			this.Picture1.BackColor = System.Drawing.SystemColors.Control;
			this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Picture1.Image = DrataTec.My.Resources.Resources.data_visualization;
			this.Picture1.Location = new System.Drawing.Point(16, 18);
			this.Picture1.Name = "Picture1";
			this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Picture1.Size = new System.Drawing.Size(24, 24);
			this.Picture1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.Picture1.TabIndex = 20;
			this.Picture1.TabStop = false;
			//
			//Frame3
			//
			this.Frame3.BackColor = System.Drawing.SystemColors.Control;
			this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame3.Location = new System.Drawing.Point(8, 58);
			this.Frame3.Name = "Frame3";
			this.Frame3.Padding = new System.Windows.Forms.Padding(0);
			this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame3.Size = new System.Drawing.Size(385, 2);
			this.Frame3.TabIndex = 21;
			this.Frame3.TabStop = false;
			//
			//_regDat_TabPage1
			//
			this._regDat_TabPage1.Controls.Add(this.Label5);
			this._regDat_TabPage1.Controls.Add(this.lvwVerwendung);
			this._regDat_TabPage1.Controls.Add(this.Picture2);
			this._regDat_TabPage1.Location = new System.Drawing.Point(4, 22);
			this._regDat_TabPage1.Name = "_regDat_TabPage1";
			this._regDat_TabPage1.Size = new System.Drawing.Size(393, 287);
			this._regDat_TabPage1.TabIndex = 1;
			this._regDat_TabPage1.Text = "Verwendung";
			//
			//Label5
			//
			this.Label5.BackColor = System.Drawing.SystemColors.Control;
			this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label5.Location = new System.Drawing.Point(80, 20);
			this.Label5.Name = "Label5";
			this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label5.Size = new System.Drawing.Size(289, 33);
			this.Label5.TabIndex = 27;
			this.Label5.Text = "Die Auflistung zeigt Ihnen, bei welchen Managern (z.B. Filter, Berichte etc.) de" +
"r Datenbereich verwendet wurde";
			//
			//lvwVerwendung
			//
			this.lvwVerwendung.BackColor = System.Drawing.SystemColors.Window;
			this.lvwVerwendung.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this._lvwVerwendung_ColumnHeader_1,
				this._lvwVerwendung_ColumnHeader_2
			});
			this.lvwVerwendung.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lvwVerwendung.FullRowSelect = true;
			this.lvwVerwendung.HideSelection = false;
			this.lvwVerwendung.Location = new System.Drawing.Point(16, 73);
			this.lvwVerwendung.Name = "lvwVerwendung";
			this.lvwVerwendung.Size = new System.Drawing.Size(361, 201);
			this.lvwVerwendung.TabIndex = 0;
			this.lvwVerwendung.UseCompatibleStateImageBehavior = false;
			this.lvwVerwendung.View = System.Windows.Forms.View.Details;
			//
			//_lvwVerwendung_ColumnHeader_1
			//
			this._lvwVerwendung_ColumnHeader_1.Text = "Name";
			this._lvwVerwendung_ColumnHeader_1.Width = 198;
			//
			//_lvwVerwendung_ColumnHeader_2
			//
			this._lvwVerwendung_ColumnHeader_2.Text = "Bereich";
			this._lvwVerwendung_ColumnHeader_2.Width = 153;
			//
			//Picture2
			//
			this.Picture2.BackColor = System.Drawing.SystemColors.Control;
			this.Picture2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Picture2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Picture2.Image = DrataTec.My.Resources.Resources.Diagram_32XLG;
			this.Picture2.Location = new System.Drawing.Point(24, 17);
			this.Picture2.Name = "Picture2";
			this.Picture2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Picture2.Size = new System.Drawing.Size(32, 32);
			this.Picture2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.Picture2.TabIndex = 26;
			this.Picture2.TabStop = false;
			//
			//_regDat_TabPage2
			//
			this._regDat_TabPage2.Controls.Add(this.Label6);
			this._regDat_TabPage2.Controls.Add(this.txtSQL);
			this._regDat_TabPage2.Controls.Add(this.cmdKopieren);
			this._regDat_TabPage2.Controls.Add(this.Picture3);
			this._regDat_TabPage2.Location = new System.Drawing.Point(4, 22);
			this._regDat_TabPage2.Name = "_regDat_TabPage2";
			this._regDat_TabPage2.Size = new System.Drawing.Size(393, 287);
			this._regDat_TabPage2.TabIndex = 2;
			this._regDat_TabPage2.Text = "SQL";
			//
			//Label6
			//
			this.Label6.BackColor = System.Drawing.SystemColors.Control;
			this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label6.Location = new System.Drawing.Point(80, 19);
			this.Label6.Name = "Label6";
			this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label6.Size = new System.Drawing.Size(297, 49);
			this.Label6.TabIndex = 29;
			this.Label6.Text = "Die SQL-Anweisung des Datenbereichs können Sie mit der Schaltfläche Kopieren in d" +
"ie Zwischenablage übertragen, um sie in anderen Zusammenhängen verwenden zu könn" +
"en.";
			//
			//txtSQL
			//
			this.txtSQL.AcceptsReturn = true;
			this.txtSQL.BackColor = System.Drawing.SystemColors.Window;
			this.txtSQL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSQL.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtSQL.Enabled = false;
			this.txtSQL.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtSQL.Location = new System.Drawing.Point(16, 86);
			this.txtSQL.MaxLength = 0;
			this.txtSQL.Multiline = true;
			this.txtSQL.Name = "txtSQL";
			this.txtSQL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtSQL.Size = new System.Drawing.Size(361, 169);
			this.txtSQL.TabIndex = 10;
			//
			//Picture3
			//
			this.Picture3.BackColor = System.Drawing.SystemColors.Control;
			this.Picture3.Cursor = System.Windows.Forms.Cursors.Default;
			this.Picture3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Picture3.Image = DrataTec.My.Resources.Resources.Notepad_32x32;
			this.Picture3.Location = new System.Drawing.Point(24, 22);
			this.Picture3.Name = "Picture3";
			this.Picture3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Picture3.Size = new System.Drawing.Size(32, 32);
			this.Picture3.SizeMode = PictureBoxSizeMode.AutoSize;
			this.Picture3.TabIndex = 28;
			this.Picture3.TabStop = false;
			//
			//_regDat_TabPage3
			//
			this._regDat_TabPage3.Controls.Add(this.txtBesond);
			this._regDat_TabPage3.Location = new System.Drawing.Point(4, 22);
			this._regDat_TabPage3.Name = "_regDat_TabPage3";
			this._regDat_TabPage3.Size = new System.Drawing.Size(393, 287);
			this._regDat_TabPage3.TabIndex = 3;
			this._regDat_TabPage3.Text = "Besonderheiten";
			//
			//txtBesond
			//
			this.txtBesond.AcceptsReturn = true;
			this.txtBesond.BackColor = System.Drawing.SystemColors.Control;
			this.txtBesond.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtBesond.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtBesond.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtBesond.Location = new System.Drawing.Point(12, 9);
			this.txtBesond.MaxLength = 0;
			this.txtBesond.Multiline = true;
			this.txtBesond.Name = "txtBesond";
			this.txtBesond.ReadOnly = true;
			this.txtBesond.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtBesond.Size = new System.Drawing.Size(369, 249);
			this.txtBesond.TabIndex = 13;
			//
			//frmDatProp
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(418, 359);
			this.Controls.Add(this.cmdRsvFld);
			this.Controls.Add(this.cmdFelder);
			this.Controls.Add(this.cmdTabs);
			this.Controls.Add(this.cmdForms);
			this.Controls.Add(this.regDat);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(3, 22);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = cClassName;
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Eigenschaften Datenbereich";
			this.regDat.ResumeLayout(false);
			this._regDat_TabPage0.ResumeLayout(false);
			this._regDat_TabPage0.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.Picture1).EndInit();
			this._regDat_TabPage1.ResumeLayout(false);
			this._regDat_TabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.Picture2).EndInit();
			this._regDat_TabPage2.ResumeLayout(false);
			this._regDat_TabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.Picture3).EndInit();
			this._regDat_TabPage3.ResumeLayout(false);
			this._regDat_TabPage3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
