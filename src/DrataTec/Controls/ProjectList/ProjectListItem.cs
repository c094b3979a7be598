/*
 * Holds the data for one entry of a project list: the texts shown for it (header and description),
 * values that identify it (ID, path, name, password and tag), selection and favorite flags, and
 * two rectangles that record where the entry and its favorite button sit. The setters of Selected,
 * Favorite, Name, Tag, Description and Header raise PropertyChanged with null event args. ID,
 * Path, Pass and both rectangles change silently. Handlers are kept in a private delegate field
 * that the event accessors update with a compare-and-swap loop, and OnPropertyChanged invokes them
 * and reports any exception a handler throws instead of letting it escape.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;
namespace DrataTec.Controls.ProjectList
{
    /// <summary>
    /// ComponentConverter lets a property grid expand an instance and list its browsable
    /// properties, and the attributes on each property below set the category, description and
    /// default shown there.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ComponentConverter))]
    class ProjectListItem
    {
        private string _Header;
        private string _Description;
        private object _Tag;
        private System.Drawing.Rectangle _Rectangle;
        private System.Drawing.Rectangle _FavRectangle;
        private string _Path;
        private string _Name;
        private bool _Selected;
        private bool _Favorite;
        private string _ID;
        private string _Pass;
        /// <summary>
        /// Both constants are passed to ErrorF.Show, so a reported exception names the namespace
        /// and class where it was raised.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls.ProjectList";
        private const string cClassName = "ProjectListItem";

        /// <summary>
        /// Instanzieren der Klasse DrataTec.Controls.ProjectList.ProjectListItem
        /// </summary>
        public ProjectListItem()
        {
            // These starting values match the DefaultValue attributes on Header, Description, ID,
            // Path, Pass, Selected and Favorite, so a property grid treats a fresh item's values
            // as defaults. Name starts as the class name instead.
            _Header = "Überschrift";
            _Description = "Beschreibung";
            _Tag = null;
            // Both rectangles start with -1 for x, y, width and height and keep those values until
            // something assigns Rectangle or FavRectangle, because nothing in this class computes
            // them.
            _Rectangle = new System.Drawing.Rectangle(-1, -1, -1, -1);
            _FavRectangle = new System.Drawing.Rectangle(-1, -1, -1, -1);
            _Path = "";
            _Name = cClassName;
            _Selected = false;
            _Favorite = false;
            _ID = "";
            _Pass = "";
        }

        /// <summary>
        /// Bestimmt die interne Nummer des Projektes.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die interne Nummer des Projektes.")]
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // There is no change notification here, unlike Selected or Header, so
                // PropertyChanged listeners are not told when ID, Path or Pass changes.
                _ID = value;
            }
        }

        /// <summary>
        /// Bestimmt den Pfad des Projektes.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Pfad des Projektes.")]
        public string Path
        {
            get
            {
                return _Path;
            }
            set
            {
                _Path = value;
            }
        }

        /// <summary>
        /// Bestimmt gegebenenfalls das Passwort der Datenbank.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt gegebenenfalls das Passwort der Datenbank.")]
        public string Pass
        {
            get
            {
                return _Pass;
            }
            set
            {
                _Pass = value;
            }
        }

        /// <summary>
        /// Bestimmt, ob das Element selektiert wurde.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Element selektiert wurde.")]
        public bool Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                _Selected = value;
                // The event is raised on every assignment, even when the value is the same. The
                // event args are null, so handlers learn only the sender and not which property
                // changed.
                OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// Bestimmt, ob das Element favorisiert wurde.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Element favorisiert wurde.")]
        public bool Favorite
        {
            get
            {
                return _Favorite;
            }
            set
            {
                _Favorite = value;
                OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// Bestimmt den Klassenname.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("NotificationItem")]
        [Category("Darstellung")]
        [Description("Bestimmt den Klassenname.")]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// Bestimmt ein Objekt, das Daten über diese Klasse enthält.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Entwurf")]
        [Description("Bestimmt ein Objekt, das Daten über diese Klasse enthält.")]
        public object Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                _Tag = value;
                // Tag can hold any object or null; this class stores it but never reads it.
                OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// Bestimmt den Beschreibungstext.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("Beschreibung")]
        [Category("Layout")]
        [Description("Bestimmt den Beschreibungstext.")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// Holt oder bestimmt die aktuelle Überschrift.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("Überschrift")]
        [Category("")]
        [Description("")]
        public string Header
        {
            get
            {
                return _Header;
            }
            set
            {
                _Header = value;
                OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// Gibt den Bereich zurück wo sich das aktuelle Element befindet.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt den Bereich, wo sich das aktuelle Element befindet.")]
        public System.Drawing.Rectangle Rectangle
        {
            // ReadOnly(true) only greys the property out in a property grid, and code can still
            // set it through this public setter. Hidden keeps the designer from writing the value
            // into generated code.
            get
            {
                return _Rectangle;
            }
            set
            {
                _Rectangle = value;
            }
        }

        /// <summary>
        /// Gibt den Bereich zurück wo sich die aktuelle Favoriten-Schaltfläche befindet.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt den Bereich, wo sich die aktuelle Favoriten-Schaltfläche befindet.")]
        public System.Drawing.Rectangle FavRectangle
        {
            get
            {
                return _FavRectangle;
            }
            set
            {
                // Same rules as Rectangle: no change notification, and -1 in all four values until
                // it is assigned.
                _FavRectangle = value;
            }
        }

        //PropertyChanged-Event
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;
        /// <summary>
        /// Handlers live in PropertyChangedEvent, which the accessors below update without taking a
        /// lock.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler PropertyChanged
        {
            add
            {
                // The loop takes a snapshot, builds the combined delegate from it and stores that
                // only if the field still holds the snapshot. CompareExchange returns the field's
                // value at that moment; if another thread changed the field in between, that value
                // differs from the snapshot and the loop retries with it, so no concurrent
                // subscription is lost.
                EventHandler handler = PropertyChangedEvent;
                EventHandler tempHandler;
                do
                {
                    tempHandler = handler;
                    EventHandler combinedHandler = (EventHandler)System.Delegate.Combine(tempHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, combinedHandler, tempHandler);
                }
                while ((object)handler != (object)tempHandler);
            }
            remove
            {
                // This is the same retry loop using Delegate.Remove. Removing a handler that was
                // never added leaves the field unchanged, and removing the last handler sets it to
                // null.
                EventHandler handler = PropertyChangedEvent;
                EventHandler tempHandler;
                do
                {
                    tempHandler = handler;
                    EventHandler combinedHandler = (EventHandler)System.Delegate.Remove(tempHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, combinedHandler, tempHandler);
                }
                while ((object)handler != (object)tempHandler);
            }
        }

        /// <summary>
        /// Löst das Ereignis "PropertyChanged" aus.
        /// </summary>
        public void OnPropertyChanged(EventArgs e)
        {
            try
            {
                // The field is null when no handler is attached, which is what this check tests
                // before invoking.
                if (PropertyChangedEvent is object)
                    PropertyChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                // A throwing handler stops the rest of the invocation list. The exception is
                // reported through ErrorF.Show, with the calling method looked up by
                // ErrorF.GetCalledMethod, and then swallowed, so the setter that raised the event
                // keeps its newly assigned value and returns normally.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Fabrikam-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
    }
}
