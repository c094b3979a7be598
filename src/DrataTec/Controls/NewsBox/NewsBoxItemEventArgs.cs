/*
 * Carries an item's ID string and an arbitrary Tag object as the payload for NewsBox item
 * notifications. The constructor copies both values into the properties and hands any exception to
 * the shared error reporter instead of throwing it.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace DrataTec.Controls.NewsBox
{

    // Legende
    // 0 = private Feld
    // 1 = private Property
    // 2 = public Feld
    // 3 = public Property
    // 4 = private Ereignis
    // 5 = public Ereignis
    // 6 = private Methode
    // 7 = public Methode

    internal class NewsBoxItemEventArgs
    {

        #region "Properties"

        /// <summary>
        /// Starts as an empty string, so ID returns null only if a caller sets it to null.
        /// </summary>
        private string _ID = "";

        [Browsable(true)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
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

        private object _Tag = null;

        [Browsable(true)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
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
                // GetObjectValue gives a boxed value type its own copy of the box, so later
                // changes to the caller's box are not seen here; reference types are stored as the
                // same reference.
                _Tag = RuntimeHelpers.GetObjectValue(value);
            }
        }

        #endregion

        #region "Methods"

        private const string cProjectName = "DrataTec.Controls.NewsBox";
        private const string cClassName = "NewsBoxItemEventHandler";
        private const string cTitle = "Contoso-EVRATIX";

        public NewsBoxItemEventArgs(string ID, object Tag)
        {
            try
            {
                // Parameter
                this.ID = ID;
                this.Tag = RuntimeHelpers.GetObjectValue(Tag);
            }
            catch (Exception ex)
            {
                // The exception is recorded in the Visual Basic Err state, reported with this
                // class's constants and then cleared, so construction completes with whatever
                // values were already assigned.
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        #endregion

    }
}
