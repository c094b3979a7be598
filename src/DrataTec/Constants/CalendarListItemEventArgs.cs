/*
 * Carries the text ID of a calendar list item to an event handler. The constructor presets empty
 * text and then stores the argument unchanged through the property, null included. ID's attributes
 * only tell a property grid how to show it, and a failure is reported in a message box.
 */
using System;
using System.ComponentModel;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Controls;
using DrataTec.Function;

namespace DrataTec.Constants
{
    class CalendarListItemEventArgs
    {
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
        public CalendarListItemEventArgs(string ID)
        {
            _ID = "";
            try
            {
                this.ID = ID;
            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        private const string cProjectName = "DrataTec.Constants";
        private const string cClassName = "CalendarListItemEventArgs";
        private const string cTitle = "MELNOLIO-EVRATIX";
    }
}
