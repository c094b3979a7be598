/*
 * Holds the ID of a clicked list item as a string. The constructor stores it through the ID
 * property inside a try/catch. Any exception is passed to ErrorF.Show with MessageTyp.MessageBox,
 * bracketed by the Visual Basic project-error calls.
 */
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;

namespace IxlaVia.Controls.ComponentList
{
	internal class ComponentListItemEventArgs
	{
		private string _ID;

		private const string cProjectName = "IxlaVia.Controls.ComponentList";

		private const string cClassName = "ComponentListItemEventArgs";

		private const string cTitle = "MELNOLIO-EVRATIX";

		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Category("Entwurf")]
		[Description("Gibt die interne Nummer des Elementes zurück.")]
		public string ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}

		public ComponentListItemEventArgs(string ID)
		{
			// Sets _ID to an empty string before the assignment runs, so it is not left null if
			// the assignment fails.
			_ID = "";
			try
			{
				this.ID = ID;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "IxlaVia.Controls.ComponentList", "ComponentListItemEventArgs", ErrorF.GetCalledMethod("ComponentListItemEventArgs", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
	}
}
