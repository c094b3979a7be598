/*
 * Holds one combo box entry made of a name, a text, a description, an image and a free tag object.
 * Every setter stores its value and then raises PropertyChanged with null event args, so a
 * listener learns that the item changed but not which property. Exceptions thrown by handlers are
 * caught inside OnPropertyChanged and passed to ErrorF.Show, so they do not reach the code that
 * set the property. Getters return the fields unchanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;
using Image = System.Drawing.Image;

namespace DrataTec.Components
{
    [TypeConverter(typeof(ComponentConverter))]
    internal class AdvancedComboBoxItemImage
    {
        private string _Name;
        private string _Text;
        private string _Description;
        private System.Drawing.Image _Image;
        private object _Tag;

        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "AdvancedComboBoxItemImage";
        private const string cTitle = "MELNOLIO-EVRATIX";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;

        /// <summary>
        /// Starts with Name set to the class name, Text set to "Titel", an empty Description and a
        /// null Image and Tag. The fields are written directly here, so construction raises no
        /// PropertyChanged.
        /// </summary>
        public AdvancedComboBoxItemImage()
        {
            _Name = cClassName;
            _Text = "Titel";
            _Description = "";
            _Image = null;
            _Tag = null;
        }


        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("NotificationItem")]
        [Category("Darstellung")]
        [Description("Bestimmt den Klassenname.")]
        public string Name
        {
            set
            {
                _Name = value;
                // There is no comparison with the old value, so assigning the same name again
                // still raises PropertyChanged.
                OnPropertyChanged(null);
            }
            get
            {
                return _Name;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("Titel")]
        [Category("Darstellung")]
        [Description("Bestimmt den text des Elementes.")]
        public string Text
        {
            set
            {
                _Text = value;
                OnPropertyChanged(null);
            }
            get
            {
                return _Text;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Entwurf")]
        [Description("Bestimmt ein Objekt, das Daten über diese Klasse enthält.")]
        public object Tag
        {
            set
            {
                _Tag = value;
                OnPropertyChanged(null);
            }
            get
            {
                return _Tag;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt das Bild des Elementes oder legt diese fest.")]
        public System.Drawing.Image Image
        {
            set
            {
                // The image is stored by reference; this class neither copies nor disposes it, and
                // null is accepted.
                _Image = value;
                OnPropertyChanged(null);
            }
            get
            {
                return _Image;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Darstellung")]
        [Description("Bestimmt die Beschreibung zu dem Element ab oder legt diese fest.")]
        public string Description
        {
            set
            {
                _Description = value;
                OnPropertyChanged(null);
            }
            get
            {
                return _Description;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler PropertyChanged
        {
            // Lock-free subscribe: reads the current handler list, builds a new one with value
            // added, and swaps it in only if the field still holds the list that was read. If
            // another thread changed the field in the meantime, CompareExchange returns that newer
            // list and the loop retries with it, so concurrent subscriptions are not lost.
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
            // Uses the same retry loop as add, but with Delegate.Remove. Removing a handler that
            // was never subscribed writes the same list back, and the loop ends.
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

        /// <summary>
        /// Public, so outside code can raise PropertyChanged as well. The field is read once into a
        /// local so that a handler removed by another thread between the null check and the call
        /// cannot leave a null delegate to invoke.
        /// </summary>
        public void OnPropertyChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.PropertyChangedEvent;
                if (eventHandler != null)
                {
                    // If one handler throws, the handlers after it in the invocation list are
                    // skipped. The exception is reported with MessageTyp.MessageBox, whereas the
                    // list sub-item class uses MessageTyp.Console.
                    eventHandler(this, e);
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
