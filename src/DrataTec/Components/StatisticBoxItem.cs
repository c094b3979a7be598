/*
 * Holds the data of one chart entry (ID, colour, value, header, content, footer and image) and
 * announces every change. Each property setter stores the new value and then raises two events in
 * order: first the general PropertyChanged, then the event for that specific property, both with
 * null event arguments. The events use explicit add/remove accessors over private delegate fields.
 * Each raising method catches any exception thrown by a handler and passes it to ErrorF.Show for
 * console output, so a failing subscriber never reaches the code that set the property.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Components
{
    internal class StatisticBoxItem
    {
        #region "Constructor"

        /// <summary>
        /// Fills every field with the values that the DefaultValue attributes below declare, so the
        /// designer treats a new item as unchanged; the fields are written directly, so no change
        /// events fire during construction.
        /// </summary>
        public StatisticBoxItem()
        {
            // Setze Eigenschaften auf Standardvorgaben
            _ID = -1;
            // Must stay in step with the DefaultValue string "68,93,238" on the Color property; if
            // one changes without the other, the property grid treats the initial colour as a
            // modified value and serializes it.
            _Color = Color.FromArgb(68, 93, 238);
            _Value = 0;
            _Header = "Überschrift";
            _Content = "Beschreibung";
            _Footer = "Fußzeile";
            _Image = null;
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Position of the item in its containing list; it stays -1 until StatisticBoxItemList
        /// assigns the index in its SyncID method.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Hidden from designer serialization because the list recomputes the ID from the item's
        /// position on each add or remove, so a stored value would be overwritten.
        /// </summary>
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true)]
        [DefaultValue(-1), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf"), Description("Bestimmt der Komponente interne ID.")]
        public int ID
        {
            get
            {
                return _ID;
            }
            // There is no equality check, so assigning the current value again still raises both
            // events; inside a list, the list's handler is notified even when nothing changed.
            set
            {
                _ID = value;
                OnPropertyChanged(null);
                OnIDChanged(null);
            }
        }

        private Color _Color;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "68,93,238")]
        [Category("Darstellung"), Description("Bestimmt die Farbe des Elementes in dem Diagramm.")]
        public Color Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
                OnPropertyChanged(null);
                OnColorChanged(null);
            }
        }


        /// <summary>
        /// Any int, including zero and negative numbers, is accepted without a range check.
        /// </summary>
        private int _Value;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true)]
        [DefaultValue(0)]
        [Category("Verhalten"), Description("Bestimmt den Wert des Elementes, welces im Diagramm angezeigt werden soll")]
        public int Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                OnPropertyChanged(null);
                OnValueChanged(null);
            }
        }


        private string _Header;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true)]
        [DefaultValue("Überschrift")]
        [Category("Darstellung"), Description("Bestimmt die Überschrift des Elementes.")]
        public string Header
        {
            get
            {
                return _Header;
            }
            // Null and empty strings are stored unchanged, so subscribers that read Header must
            // cope with null.
            set
            {
                _Header = value;
                OnPropertyChanged(null);
                OnHeaderChanged(null);
            }
        }


        string _Content;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true)]
        [DefaultValue("Beschreibung")]
        [Category("Darstellung"), Description("Bestimmt die Beschreibung des Elementes.")]
        public string Content
        {
            get
            {
                return _Content;
            }
            set
            {
                _Content = value;
                OnPropertyChanged(null);
                OnContentChanged(null);
            }
        }


        string _Footer;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true)]
        [DefaultValue("Fußzeile")]
        [Category("Darstellung"), Description("Beschreibt die Fußzeile des Elementes.")]
        public string Footer
        {
            get
            {
                return _Footer;
            }
            set
            {
                _Footer = value;
                OnPropertyChanged(null);
                OnFooterChanged(null);
            }
        }


        /// <summary>
        /// Unlike the other display properties, Image has no DefaultValue attribute; null is the
        /// constructor default.
        /// </summary>
        private System.Drawing.Image _Image;
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true)]
        [Category("Darstellung"), Description("Bestimmt das Bild des Elementes.")]
        public System.Drawing.Image Image
        {
            get
            {
                return _Image;
            }
            // Only the reference is replaced; the previous image is not disposed here, so whoever
            // assigned it still has to release it.
            set
            {
                _Image = value;
                OnPropertyChanged(null);
                OnImageChanged(null);
            }
        }


        #endregion

        #region "Events"

        /// <summary>
        /// Each public event passes subscribe and unsubscribe to the matching private delegate
        /// field declared further down, so the On... methods can test and invoke that field
        /// directly.
        /// </summary>
        [ReadOnly(false), Browsable(true)]
        public event EventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }
        [ReadOnly(false), Browsable(true)]
        public event EventHandler IDChanged
        {
            add { IDChangedEvent += value; }
            remove { IDChangedEvent -= value; }
        }
        [ReadOnly(false), Browsable(true)]
        public event EventHandler ColorChanged
        {
            add { ColorChangedEvent += value; }
            remove { ColorChangedEvent -= value; }
        }
        [ReadOnly(false), Browsable(true)]
        public event EventHandler ValueChanged
        {
            add { ValueChangedEvent += value; }
            remove { ValueChangedEvent -= value; }
        }
        [ReadOnly(false), Browsable(true)]
        public event EventHandler HeaderChanged
        {
            add { HeaderChangedEvent += value; }
            remove { HeaderChangedEvent -= value; }
        }
        [ReadOnly(false), Browsable(true)]
        public event EventHandler ContentChanged
        {
            add { ContentChangedEvent += value; }
            remove { ContentChangedEvent -= value; }
        }
        [ReadOnly(false), Browsable(true)]
        public event EventHandler FooterChanged
        {
            add { FooterChangedEvent += value; }
            remove { FooterChangedEvent -= value; }
        }
        [ReadOnly(false), Browsable(true)]
        public event EventHandler ImageChanged
        {
            add { ImageChangedEvent += value; }
            remove { ImageChangedEvent -= value; }
        }

        // Eigene Events
        internal void OnPropertyChanged(EventArgs e)
        {
	        // Handler exceptions are caught here, so the calling setter completes and still raises
	        // its specific event afterwards; a multicast delegate stops at the first handler that
	        // throws, so later subscribers miss this change.
	        try 
	        {
		         // The field is null while nobody has subscribed, hence the check; every setter
		         // passes null for e, so handlers must not read it.
		         if (PropertyChangedEvent != null) PropertyChangedEvent(this, e);
	        }
	        catch (Exception ex)
	        {
		            // Reported with MessageTyp.Console rather than a dialog, passing the project,
		            // class and title constants from the Declarations region.
		            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        /// <summary>
        /// Raised after PropertyChanged whenever ID is set; inside a list, this happens for every
        /// item each time the list renumbers its items.
        /// </summary>
        internal void OnIDChanged(EventArgs e)
        {
	        try 
	        {
		         if (IDChangedEvent != null) IDChangedEvent(this, e);
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        internal void OnColorChanged(EventArgs e)
        {
	        try 
	        {
		         if (ColorChangedEvent != null) ColorChangedEvent(this, e);
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        internal void OnValueChanged(EventArgs e)
        {
	        try 
	        {
		         if (ValueChangedEvent != null) ValueChangedEvent(this, e);
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        internal void OnHeaderChanged(EventArgs e)
        {
	        try 
	        {
		         if (HeaderChangedEvent != null) HeaderChangedEvent(this, e);
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        internal void OnContentChanged(EventArgs e)
        {
	        try 
	        {
		         if (ContentChangedEvent != null) ContentChangedEvent(this, e);
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        internal void OnFooterChanged(EventArgs e)
        {
	        try 
	        {
		         if (FooterChangedEvent != null) FooterChangedEvent(this, e);
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        internal void OnImageChanged(EventArgs e)
        {
	        try 
	        {
		         if (ImageChangedEvent != null) ImageChangedEvent(this, e);
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        /// <summary>
        /// Backing delegates for the events above; DebuggerBrowsable keeps them out of the
        /// debugger's variable view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler IDChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ColorChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ValueChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler HeaderChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ContentChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler FooterChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ImageChangedEvent;

        #endregion

        #region "Declarations"

        /// <summary>
        /// Identify this class in error reports; they are only passed as arguments to ErrorF.Show
        /// and ErrorF.GetCalledMethod.
        /// </summary>
        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "StatisticBoxItem";
        private const string cTitle = "MELNOLIO-EVRATIX";

        #endregion
    }
}
