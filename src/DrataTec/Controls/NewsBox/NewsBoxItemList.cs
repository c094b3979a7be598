/*
 * Holds the NewsBox's items as a BindingList and relays each item's PropertyChanged through one
 * list-level PropertyChanged event. Add subscribes the list to an item. Remove, RemoveAt and Clear
 * unsubscribe before removing, then repaint the owning NewsBox through Parent.Invalidate when a
 * Parent is set. These methods hide the BindingList members with new rather than overriding them,
 * so the subscription bookkeeping runs only when calls go through a NewsBoxItemList reference.
 * Every method here catches its own exceptions and passes them to Function.ErrorF.Show, so
 * failures are reported rather than thrown.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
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

    internal class NewsBoxItemList : BindingList<NewsBoxItem>
    {

        #region "Properties"

        /// <summary>
        /// Owning control; may be null, and each removal path checks it before calling Invalidate.
        /// </summary>
        private NewsBox _Parent;

        [Browsable(true)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Category("Entwurf")]
        [Description("Bestimmt die übergeordnete Klasse.")]
        public NewsBox Parent
        {
            get
            {
                return _Parent;
            }
            set
            {
                _Parent = value;
            }
        }

        #endregion

        #region "Events"

        // 5
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;

        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler PropertyChanged
        {
            // Lock-free subscribe: reads the current delegate, builds the combined one and swaps
            // it in with CompareExchange. If another thread replaced the field in between, the
            // returned value differs from the snapshot and the loop retries with the newer
            // delegate.
            add
            {
                EventHandler handler = PropertyChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref PropertyChangedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
            // Same retry loop as add, using Delegate.Remove; removing a handler that was never
            // added leaves the delegate unchanged.
            remove
            {
                EventHandler handler = PropertyChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref PropertyChangedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        #endregion



        #region "Methods"

        private const string cProjectName = "DrataTec.Controls.NewsBox";
        private const string cClassName = "NewsBoxItemList";
        private const string cTitle = "Contoso-EVRATIX";

        public NewsBoxItemList(NewsBox Parent)
        {
            try
            {
                // Parameter
                this.Parent = Parent;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        // 7
        public NewsBoxItemList Clone()
        {
            try
            {
                // The clone shares Parent and receives the same item instances, so it is shallow.
                // Because it fills through the hiding Add, each item also gets a subscription to
                // the clone's Item_PropertyChanged.
                NewsBoxItemList List = new NewsBoxItemList(Parent);
                if (List is object)
                {
                    var loopTo = Count - 1;
                    for (int intIndex = 0; intIndex <= loopTo; intIndex++)
                        List.Add(this[intIndex]);
                }
                return List;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            // Reached only when copying failed, so callers must handle a null result.
            return null;
        }

        // 6
        private void Item_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                // Copying the field to a local means a concurrent unsubscribe between the null
                // check and the call cannot leave it null; the changed item is passed on as
                // sender.
                EventHandler handler = PropertyChangedEvent;
                if (handler is object)
                    handler(RuntimeHelpers.GetObjectValue(sender), e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Relay failures are reported with the debug console message type instead of a
                // message box.
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        // 7
        public new void Add(NewsBoxItem Item)
        {
            try
            {
                // Element hinzufügen
                base.Add(Item);
                // Subscribed after base.Add, so an item that failed to be added gets no handler.
                // Adding the same item twice subscribes twice and relays each of its changes
                // twice. Adding does not call Parent.Invalidate.
                Item.PropertyChanged += Item_PropertyChanged;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        // 7
        public new void RemoveAt(int intIndex)
        {
            try
            {
                // Element entfernen
                object strTag = RuntimeHelpers.GetObjectValue(this[intIndex].Tag);
                // Unsubscribes before base.RemoveAt, because afterwards this index holds the
                // following item; an out-of-range index throws here and is reported.
                this[intIndex].PropertyChanged -= Item_PropertyChanged;
                base.RemoveAt(intIndex);
                if (Parent is object)
                    Parent.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        // 7
        public new void Remove(NewsBoxItem Item)
        {
            try
            {
                // Element entfernen
                object strTag = RuntimeHelpers.GetObjectValue(Item.Tag);
                // Unsubscribes and invalidates even if Item is not in the list, since the result
                // of base.Remove is ignored; a null Item fails when Item.Tag is read and is
                // reported.
                Item.PropertyChanged -= Item_PropertyChanged;
                base.Remove(Item);
                if (Parent is object)
                    Parent.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        // 7
        public new void Clear()
        {
            try
            {
                // Alle Elemente entfernen
                var loopTo = Count - 1;
                // For an empty list loopTo is -1 and the loop is skipped; otherwise handlers are
                // detached from every item before base.Clear drops them.
                for (int intIndex = 0; intIndex <= loopTo; intIndex++)
                    this[intIndex].PropertyChanged -= Item_PropertyChanged;
                base.Clear();
                if (Parent is object)
                    Parent.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        #endregion

    }
}
