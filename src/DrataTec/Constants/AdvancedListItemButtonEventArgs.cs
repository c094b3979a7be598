/*
 * Carries a list item and a column number to an event handler. The constructor presets ColumnID to
 * -1 and then overwrites both properties with the arguments, so -1 remains only if it is passed
 * in. The setters do no checks, so any item, null included, and any int are accepted. The
 * attributes only control how the properties appear in a property grid.
 */
using System;
using System.ComponentModel;

using Microsoft.VisualBasic;
using DrataTec.Controls;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Function;

namespace DrataTec.Constants
{
    class AdvancedListItemButtonEventArgs
    {
        private AdvancedListItem _Item;
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Entwurf")]
        [Description("Bestimmt das Element, auf dem es geklickt wurde.")]
        public AdvancedListItem Item
        {
            get
            {
                return _Item;
            }

            set
            {
                _Item = value;
            }
        }

        private int _ColumnID;
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Entwurf")]
        [Description("Bestimmt die interne Nummer der Spalte ab.")]
        public int ColumnID
        {
            get
            {
                return _ColumnID;
            }

            set
            {
                _ColumnID = value;
            }
        }

        public AdvancedListItemButtonEventArgs(AdvancedListItem Item, int ColumnID)
        {
            _ColumnID = -1;

            try
            {
                this.Item = Item;
                this.ColumnID = ColumnID;
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box tagged with this class's name.
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        private const string cProjectName = "DrataTec.Constants";
        private const string cClassName = "AdvancedListItemButtonEventArgs";
        private const string cTitle = "MELNOLIO-EVRATIX";
    }
}
