/*
 * Extends the WinForms ListView so a left double click can be kept from toggling an item's check
 * box. OnMouseDown marks a double click in IsDoubleClick when CheckOnDoubleClick is false.
 * OnItemCheck then restores the item's current check state and clears the mark. OnKeyDown clears
 * the mark so keyboard checks still pass, and exceptions in these overrides are reported through
 * ErrorF.Show rather than thrown.
 */
using System;
using System.ComponentModel;

namespace DrataTec.Controls
{
    internal class AdvancedListView : System.Windows.Forms.ListView
    {
        /// <summary>
        /// Backing field for CheckOnDoubleClick; false, the default, means double clicks do not
        /// change the check state.
        /// </summary>
        private bool _CheckOnDoubleClick;
        /// <summary>
        /// Set by a left double click and consumed by the next OnItemCheck, which links the mouse
        /// event to the check toggle that follows it.
        /// </summary>
        private bool IsDoubleClick;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.EventHandler CheckOnDoubleClickChangedEvent;

        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedListView";
        private const string cTitle = "Fabrikam-EVRATIX";
        public AdvancedListView() : base()
        {
            _CheckOnDoubleClick = false;
            IsDoubleClick = false;
        }

        [Category(""), Description(""), DefaultValue(false), Browsable(true), ReadOnly(false), NotifyParentProperty(true)]
        public bool CheckOnDoubleClick
        {
            get
            {
                return _CheckOnDoubleClick;
            }
            set
            {
                _CheckOnDoubleClick = value;
                // Handlers receive null as the event args; Invalidate then repaints the control
                // with the new setting.
                OnCheckOnDoubleClickChanged(null);
                Invalidate();
            }
        }
        [Browsable(true), ReadOnly(false)]
        public event System.EventHandler CheckOnDoubleClickChanged
        {
            add
            {
                // Lock-free add: read the current delegate, combine it with the new one, and store
                // the result only if the field still holds what was read. If another thread
                // changed it meanwhile, CompareExchange returns that newer value and the loop
                // retries with it.
                System.EventHandler handler = this.CheckOnDoubleClickChangedEvent;
                System.EventHandler check;
                do
                {
                    check = handler;
                    System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(check, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.CheckOnDoubleClickChangedEvent, value2, check);
                }
                while ((handler != check));
            }
            remove
            {
                // Same retry loop as add, but builds the stored delegate with Delegate.Remove.
                System.EventHandler handler = this.CheckOnDoubleClickChangedEvent;
                System.EventHandler check;
                do
                {
                    check = handler;
                    System.EventHandler value2 = (EventHandler)Delegate.Remove(check, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.CheckOnDoubleClickChangedEvent, value2, check);
                }
                while ((handler != check));
            }
        }
        internal void OnCheckOnDoubleClickChanged(System.EventArgs e)
        {
            try
            {
                // Copied to a local so a handler removed on another thread between the null check
                // and the call cannot lead to invoking null.
                System.EventHandler eh = CheckOnDoubleClickChangedEvent;
                if (eh != null)
                    eh(this, e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Clicks is 2 or more on a double click; with CheckOnDoubleClick true the flag
                // stays false and the base behaviour toggles the check.
                if ((e.Button == System.Windows.Forms.MouseButtons.Left) & (e.Clicks > 1))
                    if (!CheckOnDoubleClick)
                        IsDoubleClick = true;
                base.OnMouseDown(e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Any key press clears a pending mark so a check made with the keyboard is not
                // swallowed.
                IsDoubleClick = false;
                base.OnKeyDown(e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            try
            {
                if ((IsDoubleClick) & !CheckOnDoubleClick)
                {
                    // Setting NewValue back to CurrentValue cancels the toggle, so a checked item
                    // stays checked. Because base.OnItemCheck is skipped here, ItemCheck handlers
                    // are not raised for this change.
                    ice.NewValue = ice.CurrentValue;
                    IsDoubleClick = false;
                }
                else
                {
                    base.OnItemCheck(ice);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
    }
}
