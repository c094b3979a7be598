/*
 * Carries the text ID of a menu item to an event handler. The constructor presets empty text and
 * stores the argument through the plain setter, so the given value, null included, ends up in ID.
 * Unlike the list event arguments, a failure here is written to the debug console instead of a
 * message box.
 */
using System;
using System.ComponentModel;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Controls;
using DrataTec.Function;

namespace DrataTec.Constants.AdvancedMenu
{
    class AdvancedMenuItemEventArgs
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
        public AdvancedMenuItemEventArgs(string ID)
        {
            _ID = "";

            try
            {
                this.ID = ID;
            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        private const string cProjectName = "DrataTec.Constants.AdvancedMenu";
        private const string cClassName = "AdvancedMenuItemEventArgs";
        private const string cTitle = "MELNOLIO-EVRATIX";
    }
}
