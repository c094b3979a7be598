/*
 * Holds four borders, one for each display state (normal, hover, selected, selected with hover),
 * and reports changes to them through events. Each setter first moves the State_PropertyChanged
 * subscription from the old border to the new one with Hook, then stores the value, then raises
 * the shared PropertyChanged and then the state's own event. A change made inside a border that is
 * held here comes back as PropertyChanged, carrying that border's args. All five events use
 * lock-free add and remove. The raisers catch exceptions thrown by handlers and report them to the
 * console, so setters and borders never see those exceptions.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DrataTec.Model
{
    /// <summary>
    /// ComponentConverter lets a property grid expand this object so the four borders can be edited
    /// as sub-properties.
    /// </summary>
    [TypeConverter(typeof(ComponentConverter))]
    internal class IBorder
    {
        #region Eigenschaften
        /// <summary>
        /// These names go to ErrorF.Show with every caught exception, together with the method name
        /// that ErrorF.GetCalledMethod returns.
        /// </summary>
        private const string cProjectName = "DrataTec.Model";
        private const string cClassName = "IBorder";


        // Rahmen
        private Components.Border _Default;
        /// <summary>
        /// NotifyParentProperty makes a property grid refresh the expanded parent IBorder entry
        /// when this sub-property changes. Category and Description give the grid's group and help
        /// text.
        /// </summary>
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt den Rahmen")]
        public Components.Border Default
        {
            get
            {
                return _Default;
            }
            set
            {
                // Every assignment raises PropertyChanged and then DefaultChanged, even when the
                // same border is assigned again. Both pass null instead of EventArgs, so handlers
                // must not read e.
                Hook(_Default, value);
                // Hook must run while _Default still holds the old border, so that it can
                // unsubscribe from it. If the same border is assigned again, Hook removes and then
                // re-adds the handler, so the border stays subscribed once rather than twice.
                _Default = value;
                OnPropertyChanged(null);
                OnDefaultChanged(null);
            }
        }
        /// <summary>
        /// Backing delegate of DefaultChanged, hidden from the debugger's variable views.
        /// Subscribers go through the event's add and remove below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler DefaultChangedEvent;
        [ReadOnly(false), Browsable(true)]
        public event EventHandler DefaultChanged
        {
            // Lock-free subscribe: it takes the current delegate, builds a combined delegate, and
            // stores it only if the field still holds what was read. If another thread changed the
            // field meanwhile, the loop retries with the newer value. Combining into a null field
            // yields just the new handler.
            add
            {
                EventHandler handler = DefaultChangedEvent;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler, value);
                    // CompareExchange returns the value the field held before the call. When that
                    // equals eventHandler, the swap took place and the loop ends.
                    handler = System.Threading.Interlocked.CompareExchange(ref DefaultChangedEvent, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
            // Same retry loop for unsubscribing. Delegate.Remove drops the last occurrence of the
            // handler, gives null once the list is empty, and leaves the list as it was if the
            // handler was never added.
            remove
            {
                EventHandler handler = DefaultChangedEvent;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref DefaultChangedEvent, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
        }

        // Rahmen bei Maus über dem Element
        private Components.Border _Hover;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt die Rahmen ab, wenn das Element selektiert wurde.")]
        public Components.Border Hover
        {
            get
            {
                return _Hover;
            }
            set
            {
                // Same order as in Default: rehook, store, PropertyChanged, then HoverChanged with
                // null args.
                Hook(_Hover, value);
                _Hover = value;
                OnPropertyChanged(null);
                OnHoverChanged(null);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler HoverChangedEvent;
        [ReadOnly(false), Browsable(true)]
        public event EventHandler HoverChanged
        {
            add
            {
                // Same compare-and-swap subscription as DefaultChanged, here on HoverChangedEvent.
                EventHandler handler = HoverChangedEvent;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref HoverChangedEvent, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
            remove
            {
                EventHandler handler = HoverChangedEvent;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref HoverChangedEvent, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
        }

        // Rahmen bei Selektion des Elements
        private Components.Border _Selected;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt die Rahmen ab, wenn das Element selektiert wurde.")]
        public Components.Border Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                // Same order as in Default: rehook, store, PropertyChanged, then SelectedChanged
                // with null args.
                Hook(_Selected, value);
                _Selected = value;
                OnPropertyChanged(null);
                OnSelectedChanged(null);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler SelectedChangedEvent;
        [ReadOnly(false), Browsable(true)]
        public event EventHandler SelectedChanged
        {
            add
            {
                // Same compare-and-swap subscription as DefaultChanged, here on
                // SelectedChangedEvent.
                EventHandler handler = SelectedChangedEvent;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SelectedChangedEvent, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
            remove
            {
                EventHandler handler = SelectedChangedEvent;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SelectedChangedEvent, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
        }

        // Rahmen bei Selektion des Elements und Maus über dem Element
        private Components.Border _SelectedHover;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt die Rahmen ab, wenn das Element selektiert wurde und zusätzlich die Maus über das Element befindet.")]
        public Components.Border SelectedHover
        {
            get
            {
                return _SelectedHover;
            }
            set
            {
                // Same order as in Default: rehook, store, PropertyChanged, then
                // SelectedHoverChanged with null args.
                Hook(_SelectedHover, value);
                _SelectedHover = value;
                OnPropertyChanged(null);
                OnSelectedHoverChanged(null);
            }

        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler SelectedHoverChangedEvent;
        [ReadOnly(false), Browsable(true)]
        public event EventHandler SelectedHoverChanged
        {
            add
            {
                // Same compare-and-swap subscription as DefaultChanged, here on
                // SelectedHoverChangedEvent.
                EventHandler handler = SelectedHoverChangedEvent;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SelectedHoverChangedEvent, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
            remove
            {
                EventHandler handler = SelectedHoverChangedEvent;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref SelectedHoverChangedEvent, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
        }

        /// <summary>
        /// All four borders share this event, and it carries null args, so a handler cannot tell
        /// which border changed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;
        /// <summary>
        /// Raised when any of the four borders is replaced and whenever a border held here reports
        /// its own PropertyChanged.
        /// </summary>
        [ReadOnly(false), Browsable(true)]
        public event EventHandler PropertyChanged
        {
            add
            {
                // Same compare-and-swap subscription as the state events.
                EventHandler handler = PropertyChangedEvent;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
            remove
            {
                EventHandler handler = PropertyChangedEvent;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
        }

        #endregion

        #region Methoden
        /// <summary>
        /// Each state gets its own Border, drawn by the owning control, so the four never share one.
        /// </summary>
        public IBorder()
        {
            // Standard-Rahmen
            _Default = new Components.Border(false);
            // All four are hooked at once. Changes made through the getters to these initial
            // borders therefore already raise PropertyChanged before any border is replaced.
            _Hover = new Components.Border(false);
            _Selected = new Components.Border(false);
            _SelectedHover = new Components.Border(false);
            Hook(null, _Default);
            Hook(null, _Hover);
            Hook(null, _Selected);
            Hook(null, _SelectedHover);
        }

        public IBorder(Components.Border Default, Components.Border Hover, Components.Border Selected, Components.Border SelectedHover)
        {
            // Standard-Rahmen
            _Default = new Components.Border(false);
            _Hover = new Components.Border(false);
            _Selected = new Components.Border(false);
            _SelectedHover = new Components.Border(false);
            Hook(null, _Default);
            Hook(null, _Hover);
            Hook(null, _Selected);
            Hook(null, _SelectedHover);

            // The setters unhook the initial borders and hook the ones passed in. The events they
            // raise reach no one, because nothing can subscribe before the constructor returns.
            try
            {
                // A null argument leaves that state null. Its getter then returns null, Hook skips
                // it, and Dispose skips it.
                this.Default = Default;
                this.Hover = Hover;
                this.Selected = Selected;
                this.SelectedHover = SelectedHover;
            }
            catch (Exception ex)
            {
                // The failure is shown in a message box and construction still completes. Borders
                // assigned before the failure are kept, and the rest stay at the default.
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }

        /// <summary>
        /// A change inside a state's border is passed on as this object's PropertyChanged, so the
        /// owner repaints as for a new border.
        /// </summary>
        private void Hook(Components.Border OldBorder, Components.Border NewBorder)
        {
            // With these null checks, Hook covers the first hookup (old border is null) as well as
            // clearing a state (new border is null).
            if (OldBorder != null)
                OldBorder.PropertyChanged -= State_PropertyChanged;
            if (NewBorder != null)
                NewBorder.PropertyChanged += State_PropertyChanged;
        }

        /// <summary>
        /// Passes on the border's own EventArgs, whereas the setters pass null. Handlers receive
        /// this IBorder as sender, not the border that changed.
        /// </summary>
        private void State_PropertyChanged(object sender, System.EventArgs e)
        {
            OnPropertyChanged(e);
        }

        /// <summary>
        /// Disposes the four borders together with their owner.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // The null-conditional calls skip states that were set to null. Disposal runs in
                // this order, and an exception stops the rest: if _Hover throws, _Selected and
                // _SelectedHover are not disposed. The borders stay hooked to
                // State_PropertyChanged.
                _Default?.Dispose();
                _Hover?.Dispose();
                _Selected?.Dispose();
                _SelectedHover?.Dispose();
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }

        /// <summary>
        /// Internal, so code in this assembly can raise DefaultChanged without assigning a border.
        /// </summary>
        internal void OnDefaultChanged(System.EventArgs e)
        {
            try
            {
                // The local copy keeps the delegate that was tested: if another thread
                // unsubscribes between the check and Invoke, the call still uses a non-null
                // delegate.
                EventHandler eventHandler = this.DefaultChangedEvent;
                if (eventHandler != null)
                {
                    // e is passed through unchanged. The Default setter passes null here.
                    eventHandler.Invoke( this, e);
                }
            }
            catch (Exception ex)
            {
                // Because the handler exception is caught here, the setter that raised the event
                // still completes. Handlers after the one that threw in the invocation list are
                // not called.
                Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }

        /// <summary>
        /// Same pattern as OnDefaultChanged, raising HoverChangedEvent.
        /// </summary>
        internal void OnHoverChanged(System.EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.HoverChangedEvent;
                if (eventHandler != null)
                {
                    eventHandler.Invoke( this, e);
                }
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }

        /// <summary>
        /// Same pattern as OnDefaultChanged, raising SelectedChangedEvent.
        /// </summary>
        internal void OnSelectedChanged(System.EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.SelectedChangedEvent;
                if (eventHandler != null)
                {
                    eventHandler.Invoke( this, e);
                }

            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }

        /// <summary>
        /// Same pattern as OnDefaultChanged, raising SelectedHoverChangedEvent.
        /// </summary>
        internal void OnSelectedHoverChanged(System.EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.SelectedHoverChangedEvent;
                if (eventHandler != null)
                {
                    eventHandler.Invoke( this, e);
                }
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }

        /// <summary>
        /// This runs before the border-specific event in every setter, so its handlers see the new
        /// value before the specific handlers do.
        /// </summary>
        internal void OnPropertyChanged(System.EventArgs e)
        {
            try
            {
                // Local copy for the same reason as in OnDefaultChanged.
                EventHandler eventHandler = this.PropertyChangedEvent;
                if (eventHandler != null)
                {
                    // e is null when a setter raises this, and is a border's own args when
                    // State_PropertyChanged forwards a change.
                    eventHandler.Invoke( this, e);
                }
            }
            catch (Exception ex)
            {
                // Reported like the other raisers: the exception goes to the console, and the
                // setter or border that caused the event continues.
                Function.ErrorF.Show(Constants.MessageTyp.Console, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
            }
        }
        #endregion
    }
}
