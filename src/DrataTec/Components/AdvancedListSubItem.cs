/*
 * Describes one sub-item of a list: an ID, a text, a tag and an image whose setters raise events,
 * plus a location and a size that are stored without any event. Each raising setter fires the
 * general PropertyChanged first and then its own event (ImageChanged, IDChanged, TextChanged or
 * TagChanged), both with null event args. A listener on PropertyChanged therefore hears every one
 * of those changes. Each event keeps its handlers in a delegate field updated by a lock-free
 * compare-exchange loop. Each On method keeps handler exceptions away from the setter by reporting
 * them through ErrorF.Show as console output.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Components
{
    internal class AdvancedListSubItem
    {
        private int _ID;
        private string _Text;
        private object _Tag;
        private System.Drawing.Image _Image;
        /// <summary>
        /// CurrentLocation and CurrentSize are only stored; unlike the other fields, writing them
        /// raises no event.
        /// </summary>
        private Point _CurrentLocation;
        private Size _CurrentSize;

        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "AdvancedListSubItem";
        private const string cTitle = "MELNOLIO-EVRATIX";

        /// <summary>
        /// There is one delegate field per event. Each stays null while nothing is subscribed,
        /// which the On methods check before invoking.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ImageChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler IDChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler TextChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler TagChangedEvent;


        /// <summary>
        /// Starts with ID -1, Text "Item", no tag or image, and a zero location and size. The
        /// fields are written directly, so construction raises no events.
        /// </summary>
        public AdvancedListSubItem()
        {
            _ID = -1;
            _Text = "Item";
            _Tag = null;
            _Image = null;
            _CurrentLocation = new Point(0, 0);
            _CurrentSize = new Size(0, 0);
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt das benutzerspezifische Bild für die Spalte ab.")]
        public System.Drawing.Image Image
        {
            // Null is accepted and clears the image; both events still fire.
            set
            {
                // PropertyChanged fires before ImageChanged, and both run after the field is
                // updated, so every handler already sees the new image.
                _Image = value;
                OnPropertyChanged(null);
                OnImageChanged(null);
            }
            get
            {
                return _Image;
            }
        }

        /// <summary>
        /// ReadOnly(true) and DesignerSerializationVisibility.Hidden affect only the property grid
        /// and designer-generated code. Code can still assign ID at run time through the setter
        /// below.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(-1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt den Steuerelement interne ID.")]
        public int ID
        {
            set
            {
                // Any int is accepted, including -1 or another item's ID; nothing here keeps IDs
                // unique. Setting the same value again still fires PropertyChanged and IDChanged.
                _ID = value;
                OnPropertyChanged(null);
                OnIDChanged(null);
            }
            get
            {
                return _ID;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("Column")]
        [Category("Darstellung")]
        [Description("Bestimmt die Überschrift.")]
        public string Text
        {
            set
            {
                // Any string, including null or empty, is stored as given, and both events fire
                // even when the text is unchanged.
                _Text = value;
                OnPropertyChanged(null);
                OnTextChanged(null);
            }
            get
            {
                return _Text;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("")]
        [Description("")]
        public object Tag
        {
            set
            {
                // The tag is stored by reference and is never inspected by this class.
                _Tag = value;
                OnPropertyChanged(null);
                OnTagChanged(null);
            }
            get
            {
                return _Tag;
            }
        }

        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Point), "0,0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt die aktuelle Position des Elementes.")]
        public Point CurrentLocation
        {
            set
            {
                _CurrentLocation = value;
            }
            get
            {
                return _CurrentLocation;
            }
        }

        /// <summary>
        /// Starts at Size(0,0), and any size, including negative values, is stored as given.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Size), "0,0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt die aktuelle Größe des Elementes ab.")]
        public Size CurrentSize
        {
            set
            {
                _CurrentSize = value;
            }
            get
            {
                return _CurrentSize;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ImageChanged
        {
            // Adds value with the compare-exchange retry: read the list, combine, then swap only
            // if the field is unchanged, otherwise retry with the list CompareExchange returned.
            // Two threads subscribing at once both end up in the list.
            add
            {
                EventHandler imageChangedEvent = this.ImageChangedEvent;
                EventHandler empty;
                do
                {
                    empty = imageChangedEvent;
                    EventHandler value2 = (EventHandler)Delegate.Combine(empty, value);
                    imageChangedEvent = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ImageChangedEvent, value2, empty);
                }
                while (imageChangedEvent != empty);
            }
            // Delegate.Remove takes out the last occurrence of value. If value was never added,
            // the same list is written back and the loop ends after one pass.
            remove
            {
                EventHandler imageChangedEvent = this.ImageChangedEvent;
                EventHandler empty;
                do
                {
                    empty = imageChangedEvent;
                    EventHandler value2 = (EventHandler)Delegate.Remove(empty, value);
                    imageChangedEvent = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ImageChangedEvent, value2, empty);
                }
                while (imageChangedEvent != empty);
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler PropertyChanged
        {
            // Repeats the ImageChanged accessor pattern on PropertyChangedEvent.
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
        public event EventHandler IDChanged
        {

            // Repeats the same accessor pattern on IDChangedEvent.
            add
            {
                EventHandler iDChangedEvent = this.IDChangedEvent;
                EventHandler empty;
                do
                {
                    empty = iDChangedEvent;
                    EventHandler value2 = (EventHandler)Delegate.Combine(empty, value);
                    iDChangedEvent = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.IDChangedEvent, value2, empty);
                }
                while (iDChangedEvent != empty);
            }
            remove
            {
                EventHandler iDChangedEvent = this.IDChangedEvent;
                EventHandler empty;
                do
                {
                    empty = iDChangedEvent;
                    EventHandler value2 = (EventHandler)Delegate.Remove(empty, value);
                    iDChangedEvent = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.IDChangedEvent, value2, empty);
                }
                while (iDChangedEvent != empty);
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler TextChanged
        {
            // Repeats the same accessor pattern on TextChangedEvent.
            add
            {
                EventHandler textChangedEvent = this.TextChangedEvent;
                EventHandler empty;
                do
                {
                    empty = textChangedEvent;
                    EventHandler value2 = (EventHandler)Delegate.Combine(empty, value);
                    textChangedEvent = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.TextChangedEvent, value2, empty);
                }
                while (textChangedEvent != empty);
            }
            remove
            {
                EventHandler textChangedEvent = this.TextChangedEvent;
                EventHandler empty;
                do
                {
                    empty = textChangedEvent;
                    EventHandler value2 = (EventHandler)Delegate.Remove(empty, value);
                    textChangedEvent = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.TextChangedEvent, value2, empty);
                }
                while (textChangedEvent != empty);
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler TagChanged
        {

            // Repeats the same accessor pattern on TagChangedEvent.
            add
            {
                EventHandler tagChangedEvent = this.TagChangedEvent;
                EventHandler empty;
                do
                {
                    empty = tagChangedEvent;
                    EventHandler value2 = (EventHandler)Delegate.Combine(empty, value);
                    tagChangedEvent = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.TagChangedEvent, value2, empty);
                }
                while (tagChangedEvent != empty);
            }
            remove
            {
                EventHandler tagChangedEvent = this.TagChangedEvent;
                EventHandler empty;
                do
                {
                    empty = tagChangedEvent;
                    EventHandler value2 = (EventHandler)Delegate.Remove(empty, value);
                    tagChangedEvent = global::System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.TagChangedEvent, value2, empty);
                }
                while (tagChangedEvent != empty);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can raise the event. The field is copied to a
        /// local first so that a concurrent unsubscribe between the null check and the call cannot
        /// leave a null delegate to invoke.
        /// </summary>
        internal void OnImageChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.ImageChangedEvent;
                if (eventHandler != null)
                {
                    eventHandler(this, e);
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // The exception stops here, so the setter that raised the event returns normally.
                // Any event the setter raises after this one still fires, even though a throwing
                // handler skipped the handlers after it in the same list.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

        }

        /// <summary>
        /// Raised by the Tag setter after PropertyChanged.
        /// </summary>
        internal void OnTagChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.TagChangedEvent;
                if (eventHandler != null)
                {
                    eventHandler(this, e);
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

        }

        /// <summary>
        /// Raised by the Text setter after PropertyChanged.
        /// </summary>
        internal void OnTextChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.TextChangedEvent;
                if (eventHandler != null)
                {
                    eventHandler(this, e);
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raised by the ID setter after PropertyChanged; because the field is already written,
        /// handlers can read the new value from the sender's ID.
        /// </summary>
        internal void OnIDChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.IDChangedEvent;
                if (eventHandler != null)
                {
                    eventHandler(this, e);
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raised first by each of the four raising setters, before their specific event.
        /// </summary>
        internal void OnPropertyChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.PropertyChangedEvent;
                if (eventHandler != null)
                {
                    eventHandler(this, e);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
