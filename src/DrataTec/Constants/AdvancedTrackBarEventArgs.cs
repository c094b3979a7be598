/*
 * Carries the old and new value of a track bar change to an event handler. Both fields start at
 * -1, matching the DefaultValue(-1) attributes a property grid uses. The constructor then
 * overwrites them through setters that do no checks, so any int, including -1, passes through
 * unchanged. No relation between the two values is enforced, so equal old and new values are kept
 * as given. Failures are reported in a message box.
 */
using System;
using System.ComponentModel;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Function;

namespace DrataTec.Constants
{
    class AdvancedTrackBarEventArgs
    {

        private int _OldValue;
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(-1)]
        [Category("Verhalten")]
        [Description("Bestimmt den alten Wert.")]
        public int OldValue
        {
            get
            {
                return _OldValue;
            }

            set
            {
                _OldValue = value;
            }
        }

        private int _NewValue;
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(-1)]
        [Category("Verhalten")]
        [Description("Bestimmt den alten Wert.")]
        public int NewValue
        {
            get
            {
                return _NewValue;
            }

            set
            {
                _NewValue = value;
            }
        }

        public AdvancedTrackBarEventArgs(int OldValue, int NewValue)
        {
            _OldValue = -1;
            _NewValue = -1;
            try
            {
                this.OldValue = OldValue;
                this.NewValue = NewValue;
            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private const string cProjectName = "DrataTec.Constants";
        private const string cClassName = "AdvancedTrackBarEventArgs";
    }
}
