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
