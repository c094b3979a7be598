/*
 * Lets the user pick a drawing symbol from a paged grid of twelve picture-and-caption slots,
 * grouped by the Bereich values of table G_BLK_DEF, and hands the chosen name back through
 * blkWahl. The caller first runs SymbolAuswahl with an open ADODB connection, a start text and a
 * window handle. SymbolAuswahl lets SymboleLaden decide whether the image folder needs a new
 * export, then fills the area list, and selecting the first area loads the symbol list mBListe.
 * The scroll bar value is the 1-based start index into mBListe, and Zeige draws twelve entries
 * from there. Clicking a picture or caption stores that symbol's name and closes the form; any
 * other close clears the result. The left panel can also switch to an edit mode that writes a new
 * area and description back to the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using ADODB;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Strings = Microsoft.VisualBasic.Strings;
using BorderStyle = System.Windows.Forms.BorderStyle;

namespace DrataTec.Formulare
{
	/// <summary>
	/// The 24 controls in C1Elastic2 form a grid of 3 columns by 4 rows, numbered row by row. Each
	/// slot is a 105 by 105 picture above a 105 by 39 caption, paired by the numeric suffix of
	/// _pic_N and _lbl_N. Zeige, pic_Click and lbl_Click find a slot's partner control by that
	/// Name.
	/// </summary>
	[DesignerGenerated]
	internal class frmSymbol
		: Form
	{
		/// <summary>
		/// Hooks the form's own KeyDown, Load and FormClosing events and resets all state before
		/// InitializeComponent builds the controls. The control events are wired by the property
		/// setters that InitializeComponent runs when it assigns each control.
		/// </summary>
		public frmSymbol()
		{
			KeyDown += frmSymbol_KeyDown;
			Load += frmSymbol_Load;
			FormClosing += frmSymbol_FormClosing;
			strPfad = "";
			mBListe = new global::Microsoft.VisualBasic.Collection();
			strDAtei = "";
			intErg = 0;
			mConnect = null;
			strBLK = "";
			hWndGBS = 0;
			bFehlermeldung = false;
			bForce = false;
			bPruefGBS = true;
			InitializeComponent();
		}

		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Only the designer's component container is released here; the base call in
				// finally runs even if that disposal throws.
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
		private IContainer components;
		/// <summary>
		/// Also serves as a store: Zeige puts each symbol's name in its picture's tooltip, and
		/// frmSymbol_Load reads it back from _pic_0 into lblkurz.
		/// </summary>
		public ToolTip ToolTip1;
		private global::System.Windows.Forms.Button _cmdNeuL;

		public virtual Button cmdNeuL
		{
			get { return _cmdNeuL; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Each setter of this kind detaches the handler from the old control before
				// attaching it to the new one, so replacing a control never leaves the handler
				// attached twice or still attached to the old control.
				EventHandler obj = cmdNeuL_Click;
				if (_cmdNeuL != null)
				{
					_cmdNeuL.Click -= obj;
				}
				_cmdNeuL = value;
				if (_cmdNeuL != null)
				{
					_cmdNeuL.Click += obj;
				}
			}
		}

		//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
		//Sie kann mit dem Windows Form-Designer modifiziert werden.
		//Die Prozedur nicht mit dem Code-Editor modifizieren.
		private global::System.Windows.Forms.Panel _C1Elastic1;

		public virtual Panel C1Elastic1
		{
			get { return _C1Elastic1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_C1Elastic1 = value;
			}
		}
		private global::System.Windows.Forms.Panel _C1Elastic4;

		public virtual Panel C1Elastic4
		{
			get { return _C1Elastic4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_C1Elastic4 = value;
			}
		}
		private global::System.Windows.Forms.Button _cmdSichern;

		public virtual Button cmdSichern
		{
			get { return _cmdSichern; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdSichern_Click;
				if (_cmdSichern != null)
				{
					_cmdSichern.Click -= obj;
				}
				_cmdSichern = value;
				if (_cmdSichern != null)
				{
					_cmdSichern.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Button _cmdAbbruch;

		public virtual Button cmdAbbruch
		{
			get { return _cmdAbbruch; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdAbbruch_Click;
				if (_cmdAbbruch != null)
				{
					_cmdAbbruch.Click -= obj;
				}
				_cmdAbbruch = value;
				if (_cmdAbbruch != null)
				{
					_cmdAbbruch.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.TextBox _txtLang;

		public virtual TextBox txtLang
		{
			get { return _txtLang; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtLang = value;
			}
		}
		private global::System.Windows.Forms.TextBox _txtBereich;

		public virtual TextBox txtBereich
		{
			get { return _txtBereich; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtBereich = value;
			}
		}
		private global::System.Windows.Forms.Button _cmdEdit;

		public virtual Button cmdEdit
		{
			get { return _cmdEdit; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdEdit_Click;
				if (_cmdEdit != null)
				{
					_cmdEdit.Click -= obj;
				}
				_cmdEdit = value;
				if (_cmdEdit != null)
				{
					_cmdEdit.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label _lblBereich;

		public virtual Label lblBereich
		{
			get { return _lblBereich; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblBereich = value;
			}
		}
		private global::System.Windows.Forms.Label _Label2;

		public virtual Label Label2
		{
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}
		private global::System.Windows.Forms.Label _lblkurz;

		public virtual Label lblkurz
		{
			get { return _lblkurz; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblkurz = value;
			}
		}
		private global::System.Windows.Forms.Label _lblLang;

		public virtual Label lblLang
		{
			get { return _lblLang; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblLang = value;
			}
		}
        private global::System.Windows.Forms.PictureBox _picW;

		public virtual global::System.Windows.Forms.PictureBox picW
		{
			get { return _picW; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_picW = value;
			}
		}
		private global::System.Windows.Forms.Panel _C1Elastic3;

		public virtual Panel C1Elastic3
		{
			get { return _C1Elastic3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_C1Elastic3 = value;
			}
		}
		private global::System.Windows.Forms.Button _cmdSuchen;

		public virtual Button cmdSuchen
		{
			get { return _cmdSuchen; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdSuchen_Click;
				if (_cmdSuchen != null)
				{
					_cmdSuchen.Click -= obj;
				}
				_cmdSuchen = value;
				if (_cmdSuchen != null)
				{
					_cmdSuchen.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.TextBox _txtSuche;



		public virtual TextBox txtSuche
		{
			get { return _txtSuche; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Return in the search box starts the symbol search; cmdSuchen_Click and
				// frmSymbol_Load call the same handler with a synthetic Return key.
				KeyEventHandler obj = txtSuche_KeyDown;
				if (_txtSuche != null)
				{
					_txtSuche.KeyDown -= obj;
				}
				_txtSuche = value;
				if (_txtSuche != null)
				{
					_txtSuche.KeyDown += obj;
				}
			}
		}
		private global::System.Windows.Forms.Panel _C1Elastic2;

		public virtual Panel C1Elastic2
		{
			get { return _C1Elastic2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_C1Elastic2 = value;
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_11;

		public virtual global::System.Windows.Forms.PictureBox _pic_11
		{
			get { return __pic_11; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// All twelve pictures share pic_Click and all twelve captions share lbl_Click. The
				// handler derives the slot from the control's Name, so the names must keep the
				// _pic_N and _lbl_N form.
				EventHandler obj = pic_Click;
				if (__pic_11 != null)
				{
					__pic_11.Click -= obj;
				}
				__pic_11 = value;
				if (__pic_11 != null)
				{
					__pic_11.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_11;

		public virtual Label _lbl_11
		{
			get { return __lbl_11; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_11 != null)
				{
					__lbl_11.Click -= obj;
				}
				__lbl_11 = value;
				if (__lbl_11 != null)
				{
					__lbl_11.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_10;

		public virtual global::System.Windows.Forms.PictureBox _pic_10
		{
			get { return __pic_10; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_10 != null)
				{
					__pic_10.Click -= obj;
				}
				__pic_10 = value;
				if (__pic_10 != null)
				{
					__pic_10.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_10;

		public virtual Label _lbl_10
		{
			get { return __lbl_10; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_10 != null)
				{
					__lbl_10.Click -= obj;
				}
				__lbl_10 = value;
				if (__lbl_10 != null)
				{
					__lbl_10.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_9;

		public virtual Label _lbl_9
		{
			get { return __lbl_9; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_9 != null)
				{
					__lbl_9.Click -= obj;
				}
				__lbl_9 = value;
				if (__lbl_9 != null)
				{
					__lbl_9.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_9;

		public virtual global::System.Windows.Forms.PictureBox _pic_9
		{
			get { return __pic_9; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_9 != null)
				{
					__pic_9.Click -= obj;
				}
				__pic_9 = value;
				if (__pic_9 != null)
				{
					__pic_9.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_6;

		public virtual global::System.Windows.Forms.PictureBox _pic_6
		{
			get { return __pic_6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_6 != null)
				{
					__pic_6.Click -= obj;
				}
				__pic_6 = value;
				if (__pic_6 != null)
				{
					__pic_6.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_6;

		public virtual Label _lbl_6
		{
			get { return __lbl_6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_6 != null)
				{
					__lbl_6.Click -= obj;
				}
				__lbl_6 = value;
				if (__lbl_6 != null)
				{
					__lbl_6.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_7;

		public virtual Label _lbl_7
		{
			get { return __lbl_7; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_7 != null)
				{
					__lbl_7.Click -= obj;
				}
				__lbl_7 = value;
				if (__lbl_7 != null)
				{
					__lbl_7.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_7;

		public virtual global::System.Windows.Forms.PictureBox _pic_7
		{
			get { return __pic_7; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_7 != null)
				{
					__pic_7.Click -= obj;
				}
				__pic_7 = value;
				if (__pic_7 != null)
				{
					__pic_7.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_8;

		public virtual Label _lbl_8
		{
			get { return __lbl_8; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_8 != null)
				{
					__lbl_8.Click -= obj;
				}
				__lbl_8 = value;
				if (__lbl_8 != null)
				{
					__lbl_8.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_8;

		public virtual global::System.Windows.Forms.PictureBox _pic_8
		{
			get { return __pic_8; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_8 != null)
				{
					__pic_8.Click -= obj;
				}
				__pic_8 = value;
				if (__pic_8 != null)
				{
					__pic_8.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_3;

		public virtual global::System.Windows.Forms.PictureBox _pic_3
		{
			get { return __pic_3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_3 != null)
				{
					__pic_3.Click -= obj;
				}
				__pic_3 = value;
				if (__pic_3 != null)
				{
					__pic_3.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_3;

		public virtual Label _lbl_3
		{
			get { return __lbl_3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_3 != null)
				{
					__lbl_3.Click -= obj;
				}
				__lbl_3 = value;
				if (__lbl_3 != null)
				{
					__lbl_3.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_4;

		public virtual Label _lbl_4
		{
			get { return __lbl_4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_4 != null)
				{
					__lbl_4.Click -= obj;
				}
				__lbl_4 = value;
				if (__lbl_4 != null)
				{
					__lbl_4.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_4;

		public virtual global::System.Windows.Forms.PictureBox _pic_4
		{
			get { return __pic_4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_4 != null)
				{
					__pic_4.Click -= obj;
				}
				__pic_4 = value;
				if (__pic_4 != null)
				{
					__pic_4.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_5;

		public virtual Label _lbl_5
		{
			get { return __lbl_5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_5 != null)
				{
					__lbl_5.Click -= obj;
				}
				__lbl_5 = value;
				if (__lbl_5 != null)
				{
					__lbl_5.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_5;

		public virtual global::System.Windows.Forms.PictureBox _pic_5
		{
			get { return __pic_5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_5 != null)
				{
					__pic_5.Click -= obj;
				}
				__pic_5 = value;
				if (__pic_5 != null)
				{
					__pic_5.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_2;

		public virtual global::System.Windows.Forms.PictureBox _pic_2
		{
			get { return __pic_2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_2 != null)
				{
					__pic_2.Click -= obj;
				}
				__pic_2 = value;
				if (__pic_2 != null)
				{
					__pic_2.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_2;

		public virtual Label _lbl_2
		{
			get { return __lbl_2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_2 != null)
				{
					__lbl_2.Click -= obj;
				}
				__lbl_2 = value;
				if (__lbl_2 != null)
				{
					__lbl_2.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_1;

		public virtual global::System.Windows.Forms.PictureBox _pic_1
		{
			get { return __pic_1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_1 != null)
				{
					__pic_1.Click -= obj;
				}
				__pic_1 = value;
				if (__pic_1 != null)
				{
					__pic_1.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_1;

		public virtual Label _lbl_1
		{
			get { return __lbl_1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_1 != null)
				{
					__lbl_1.Click -= obj;
				}
				__lbl_1 = value;
				if (__lbl_1 != null)
				{
					__lbl_1.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.Label __lbl_0;

		public virtual Label _lbl_0
		{
			get { return __lbl_0; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbl_Click;
				if (__lbl_0 != null)
				{
					__lbl_0.Click -= obj;
				}
				__lbl_0 = value;
				if (__lbl_0 != null)
				{
					__lbl_0.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.PictureBox __pic_0;

		public virtual global::System.Windows.Forms.PictureBox _pic_0
		{
			get { return __pic_0; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = pic_Click;
				if (__pic_0 != null)
				{
					__pic_0.Click -= obj;
				}
				__pic_0 = value;
				if (__pic_0 != null)
				{
					__pic_0.Click += obj;
				}
			}
		}
		private global::System.Windows.Forms.VScrollBar _VScr;

		public virtual VScrollBar VScr
		{
			get { return _VScr; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Scrolling redraws the grid: ValueChanged runs VScr_Change, which passes the new
				// value to Zeige as the start index.
				EventHandler obj = VScr_Change;
				if (_VScr != null)
				{
					_VScr.ValueChanged -= obj;
				}
				_VScr = value;
				if (_VScr != null)
				{
					_VScr.ValueChanged += obj;
				}
			}
		}
		private global::System.Windows.Forms.ListView _lvwBereich;
		private global::System.Windows.Forms.ColumnHeader __lvwBereich_ColumnHeader_1;

		public virtual ColumnHeader _lvwBereich_ColumnHeader_1
		{
			get { return __lvwBereich_ColumnHeader_1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				__lvwBereich_ColumnHeader_1 = value;
			}
		}

		public virtual ListView lvwBereich
		{
			get { return _lvwBereich; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Changing the selected area reloads mBListe from the database and redraws the
				// grid from the first entry.
				EventHandler obj = lvwBereich_SelectedIndexChanged;
				if (_lvwBereich != null)
				{
					_lvwBereich.SelectedIndexChanged -= obj;
				}
				_lvwBereich = value;
				if (_lvwBereich != null)
				{
					_lvwBereich.SelectedIndexChanged += obj;
				}
			}
		}
		public OpenFileDialog dlgCommonDialogOpen;
		public SaveFileDialog dlgCommonDialogSave;
		public FontDialog dlgCommonDialogFont;
		public ColorDialog dlgCommonDialogColor;
		public PrintDialog dlgCommonDialogPrint;
		/// <summary>
		/// Designer layout: the search box and the area list sit in the left column above the
		/// last-chosen panel C1Elastic4, whose edit boxes and save and cancel buttons start hidden.
		/// The symbol grid C1Elastic2 and the scroll bar VScr fill the right side. VScr starts at
		/// Minimum 1 and Value 1 with LargeChange 3. Every grid slot starts hidden until Zeige
		/// fills it, and KeyPreview is on so Escape reaches frmSymbol_KeyDown from any control.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolTip1 = new ToolTip(components);
			cmdNeuL = new Button();
			cmdEdit = new Button();
			C1Elastic1 = new Panel();
			C1Elastic4 = new Panel();
			cmdSichern = new Button();
			cmdAbbruch = new Button();
			txtLang = new TextBox();
			txtBereich = new TextBox();
			lblBereich = new Label();
			Label2 = new Label();
			lblkurz = new Label();
			lblLang = new Label();
			picW = new global::System.Windows.Forms.PictureBox();
			C1Elastic3 = new Panel();
			cmdSuchen = new Button();
			txtSuche = new TextBox();
			C1Elastic2 = new Panel();
			_pic_11 = new global::System.Windows.Forms.PictureBox();
			_lbl_11 = new Label();
			_pic_10 = new global::System.Windows.Forms.PictureBox();
			_lbl_10 = new Label();
			_lbl_9 = new Label();
			_pic_9 = new global::System.Windows.Forms.PictureBox();
			_pic_6 = new global::System.Windows.Forms.PictureBox();
			_lbl_6 = new Label();
			_lbl_7 = new Label();
			_pic_7 = new global::System.Windows.Forms.PictureBox();
			_lbl_8 = new Label();
			_pic_8 = new global::System.Windows.Forms.PictureBox();
			_pic_3 = new global::System.Windows.Forms.PictureBox();
			_lbl_3 = new Label();
			_lbl_4 = new Label();
			_pic_4 = new global::System.Windows.Forms.PictureBox();
			_lbl_5 = new Label();
			_pic_5 = new global::System.Windows.Forms.PictureBox();
			_pic_2 = new global::System.Windows.Forms.PictureBox();
			_lbl_2 = new Label();
			_pic_1 = new global::System.Windows.Forms.PictureBox();
			_lbl_1 = new Label();
			_lbl_0 = new Label();
			_pic_0 = new global::System.Windows.Forms.PictureBox();
			VScr = new VScrollBar();
			lvwBereich = new ListView();
			_lvwBereich_ColumnHeader_1 = new ColumnHeader();
			dlgCommonDialogOpen = new OpenFileDialog();
			dlgCommonDialogSave = new SaveFileDialog();
			dlgCommonDialogFont = new FontDialog();
			dlgCommonDialogColor = new ColorDialog();
			dlgCommonDialogPrint = new PrintDialog();
			C1Elastic1.SuspendLayout();
			C1Elastic4.SuspendLayout();
			((ISupportInitialize)picW).BeginInit();
			C1Elastic3.SuspendLayout();
			C1Elastic2.SuspendLayout();
			((ISupportInitialize)_pic_11).BeginInit();
			((ISupportInitialize)_pic_10).BeginInit();
			((ISupportInitialize)_pic_9).BeginInit();
			((ISupportInitialize)_pic_6).BeginInit();
			((ISupportInitialize)_pic_7).BeginInit();
			((ISupportInitialize)_pic_8).BeginInit();
			((ISupportInitialize)_pic_3).BeginInit();
			((ISupportInitialize)_pic_4).BeginInit();
			((ISupportInitialize)_pic_5).BeginInit();
			((ISupportInitialize)_pic_2).BeginInit();
			((ISupportInitialize)_pic_1).BeginInit();
			((ISupportInitialize)_pic_0).BeginInit();
			SuspendLayout();
			//
			//cmdNeuL
			//
			cmdNeuL.BackColor = SystemColors.Control;
			cmdNeuL.Cursor = Cursors.Default;
			cmdNeuL.ForeColor = SystemColors.ControlText;
			cmdNeuL.Image = global::DrataTec.My.Resources.Resources.cmdNeuL1;
			cmdNeuL.Location = new Point(144, 120);
			cmdNeuL.Name = "cmdNeuL";
			cmdNeuL.RightToLeft = RightToLeft.No;
			cmdNeuL.Size = new Size(25, 20);
			cmdNeuL.TabIndex = 29;
			cmdNeuL.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdNeuL, "Symbole neu aufbauen");
			cmdNeuL.UseVisualStyleBackColor = true;
			//
			//cmdEdit
			//
			cmdEdit.BackColor = SystemColors.Control;
			cmdEdit.Cursor = Cursors.Default;
			cmdEdit.ForeColor = SystemColors.ControlText;
			cmdEdit.Image = global::DrataTec.My.Resources.Resources.cmdEdit_Image;
			cmdEdit.Location = new Point(176, 120);
			cmdEdit.Name = "cmdEdit";
			cmdEdit.RightToLeft = RightToLeft.No;
			cmdEdit.Size = new Size(25, 20);
			cmdEdit.TabIndex = 24;
			cmdEdit.TextAlign = ContentAlignment.BottomCenter;
			ToolTip1.SetToolTip(cmdEdit, "Ändern");
			cmdEdit.UseVisualStyleBackColor = true;
			//
			//C1Elastic1
			//
			C1Elastic1.Controls.Add(C1Elastic4);
			C1Elastic1.Controls.Add(C1Elastic3);
			C1Elastic1.Controls.Add(C1Elastic2);
			C1Elastic1.Controls.Add(VScr);
			C1Elastic1.Controls.Add(lvwBereich);
			C1Elastic1.Location = new Point(0, 0);
			C1Elastic1.Name = "C1Elastic1";
			C1Elastic1.Size = new Size(589, 616);
			C1Elastic1.TabIndex = 0;
			//
			//C1Elastic4
			//
			C1Elastic4.BackColor = Color.White;
			C1Elastic4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			C1Elastic4.Controls.Add(cmdNeuL);
			C1Elastic4.Controls.Add(cmdSichern);
			C1Elastic4.Controls.Add(cmdAbbruch);
			C1Elastic4.Controls.Add(txtLang);
			C1Elastic4.Controls.Add(txtBereich);
			C1Elastic4.Controls.Add(cmdEdit);
			C1Elastic4.Controls.Add(lblBereich);
			C1Elastic4.Controls.Add(Label2);
			C1Elastic4.Controls.Add(lblkurz);
			C1Elastic4.Controls.Add(lblLang);
			C1Elastic4.Controls.Add(picW);
			C1Elastic4.Location = new Point(6, 463);
			C1Elastic4.Name = "C1Elastic4";
			C1Elastic4.Size = new Size(206, 147);
			C1Elastic4.TabIndex = 18;
			//
			//cmdSichern
			//
			cmdSichern.BackColor = SystemColors.Control;
			cmdSichern.Cursor = Cursors.Default;
			cmdSichern.ForeColor = SystemColors.ControlText;
			cmdSichern.Location = new Point(112, 112);
			cmdSichern.Name = "cmdSichern";
			cmdSichern.RightToLeft = RightToLeft.No;
			cmdSichern.Size = new Size(65, 25);
			cmdSichern.TabIndex = 28;
			cmdSichern.Text = "&Sichern";
			cmdSichern.UseVisualStyleBackColor = true;
			//
			//cmdAbbruch
			//
			cmdAbbruch.BackColor = SystemColors.Control;
			cmdAbbruch.Cursor = Cursors.Default;
			cmdAbbruch.ForeColor = SystemColors.ControlText;
			cmdAbbruch.Location = new Point(32, 112);
			cmdAbbruch.Name = "cmdAbbruch";
			cmdAbbruch.RightToLeft = RightToLeft.No;
			cmdAbbruch.Size = new Size(67, 25);
			cmdAbbruch.TabIndex = 27;
			cmdAbbruch.Text = "&Abbrechen";
			cmdAbbruch.UseVisualStyleBackColor = true;
			//
			//txtLang
			//
			txtLang.AcceptsReturn = true;
			txtLang.BackColor = SystemColors.Window;
			txtLang.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			txtLang.Cursor = Cursors.IBeam;
			txtLang.ForeColor = SystemColors.WindowText;
			txtLang.Location = new Point(8, 72);
			txtLang.MaxLength = 0;
			txtLang.Name = "txtLang";
			txtLang.RightToLeft = RightToLeft.No;
			txtLang.Size = new Size(185, 20);
			txtLang.TabIndex = 26;
			txtLang.Visible = false;
			//
			//txtBereich
			//
			txtBereich.AcceptsReturn = true;
			txtBereich.BackColor = SystemColors.Window;
			txtBereich.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			txtBereich.Cursor = Cursors.IBeam;
			txtBereich.ForeColor = SystemColors.WindowText;
			txtBereich.Location = new Point(8, 40);
			txtBereich.MaxLength = 0;
			txtBereich.Name = "txtBereich";
			txtBereich.RightToLeft = RightToLeft.No;
			txtBereich.Size = new Size(185, 20);
			txtBereich.TabIndex = 25;
			txtBereich.Visible = false;
			//
			//lblBereich
			//
			lblBereich.BackColor = SystemColors.Control;
			lblBereich.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lblBereich.Cursor = Cursors.Default;
			lblBereich.ForeColor = SystemColors.ControlText;
			lblBereich.Location = new Point(8, 106);
			lblBereich.Name = "lblBereich";
			lblBereich.RightToLeft = RightToLeft.No;
			lblBereich.Size = new Size(105, 30);
			lblBereich.TabIndex = 23;
			lblBereich.TextAlign = ContentAlignment.TopCenter;
			//
			//Label2
			//
			Label2.BackColor = Color.Transparent;
			Label2.Cursor = Cursors.Default;
			Label2.ForeColor = SystemColors.ControlText;
			Label2.Location = new Point(8, 8);
			Label2.Name = "Label2";
			Label2.RightToLeft = RightToLeft.No;
			Label2.Size = new Size(193, 17);
			Label2.TabIndex = 22;
			Label2.Text = "Zuletzt gewählt:";
			//
			//lblkurz
			//
			lblkurz.BackColor = SystemColors.Control;
			lblkurz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lblkurz.Cursor = Cursors.Default;
			lblkurz.ForeColor = SystemColors.ControlText;
			lblkurz.Location = new Point(8, 69);
			lblkurz.Name = "lblkurz";
			lblkurz.RightToLeft = RightToLeft.No;
			lblkurz.Size = new Size(105, 30);
			lblkurz.TabIndex = 21;
			lblkurz.TextAlign = ContentAlignment.TopCenter;
			//
			//lblLang
			//
			lblLang.BackColor = SystemColors.Control;
			lblLang.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lblLang.Cursor = Cursors.Default;
			lblLang.ForeColor = SystemColors.ControlText;
			lblLang.Location = new Point(8, 32);
			lblLang.Name = "lblLang";
			lblLang.RightToLeft = RightToLeft.No;
			lblLang.Size = new Size(105, 30);
			lblLang.TabIndex = 20;
			lblLang.TextAlign = ContentAlignment.TopCenter;
			//
			//picW
			//
			picW.BackColor = Color.White;
			picW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			picW.Cursor = Cursors.Default;
			picW.Location = new Point(117, 32);
			picW.Name = "picW";
			picW.Size = new Size(81, 81);
			picW.SizeMode = PictureBoxSizeMode.StretchImage;
			picW.TabIndex = 30;
			picW.TabStop = false;
			//
			//C1Elastic3
			//
			C1Elastic3.Controls.Add(cmdSuchen);
			C1Elastic3.Controls.Add(txtSuche);
			C1Elastic3.Location = new Point(6, 6);
			C1Elastic3.Name = "C1Elastic3";
			C1Elastic3.Size = new Size(206, 23);
			C1Elastic3.TabIndex = 16;
			//
			//cmdSuchen
			//
			cmdSuchen.BackColor = SystemColors.Control;
			cmdSuchen.Cursor = Cursors.Default;
			cmdSuchen.ForeColor = SystemColors.ControlText;
			cmdSuchen.Image = global::DrataTec.My.Resources.Resources.search_glyph;
			cmdSuchen.Location = new Point(176, 1);
			cmdSuchen.Name = "cmdSuchen";
			cmdSuchen.RightToLeft = RightToLeft.No;
			cmdSuchen.Size = new Size(25, 20);
			cmdSuchen.TabIndex = 19;
			cmdSuchen.TextAlign = ContentAlignment.BottomCenter;
			cmdSuchen.UseVisualStyleBackColor = true;
			//
			//txtSuche
			//
			txtSuche.AcceptsReturn = true;
			txtSuche.BackColor = SystemColors.Window;
			txtSuche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			txtSuche.Cursor = Cursors.IBeam;
			txtSuche.ForeColor = SystemColors.WindowText;
			txtSuche.Location = new Point(2, 2);
			txtSuche.MaxLength = 0;
			txtSuche.Name = "txtSuche";
			txtSuche.RightToLeft = RightToLeft.No;
			txtSuche.Size = new Size(169, 20);
			txtSuche.TabIndex = 17;
			//
			//C1Elastic2
			//
			C1Elastic2.BackColor = Color.White;
			C1Elastic2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			C1Elastic2.Controls.Add(_pic_11);
			C1Elastic2.Controls.Add(_lbl_11);
			C1Elastic2.Controls.Add(_pic_10);
			C1Elastic2.Controls.Add(_lbl_10);
			C1Elastic2.Controls.Add(_lbl_9);
			C1Elastic2.Controls.Add(_pic_9);
			C1Elastic2.Controls.Add(_pic_6);
			C1Elastic2.Controls.Add(_lbl_6);
			C1Elastic2.Controls.Add(_lbl_7);
			C1Elastic2.Controls.Add(_pic_7);
			C1Elastic2.Controls.Add(_lbl_8);
			C1Elastic2.Controls.Add(_pic_8);
			C1Elastic2.Controls.Add(_pic_3);
			C1Elastic2.Controls.Add(_lbl_3);
			C1Elastic2.Controls.Add(_lbl_4);
			C1Elastic2.Controls.Add(_pic_4);
			C1Elastic2.Controls.Add(_lbl_5);
			C1Elastic2.Controls.Add(_pic_5);
			C1Elastic2.Controls.Add(_pic_2);
			C1Elastic2.Controls.Add(_lbl_2);
			C1Elastic2.Controls.Add(_pic_1);
			C1Elastic2.Controls.Add(_lbl_1);
			C1Elastic2.Controls.Add(_lbl_0);
			C1Elastic2.Controls.Add(_pic_0);
			C1Elastic2.Location = new Point(216, 6);
			C1Elastic2.Name = "C1Elastic2";
			C1Elastic2.Size = new Size(346, 604);
			C1Elastic2.TabIndex = 3;
			//
			//_pic_11
			//
			_pic_11.Cursor = Cursors.Default;
			_pic_11.Location = new Point(232, 448);
			_pic_11.Name = "_pic_11";
			_pic_11.Size = new Size(105, 105);
			_pic_11.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_11.TabIndex = 0;
			_pic_11.TabStop = false;
			_pic_11.Visible = false;
			//
			//_lbl_11
			//
			_lbl_11.BackColor = SystemColors.Control;
			_lbl_11.Cursor = Cursors.Default;
			_lbl_11.ForeColor = SystemColors.ControlText;
			_lbl_11.Location = new Point(232, 554);
			_lbl_11.Name = "_lbl_11";
			_lbl_11.RightToLeft = RightToLeft.No;
			_lbl_11.Size = new Size(105, 39);
			_lbl_11.TabIndex = 15;
			_lbl_11.TextAlign = ContentAlignment.TopCenter;
			_lbl_11.Visible = false;
			//
			//_pic_10
			//
			_pic_10.Cursor = Cursors.Default;
			_pic_10.Location = new Point(120, 448);
			_pic_10.Name = "_pic_10";
			_pic_10.Size = new Size(105, 105);
			_pic_10.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_10.TabIndex = 16;
			_pic_10.TabStop = false;
			_pic_10.Visible = false;
			//
			//_lbl_10
			//
			_lbl_10.BackColor = SystemColors.Control;
			_lbl_10.Cursor = Cursors.Default;
			_lbl_10.ForeColor = SystemColors.ControlText;
			_lbl_10.Location = new Point(120, 554);
			_lbl_10.Name = "_lbl_10";
			_lbl_10.RightToLeft = RightToLeft.No;
			_lbl_10.Size = new Size(105, 39);
			_lbl_10.TabIndex = 14;
			_lbl_10.TextAlign = ContentAlignment.TopCenter;
			_lbl_10.Visible = false;
			//
			//_lbl_9
			//
			_lbl_9.BackColor = SystemColors.Control;
			_lbl_9.Cursor = Cursors.Default;
			_lbl_9.ForeColor = SystemColors.ControlText;
			_lbl_9.Location = new Point(8, 554);
			_lbl_9.Name = "_lbl_9";
			_lbl_9.RightToLeft = RightToLeft.No;
			_lbl_9.Size = new Size(105, 39);
			_lbl_9.TabIndex = 13;
			_lbl_9.TextAlign = ContentAlignment.TopCenter;
			_lbl_9.Visible = false;
			//
			//_pic_9
			//
			_pic_9.Cursor = Cursors.Default;
			_pic_9.Location = new Point(8, 448);
			_pic_9.Name = "_pic_9";
			_pic_9.Size = new Size(105, 105);
			_pic_9.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_9.TabIndex = 17;
			_pic_9.TabStop = false;
			_pic_9.Visible = false;
			//
			//_pic_6
			//
			_pic_6.Cursor = Cursors.Default;
			_pic_6.Location = new Point(8, 304);
			_pic_6.Name = "_pic_6";
			_pic_6.Size = new Size(105, 105);
			_pic_6.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_6.TabIndex = 18;
			_pic_6.TabStop = false;
			_pic_6.Visible = false;
			//
			//_lbl_6
			//
			_lbl_6.BackColor = SystemColors.Control;
			_lbl_6.Cursor = Cursors.Default;
			_lbl_6.ForeColor = SystemColors.ControlText;
			_lbl_6.Location = new Point(8, 409);
			_lbl_6.Name = "_lbl_6";
			_lbl_6.RightToLeft = RightToLeft.No;
			_lbl_6.Size = new Size(105, 39);
			_lbl_6.TabIndex = 12;
			_lbl_6.TextAlign = ContentAlignment.TopCenter;
			_lbl_6.Visible = false;
			//
			//_lbl_7
			//
			_lbl_7.BackColor = SystemColors.Control;
			_lbl_7.Cursor = Cursors.Default;
			_lbl_7.ForeColor = SystemColors.ControlText;
			_lbl_7.Location = new Point(120, 409);
			_lbl_7.Name = "_lbl_7";
			_lbl_7.RightToLeft = RightToLeft.No;
			_lbl_7.Size = new Size(105, 39);
			_lbl_7.TabIndex = 11;
			_lbl_7.TextAlign = ContentAlignment.TopCenter;
			_lbl_7.Visible = false;
			//
			//_pic_7
			//
			_pic_7.Cursor = Cursors.Default;
			_pic_7.Location = new Point(120, 304);
			_pic_7.Name = "_pic_7";
			_pic_7.Size = new Size(105, 105);
			_pic_7.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_7.TabIndex = 19;
			_pic_7.TabStop = false;
			_pic_7.Visible = false;
			//
			//_lbl_8
			//
			_lbl_8.BackColor = SystemColors.Control;
			_lbl_8.Cursor = Cursors.Default;
			_lbl_8.ForeColor = SystemColors.ControlText;
			_lbl_8.Location = new Point(232, 409);
			_lbl_8.Name = "_lbl_8";
			_lbl_8.RightToLeft = RightToLeft.No;
			_lbl_8.Size = new Size(105, 39);
			_lbl_8.TabIndex = 10;
			_lbl_8.TextAlign = ContentAlignment.TopCenter;
			_lbl_8.Visible = false;
			//
			//_pic_8
			//
			_pic_8.Cursor = Cursors.Default;
			_pic_8.Location = new Point(232, 304);
			_pic_8.Name = "_pic_8";
			_pic_8.Size = new Size(105, 105);
			_pic_8.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_8.TabIndex = 20;
			_pic_8.TabStop = false;
			_pic_8.Visible = false;
			//
			//_pic_3
			//
			_pic_3.Cursor = Cursors.Default;
			_pic_3.Location = new Point(8, 160);
			_pic_3.Name = "_pic_3";
			_pic_3.Size = new Size(105, 105);
			_pic_3.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_3.TabIndex = 21;
			_pic_3.TabStop = false;
			_pic_3.Visible = false;
			//
			//_lbl_3
			//
			_lbl_3.BackColor = SystemColors.Control;
			_lbl_3.Cursor = Cursors.Default;
			_lbl_3.ForeColor = SystemColors.ControlText;
			_lbl_3.Location = new Point(8, 265);
			_lbl_3.Name = "_lbl_3";
			_lbl_3.RightToLeft = RightToLeft.No;
			_lbl_3.Size = new Size(105, 39);
			_lbl_3.TabIndex = 9;
			_lbl_3.TextAlign = ContentAlignment.TopCenter;
			_lbl_3.Visible = false;
			//
			//_lbl_4
			//
			_lbl_4.BackColor = SystemColors.Control;
			_lbl_4.Cursor = Cursors.Default;
			_lbl_4.ForeColor = SystemColors.ControlText;
			_lbl_4.Location = new Point(120, 265);
			_lbl_4.Name = "_lbl_4";
			_lbl_4.RightToLeft = RightToLeft.No;
			_lbl_4.Size = new Size(105, 39);
			_lbl_4.TabIndex = 8;
			_lbl_4.TextAlign = ContentAlignment.TopCenter;
			_lbl_4.Visible = false;
			//
			//_pic_4
			//
			_pic_4.Cursor = Cursors.Default;
			_pic_4.Location = new Point(120, 160);
			_pic_4.Name = "_pic_4";
			_pic_4.Size = new Size(105, 105);
			_pic_4.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_4.TabIndex = 22;
			_pic_4.TabStop = false;
			_pic_4.Visible = false;
			//
			//_lbl_5
			//
			_lbl_5.BackColor = SystemColors.Control;
			_lbl_5.Cursor = Cursors.Default;
			_lbl_5.ForeColor = SystemColors.ControlText;
			_lbl_5.Location = new Point(232, 265);
			_lbl_5.Name = "_lbl_5";
			_lbl_5.RightToLeft = RightToLeft.No;
			_lbl_5.Size = new Size(105, 39);
			_lbl_5.TabIndex = 7;
			_lbl_5.TextAlign = ContentAlignment.TopCenter;
			_lbl_5.Visible = false;
			//
			//_pic_5
			//
			_pic_5.Cursor = Cursors.Default;
			_pic_5.Location = new Point(232, 160);
			_pic_5.Name = "_pic_5";
			_pic_5.Size = new Size(105, 105);
			_pic_5.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_5.TabIndex = 23;
			_pic_5.TabStop = false;
			_pic_5.Visible = false;
			//
			//_pic_2
			//
			_pic_2.Cursor = Cursors.Default;
			_pic_2.Location = new Point(232, 16);
			_pic_2.Name = "_pic_2";
			_pic_2.Size = new Size(105, 105);
			_pic_2.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_2.TabIndex = 24;
			_pic_2.TabStop = false;
			_pic_2.Visible = false;
			//
			//_lbl_2
			//
			_lbl_2.BackColor = SystemColors.Control;
			_lbl_2.Cursor = Cursors.Default;
			_lbl_2.ForeColor = SystemColors.ControlText;
			_lbl_2.Location = new Point(232, 121);
			_lbl_2.Name = "_lbl_2";
			_lbl_2.RightToLeft = RightToLeft.No;
			_lbl_2.Size = new Size(105, 39);
			_lbl_2.TabIndex = 6;
			_lbl_2.TextAlign = ContentAlignment.TopCenter;
			_lbl_2.Visible = false;
			//
			//_pic_1
			//
			_pic_1.Cursor = Cursors.Default;
			_pic_1.Location = new Point(120, 16);
			_pic_1.Name = "_pic_1";
			_pic_1.Size = new Size(105, 105);
			_pic_1.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_1.TabIndex = 25;
			_pic_1.TabStop = false;
			_pic_1.Visible = false;
			//
			//_lbl_1
			//
			_lbl_1.BackColor = SystemColors.Control;
			_lbl_1.Cursor = Cursors.Default;
			_lbl_1.ForeColor = SystemColors.ControlText;
			_lbl_1.Location = new Point(120, 121);
			_lbl_1.Name = "_lbl_1";
			_lbl_1.RightToLeft = RightToLeft.No;
			_lbl_1.Size = new Size(105, 39);
			_lbl_1.TabIndex = 5;
			_lbl_1.TextAlign = ContentAlignment.TopCenter;
			_lbl_1.Visible = false;
			//
			//_lbl_0
			//
			_lbl_0.BackColor = SystemColors.Control;
			_lbl_0.Cursor = Cursors.Default;
			_lbl_0.ForeColor = SystemColors.ControlText;
			_lbl_0.Location = new Point(8, 121);
			_lbl_0.Name = "_lbl_0";
			_lbl_0.RightToLeft = RightToLeft.No;
			_lbl_0.Size = new Size(105, 39);
			_lbl_0.TabIndex = 4;
			_lbl_0.TextAlign = ContentAlignment.TopCenter;
			_lbl_0.Visible = false;
			//
			//_pic_0
			//
			_pic_0.Cursor = Cursors.Default;
			_pic_0.Location = new Point(8, 16);
			_pic_0.Name = "_pic_0";
			_pic_0.Size = new Size(105, 105);
			_pic_0.SizeMode = PictureBoxSizeMode.StretchImage;
			_pic_0.TabIndex = 26;
			_pic_0.TabStop = false;
			_pic_0.Visible = false;
			//
			//VScr
			//
			VScr.Cursor = Cursors.Default;
			VScr.LargeChange = 3;
			VScr.Location = new Point(566, 6);
			VScr.Maximum = 32769;
			VScr.Minimum = 1;
			VScr.Name = "VScr";
			VScr.Size = new Size(17, 604);
			VScr.TabIndex = 2;
			VScr.TabStop = true;
			VScr.Value = 1;
			//
			//lvwBereich
			//
			lvwBereich.BackColor = SystemColors.Window;
			lvwBereich.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lvwBereich.Columns.AddRange(new ColumnHeader[] { _lvwBereich_ColumnHeader_1 });
			lvwBereich.ForeColor = SystemColors.WindowText;
			lvwBereich.FullRowSelect = true;
			lvwBereich.HideSelection = false;
			lvwBereich.LabelWrap = false;
			lvwBereich.Location = new Point(6, 33);
			lvwBereich.MultiSelect = false;
			lvwBereich.Name = "lvwBereich";
			lvwBereich.Size = new Size(206, 426);
			lvwBereich.TabIndex = 1;
			lvwBereich.UseCompatibleStateImageBehavior = false;
			lvwBereich.View = View.Details;
			//
			//_lvwBereich_ColumnHeader_1
			//
			_lvwBereich_ColumnHeader_1.Text = "Bereich";
			_lvwBereich_ColumnHeader_1.Width = 196;
			//
			//frmSymbol
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			ClientSize = new Size(589, 616);
			Controls.Add(C1Elastic1);
			Cursor = Cursors.Default;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			KeyPreview = true;
			Location = new Point(3, 29);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = cClassName;
			RightToLeft = RightToLeft.No;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Symbolauswahl";
			C1Elastic1.ResumeLayout(false);
			C1Elastic4.ResumeLayout(false);
			C1Elastic4.PerformLayout();
			((ISupportInitialize)picW).EndInit();
			C1Elastic3.ResumeLayout(false);
			C1Elastic3.PerformLayout();
			C1Elastic2.ResumeLayout(false);
			((ISupportInitialize)_pic_11).EndInit();
			((ISupportInitialize)_pic_10).EndInit();
			((ISupportInitialize)_pic_9).EndInit();
			((ISupportInitialize)_pic_6).EndInit();
			((ISupportInitialize)_pic_7).EndInit();
			((ISupportInitialize)_pic_8).EndInit();
			((ISupportInitialize)_pic_3).EndInit();
			((ISupportInitialize)_pic_4).EndInit();
			((ISupportInitialize)_pic_5).EndInit();
			((ISupportInitialize)_pic_2).EndInit();
			((ISupportInitialize)_pic_1).EndInit();
			((ISupportInitialize)_pic_0).EndInit();
			ResumeLayout(false);
		}

		#region "Class und Moduldefinition"
		/// <summary>
		/// Symbol image folder with a trailing backslash, built by SymboleLaden; Zeige appends each
		/// symbol name plus .WMF to it.
		/// </summary>
		string strPfad;
		/// <summary>
		/// A 1-based VB Collection of "name|description" strings, one per distinct upper-case
		/// BLK_NAME. lvwBereich_SelectedIndexChanged fills it, and Zeige and the search read it.
		/// </summary>
		Microsoft.VisualBasic.Collection mBListe; //die eigentlichen Symbole
		/// <summary>
		/// File name of the entry Zeige is loading, for example NORDPF.WMF for an entry starting
		/// with "NORDPF|".
		/// </summary>
		string strDAtei;
		/// <summary>
		/// Result of the last VBWriteMetaBlockList call, narrowed to short with overflow checking.
		/// </summary>
		short intErg;
		/// <summary>
		/// Connection handed to SymbolAuswahl. Every query and the update run on it, and
		/// SymboleLaden reads its Data Source Name property.
		/// </summary>
		ADODB.Connection mConnect;
		/// <summary>
		/// Holds the start symbol after SymbolAuswahl and the clicked symbol after pic_Click or
		/// lbl_Click. FormClosing empties it unless bForce is set.
		/// </summary>
		private string strBLK; //Rückgabewert, durch Doppelklick gesetzt

		/// <summary>
		/// Window handle given to SymbolAuswahl. A value of 0 means none, which blocks a due
		/// rebuild while _bPruefGBS is true.
		/// </summary>
		private int hWndGBS;
		/// <summary>
		/// Once set it is never reset, so the bad-file warning in Zeige appears at most once per
		/// form instance.
		/// </summary>
		private bool bFehlermeldung; //falls eine Datei fehlerhaft ist, wird eine Meldung gezeigt, die Fehlermeldung unterdrückt weitere Meldungen dieser Art
		/// <summary>
		/// Set only by pic_Click and lbl_Click just before Close, so FormClosing can tell a picked
		/// symbol from a cancel.
		/// </summary>
		private bool bForce;
		//muss das Bildchen ausgesucht werden, weil der Dialog beendet oder nur verlassen wird
		private bool _bPruefGBS = true;

		private const string cProjectName = "DrataTec.Formulare";
		/// <summary>
		/// Also used as the form's Name and passed to ErrorF in every error report.
		/// </summary>
		private const string cClassName = "frmSymbol";
		private const short cBreit = 5;
		private const short cHoch = 5;
		private const short cPHoch = 105;
		private const short cPBreit = 105;
        #endregion
        #region Properties

        /// <summary>
        /// Result the caller reads after the dialog closes: the picked symbol name, or empty if the
        /// form was closed any other way.
        /// </summary>
        public string blkWahl
        {
            get => strBLK;
        }

        /// <summary>
        /// When false, SymboleLaden neither demands a window handle nor runs the export; it only
        /// maintains the date marker.
        /// </summary>
        public bool bPruefGBS
        {
            get
            {
                return _bPruefGBS;
            }

            set
            {
                _bPruefGBS = value;
            }
        }
		#endregion

		/// <summary>
		/// Decides whether the symbol images must be rebuilt and, if so, asks window hWndGBS to
		/// export them into the folder. Freshness is kept in a marker file in the symbol folder,
		/// named after the connection's data source without extension and holding its write date as
		/// dd.MM.yyyy. A rebuild is due when bJetzt deletes the marker, when the marker is missing,
		/// or when it is more than 20 days old. Returns false when a folder can't be created, when
		/// a rebuild is due but no handle is known while checking is on, or on any exception.
		/// </summary>
		private bool SymboleLaden(bool bJetzt)
		{
			double dblFort;
			string strD2;
			bool bLade;
			string strDat;

			try
			{
				dblFort = 0;
				strD2 = "";
				bLade = false;
				strDat = "";

				// Puts the left panel back into display mode before any checks.
				lblEinAUs(true);
				txtEinAUs(false);

				MAllgemein.dwDB.LadeDLL("SK_GBS32.dll");

				strPfad = MAllgemein.dwRP.tfProgPfad + "TR\\tmp\\";
				// Each folder level is created and then checked again, so a failed create ends
				// with a message naming that level and a false result.
				if (!Directory.Exists(strPfad ))
				{
					Directory.CreateDirectory(strPfad);
					if (!Directory.Exists(strPfad ))
					{
						Interaction.MsgBox("Das Verzeichnis <" + strPfad + "> kann nicht angelegt werden!", Microsoft.VisualBasic.MsgBoxStyle.Critical, "Fehler");
						return false;
					}
				}
				strPfad = strPfad + "SYMBOLE";
				if (!Directory.Exists(strPfad ))
				{
					Directory.CreateDirectory(strPfad);
					if (!Directory.Exists(strPfad ))
					{
						Interaction.MsgBox("Das Verzeichnis <" + strPfad + "> kann nicht angelegt werden!", Microsoft.VisualBasic.MsgBoxStyle.Critical, "Fehler");
						return false;
					}
				}
				strPfad = strPfad + "\\";

				// Example: a data source named Plan.mdb gives the marker file <folder>Plan, so
				// connections with the same base name share one marker.
				strDat = System.IO.Path.GetFileNameWithoutExtension(mConnect.Properties["Data Source Name"].Value.ToString());
				strDat = strPfad + strDat;

				// bJetzt is true only from cmdNeuL_Click; deleting the marker sends the code into
				// the missing-marker branch below.
				if (bJetzt)
				{
					//neu aufbauen erzwungen
					if (File.Exists(strDat))
					{
						File.Delete(strDat);
					}
				}

				// A rebuild is assumed until the marker turns out to be recent.
				bLade = true;
				if (!File.Exists(strDat))
				{
					// With no handle and checking on, the marker is not written, so the next call
					// still finds the rebuild due.
					if (hWndGBS == 0)
					{
						if (_bPruefGBS)
						{
							Interaction.MsgBox("Das Kestrel-GBS muss geöffnet sein, um die Symbole" + "\r\n" + "in der Auswahl zu aktualisieren.", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "Symbolauswahl");
							return false;
						}
					}
					// The marker gets today's date before the export below runs. The following 20
					// days then skip the export whatever its outcome.
					File.WriteAllText (strDat,Convert.ToString (DateTime.Now.ToString("dd.MM.yyyy")), System.Text.Encoding.Default);
				}
				else
				{
					string src = File.ReadAllText(strDat, Encoding.Default);
					strD2 = src;
					// Conversions.ToDate parses with the current culture; a marker that does not
					// parse throws, and the outer catch reports it and returns false. Example: a
					// marker written 21 days ago gives DateDiff 21, which is over 20 and forces a
					// rebuild; a marker written 20 days ago does not.
					if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day, Conversions.ToDate( strD2), DateTime.Now, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) > 20)
					{
						if (hWndGBS == 0)
						{
							if (_bPruefGBS)
							{
								Interaction.MsgBox("Das Kestrel-GBS muss geöffnet sein, um die Symbole" + "\r\n" + "in der Auswahl zu aktualisieren.", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "Symbolauswahl");
								return false;
							}
						}

						File.Delete(strDat);
						File.WriteAllText (strDat,Convert.ToString (DateTime.Now.ToString("dd.MM.yyyy")), System.Text.Encoding.Default);
					}
					else
					{
						// The marker is recent, so no export runs.
						bLade = false;
					}
				}

				if (bLade)
				{
					dblFort = 100;
					if (_bPruefGBS)
					{
						// The export runs only when checking is on and the handle still refers to
						// an existing window. strPfad goes by reference, so the call can change
						// it.
						if (DrataTec.Constants.Native.User32.IsWindow( (IntPtr) hWndGBS))
						{
							try
							{
								// checked narrows the int result to short and throws on overflow.
								// That exception, like any other from the export, is swallowed
								// here, so the method still returns true.
								intErg = checked((short) MAllgemein.VBWriteMetaBlockList(hWndGBS, ref strPfad, 0, dblFort));
							}
							catch (Exception ex)
							{
								ProjectData.SetProjectError(ex);
								ProjectData.ClearProjectError();
							}
						}
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
				return false;
			}
		}

		/// <summary>
		/// Shows (true) or hides (false) the display-mode controls of the last-chosen panel. Every
		/// caller pairs it with txtEinAUs using the opposite value, to switch between display and
		/// edit mode.
		/// </summary>
		private void lblEinAUs(bool bWiE)
		{

			try
			{
				lblBereich.Visible = bWiE;
				lblkurz.Visible = bWiE;
				lblLang.Visible = bWiE;
				picW.Visible = bWiE;
				cmdEdit.Visible = bWiE;
				cmdNeuL.Visible = bWiE;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Shows or hides the edit-mode text boxes and the save and cancel buttons.
		/// </summary>
		private void txtEinAUs(bool bWiE)
		{
			try
			{
				cmdSichern.Visible = bWiE;
				cmdAbbruch.Visible = bWiE;
				txtBereich.Visible = bWiE;
				txtLang.Visible = bWiE;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Fills the twelve grid slots row by row with mBListe entries, starting at the 1-based
		/// index intStart, which goes into slot 0. Example: with 20 entries and intStart 5, entries
		/// 5 to 16 fill slots 0 to 11. With intStart 15, entries 15 to 20 fill slots 0 to 5 and
		/// slots 6 to 11 stay hidden. Image files that fail to load are collected and reported
		/// once.
		/// </summary>
		private void Zeige(short intStart)
		{
			try
			{
				short i;
				short iLB;
				double dblFort = 0;
				var picMP = default(global::System.Windows.Forms.PictureBox);
				var labMP = default(Label);
				List<string> strPBad = new List<string>();

				// The first pass hides and resets every slot, so slots not filled below stay empty
				// when fewer than twelve entries remain.
				for (i = 0; i <= 11; i++)
				{
                    // Slots are found by Name among C1Elastic2's children, so both controls of a
                    // slot must stay direct children of C1Elastic2.
                    var tmp = C1Elastic2.Controls.Count - 1;
                    for (int j = 0; j <= tmp; j++)
                    {
                        if (Operators.CompareString(C1Elastic2.Controls[j].Name, "_pic_" + i.ToString(), false) == 0)
                        {
                            picMP = C1Elastic2.Controls[j] as System.Windows.Forms.PictureBox;
                        }
                        else if (Operators.CompareString(C1Elastic2.Controls[j].Name, "_lbl_" + i.ToString(), false) == 0)
                        {
                            labMP = C1Elastic2.Controls[j] as System.Windows.Forms.Label;
                        }
                    }
                    // The non-short-circuit & still needs both lookups to have found a control.
                    // The picture is placed directly above its caption, and 105 is the picture
                    // height.
                    if (picMP != null & labMP != null)
					{
						picMP.Visible = false;
						picMP.BorderStyle = System.Windows.Forms.BorderStyle.None;
						picMP.Location = new Point(labMP.Location.X, labMP.Location.Y - 105);
						labMP.Visible = false;
						labMP.BackColor = SystemColors.Control;
					}
				}

				iLB = 0;
				picMP = null;
				labMP = null;
				// An intStart above mBListe.Count runs this loop zero times, leaving all slots
				// hidden.
				for (i = intStart; i <= mBListe.Count; i += 1)
				{
					// Field 0 of the "name|description" entry is the block name, which becomes the
					// image file name with .WMF added.
					strDAtei = MAllgemein.dwString.glExtractString(Conversions.ToString( mBListe[i]), 0, "|");
					strDAtei += ".WMF";
					{
						var tmp = C1Elastic2.Controls.Count - 1;
                        for (int j = 0; j <= tmp; j++)
                        {
                            if (Operators.CompareString(C1Elastic2.Controls[j].Name, "_pic_" + iLB.ToString(), false) == 0)
                            {
                                picMP = C1Elastic2.Controls[j] as System.Windows.Forms.PictureBox;
                            }
                            else if (Operators.CompareString(C1Elastic2.Controls[j].Name, "_lbl_" + iLB.ToString(), false) == 0)
                            {
                                labMP = C1Elastic2.Controls[j] as System.Windows.Forms.Label;
                            }
                        }
                        if (picMP != null & labMP != null)
						{
							// A missing file leaves the slot hidden, yet iLB still advances below,
							// so the next entry goes into the next slot and the grid shows a gap.
							if (File.Exists(strPfad + strDAtei))
							{
								try
								{
									// Tag stores the symbol name that pic_Click and lbl_Click
									// return as the result; the tooltip holds the same name.
									picMP.Image = new Bitmap(strPfad + strDAtei);
									picMP.Tag = System.IO.Path.GetFileNameWithoutExtension(strDAtei);

									ToolTip1.SetToolTip(picMP, System.IO.Path.GetFileNameWithoutExtension(strDAtei));
									// The caption shows "[name] description" when the entry has a
									// description, otherwise just the name. Example: "NORDPF|north
									// arrow" gives "[NORDPF] north arrow".
									if (Operators.CompareString(MAllgemein.dwString.glExtractString(Conversions.ToString( mBListe[i]), 1, "|"), "", false) != 0)
									{
										labMP.Text = "[" + System.IO.Path.GetFileNameWithoutExtension(strDAtei) + "] " + MAllgemein.dwString.glExtractString(Conversions.ToString( mBListe[i]), 1, "|");
									}
									else
									{
										labMP.Text = System.IO.Path.GetFileNameWithoutExtension(strDAtei);
									}
									picMP.SizeMode = PictureBoxSizeMode.StretchImage;
									picMP.BorderStyle = System.Windows.Forms.BorderStyle.None;
									picMP.Visible = true;
									labMP.Visible = true;
								}
								catch (Exception ex)
								{
									// A file that exists but can't be read as an image is only
									// collected. Its slot stays hidden and the loop goes on.
									ProjectData.SetProjectError(ex);
                                    strPBad.Add(strPfad + strDAtei);
                                    ProjectData.ClearProjectError();
								}
							}
						}
					}
					// Slots are counted whether or not an image loaded; the loop stops after slot
					// 11, that is after twelve entries.
					iLB = (short)(iLB + 1);
					if (iLB > 11)
					{
						break;
					}
				}
				if (strPBad.Count > 0)
				{
					// All collected paths go into one warning, shown only the first time per form
					// instance; later bad files pass silently.
					if (!bFehlermeldung)
					{
						string strMSG = "Folgende Symboldateien sind fehlerhaft und können nicht gelesen werden:" + "\r\n" + "\r\n";
						var tmp = strPBad.Count - 1;
                        for (int j = 0; j <= tmp; j++)
                            strMSG = strMSG + " - " + strPBad[j] + "\r\n";
                        strMSG = strMSG + "\r\n" + "Das Programm kann trotzdem fortgesetzt werden.";

						MessageBox.Show(this, strMSG, "Symbole", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

						bFehlermeldung = true;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Has to run before the form loads, because frmSymbol_Load searches for the text this puts
		/// into txtSuche. It stores the connection and handle and runs SymboleLaden without
		/// checking the result, so the dialog opens with whatever images are on disk. Then it fills
		/// the area list and presets the start symbol.
		/// </summary>
		public void SymbolAuswahl(ADODB.Connection mConn, string strSymbol, int lngHwndGBS)
		{
			try
			{
				ADODB.Recordset mRs = null;
				string strSQL;
				ListViewItem lstMP;
				short i;
				var lstSorter = new ListViewItemComparer();

				mConnect = mConn;
				hWndGBS = lngHwndGBS;
				SymboleLaden(false);

                // GROUP BY yields each Bereich value once.
                strSQL = "Select Bereich from G_BLK_DEF group by Bereich";
				if (MAllgemein.dwDB.OeffneRecordset(ref mRs, ref mConnect, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
				{
					lvwBereich.Items.Clear();
					// "Alle" comes first and stands for all symbols. Empty area values, and values
					// equal to ALLE in any case, are skipped so that entry never appears twice.
					lstMP = lvwBereich.Items.Add("Alle");
					while (!mRs.EOF)
					{
						if (Operators.CompareString(MAllgemein.dwSQL.glDBValueToString(mRs.Fields["Bereich"]), "", false) != 0 & Operators.CompareString(Strings.UCase(MAllgemein.dwSQL.glDBValueToString(mRs.Fields["Bereich"])), "ALLE", false) != 0)
						{
							lstMP = lvwBereich.Items.Add(MAllgemein.dwSQL.glDBValueToString(mRs.Fields["Bereich"]));
						}
						mRs.MoveNext();
					}
					mRs.Close();
					mRs = null;
				}

				if (lvwBereich.Items.Count > 0)
				{
					bool bVor = false;
					var tmp = lvwBereich.Items.Count - 1;
                    for (int k = 0; k <= tmp; k++)
                    {
                        // "Nordpfeile" is added only when no area of that name exists in any case.
                        // Only in that case is the list sorted, by ListViewItemComparer ascending
                        // on column 0.
                        if (Operators.CompareString(Strings.UCase(lvwBereich.Items[k].Text), "NORDPFEILE", false) == 0)
                        {
                            bVor = true;
                            break;
                        }
                    }
                    if (!bVor)
					{
						lstMP = lvwBereich.Items.Add("Nordpfeile");
						lvwBereich.ListViewItemSorter = lstSorter;
						lstSorter.Order = SortOrder.Ascending;
						lstSorter.SortColumn = 0;
						lvwBereich.Sort();
					}
				}

				if (lvwBereich.Items.Count > 0)
				{
					// Selecting the first item raises SelectedIndexChanged, which loads its
					// symbols into mBListe and draws the grid.
					lvwBereich.Items[0].Selected = true;
				}
				txtSuche.Text = strSymbol;
				// strBLK starts as the passed symbol, but FormClosing clears it unless a symbol
				// gets clicked.
				strBLK = strSymbol;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Leaves edit mode without saving; the labels still show the old values.
		/// </summary>
		private void cmdAbbruch_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				lblEinAUs(true);
				txtEinAUs(false);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Switches the last-chosen panel to edit mode, copying the area and the description into
		/// the text boxes.
		/// </summary>
		private void cmdEdit_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				lblEinAUs(false);
				txtBereich.Text = lblBereich.Text;
				// For a caption built by Zeige as "[name] description", this takes the part after
				// ']' and trims it. When that comes out empty, the whole trimmed caption is used
				// instead.
				txtLang.Text = Strings.Trim(MAllgemein.dwString.glExtractString(lblLang.Text, 1, "]"));
				if (Operators.CompareString(txtLang.Text, "", false) == 0)
				{
					txtLang.Text = Strings.Trim(lblLang.Text);
				}
				txtEinAUs(true);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Forces a rebuild of the image folder. It then redraws the current area by calling the
		/// selection handler directly, because the selection itself has not changed.
		/// </summary>
		private void cmdNeuL_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				this.SymboleLaden(true);
				lvwBereich_SelectedIndexChanged(this.lvwBereich, new EventArgs());
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Returns to display mode, then saves only when both area and description are non-empty;
		/// otherwise the edits are dropped.
		/// </summary>
		private void cmdSichern_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				string strSQL = "";
				lblEinAUs(true);
				txtEinAUs(false);

				if (Operators.CompareString(txtBereich.Text, "", false) != 0 & Operators.CompareString(txtLang.Text, "", false) != 0)
				{
					// Parameters bind by position to the three ? markers: Bereich, BLK_ERL, then
					// BLK_NAME taken from lblkurz. Only the row with OBJ_NR 0 and PNT_NR 1 for
					// that block is updated.
					strSQL = "Update G_BLK_DEF SET Bereich = ?, " + "BLK_ERL = ? " + "where OBJ_NR = 0 and PNT_NR = 1 and BLK_NAME = ?";

					{
						var cmdUpdate = new ADODB.Command();
						cmdUpdate.ActiveConnection = mConnect;
						cmdUpdate.CommandText = strSQL;
						cmdUpdate.CommandType = CommandTypeEnum.adCmdText;
						// Math.Max(1, …) keeps every declared parameter size at least 1, so an
						// empty lblkurz is still declared with size 1.
						cmdUpdate.Parameters.Append(cmdUpdate.CreateParameter("Bereich", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, Math.Max(1, txtBereich.Text.Length), txtBereich.Text));
						cmdUpdate.Parameters.Append(cmdUpdate.CreateParameter("BLK_ERL", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, Math.Max(1, txtLang.Text.Length), txtLang.Text));
						cmdUpdate.Parameters.Append(cmdUpdate.CreateParameter("BLK_NAME", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, Math.Max(1, lblkurz.Text.Length), lblkurz.Text));
						object RecordsAffected;
						object Params = System.Reflection.Missing.Value;
						// Options -1 leaves the command options unspecified; the update returns no
						// rows.
						cmdUpdate.Execute(out RecordsAffected, ref Params, -1);
					}

					// The labels take the saved values, and lblLang loses any "[name]" prefix.
					// lvwBereich and mBListe are not reloaded, so the grid shows the old
					// description until the area is selected again.
					lblBereich.Text = txtBereich.Text;
					lblLang.Text = txtLang.Text;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdSuchen_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				// Same as pressing Return in the search box.
				txtSuche_KeyDown(txtSuche, new KeyEventArgs(Keys.Return));
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}


		private void frmSymbol_KeyDown(object eventSender, KeyEventArgs eventArgs)
		{
			try
			{
				// Because KeyPreview is on, Escape closes the form from any control. bForce is
				// false then, so FormClosing clears the result.
				if (eventArgs.KeyCode == Keys.Escape)
				{
					Close();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// A caption click picks the symbol of its slot. The slot number comes from the Name, so
		/// _lbl_4 gives 4, and the Tag of _pic_4 becomes the result.
		/// </summary>
		private void lbl_Click(object eventSender  ,EventArgs eventArgs)
        {
            try
            {
                short iPic;
                var lblMP = (Label)eventSender;
                iPic = Conversions.ToShort(lblMP.Name.Replace("_lbl_", ""));
                var tmp = C1Elastic2.Controls.Count - 1;
                for (int j = 0; j <= tmp; j++)
                {
                    if (Operators.CompareString(C1Elastic2.Controls[j].Name, "_pic_" + iPic.ToString(), false) == 0)
                    {
                        // Tag was set by Zeige. bForce must be set before Close so FormClosing
                        // keeps strBLK.
                        strBLK = C1Elastic2.Controls[j].Tag.ToString();
                        bForce = true;
                        Close();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

		/// <summary>
		/// Rebuilds mBListe for the selected area and redraws from entry 1; MultiSelect is off, so
		/// the loop sees at most one item.
		/// </summary>
		private void lvwBereich_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
		{
			try
			{
				ADODB.Recordset mRs = null;
				string strSQL = "";
				short i;
				string strBlast = "";
				if (lvwBereich.SelectedItems.Count > 0)
				{
					var tmp = lvwBereich.SelectedItems.Count - 1;
                        for (int j = 0; j <= tmp; j++)
                        {
                            // There are three query forms: all rows for "Alle", the Nordpfeile
                            // area plus any block named NORDPF, or one named area. Single quotes
                            // are doubled inside the literal.
                            if (Operators.CompareString(lvwBereich.SelectedItems[j].Text, "Alle", false) == 0)
                            {
                                strSQL = "Select BLK_NAME, BLK_ERL from G_BLK_DEF";
                            }
                            else if (Operators.CompareString(lvwBereich.SelectedItems[j].Text, "Nordpfeile", false) == 0)
                            {
                                strSQL = "SELECT BLK_NAME, BLK_ERL FROM G_BLK_DEF WHERE Bereich='" + lvwBereich.SelectedItems[j].Text.Replace("'", "''") + "' or BLK_NAME='NORDPF'";
                            }
                            else
                            {
                                strSQL = "Select BLK_NAME, BLK_ERL from G_BLK_DEF " + "Where Bereich = '" + lvwBereich.SelectedItems[j].Text.Replace("'", "''") + "'";
                            }
                            // Ordering by name and then description descending puts, for each
                            // name, the description that sorts last first. The loop below keeps
                            // only that row per upper-case name, so rows (ABC, 'x') and (ABC, '')
                            // keep "ABC|x".
                            strSQL = strSQL + " GROUP BY G_BLK_DEF.BLK_NAME, G_BLK_DEF.BLK_ERL ORDER BY G_BLK_DEF.BLK_NAME, G_BLK_DEF.BLK_ERL DESC";
                            if (MAllgemein.dwDB.OeffneRecordset(ref mRs, ref mConnect, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                            {
                                // If the query fails, this block is skipped and mBListe keeps the
                                // previous area's entries, which are then redrawn.
                                mBListe.Clear();
                                i = 1;
                                strBlast = "";
                                while (!mRs.EOF)
                                {
                                    // The late-bound UCase compare against strBlast drops rows
                                    // whose name differs from the previous one only in case.
                                    if ((Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(null, typeof(Strings), "UCase", new object[] { RuntimeHelpers.GetObjectValue(mRs.Fields["BLK_NAME"].Value) }, null, null, null), strBlast, false)))
                                    {
                                        strBlast = Strings.UCase(mRs.Fields["BLK_NAME"].Value.ToString());
                                        mBListe.Add(MAllgemein.dwSQL.glDBValueToString(mRs.Fields["BLK_NAME"]) + "|" + MAllgemein.dwSQL.glDBValueToString(mRs.Fields["BLK_ERL"]), null, null, null);
                                        i = (short)(i + 1);
                                    }
                                    mRs.MoveNext();
                                }
                                mRs.Close();
                                mRs = null;
                            }
                            // User scrolling reaches at most Maximum − LargeChange + 1, so this
                            // makes the top reachable value equal the entry count. With 20
                            // entries, Maximum is 22 and the top value is 20. An empty list gives
                            // Maximum 2 and Value 1, and nothing is shown.
                            VScr.Maximum = mBListe.Count + VScr.LargeChange - 1;
                            VScr.Value = 1;
                            // Called explicitly because setting Value to 1 raises ValueChanged
                            // only when the value was not already 1.
                            Zeige(1);
                        }
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// A picture click marks its caption red and gives the picture a 3D border, returns the
		/// name kept in Tag and closes with bForce set. Pictures only become visible once Zeige has
		/// loaded an image, which also sets Tag.
		/// </summary>
		private void pic_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				var pPic = (global::System.Windows.Forms.PictureBox)eventSender;
				short iPic = Conversions.ToShort(pPic.Name.Replace("_pic_", ""));
				var tmp = C1Elastic2.Controls.Count - 1;
				for (int j = 0; j <= tmp; j++)
				{
					if (Operators.CompareString(C1Elastic2.Controls[j].Name, "_lbl_" + iPic.ToString(), false) == 0)
					{
						C1Elastic2.Controls[j].BackColor = Color.Red;
						break;
					}
				}
				pPic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				strBLK = pPic.Tag.ToString();
				bForce = true;
				Close();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// On Return, finds the area of the first block whose name starts with the search text and
		/// switches lvwBereich to it. It then scrolls so the first matching mBListe entry lands in
		/// slot 0 and highlights that slot. Other keys do nothing.
		/// </summary>
		private void txtSuche_KeyDown(object eventSender, KeyEventArgs eventArgs)
		{
            try
            {
                short i;
                ADODB.Recordset mRs = null;
                string strSQL = "";
                string strBer = "";
                if (eventArgs.KeyCode == Keys.Return)
                {
                    // The search text is upper-cased. Blocks that have an area are tried first,
                    // and blocks without one only if none match; a hit without an area maps to
                    // "Alle".
                    strSQL = "select * from G_BLK_DEF where BLK_NAME like '" + Strings.UCase(txtSuche.Text).Replace("'", "''") + "%' and not isnull(bereich)";
                    if (MAllgemein.dwDB.OeffneRecordset(ref mRs, ref mConnect, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                    {
                        if (mRs.EOF)
                        {
                            strSQL = "select * from G_BLK_DEF where BLK_NAME like '" + Strings.UCase(txtSuche.Text).Replace("'", "''") + "%' and isnull(bereich)";
                            mRs.Close();
                            mRs = null;
                            // A failed second query leaves the method without changing the list or
                            // the grid.
                            if (!MAllgemein.dwDB.OeffneRecordset(ref mRs, ref mConnect, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                            {
                                return;
                            }
                        }
                        if (mRs.EOF)
                        {
                            mRs.Close();
                            mRs = null;
                            return;
                        }
                        strBer = MAllgemein.dwSQL.glDBValueToString(mRs.Fields["Bereich"]);
                        if (Operators.CompareString(strBer, "", false) == 0)
                        {
                            strBer = "Alle";
                        }

                        mRs.Close();
                        mRs = null;
                        mRs = null;
                    }

                    // Selecting a different area raises SelectedIndexChanged, which reloads
                    // mBListe before the scan below. If strBer names no list item, for example
                    // when the first query failed and it stayed empty, the current area stays
                    // selected.
                    if (lvwBereich.SelectedItems.Count > 0)
                    {
                        if (Operators.CompareString(lvwBereich.SelectedItems[0].Text, strBer, false) != 0)
                        {
                            var tmp = lvwBereich.Items.Count - 1;
                            for (i = 0; i <= tmp; i += 1)

                            {
                                if (Operators.CompareString(lvwBereich.Items[i].Text, strBer, false) == 0)
                                {
                                    lvwBereich.Items[i].Selected = true;
                                    break;
                                }
                            }
                        }
                    }
                    // Scans the 1-based mBListe for the first "name|description" whose upper-case
                    // form matches the search text followed by *, that is one that starts with it.
                    var tmp2 = mBListe.Count;
                    for (i = 1; i <= tmp2; i += 1)

                    {
                        if (Conversions.ToBoolean(LikeOperator.LikeObject(NewLateBinding.LateGet(null, typeof(Strings), "UCase", new object[] { mBListe[i] }, null, null, null), Strings.UCase(txtSuche.Text) + "*", CompareMethod.Binary)))

                        {
                            // Setting Value raises ValueChanged, so VScr_Change calls Zeige(i) and
                            // entry i lands in slot 0, which is then highlighted; a match at entry
                            // 7 shows entries 7 to 18. If Value already equals i, Zeige does not
                            // run again, but the highlight is still set.
                            VScr.Value = i;
                            _lbl_0.BackColor = Color.Red;
                            _pic_0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void VScr_Change(object sender, EventArgs e)
        {
            try
            {
                // The scroll value is used directly as the 1-based start index for Zeige.
                Zeige(Conversions.ToShort(VScr.Value));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// With a start symbol, runs the search and copies slot 0 into the last-chosen panel: its
        /// image, its caption, the name from its tooltip and the selected area. Slot 0 holds
        /// whatever entry the search scrolled there; without a match it is the first entry of the
        /// current area. Without a start symbol, the result is cleared.
        /// </summary>
        private void frmSymbol_Load(object sender, EventArgs e)
        {
            try
            {
                if (Operators.CompareString(txtSuche.Text, "", false) != 0)
                {
                    txtSuche_KeyDown(txtSuche, new KeyEventArgs(Keys.Return));
                    picW.Location = new Point(116, 32);
                    picW.Image = _pic_0.Image;
                    lblLang.Text = _lbl_0.Text;
                    lblkurz.Text = ToolTip1.GetToolTip(_pic_0);
                    if (lvwBereich.SelectedItems.Count > 0)
                    {
                        lblBereich.Text = lvwBereich.SelectedItems[0].Text;
                    }
                }
                else
                {
                    strBLK = "";
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
        private void frmSymbol_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any close other than a symbol click clears the result, whether by Escape, the
                // close box or a Close call. blkWahl then returns empty, even though SymbolAuswahl
                // had set it to the start symbol.
                if (!bForce)
                {
                    strBLK = "";
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Kestrel-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
    }
}
