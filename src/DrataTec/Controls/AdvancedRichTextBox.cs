using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrataTec.Controls
{
    /// <summary>
    /// A RichTextBox that, with DisableFocus, never keeps the focus: it passes it on to the next
    /// control, so it shows text without a caret.
    /// </summary>
    internal class AdvancedRichTextBox : RichTextBox
    {
        private bool _DisableFocus = false;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(false), Category("Verhalten"), Description("Bestimmt, ob das Element den Fokus abgibt, sobald es ihn erhält.")]
        public bool DisableFocus
        {
            get { return _DisableFocus; }
            set
            {
                _DisableFocus = value;
                SetStyle(ControlStyles.Selectable, !value);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (DisableFocus && Parent != null)
                Parent.SelectNextControl(this, true, true, true, true);
        }
    }
}
