/*
 * Draws tool strips in the system style, with the strip border switchable through ShowBorder.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace DrataTec.Components
{
    
    class AdvancedToolStripRenderer : ToolStripSystemRenderer
	{
		#region    Deklarationen

		//Protokolldaten
		private const string cProjectName = "DrataTec.Components";
		private const string cClassName = "AdvancedToolStripRenderer";

		//Allgemeine Texte
		private const string cTitle = "MELNOLIO-EVRATIX";

		//Instanzvariablen
		private bool _ShowBorder;

		#endregion
		#region    Eigenschaften

		//Instanzierte Variablen
		[ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(true), Category("Darstellung"), Description("Bestimmt, ob ein Rahmen um das Objekt gezeichnet werden soll.")]
		public bool ShowBorder
		{
			set
			{
				_ShowBorder = value;
			}
			get
			{
				return _ShowBorder;
			}
		}

		#endregion
		#region    Konstruktoren
		
		/// <summary>
		/// Starts with the border on, matching the DefaultValue(true) attribute, so the designer
		/// treats true as the unchanged setting.
		/// </summary>
		public AdvancedToolStripRenderer()
		{
			ShowBorder = true;
		}

		#endregion
		#region    Methoden
		
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
            try
            {
                // Skipping the base call suppresses only the border; backgrounds and items go
                // through other renderer methods and are still drawn.
                if (ShowBorder == true)
                    base.OnRenderToolStripBorder(e);
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, cTitle);
            }
        }

		#endregion
	}
}
