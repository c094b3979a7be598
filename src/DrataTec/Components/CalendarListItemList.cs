/*
 * Keeps the CalendarListItem entries of one CalendarList and renumbers each item's ID to its
 * position after Add, Remove and RemoveAt. Add, Remove, RemoveAt and Clear hide the BindingList
 * versions with new, so their extra work runs only when they are called through a
 * CalendarListItemList reference. That work hooks or unhooks each item's PropertyChanged and
 * MouseClick, which the list forwards as its own PropertyChanged and Click events. The removal
 * methods also take items out of the parent's Controls. Errors in each method are caught and
 * reported through ErrorF.Show.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using DrataTec.Constants;
using DrataTec.Controls;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Components
{
    internal class CalendarListItemList : BindingList<CalendarListItem>
    {
        /// <summary>
        /// May be null, in which case the removal methods update only the list.
        /// </summary>
        private CalendarList Parent;

        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "CalendarListItemList";
        private const string cTitle = "MELNOLIO-EVRATIX";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CalendarListItemEventHandler ClickEvent;

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler PropertyChanged
        {

            // Adds value by retrying CompareExchange until no other thread has changed the handler
            // list between the read and the swap.
            add
            {
                EventHandler propertyChangedEvent = this.PropertyChangedEvent;
                EventHandler empty;
                do
                {
                    empty = propertyChangedEvent;
                    EventHandler value2 = (EventHandler)Delegate.Combine(empty, value);
                    propertyChangedEvent = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.PropertyChangedEvent, value2, empty);
                }
                while (propertyChangedEvent != empty);
            }
            remove
            {
                EventHandler propertyChangedEvent = this.PropertyChangedEvent;
                EventHandler empty;
                do
                {
                    empty = propertyChangedEvent;
                    EventHandler value2 = (EventHandler)Delegate.Remove(empty, value);
                    propertyChangedEvent = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.PropertyChangedEvent, value2, empty);
                }
                while (propertyChangedEvent != empty);
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event CalendarListItemEventHandler Click
        {

            // Uses the same lock-free pattern as PropertyChanged, typed to
            // CalendarListItemEventHandler.
            add
            {
                CalendarListItemEventHandler clickEvent = this.ClickEvent;
                CalendarListItemEventHandler empty;
                do
                {
                    empty = clickEvent;
                    CalendarListItemEventHandler value2 = (CalendarListItemEventHandler)Delegate.Combine(empty, value);
                    clickEvent = global::System.Threading.Interlocked.CompareExchange<CalendarListItemEventHandler>(ref this.ClickEvent, value2, empty);
                }
                while (clickEvent != empty);
            }
            remove
            {
                CalendarListItemEventHandler clickEvent = this.ClickEvent;
                CalendarListItemEventHandler empty;
                do
                {
                    empty = clickEvent;
                    CalendarListItemEventHandler value2 = (CalendarListItemEventHandler)Delegate.Remove(empty, value);
                    clickEvent = global::System.Threading.Interlocked.CompareExchange<CalendarListItemEventHandler>(ref this.ClickEvent, value2, empty);
                }
                while (clickEvent != empty);
            }
        }

        public CalendarListItemList(CalendarList Parent)
        {
            this.Parent = null;
            try
            {
                this.Parent = Parent;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Sets every item's ID to its index. For example, after index 1 is removed from items with
        /// IDs 0, 1 and 2, the remaining two get 0 and 1. On an empty list num is -1, so the loop
        /// body never runs.
        /// </summary>
        private void SyncID()
        {
            try
            {
                int num = checked(base.Items.Count - 1);
                for (int num2 = 0; num2 <= num; num2 = checked(num2 + 1))
                {
                    base.Items[num2].ID = num2;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Forwards an item's PropertyChanged with the item itself as sender, so list listeners can
        /// tell which item changed.
        /// </summary>
        private void Item_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.PropertyChangedEvent;
                if (eventHandler != null)
                {
                    eventHandler(RuntimeHelpers.GetObjectValue(sender), e);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Turns an item's MouseClick into the list's Click. The item's ID is converted to a string
        /// for CalendarListItemEventArgs, and the original mouse args are passed as the third
        /// argument. A sender that is not a CalendarListItem raises nothing.
        /// </summary>
        private void Item_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                CalendarListItem calendarListItem = sender as CalendarListItem;
                if (calendarListItem != null)
                {
                    CalendarListItemEventHandler clickEvent = this.ClickEvent;
                    if (clickEvent != null)
                    {
                        clickEvent(RuntimeHelpers.GetObjectValue(sender), new CalendarListItemEventArgs(Conversions.ToString(calendarListItem.ID)), e);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// base.Add raises ListChanged before SyncID runs, so a ListChanged listener sees the new
        /// item with its old ID. Add does not put the item into Parent.Controls.
        /// </summary>
        public new void Add(CalendarListItem Item)
        {
            try
            {
                base.Add(Item);
                // Removing the handler before adding it leaves exactly one subscription even when
                // the same item is added twice. Removing a handler that was never attached does
                // nothing.
                Item.PropertyChanged -= new EventHandler(this.Item_PropertyChanged);
                Item.PropertyChanged += new EventHandler(this.Item_PropertyChanged);
                Item.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.Item_Click);
                Item.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Item_Click);
                // Gives the new item its index as its ID; for example, the third item added to an
                // empty list gets 2.
                this.SyncID();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// An out-of-range index throws at the first Items access; the exception is caught and
        /// reported, and the list stays unchanged.
        /// </summary>
        public new void RemoveAt(int intIndex)
        {
            try
            {
                // Unhooking and removal from the parent happen before base.RemoveAt, because
                // afterwards intIndex would point at the next item.
                base.Items[intIndex].PropertyChanged -= new EventHandler(this.Item_PropertyChanged);
                base.Items[intIndex].MouseClick -= new System.Windows.Forms.MouseEventHandler(this.Item_Click);
                if (this.Parent != null)
                {
                    Parent.Controls.Remove(base.Items[intIndex]);
                }
                // Items after intIndex move down one place, and SyncID lowers their IDs to match.
                base.RemoveAt(intIndex);
                this.SyncID();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The cleanup runs whether or not base.Remove found Item, since its bool result is not
        /// checked. Unhooking an item that was never hooked does nothing.
        /// </summary>
        public new void Remove(CalendarListItem Item)
        {
            try
            {
                base.Remove(Item);
                Item.PropertyChanged -= new EventHandler(this.Item_PropertyChanged);
                Item.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.Item_Click);
                if (this.Parent != null)
                {
                    Parent.Controls.Remove(Item);
                }
                SyncID();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// No SyncID call is needed, because the list is empty afterwards.
        /// </summary>
        public new void Clear()
        {
            try
            {
                // Handlers are unhooked from every item before base.Clear, while the items can
                // still be reached through Items.
                int num = checked(base.Items.Count - 1);
                for (int num2 = 0; num2 <= num; num2 = checked(num2 + 1))
                {
                    base.Items[num2].PropertyChanged -= new EventHandler(Item_PropertyChanged);
                    base.Items[num2].MouseClick -= new System.Windows.Forms.MouseEventHandler(Item_Click);
                }
                base.Clear();
                if (Parent != null)
                {
                    // Removes every control of Parent, not only those that came from this list.
                    Parent.Controls.Clear();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
