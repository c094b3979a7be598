/*
 * Holds the fields, constants and control wiring of the frmHlp window, a Windows Forms form with a
 * tree view, a list view, a toolbar, menus and a status bar. The constructor first attaches the
 * form's own FormClosing, Load, SizeChanged and KeyDown handlers. It then resets the sort, filter,
 * search and edit state to neutral values, and only after that calls InitializeComponent. When
 * lvListView is assigned through its property, the list view's event handlers move from the old
 * control to the new one. The SQL constants and ADODB recordset fields hold the queries and result
 * sets for SYSTEMTabellen/SYSTEMFelder, HSTR, HILFEMINMAX, HILFETEXTE and HILFETEXTEBEREICH.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrataTec.Model;

namespace DrataTec.Formulare
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    internal partial class frmHlp : System.Windows.Forms.Form
    {
        public frmHlp()
        {
            // These subscriptions come before InitializeComponent, so SizeChanged can already be
            // raised while the designer code sets the form's size.
            FormClosing += new FormClosingEventHandler(frmHlp_FormClosing);
            Load += new EventHandler(frmHlp_Load);
            SizeChanged += new EventHandler(frmHlp_SizeChanged);
            KeyDown += new KeyEventHandler(frmHlp_KeyDown);
            bNotSync = false;
            // All four sort values start at 0. The constants cSortkey to cSortorderT give these
            // values ini entries of the same names.
            intSortkey = 0;
            intSortorder = 0;
            intSortkeyT = 0;
            intSortorderT = 0;
            strFilter = "";
            // mAktNode is the only reference field created here. The recordsets, mAktItem and
            // mParent start as null, so any member access on them fails until they are assigned.
            mAktNode = new AktNode();
            mAktItem = null;
            mrsFields = null;
            mrsStrasse = null;
            mrsMinMax = null;
            mrsTexte = null;
            mrsTexteSys = null;
            mbItemFound = false;
            mbMoving = false;
            mbAendern = false;
            mbNeu = false;
            strStrasse = "";
            BSuche = false;
            bGruppe = false;
            // mParent is a public field and stays null unless code outside the form assigns it.
            mParent = null;
            //Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();
        }

        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure base.Dispose runs even if disposing the component
            // container throws.
            try
            {
                // Managed components are released only when disposing is true. On the finalizer
                // path (false), the container is left alone and only the base class cleans up.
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
        private System.Windows.Forms.ColumnHeader __lvListView_ColumnHeader_1;

        /// <summary>
        /// The setter is marked Synchronized, so on this instance member it locks on the form
        /// object itself while the backing field is replaced.
        /// </summary>
        public virtual System.Windows.Forms.ColumnHeader _lvListView_ColumnHeader_1
        {
            get
            {
                return __lvListView_ColumnHeader_1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvListView_ColumnHeader_1 = value;
            }
        }

        private System.Windows.Forms.ColumnHeader __lvListView_ColumnHeader_2;

        public virtual System.Windows.Forms.ColumnHeader _lvListView_ColumnHeader_2
        {
            get
            {
                return __lvListView_ColumnHeader_2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvListView_ColumnHeader_2 = value;
            }
        }

        private System.Windows.Forms.ColumnHeader __lvListView_ColumnHeader_3;

        public virtual System.Windows.Forms.ColumnHeader _lvListView_ColumnHeader_3
        {
            get
            {
                return __lvListView_ColumnHeader_3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvListView_ColumnHeader_3 = value;
            }
        }

        /// <summary>
        /// Backing field of lvListView. Assigning the field directly skips the handler rewiring
        /// done in the property setter.
        /// </summary>
        private System.Windows.Forms.ListView _lvListView;

        public virtual System.Windows.Forms.ListView lvListView
        {
            get
            {
                return _lvListView;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // New delegate instances are built on every set. Removing them still detaches the
                // earlier subscriptions, because delegate equality compares the target object and
                // the method, not the instance.
                EventHandler eventHandler = new EventHandler(this.lvListView_DoubleClick);
                EventHandler eventHandler1 = new EventHandler(this.lvListView_SelectedIndexChanged);
                KeyEventHandler keyEventHandler = new KeyEventHandler(this.lvListView_KeyUp);
                ColumnClickEventHandler columnClickEventHandler = new ColumnClickEventHandler(this.lvListView_ColumnClick);
                ListView listView = _lvListView;
                // On the first assignment the old value is null, so there is nothing to detach.
                // Assigning null only detaches from the old control and attaches nothing.
                if (listView != null)
                {
                    listView.DoubleClick -= eventHandler;
                    listView.SelectedIndexChanged -= eventHandler1;
                    listView.KeyUp -= keyEventHandler;
                    listView.ColumnClick -= columnClickEventHandler;
                }

                // The old control is detached before the new one is stored, so it no longer calls
                // into this form after the swap. Assigning the same list view twice detaches and
                // re-attaches, which leaves exactly one subscription per event.
                _lvListView = value;
                listView = _lvListView;
                if (listView != null)
                {
                    listView.DoubleClick += eventHandler;
                    listView.SelectedIndexChanged += eventHandler1;
                    listView.KeyUp += keyEventHandler;
                    listView.ColumnClick += columnClickEventHandler;
                }
            }
        }

        /// <summary>
        /// The remaining controls are plain fields without a rewiring property, so any event hookup
        /// for them has to happen where they are created.
        /// </summary>
        private System.Windows.Forms.TextBox _txtKuerzel;
        private System.Windows.Forms.TextBox _txtLangtext;
        private System.Windows.Forms.TreeView _tvTreeView;
        private System.Windows.Forms.Label __lblTitle_1;
        private System.Windows.Forms.Label __lblTitle_0;
        private System.Windows.Forms.Panel _picTitles;
        private System.Windows.Forms.ToolStripSeparator __tbToolBar_Button1;
        private System.Windows.Forms.ToolStripButton __tbToolBar_Button2;
        private System.Windows.Forms.ToolStripSeparator __tbToolBar_Button3;
        private System.Windows.Forms.ToolStripButton __tbToolBar_Button4;
        private System.Windows.Forms.ToolStripButton __tbToolBar_Button5;
        private System.Windows.Forms.ToolStripButton __tbToolBar_Button6;
        private System.Windows.Forms.ToolStripSeparator __tbToolBar_Button7;
        private System.Windows.Forms.ToolStripButton __tbToolBar_Button8;
        private System.Windows.Forms.ToolStripButton __tbToolBar_Button9;
        private System.Windows.Forms.ToolStrip _tbToolBar;
        private System.Windows.Forms.ToolStripStatusLabel __sbStatusBar_Panel1;
        private System.Windows.Forms.ToolStripStatusLabel __sbStatusBar_Panel2;
        private System.Windows.Forms.ToolStripStatusLabel __sbStatusBar_Panel3;
        private System.Windows.Forms.StatusStrip _sbStatusBar;
        private System.Windows.Forms.TextBox _txtOrtsteil;
        private System.Windows.Forms.Label _lblOrtsteil;
        private System.Windows.Forms.Label _lblKuerzel;
        private System.Windows.Forms.Label _lblLangtext;
        private System.Windows.Forms.MenuStrip _MenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem _mnuFile;
        private System.Windows.Forms.ToolStripMenuItem _mnuFileAss;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _mnuFileClose;
        private System.Windows.Forms.ToolStripMenuItem _mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditTrans;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditSearch;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditFlds;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditNew;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditSave;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditDelete;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditSel;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditTrans1;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditSearch1;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditFlds1;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditNew1;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditSave1;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditDelete1;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem _mnuEditSel1;
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem _mnuHelpContents;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem _mnuHelpAbout;
        private System.Windows.Forms.SplitContainer _SplitContainer1;
        private System.Windows.Forms.ContextMenuStrip _ContextMenuStrip1;
        private System.Windows.Forms.ImageList _ImageList1;
        private System.Windows.Forms.Timer _Timer1;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel _lblSuchen;
        private System.Windows.Forms.ToolStripTextBox _txtSuchen;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem _TSMSuchen;
        private System.Windows.Forms.ToolStripMenuItem _TSMIAnfang;
        private System.Windows.Forms.ToolStripMenuItem _TSMITeil;

        /// <summary>
        /// bNotSync starts as false in the constructor.
        /// </summary>
        private bool bNotSync;
        private short intSortkey;
        private short intSortorder;
        private short intSortkeyT;
        private short intSortorderT;
        /// <summary>
        /// ListItemSorter is not set in the constructor and stays null until assigned.
        /// </summary>
        private ListViewItemComparer ListItemSorter;
        private string strFilter;
        private AktNode mAktNode;
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmHlp";
        private const string cProgname = "Beispiel-EVRATIX Systemexplorer";
        /// <summary>
        /// cLeft to cSortorderT number the ini entries 0 to 8, one per window or sort setting.
        /// cSuchTeil (9) and cSuchAnfang (10) continue the same numbering.
        /// </summary>
        private const short cLeft = 0; // Eintrag 'Left' in der ini-Datei
        private const short cTop = 1; // Eintrag 'Top' in der ini-Datei
        private const short cWidth = 2; // Eintrag 'Width' in der ini-Datei
        private const short cHeight = 3;  // Eintrag 'Height' in der ini-Datei
        private const short cSplitter = 4; // Eintrag 'Splitter' in der ini-Datei
        private const short cSortkey = 5; // Eintrag 'Sortkey' in der ini-Datei
        private const short cSortorder = 6; // Eintrag 'Sortorder' in der ini-Datei
        private const short cSortkeyT = 7; // Eintrag 'SortkeyT' in der ini-Datei
        private const short cSortorderT = 8; // Eintrag 'SortorderT' in der ini-Datei
        private const short cSuchTeil = 9;
        private const short cSuchAnfang = 10;
        private const short cRand = 6;
        private const short cMaxLenStrSchl = 9;
        /// <summary>
        /// cParamKenner and cParamMinMaxKenner hold the same text, "Kenner", so either constant
        /// yields the same parameter name.
        /// </summary>
        private const string cParamBereich = "Bereich";
        private const string cParamBSys = "BSYS";
        private const string cParamKenner = "Kenner";
        private const string cParamLaenge1 = "Laenge1";
        private const string cParamLaenge2 = "Laenge2";
        private const string cParamEinheit = "Einheit";
        private const string cParamMinMaxKenner = "Kenner";
        /// <summary>
        /// The three names below are kept as constants so every reader and writer of a section uses
        /// the identical string.
        /// </summary>
        private const string cHlpSecStrasse = "HLPSECSTRASSE";
        private const string cHlpSecMinMax = "HLPSECMINMAX";
        private const string cHlpSecTexte = "HLPSECTEXTE";
        /// <summary>
        /// The inner join keeps only fields whose RELZUTAB matches a table's SYSTABID. DISTINCTROW
        /// is Jet/Access syntax that drops rows duplicated across the whole joined records, not
        /// just across the selected columns.
        /// </summary>
        private const string SQLFields = "SELECT DISTINCTROW SYSTEMTabellen.Tabellenname,SYSTEMFelder.Feldname, Hilfeverzweigung, SYSTEMFelder.Langtext as FeldDisp, SYSTEMFelder.INH_TYP as INHTYP,SYSTEMTabellen.TabDisplayName as TabDisp, SYSTEMFelder.Feldtyp as Feldtyp FROM SYSTEMTabellen INNER JOIN SYSTEMFelder ON SYSTEMTabellen.SYSTABID = SYSTEMFelder.RELZUTAB";
        private const string SQLStrasse = "Select * from HSTR order by stschl";
        /// <summary>
        /// The %1 marker sits between the table name and ORDER BY, where a WHERE clause fits.
        /// Replacing it with an empty string gives "Select * from HILFEMINMAX  order by HMMBSYS,
        /// HMMBEREICH", which returns every row.
        /// </summary>
        private const string SQLMinMax = "Select * from HILFEMINMAX %1 order by HMMBSYS, HMMBEREICH";
        /// <summary>
        /// Because of the LEFT JOIN, HILFEMINMAX rows whose HMMBSYS has no matching ABSystem.Name
        /// are kept, with DisplayName null. Such rows are then ordered by HMMBSYS and HMMBEREICH
        /// within that null group.
        /// </summary>
        private const string SQLMinMaxFuerABS = "Select ABSystem.DisplayName, HilfeMinMax.* FROM HilfeMinMax LEFT JOIN ABSystem ON HilfeMinMax.HMMBSYS = ABSystem.Name %1 ORDER BY ABSystem.DisplayName, HilfeMinMax.HMMBSYS, HilfeMinMax.HMMBEREICH";
        private const string SQLTexte = "Select * from HILFETEXTE";
        /// <summary>
        /// HTLÄNGE is aliased to HTLAENGE so the column can be read under a name without the
        /// umlaut. SQLSysTexteFuerABS uses the same alias, so both queries expose identical column
        /// names apart from DisplayName.
        /// </summary>
        private const string SQLSysTexte = "Select HTBID, HTBNAME, HTBKENNER,HTLÄNGE as HTLAENGE, HTBSYS from HILFETEXTEBEREICH %1 order by HTBSYS, HTBNAME";
        /// <summary>
        /// As with the min/max query, %1 takes a filter placed before ORDER BY, and unmatched
        /// HTBSYS values still appear with a null DisplayName.
        /// </summary>
        private const string SQLSysTexteFuerABS = "Select ABSystem.DisplayName, HILFETEXTEBEREICH.HTBID, HILFETEXTEBEREICH.HTBNAME, HILFETEXTEBEREICH.HTBKENNER, HILFETEXTEBEREICH.HTLÄNGE as HTLAENGE, HILFETEXTEBEREICH.HTBSYS FROM HilfeTexteBereich LEFT JOIN ABSystem ON HilfeTexteBereich.HTBSYS = ABSystem.Name %1 ORDER BY ABSystem.DisplayName, HILFETEXTEBEREICH.HTBSYS, HILFETEXTEBEREICH.HTBNAME";

        /// <summary>
        /// strStrasse and BSuche start as an empty string and false, and bGruppe starts as false.
        /// </summary>
        private string strStrasse;
        private bool BSuche;
        private bool bGruppe;
        /// <summary>
        /// The five recordsets start as null in the constructor. A caller has to open the matching
        /// query before it reads from any of them.
        /// </summary>
        private ADODB.Recordset mrsFields;
        private ADODB.Recordset mrsStrasse;
        private ADODB.Recordset mrsMinMax;
        private ADODB.Recordset mrsTexte;
        private ADODB.Recordset mrsTexteSys;
        /// <summary>
        /// A null mAktItem means no list item is marked as current.
        /// </summary>
        private ListViewItem mAktItem;
        public DrataTec.Components.CTFHlp mParent;
        /// <summary>
        /// The four flags all start as false, so a new form begins with no pending edit, no new
        /// record, no move in progress and no item found.
        /// </summary>
        private bool mbItemFound;
        private bool mbMoving;
        private bool mbAendern;
        private bool mbNeu;
    }
}
