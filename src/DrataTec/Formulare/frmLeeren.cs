using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
	[DesignerGenerated()]
	internal partial class frmLeeren : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container managed by the designer for this form's components. Change the layout in the
		/// designer rather than editing these declarations by hand.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public ToolTip ToolTip1;

		/// <summary>
		/// Each CheckBox _chkB_n has a count Label _lblANZ_n with the same number n. Both sets run
		/// from 1 to 54 without gaps, though they are not declared in numeric order, so pair them
		/// by number rather than by position.
		/// </summary>
		private CheckBox _chkB_54;
		private CheckBox _chkB_53;
		private CheckBox _chkB_50;
		private CheckBox _chkB_52;
		private CheckBox _chkB_51;
		private Label _lblANZ_54;
		private Label _lblANZ_53;
		private Label _lblANZ_52;
		private Label _lblANZ_50;
		private Label _lblANZ_51;
		private GroupBox Frame3;
		private CheckBox _chkB_49;
		private CheckBox _chkB_48;
		private CheckBox _chkB_47;
		private CheckBox _chkB_46;
		private CheckBox _chkB_45;
		private CheckBox _chkB_44;
		private CheckBox _chkB_43;
		private CheckBox _chkB_42;
		private CheckBox _chkB_41;
		private Label _lblANZ_49;
		private Label _lblANZ_48;
		private Label _lblANZ_47;
		private Label _lblANZ_43;
		private Label _lblANZ_44;
		private Label _lblANZ_45;
		private Label _lblANZ_46;
		private Label _lblANZ_41;
		private Label _lblANZ_42;
		private GroupBox Frame2;
		private CheckBox _chkB_27;
		private CheckBox _chkB_28;
		private CheckBox _chkB_29;
		private CheckBox _chkB_34;
		private CheckBox _chkB_30;
		private CheckBox _chkB_31;
		private CheckBox _chkB_32;
		private CheckBox _chkB_33;
		private Label _lblANZ_34;
		private Label _lblANZ_33;
		private Label _lblANZ_28;
		private Label _lblANZ_27;
		private Label _lblANZ_32;
		private Label _lblANZ_31;
		private Label _lblANZ_30;
		private Label _lblANZ_29;
		private GroupBox Frame1;
		private CheckBox _chkB_39;
		private CheckBox _chkB_40;
		private CheckBox _chkB_36;
		private CheckBox _chkB_37;
		private CheckBox _chkB_35;
		private CheckBox _chkB_38;
		private Label _lblANZ_40;
		private Label _lblANZ_38;
		private Label _lblANZ_39;
		private Label _lblANZ_36;
		private Label _lblANZ_35;
		private Label _lblANZ_37;
		private GroupBox FrameWasser;
		private CheckBox _chkB_23;
		private CheckBox _chkB_18;
		private CheckBox _chkB_16;
		private CheckBox _chkB_14;
		private CheckBox _chkB_8;
		private CheckBox _chkB_5;
		private CheckBox _chkB_3;
		private CheckBox _chkB_11;
		private CheckBox _chkB_10;
		private CheckBox _chkB_9;
		private CheckBox _chkB_26;
		private CheckBox _chkB_25;
		private CheckBox _chkB_24;
		private CheckBox _chkB_7;
		private CheckBox _chkB_22;
		private CheckBox _chkB_21;
		private CheckBox _chkB_6;
		private CheckBox _chkB_20;
		private CheckBox _chkB_19;
		private CheckBox _chkB_17;
		private CheckBox _chkB_15;
		private CheckBox _chkB_13;
		private CheckBox _chkB_4;
		private CheckBox _chkB_2;
		private CheckBox _chkB_1;
		private CheckBox _chkB_12;
		private Label _lblANZ_23;
		private Label _lblANZ_24;
		private Label _lblANZ_25;
		private Label _lblANZ_26;
		private Label _lblANZ_12;
		private Label _lblANZ_13;
		private Label _lblANZ_14;
		private Label _lblANZ_15;
		private Label _lblANZ_16;
		private Label _lblANZ_17;
		private Label _lblANZ_18;
		private Label _lblANZ_19;
		private Label _lblANZ_20;
		private Label _lblANZ_21;
		private Label _lblANZ_22;
		private Label _lblANZ_11;
		private Label _lblANZ_10;
		private Label _lblANZ_9;
		private Label _lblANZ_8;
		private Label _lblANZ_7;
		private Label _lblANZ_6;
		private Label _lblANZ_5;
		private Label _lblANZ_4;
		private Label _lblANZ_3;
		private Label _lblANZ_2;
		private Label _lblANZ_1;
		private GroupBox FrameKanal;
		private ColumnHeader _lvwListe_ColumnHeader_1;
		private ColumnHeader _lvwListe_ColumnHeader_2;
		private ColumnHeader _lvwListe_ColumnHeader_3;
		private ListView lvwListe;
		private GroupBox FrameLoesch;
		private Button cmdStarten;
		private ProgressBar ProgressBar1;
		private Label lblInfo;

		private const short intItem = 53;

		private bool bAktuell = false;

		/// <summary>
		/// Both lists start as null because they have no initializer. They must be filled before
		/// anything iterates or indexes them.
		/// </summary>
		private List<CheckBox> listChb;
		private List<Label> listlbl;
		
		// Deklarationen
		Components.CTFProjekt dProjekt;   // lokale Variable für das Projekt
		/// <summary>
		/// These two constants name this class in error messages and match its namespace and class
		/// name. Update them by hand if the namespace or class is renamed, or errors will point to
		/// the wrong place.
		/// </summary>
		private const string cProjectName = "DrataTec.Formulare";
		private const string cClassName = "frmLeeren";   // der Name dieser Klasse für die Fehlermeldung
	}
}
