/*
 * Carries the ID and tag of a project list item in a plain object with two settable properties
 * that its constructor fills.
 */
using System;
using System.ComponentModel;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Controls.ProjectList
{
    class ProjectListItemEventArgs
    {

        //ID
        private string _ID;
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

        //Tag
        private object _Tag;
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Entwurf")]
        [Description("Gibt die Daten des Steuerelementes zurück.")]
        public object Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                _Tag = value;
            }
        }

        /// <summary>
        /// Instanzieren der Klasse DrataTec.Controls.ProjectList.ProjectListItemEventArgs
        /// </summary>
        /// <param name="ID">Eine eindeutige Nummer, welche das Element identifiziert.</param>
        /// <param name="Tag">Daten des Elementes</param>
        public ProjectListItemEventArgs(string ID, object Tag)
        {
            // The fields get an empty ID and a null tag first, so they hold defined values even if
            // the assignments below fail. Any exception is reported through ErrorF.Show and
            // swallowed rather than thrown to the caller.
            _ID = "";
            _Tag = null;
            try
            {
                // The this. prefix is needed because the parameters have the same names as the
                // properties.
                this.ID = ID;
                this.Tag = Tag;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Fabrikam-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// These constants are used only to label errors reported from the constructor.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls.ProjectList";
        private const string cClassName = "ProjectListItemEventHandler";
    }
}
