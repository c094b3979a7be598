/*
 * Exposes change-notification events on a TextBox subclass, each a public wrapper whose add and
 * remove accessors attach and detach handlers on a matching delegate field named with an Event
 * suffix. Subscribers only touch the public event, while the field holds the combined invocation
 * list. An event with explicit accessors cannot be invoked by its own name, so any code that
 * raises one of these must invoke the corresponding field and check it for null when no handler is
 * attached. The two attributes repeated on every event govern only how it appears in a designer's
 * property grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrataTec.Controls
{
    internal partial class AdvancedTextBox : TextBox
    {
        /// <summary>
        /// Browsable(true) and ReadOnly(false) are the default values of these attributes, so they
        /// state the design-time behavior explicitly without changing it; runtime subscription does
        /// not depend on them.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownBaseColorChanged
        {
            // += on a delegate field goes through Delegate.Combine, so adding the same handler
            // twice makes it run twice per raise, and adding null leaves the field unchanged.
            add { DropDownBaseColorChangedEvent += value; }
            // -= removes only the last matching occurrence of the handler; removing one that was
            // never added leaves the field as it was, and removing the sole handler sets the field
            // back to null.
            remove { DropDownBaseColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownBorderColorChanged
        {
            // The same forwarding pattern repeats for every event below: one event maps to exactly
            // one field, so renaming either side alone stops the build instead of quietly wiring
            // to another field.
            add { DropDownBorderColorChangedEvent += value; }
            remove { DropDownBorderColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownCloseOptionChanged
        {
            add { DropDownCloseOptionChangedEvent += value; }
            remove { DropDownCloseOptionChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownDescriptionFontChanged
        {
            add { DropDownDescriptionFontChangedEvent += value; }
            remove { DropDownDescriptionFontChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownDescriptionFontColorChanged
        {
            add { DropDownDescriptionFontColorChangedEvent += value; }
            remove { DropDownDescriptionFontColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownFixedOptionChanged
        {
            add { DropDownFixedOptionChangedEvent += value; }
            remove { DropDownFixedOptionChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownFontChanged
        {
            add { DropDownFontChangedEvent += value; }
            remove { DropDownFontChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownFontColorChanged
        {
            add { DropDownFontColorChangedEvent += value; }
            remove { DropDownFontColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownHeightChanged
        {
            add { DropDownHeightChangedEvent += value; }
            remove { DropDownHeightChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownHoverBackColorChanged
        {
            add { DropDownHoverBackColorChangedEvent += value; }
            remove { DropDownHoverBackColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownHoverFontColorChanged
        {
            add { DropDownHoverFontColorChangedEvent += value; }
            remove { DropDownHoverFontColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownImageSizeChanged
        {
            add { DropDownImageSizeChangedEvent += value; }
            remove { DropDownImageSizeChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownOpenedChanged
        {
            // A handler added here is called only when code invokes DropDownOpenedChangedEvent;
            // nothing in these accessors raises it.
            add { DropDownOpenedChangedEvent += value; }
            remove { DropDownOpenedChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler UseDropDownFontChanged
        {
            add { UseDropDownFontChangedEvent += value; }
            remove { UseDropDownFontChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ShowDropDownImageChanged
        {
            add { ShowDropDownImageChangedEvent += value; }
            remove { ShowDropDownImageChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FitDropDownImageChanged
        {
            add { FitDropDownImageChangedEvent += value; }
            remove { FitDropDownImageChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DropDownWidthChanged
        {
            add { DropDownWidthChangedEvent += value; }
            remove { DropDownWidthChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FirstTextChanged
        {
            // Subscribing twice and unsubscribing once still leaves one copy of the handler in
            // FirstTextChangedEvent.
            add { FirstTextChangedEvent += value; }
            remove { FirstTextChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ConfirmBackColorChanged
        {
            add { ConfirmBackColorChangedEvent += value; }
            remove { ConfirmBackColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ConfirmHoverBackColorChanged
        {
            add { ConfirmHoverBackColorChangedEvent += value; }
            remove { ConfirmHoverBackColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ConfirmedText
        {
            // Unlike its neighbours this event name has no Changed suffix, yet it follows the same
            // rule: handlers go into ConfirmedTextEvent.
            add { ConfirmedTextEvent += value; }
            remove { ConfirmedTextEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ShowConfirmButtonChanged
        {
            add { ShowConfirmButtonChangedEvent += value; }
            remove { ShowConfirmButtonChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler IgnoreFocusChanged
        {
            // Handlers attached through IgnoreFocusChanged are stored only in
            // IgnoreFocusChangedEvent, separate from the focus events TextBox inherits.
            add { IgnoreFocusChangedEvent += value; }
            remove { IgnoreFocusChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ToolTipTextChanged
        {
            add { ToolTipTextChangedEvent += value; }
            remove { ToolTipTextChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler SpecialBorderChanged
        {
            add { SpecialBorderChangedEvent += value; }
            remove { SpecialBorderChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler BorderColorChanged
        {
            // BorderColorChanged is a member of this class, and its accessors reach only
            // BorderColorChangedEvent.
            add { BorderColorChangedEvent += value; }
            remove { BorderColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler AllowAlphanumericChanged
        {
            // Like every event above, adding a handler here only stores it in
            // AllowAlphanumericChangedEvent; it does not change which characters the box accepts.
            add { AllowAlphanumericChangedEvent += value; }
            remove { AllowAlphanumericChangedEvent -= value; }
        }
    }
}
