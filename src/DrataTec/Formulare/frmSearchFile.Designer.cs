using DrataTec.Controls;

namespace DrataTec.Formulare;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
partial class frmSearchFile : global::System.Windows.Forms.Form
{

	//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
	[global::System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool Disposing)
	{
		if (Disposing)
		{
			if (this.components != null)
				this.components.Dispose();
		}
		base.Dispose(Disposing);
	}

	[global::System.Diagnostics.DebuggerNonUserCode()]
	public frmSearchFile()
	{
		this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.frmSearchFile_KeyDown);
		this.Load += new global::System.EventHandler(this.frmSearchFile_Load);
		this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.frmSearchFile_FormClosing);

		this.mcolSelectedFiles = new global::Microsoft.VisualBasic.Collection();
		this.strVerz1 = string.Empty;
		this.strVerz2 = string.Empty;
		this.strVerz3 = string.Empty;
		this.strVerzProj = string.Empty;
		this.strVerzTiff32 = string.Empty;
		this.bBeenden = false;
		this.bExitBGWorker = false;
		this.anzFiles = 0;
		this.bCanceledBG = false;
		this.bAddClmn = false;
		this.ListItemSorter = new global::DrataTec.Model.ListViewItemComparer();
		this.BgWorker = new global::System.ComponentModel.BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
		this.InitializeComponent();
	}





	//Wird vom Windows Form-Designer benötigt.
	private global::System.ComponentModel.IContainer components;
	public global::System.Windows.Forms.ToolTip ToolTip1;
	[global::System.Runtime.CompilerServices.AccessedThroughProperty("txtPfad")]
	private global::System.Windows.Forms.TextBox _txtPfad;

	public virtual global::System.Windows.Forms.TextBox txtPfad
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._txtPfad;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			this._txtPfad = value;
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdExplorer")]
	private global::System.Windows.Forms.Button _cmdExplorer;

	public virtual global::System.Windows.Forms.Button cmdExplorer
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdExplorer;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdExplorer_Click;
			var tmp = this._cmdExplorer;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdExplorer = value;
			tmp = this._cmdExplorer;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("chkOhne")]
	private global::System.Windows.Forms.CheckBox _chkOhne;

	public virtual global::System.Windows.Forms.CheckBox chkOhne
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._chkOhne;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			this._chkOhne = value;
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdStarten")]
	private global::System.Windows.Forms.Button _cmdStarten;

	public virtual global::System.Windows.Forms.Button cmdStarten
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdStarten;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdStarten_Click;
			var tmp = this._cmdStarten;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdStarten = value;
			tmp = this._cmdStarten;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("txtSucheNach")]
	private global::System.Windows.Forms.TextBox _txtSucheNach;

	public virtual global::System.Windows.Forms.TextBox txtSucheNach
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._txtSucheNach;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			this._txtSucheNach = value;
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("drvLaufwerk")]
	private global::DrataTec.Controls.DriveListBox _drvLaufwerk;

	public virtual global::DrataTec.Controls.DriveListBox drvLaufwerk
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._drvLaufwerk;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.drvLaufwerk_DirPathChanged;
			var tmp = this._drvLaufwerk;
			if (tmp != null)
			{
				tmp.DirPathChanged -= obj;
			}

			this._drvLaufwerk = value;
			tmp = this._drvLaufwerk;
			if (tmp != null)
			{
				tmp.DirPathChanged += obj;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("dirVerzeichnis")]
	private global::DrataTec.Controls.DirListBox _dirVerzeichnis;

	public virtual global::DrataTec.Controls.DirListBox dirVerzeichnis
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._dirVerzeichnis;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.dirVerzeichnis_SelectedIndexChanged;
			global::System.EventHandler obj2 = this.dirVerzeichnis_NewDir;
			global::System.EventHandler obj3 = this.dirVerzeichnis_DriveChanged;
			var tmp = this._dirVerzeichnis;
			if (tmp != null)
			{
				tmp.SelectedIndexChanged -= obj;
				tmp.NewDirChanged -= obj2;
				tmp.DriveChanged -= obj3;
			}

			this._dirVerzeichnis = value;
			tmp = this._dirVerzeichnis;
			if (tmp != null)
			{
				tmp.SelectedIndexChanged += obj;
				tmp.NewDirChanged += obj2;
				tmp.DriveChanged += obj3;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdAlle")]
	private global::System.Windows.Forms.Button _cmdAlle;

	public virtual global::System.Windows.Forms.Button cmdAlle
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdAlle;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdAlle_Click;
			var tmp = this._cmdAlle;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdAlle = value;
			tmp = this._cmdAlle;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("_lvwFiles_ColumnHeader_1")]
	private global::System.Windows.Forms.ColumnHeader __lvwFiles_ColumnHeader_1;

	public virtual global::System.Windows.Forms.ColumnHeader _lvwFiles_ColumnHeader_1
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this.__lvwFiles_ColumnHeader_1;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			this.__lvwFiles_ColumnHeader_1 = value;
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("_lvwFiles_ColumnHeader_2")]
	private global::System.Windows.Forms.ColumnHeader __lvwFiles_ColumnHeader_2;

	public virtual global::System.Windows.Forms.ColumnHeader _lvwFiles_ColumnHeader_2
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this.__lvwFiles_ColumnHeader_2;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			this.__lvwFiles_ColumnHeader_2 = value;
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("_lvwFiles_ColumnHeader_3")]
	private global::System.Windows.Forms.ColumnHeader __lvwFiles_ColumnHeader_3;

	public virtual global::System.Windows.Forms.ColumnHeader _lvwFiles_ColumnHeader_3
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this.__lvwFiles_ColumnHeader_3;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			this.__lvwFiles_ColumnHeader_3 = value;
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("lvwFiles")]
	private global::System.Windows.Forms.ListView _lvwFiles;

	public virtual global::System.Windows.Forms.ListView lvwFiles
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._lvwFiles;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.Windows.Forms.ColumnClickEventHandler obj = this.lvwFiles_ColumnClick;
			global::System.Windows.Forms.DragEventHandler obj2 = this.LvwFiles_DragDrop;
			global::System.Windows.Forms.DragEventHandler obj3 = this.lvwFiles_DragEnter;
			global::System.EventHandler obj4 = this.lvwFiles_DoubleClick;
			var tmp = this._lvwFiles;
			if (tmp != null)
			{
				tmp.ColumnClick -= obj;
				tmp.DragDrop -= obj2;
				tmp.DragEnter -= obj3;
				tmp.DoubleClick -= obj4;
			}

			this._lvwFiles = value;
			tmp = this._lvwFiles;
			if (tmp != null)
			{
				tmp.ColumnClick += obj;
				tmp.DragDrop += obj2;
				tmp.DragEnter += obj3;
				tmp.DoubleClick += obj4;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdOK")]
	private global::System.Windows.Forms.Button _cmdOK;

	public virtual global::System.Windows.Forms.Button cmdOK
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdOK;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdOK_Click;
			var tmp = this._cmdOK;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdOK = value;
			tmp = this._cmdOK;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("lblInfo")]
	private global::System.Windows.Forms.Label _lblInfo;

	public virtual global::System.Windows.Forms.Label lblInfo
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._lblInfo;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			this._lblInfo = value;
		}
	}

	
	//HINWEIS: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
	//Sie kann mit dem Windows Form-Designer modifiziert werden.  
	//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
	[global::System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		this.components = new global::System.ComponentModel.Container();
		global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmSearchFile));
		this.ToolTip1 = new global::System.Windows.Forms.ToolTip(components);
		this.cmdExplorer = new global::System.Windows.Forms.Button();
		this.cmdStarten = new global::System.Windows.Forms.Button();
		this.cmdAlle = new global::System.Windows.Forms.Button();
		this.cmdOK = new global::System.Windows.Forms.Button();
		this.cmdVerz3Save = new global::System.Windows.Forms.Button();
		this.cmdVerz2Save = new global::System.Windows.Forms.Button();
		this.cmdVerz1Save = new global::System.Windows.Forms.Button();
		this.txtSucheNach = new global::System.Windows.Forms.TextBox();
		this.lvwFiles = new global::System.Windows.Forms.ListView();
		this._lvwFiles_ColumnHeader_1 = new global::System.Windows.Forms.ColumnHeader();
		this._lvwFiles_ColumnHeader_2 = new global::System.Windows.Forms.ColumnHeader();
		this._lvwFiles_ColumnHeader_3 = new global::System.Windows.Forms.ColumnHeader();
		this.chkLastMerk = new global::System.Windows.Forms.CheckBox();
		this.txtPfad = new global::System.Windows.Forms.TextBox();
		this.chkOhne = new global::System.Windows.Forms.CheckBox();
		this.drvLaufwerk = new global::DrataTec.Controls.DriveListBox();
		this.dirVerzeichnis = new global::DrataTec.Controls.DirListBox();
		this.lblInfo = new global::System.Windows.Forms.Label();
		this.cmdVerz3 = new global::System.Windows.Forms.Button();
		this.cmdVerz2 = new global::System.Windows.Forms.Button();
		this.Frame1 = new global::System.Windows.Forms.GroupBox();
		this.cmdVerz1 = new global::System.Windows.Forms.Button();
		this.cmdProg = new global::System.Windows.Forms.Button();
		this.cmdProjekt = new global::System.Windows.Forms.Button();
		this.cmdAbbrechen = new global::System.Windows.Forms.Button();
		this.cmdCancelBG = new global::System.Windows.Forms.Button();
		this.LoadingGif = new global::System.Windows.Forms.PictureBox();
		this.Frame1.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)this.LoadingGif).BeginInit();
		this.SuspendLayout();
		this.cmdExplorer.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdExplorer.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdExplorer.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdExplorer.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdExplorer.Image = ((global::System.Drawing.Image)(resources.GetObject("cmdExplorer.Image")));
		this.cmdExplorer.Location = new global::System.Drawing.Point(368, 558);
		this.cmdExplorer.Name = "cmdExplorer";
		this.cmdExplorer.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdExplorer.Size = new global::System.Drawing.Size(24, 24);
		this.cmdExplorer.TabIndex = 11;
		this.cmdExplorer.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
		this.ToolTip1.SetToolTip(this.cmdExplorer, "Explorer starten");
		this.cmdExplorer.UseVisualStyleBackColor = false;
		this.cmdStarten.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdStarten.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdStarten.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdStarten.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.cmdStarten.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdStarten.Location = new global::System.Drawing.Point(381, 295);
		this.cmdStarten.Name = "cmdStarten";
		this.cmdStarten.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdStarten.Size = new global::System.Drawing.Size(89, 24);
		this.cmdStarten.TabIndex = 0;
		this.cmdStarten.Text = "S&tarten";
		this.ToolTip1.SetToolTip(this.cmdStarten, "Starten der Dateisuche");
		this.cmdStarten.UseVisualStyleBackColor = false;
		this.cmdAlle.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdAlle.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdAlle.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdAlle.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.cmdAlle.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdAlle.Location = new global::System.Drawing.Point(275, 558);
		this.cmdAlle.Name = "cmdAlle";
		this.cmdAlle.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdAlle.Size = new global::System.Drawing.Size(89, 24);
		this.cmdAlle.TabIndex = 7;
		this.cmdAlle.Text = "&Alle markieren";
		this.ToolTip1.SetToolTip(this.cmdAlle, "Alle Dateien in der Liste auswählen");
		this.cmdAlle.UseVisualStyleBackColor = false;
		this.cmdOK.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdOK.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdOK.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdOK.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.cmdOK.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdOK.Location = new global::System.Drawing.Point(395, 558);
		this.cmdOK.Name = "cmdOK";
		this.cmdOK.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdOK.Size = new global::System.Drawing.Size(89, 24);
		this.cmdOK.TabIndex = 6;
		this.cmdOK.Text = "Ü&bernahme";
		this.ToolTip1.SetToolTip(this.cmdOK, "Auswahl übernehmen und Schließen");
		this.cmdOK.UseVisualStyleBackColor = false;
		this.cmdVerz3Save.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdVerz3Save.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdVerz3Save.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdVerz3Save.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdVerz3Save.Image = ((global::System.Drawing.Image)(resources.GetObject("cmdVerz3Save.Image")));
		this.cmdVerz3Save.Location = new global::System.Drawing.Point(83, 130);
		this.cmdVerz3Save.Name = "cmdVerz3Save";
		this.cmdVerz3Save.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdVerz3Save.Size = new global::System.Drawing.Size(22, 22);
		this.cmdVerz3Save.TabIndex = 8;
		this.cmdVerz3Save.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
		this.ToolTip1.SetToolTip(this.cmdVerz3Save, "Aktuelles Verzeichnis merken");
		this.cmdVerz3Save.UseVisualStyleBackColor = false;
		this.cmdVerz2Save.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdVerz2Save.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdVerz2Save.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdVerz2Save.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdVerz2Save.Image = ((global::System.Drawing.Image)(resources.GetObject("cmdVerz2Save.Image")));
		this.cmdVerz2Save.Location = new global::System.Drawing.Point(83, 104);
		this.cmdVerz2Save.Name = "cmdVerz2Save";
		this.cmdVerz2Save.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdVerz2Save.Size = new global::System.Drawing.Size(22, 22);
		this.cmdVerz2Save.TabIndex = 6;
		this.cmdVerz2Save.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
		this.ToolTip1.SetToolTip(this.cmdVerz2Save, "Aktuelles Verzeichnis merken");
		this.cmdVerz2Save.UseVisualStyleBackColor = false;
		this.cmdVerz1Save.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdVerz1Save.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdVerz1Save.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdVerz1Save.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		this.cmdVerz1Save.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdVerz1Save.Image = ((global::System.Drawing.Image)(resources.GetObject("cmdVerz1Save.Image")));
		this.cmdVerz1Save.Location = new global::System.Drawing.Point(83, 78);
		this.cmdVerz1Save.Name = "cmdVerz1Save";
		this.cmdVerz1Save.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdVerz1Save.Size = new global::System.Drawing.Size(22, 22);
		this.cmdVerz1Save.TabIndex = 4;
		this.cmdVerz1Save.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
		this.ToolTip1.SetToolTip(this.cmdVerz1Save, "Aktuelles Verzeichnis merken");
		this.cmdVerz1Save.UseVisualStyleBackColor = false;
		this.txtSucheNach.AcceptsReturn = true;
		this.txtSucheNach.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
		this.txtSucheNach.BackColor = global::System.Drawing.SystemColors.Window;
		this.txtSucheNach.Cursor = global::System.Windows.Forms.Cursors.IBeam;
		this.txtSucheNach.ForeColor = global::System.Drawing.SystemColors.WindowText;
		this.txtSucheNach.Location = new global::System.Drawing.Point(5, 301);
		this.txtSucheNach.MaxLength = 0;
		this.txtSucheNach.Name = "txtSucheNach";
		this.txtSucheNach.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.txtSucheNach.Size = new global::System.Drawing.Size(350, 20);
		this.txtSucheNach.TabIndex = 4;
		this.ToolTip1.SetToolTip(this.txtSucheNach, "Art der Dateien, nach denen gesucht wird");
		this.lvwFiles.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
		this.lvwFiles.BackColor = global::System.Drawing.SystemColors.Window;
		this.lvwFiles.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
		this.lvwFiles.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] { this._lvwFiles_ColumnHeader_1, this._lvwFiles_ColumnHeader_2, this._lvwFiles_ColumnHeader_3 });
		this.lvwFiles.ForeColor = global::System.Drawing.SystemColors.WindowText;
		this.lvwFiles.FullRowSelect = true;
		this.lvwFiles.HideSelection = false;
		this.lvwFiles.Location = new global::System.Drawing.Point(6, 357);
		this.lvwFiles.Name = "lvwFiles";
		this.lvwFiles.Size = new global::System.Drawing.Size(481, 193);
		this.lvwFiles.TabIndex = 5;
		this.ToolTip1.SetToolTip(this.lvwFiles, "Liste der gefundenen Dateien");
		this.lvwFiles.UseCompatibleStateImageBehavior = false;
		this.lvwFiles.View = global::System.Windows.Forms.View.Details;
		this._lvwFiles_ColumnHeader_1.Text = "Datei";
		this._lvwFiles_ColumnHeader_1.Width = 530;
		this._lvwFiles_ColumnHeader_2.Tag = "FLEN";
		this._lvwFiles_ColumnHeader_2.Text = "Größe";
		this._lvwFiles_ColumnHeader_2.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
		this._lvwFiles_ColumnHeader_2.Width = 118;
		this._lvwFiles_ColumnHeader_3.Tag = "DATE";
		this._lvwFiles_ColumnHeader_3.Text = "l. Änderung";
		this._lvwFiles_ColumnHeader_3.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
		this._lvwFiles_ColumnHeader_3.Width = 189;
		this.chkLastMerk.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.chkLastMerk.BackColor = global::System.Drawing.SystemColors.Control;
		this.chkLastMerk.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.chkLastMerk.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.chkLastMerk.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.chkLastMerk.Location = new global::System.Drawing.Point(367, 225);
		this.chkLastMerk.Name = "chkLastMerk";
		this.chkLastMerk.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.chkLastMerk.Size = new global::System.Drawing.Size(113, 17);
		this.chkLastMerk.TabIndex = 15;
		this.chkLastMerk.Text = "Verzeichnis merken";
		this.ToolTip1.SetToolTip(this.chkLastMerk, "Letzte Verzeichnisauswahl merken");
		this.chkLastMerk.UseVisualStyleBackColor = false;
		this.txtPfad.AcceptsReturn = true;
		this.txtPfad.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
		this.txtPfad.BackColor = global::System.Drawing.SystemColors.Control;
		this.txtPfad.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
		this.txtPfad.Cursor = global::System.Windows.Forms.Cursors.IBeam;
		this.txtPfad.Enabled = false;
		this.txtPfad.ForeColor = global::System.Drawing.Color.Blue;
		this.txtPfad.Location = new global::System.Drawing.Point(5, 325);
		this.txtPfad.MaxLength = 0;
		this.txtPfad.Multiline = true;
		this.txtPfad.Name = "txtPfad";
		this.txtPfad.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.txtPfad.Size = new global::System.Drawing.Size(481, 32);
		this.txtPfad.TabIndex = 12;
		this.chkOhne.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.chkOhne.BackColor = global::System.Drawing.SystemColors.Control;
		this.chkOhne.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.chkOhne.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.chkOhne.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.chkOhne.Location = new global::System.Drawing.Point(367, 192);
		this.chkOhne.Name = "chkOhne";
		this.chkOhne.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.chkOhne.Size = new global::System.Drawing.Size(113, 17);
		this.chkOhne.TabIndex = 10;
		this.chkOhne.Text = "Ohne Unterverz.";
		this.chkOhne.UseVisualStyleBackColor = false;
		this.drvLaufwerk.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
		this.drvLaufwerk.BackColor = global::System.Drawing.SystemColors.Window;
		this.drvLaufwerk.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.drvLaufwerk.Drive = "";
		this.drvLaufwerk.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.drvLaufwerk.ForeColor = global::System.Drawing.SystemColors.WindowText;
		this.drvLaufwerk.FormattingEnabled = true;
		this.drvLaufwerk.Location = new global::System.Drawing.Point(5, 4);
		this.drvLaufwerk.Name = "drvLaufwerk";
		this.drvLaufwerk.Size = new global::System.Drawing.Size(350, 21);
		this.drvLaufwerk.TabIndex = 1;
		this.dirVerzeichnis.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
		this.dirVerzeichnis.BackColor = global::System.Drawing.SystemColors.Window;
		this.dirVerzeichnis.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.dirVerzeichnis.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 7.8F);
		this.dirVerzeichnis.ForeColor = global::System.Drawing.SystemColors.WindowText;
		this.dirVerzeichnis.FormattingEnabled = true;
		this.dirVerzeichnis.IntegralHeight = false;
		this.dirVerzeichnis.Location = new global::System.Drawing.Point(5, 28);
		this.dirVerzeichnis.Name = "dirVerzeichnis";
		this.dirVerzeichnis.Path = null;
		this.dirVerzeichnis.Size = new global::System.Drawing.Size(350, 261);
		this.dirVerzeichnis.TabIndex = 2;
		this.lblInfo.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
		this.lblInfo.BackColor = global::System.Drawing.SystemColors.Control;
		this.lblInfo.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.lblInfo.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.lblInfo.Location = new global::System.Drawing.Point(5, 558);
		this.lblInfo.Name = "lblInfo";
		this.lblInfo.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.lblInfo.Size = new global::System.Drawing.Size(255, 20);
		this.lblInfo.TabIndex = 3;
		this.cmdVerz3.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdVerz3.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdVerz3.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdVerz3.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.cmdVerz3.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdVerz3.Location = new global::System.Drawing.Point(14, 130);
		this.cmdVerz3.Name = "cmdVerz3";
		this.cmdVerz3.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdVerz3.Size = new global::System.Drawing.Size(62, 22);
		this.cmdVerz3.TabIndex = 7;
		this.cmdVerz3.Text = "Verz. 3";
		this.cmdVerz3.UseVisualStyleBackColor = false;
		this.cmdVerz2.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdVerz2.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdVerz2.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdVerz2.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		this.cmdVerz2.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.cmdVerz2.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdVerz2.Location = new global::System.Drawing.Point(14, 104);
		this.cmdVerz2.Name = "cmdVerz2";
		this.cmdVerz2.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdVerz2.Size = new global::System.Drawing.Size(62, 22);
		this.cmdVerz2.TabIndex = 5;
		this.cmdVerz2.Text = "Verz. 2";
		this.cmdVerz2.UseVisualStyleBackColor = false;
		this.Frame1.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.Frame1.BackColor = global::System.Drawing.SystemColors.Control;
		this.Frame1.Controls.Add(this.cmdVerz3Save);
		this.Frame1.Controls.Add(this.cmdVerz3);
		this.Frame1.Controls.Add(this.cmdVerz2Save);
		this.Frame1.Controls.Add(this.cmdVerz2);
		this.Frame1.Controls.Add(this.cmdVerz1Save);
		this.Frame1.Controls.Add(this.cmdVerz1);
		this.Frame1.Controls.Add(this.cmdProg);
		this.Frame1.Controls.Add(this.cmdProjekt);
		this.Frame1.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.Frame1.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.Frame1.Location = new global::System.Drawing.Point(367, 10);
		this.Frame1.Name = "Frame1";
		this.Frame1.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.Frame1.Size = new global::System.Drawing.Size(115, 161);
		this.Frame1.TabIndex = 13;
		this.Frame1.TabStop = false;
		this.Frame1.Text = "Verzeichnis";
		this.cmdVerz1.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdVerz1.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdVerz1.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdVerz1.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		this.cmdVerz1.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.cmdVerz1.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdVerz1.Location = new global::System.Drawing.Point(14, 78);
		this.cmdVerz1.Name = "cmdVerz1";
		this.cmdVerz1.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdVerz1.Size = new global::System.Drawing.Size(62, 22);
		this.cmdVerz1.TabIndex = 3;
		this.cmdVerz1.Text = "Verz. 1";
		this.cmdVerz1.UseVisualStyleBackColor = false;
		this.cmdProg.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdProg.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdProg.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdProg.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		this.cmdProg.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.cmdProg.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdProg.Location = new global::System.Drawing.Point(14, 50);
		this.cmdProg.Name = "cmdProg";
		this.cmdProg.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdProg.Size = new global::System.Drawing.Size(91, 22);
		this.cmdProg.TabIndex = 2;
		this.cmdProg.Text = "Programm";
		this.cmdProg.UseVisualStyleBackColor = false;
		this.cmdProjekt.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdProjekt.BackColor = global::System.Drawing.SystemColors.Control;
		this.cmdProjekt.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.cmdProjekt.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		this.cmdProjekt.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
		this.cmdProjekt.ForeColor = global::System.Drawing.SystemColors.ControlText;
		this.cmdProjekt.Location = new global::System.Drawing.Point(14, 24);
		this.cmdProjekt.Name = "cmdProjekt";
		this.cmdProjekt.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.cmdProjekt.Size = new global::System.Drawing.Size(91, 22);
		this.cmdProjekt.TabIndex = 1;
		this.cmdProjekt.Text = "Projekt";
		this.cmdProjekt.UseVisualStyleBackColor = false;
		this.cmdAbbrechen.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
		this.cmdAbbrechen.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
		this.cmdAbbrechen.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
		this.cmdAbbrechen.Location = new global::System.Drawing.Point(306, 243);
		this.cmdAbbrechen.Name = "cmdAbbrechen";
		this.cmdAbbrechen.Size = new global::System.Drawing.Size(10, 13);
		this.cmdAbbrechen.TabIndex = 14;
		this.cmdAbbrechen.TabStop = false;
		this.cmdAbbrechen.UseMnemonic = false;
		this.cmdAbbrechen.UseVisualStyleBackColor = false;
		this.cmdCancelBG.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.cmdCancelBG.Location = new global::System.Drawing.Point(381, 328);
		this.cmdCancelBG.Name = "cmdCancelBG";
		this.cmdCancelBG.Size = new global::System.Drawing.Size(89, 23);
		this.cmdCancelBG.TabIndex = 16;
		this.cmdCancelBG.Text = "Abbrechen";
		this.cmdCancelBG.UseVisualStyleBackColor = true;
		this.cmdCancelBG.Visible = false;
		this.LoadingGif.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		this.LoadingGif.Image = global::DrataTec.My.Resources.Resources.ladebalken;
		this.LoadingGif.Location = new global::System.Drawing.Point(206, 333);
		this.LoadingGif.Name = "LoadingGif";
		this.LoadingGif.Size = new global::System.Drawing.Size(149, 15);
		this.LoadingGif.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.LoadingGif.TabIndex = 18;
		this.LoadingGif.TabStop = false;
		this.LoadingGif.Visible = false;
		this.AcceptButton = this.cmdStarten;
		this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = global::System.Drawing.SystemColors.Control;
		this.ClientSize = new global::System.Drawing.Size(494, 586);
		this.Controls.Add(this.LoadingGif);
		this.Controls.Add(this.cmdCancelBG);
		this.Controls.Add(this.chkLastMerk);
		this.Controls.Add(this.Frame1);
		this.Controls.Add(this.txtPfad);
		this.Controls.Add(this.cmdExplorer);
		this.Controls.Add(this.chkOhne);
		this.Controls.Add(this.cmdStarten);
		this.Controls.Add(this.txtSucheNach);
		this.Controls.Add(this.drvLaufwerk);
		this.Controls.Add(this.dirVerzeichnis);
		this.Controls.Add(this.cmdAlle);
		this.Controls.Add(this.lvwFiles);
		this.Controls.Add(this.cmdOK);
		this.Controls.Add(this.lblInfo);
		this.Controls.Add(this.cmdAbbrechen);
		this.Cursor = global::System.Windows.Forms.Cursors.Default;
		this.HelpButton = true;
		this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.KeyPreview = true;
		this.Location = new global::System.Drawing.Point(3, 22);
		this.MinimizeBox = false;
		this.MinimumSize = new global::System.Drawing.Size(510, 618);
		this.Name = "frmSearchFile";
		this.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
		this.ShowInTaskbar = false;
		this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Dateisuche";
		this.Frame1.ResumeLayout(false);
		((global::System.ComponentModel.ISupportInitialize)this.LoadingGif).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdVerz3Save")]
	private global::System.Windows.Forms.Button _cmdVerz3Save;

	internal virtual global::System.Windows.Forms.Button cmdVerz3Save
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdVerz3Save;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdVerz3Save_Click;
			var tmp = this._cmdVerz3Save;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdVerz3Save = value;
			tmp = this._cmdVerz3Save;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}
	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdVerz3")]
	private global::System.Windows.Forms.Button _cmdVerz3;

	internal virtual global::System.Windows.Forms.Button cmdVerz3
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdVerz3;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdVerz3_Click;
			var tmp = this._cmdVerz3;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdVerz3 = value;
			tmp = this._cmdVerz3;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdVerz2Save")]
	private global::System.Windows.Forms.Button _cmdVerz2Save;

	internal virtual global::System.Windows.Forms.Button cmdVerz2Save
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdVerz2Save;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdVerz2Save_Click;
			var tmp = this._cmdVerz2Save;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdVerz2Save = value;
			tmp = this._cmdVerz2Save;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}
	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdVerz2")]
	private global::System.Windows.Forms.Button _cmdVerz2;

	internal virtual global::System.Windows.Forms.Button cmdVerz2
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdVerz2;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdVerz2_Click;
			var tmp = this._cmdVerz2;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdVerz2 = value;
			tmp = this._cmdVerz2;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("Frame1")]
	private global::System.Windows.Forms.GroupBox _Frame1;

	internal virtual global::System.Windows.Forms.GroupBox Frame1
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._Frame1;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			this._Frame1 = value;
		}
	}
	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdVerz1Save")]
	private global::System.Windows.Forms.Button _cmdVerz1Save;

	internal virtual global::System.Windows.Forms.Button cmdVerz1Save
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdVerz1Save;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdVerz1Save_Click;
			var tmp = this._cmdVerz1Save;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdVerz1Save = value;
			tmp = this._cmdVerz1Save;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}
	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdVerz1")]
	private global::System.Windows.Forms.Button _cmdVerz1;

	internal virtual global::System.Windows.Forms.Button cmdVerz1
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdVerz1;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdVerz1_Click;
			var tmp = this._cmdVerz1;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdVerz1 = value;
			tmp = this._cmdVerz1;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdProg")]
	private global::System.Windows.Forms.Button _cmdProg;

	internal virtual global::System.Windows.Forms.Button cmdProg
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdProg;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdProg_Click;
			var tmp = this._cmdProg;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdProg = value;
			tmp = this._cmdProg;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdProjekt")]
	private global::System.Windows.Forms.Button _cmdProjekt;

	internal virtual global::System.Windows.Forms.Button cmdProjekt
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdProjekt;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdProjekt_Click;
			var tmp = this._cmdProjekt;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdProjekt = value;
			tmp = this._cmdProjekt;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}
	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdAbbrechen")]
	private global::System.Windows.Forms.Button _cmdAbbrechen;

	internal virtual global::System.Windows.Forms.Button cmdAbbrechen
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdAbbrechen;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdAbbrechen_Click;
			var tmp = this._cmdAbbrechen;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdAbbrechen = value;
			tmp = this._cmdAbbrechen;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("chkLastMerk")]
	private global::System.Windows.Forms.CheckBox _chkLastMerk;

	public virtual global::System.Windows.Forms.CheckBox chkLastMerk
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._chkLastMerk;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			this._chkLastMerk = value;
		}
	}
	[global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdCancelBG")]
	private global::System.Windows.Forms.Button _cmdCancelBG;

	internal virtual global::System.Windows.Forms.Button cmdCancelBG
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._cmdCancelBG;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.EventHandler obj = this.cmdCancelBG_Click;
			var tmp = this._cmdCancelBG;
			if (tmp != null)
			{
				tmp.Click -= obj;
			}

			this._cmdCancelBG = value;
			tmp = this._cmdCancelBG;
			if (tmp != null)
			{
				tmp.Click += obj;
			}
		}
	}
	[global::System.Runtime.CompilerServices.AccessedThroughProperty("LoadingGif")]
	private global::System.Windows.Forms.PictureBox _LoadingGif;

	internal virtual global::System.Windows.Forms.PictureBox LoadingGif
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._LoadingGif;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			this._LoadingGif = value;
		}
	}

	[global::System.Runtime.CompilerServices.AccessedThroughProperty("BgWorker")]
	private global::System.ComponentModel.BackgroundWorker _BgWorker;

	private global::System.ComponentModel.BackgroundWorker BgWorker
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		get
		{
			return this._BgWorker;
		}
		[global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set
		{
			global::System.ComponentModel.RunWorkerCompletedEventHandler obj = this.BgWorker_Completed;
			global::System.ComponentModel.DoWorkEventHandler obj2 = this.BgWorker_DoWork;
			var tmp = this._BgWorker;
			if (tmp != null)
			{
				tmp.RunWorkerCompleted -= obj;
				tmp.DoWork -= obj2;
			}

			this._BgWorker = value;
			tmp = this._BgWorker;
			if (tmp != null)
			{
				tmp.RunWorkerCompleted += obj;
				tmp.DoWork += obj2;
			}
		}
	}
}
