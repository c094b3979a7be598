/*
 * Holds the settings and runtime state of an item-drawing control. The settings include borders,
 * item padding, fonts, colors, image and arrow sizes, counters, menu buttons and scroll bars; the
 * runtime fields track hover, search, find, selection and drawing. Each public property here wraps
 * one private field: its setter stores the value, calls OnPropertyChanged and then its own
 * specific change method, and most setters end with Invalidate. The two rounded-corner properties
 * pass straight through to the base implementation and are hidden from the property grid.
 * Attributes such as Category, DefaultValue, Browsable and Description control how the Windows
 * Forms designer lists and serializes each property.
 */
using DrataTec.Constants;
using DrataTec.Components;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DrataTec.Controls.TreeBox;

namespace DrataTec.Controls.TreeBox
{
    [DesignTimeVisible(true)]
    [Designer(typeof(TreeBoxDesigner))]
    internal partial class TreeBox : Model.IControl
    {
        /// <summary>
        /// States that the Mode field can hold; Mode starts at Default, and none of the property
        /// setters below read or change it.
        /// </summary>
        private enum TreeBoxMode { Default, ChangeScrollbar, Hover, HoverButton }

        #region Meta-Information
        /// <summary>
        /// Identifying strings for this class; none of the properties below read them.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls.TreeBox";
        private const string cClassName = "TreeBox";
        #endregion Meta-Information

        #region Hilfsvariablen
        /// <summary>
        /// Border settings for the control, its items and the separator are declared without
        /// initializers, so they are null until assigned.
        /// </summary>
        private Border _Border;
        private TreeBoxItemList _Items;
        /// <summary>
        /// Padding takes left, top, right, bottom, so by default items get 15 on the left, 10
        /// above, 5 on the right and 10 below.
        /// </summary>
        private Padding _ItemPadding = new Padding(15, 10, 5, 10);
        private Border _ItemBorder;
        private int _ItemSpace = 10;
        private Border _Seperator;
        /// <summary>
        /// Default scroll-bar thickness of 5, with Gray as its color set a few lines below.
        /// </summary>
        private int _ScrollBarWidth = 5;
        /// <summary>
        /// GraphicsUnit.Point makes 9f mean 9 points rather than 9 pixels, so the rendered pixel
        /// size follows the display DPI.
        /// </summary>
        private Font _ItemFont = new Font("Segoe UI Semibold", 9f, FontStyle.Regular, GraphicsUnit.Point);
        private Color _ItemFontColor = Color.Black;
        private Color _ItemHoverFontColor = Color.Black;
        private Color _ItemSelectedFontColor = Color.Black;
        /// <summary>
        /// The normal item background is the near-white RGB (251, 251, 251); hover falls back to
        /// the system Control color and selection to LightGray.
        /// </summary>
        private Color _ItemBackColor = Color.FromArgb(251, 251, 251);
        private Color _ItemHoverBackColor = SystemColors.Control;
        private Color _ItemSelectedBackColor = Color.LightGray;
        private Color _ScrollBarColor = Color.Gray;
        /// <summary>
        /// Image, button and rounded-rectangle display all start enabled.
        /// </summary>
        private bool _ShowImage = true;
        private bool _ShowButton = true;
        private bool _ShowRoundedRectangle = true;
        private Color _ArrowColor = Color.FromArgb(85, 85, 85);
        /// <summary>
        /// The default arrow is 4 wide and 8 high, and the image size below defaults to 16 by 16.
        /// </summary>
        private Size _ArrowSize = new Size(4, 8);
        private Size _ImageSize = new Size(16, 16);
        private int _ItemHorizontalSpace = 25;
        private Color _ItemButtonBackColor = Color.Transparent;
        private Color _ItemButtonHoverBackColor = Color.Transparent;
        /// <summary>
        /// Null means no item is selected when the control is created; the menu, hover, search and
        /// find item fields further down also start null.
        /// </summary>
        private TreeBoxItem _SelectedItem = null;
        private Color _SearchFontColor = Color.Orange;
        private bool _ShowColor = true;
        /// <summary>
        /// Style1 is the initial style value; no property for it appears among the members here.
        /// </summary>
        private TreeBoxStyle _Style = TreeBoxStyle.Style1;
        private bool _UseItemTextColor = false;
        private bool _SearchWithSelect = true;
        private bool _ClickOnSelect = true;
        private bool _ShowMenuOnHover = false;
        private bool _ShowMenuOnSelected = false;
        /// <summary>
        /// Backing field for the ContextMenuStrip property below; it starts null, so no menu is
        /// attached until one is assigned.
        /// </summary>
        private ContextMenuStrip _ContextMenuStrip = null;
        private Image _ItemMenuImage = null;
        private Image _ItemHoverMenuImage = null;
        private TreeBoxItem _MenuItem = null;
        /// <summary>
        /// Counter defaults: hidden, with zero values allowed, a LightGray background and black
        /// text, while the hover and selected variants use a white background and black text. Each
        /// initial value here equals the DefaultValue attribute on the matching property, and the
        /// two must be changed together.
        /// </summary>
        private bool _ShowCounter = false;
        private Color _CounterBackColor = Color.LightGray;
        private Color _CounterFontColor = Color.Black;
        private bool _ShowZeroCounter = true;
        private Color _CounterHoverBackColor = Color.White;
        private Color _CounterHoverFontColor = Color.Black;
        private Color _CounterSelectedBackColor = Color.White;
        private Color _CounterSelectedFontColor = Color.Black;
        private bool _ShowCounterOnHover = true;
        private bool _ShowCounterOnSelected = true;
        private Color _DisabledFontColor = Color.LightGray;
        /// <summary>
        /// Both scroll-bar visibility flags start false.
        /// </summary>
        private bool _ShowVScroll = false;
        private bool _ShowHScroll = false;

        /// <summary>
        /// The fields from here on hold runtime state rather than designer settings. They cover
        /// invalidation suppression, the current Mode, hover, search and find targets, child
        /// components, a drawn-item count and a marked item.
        /// </summary>
        private bool DisableInvalidate = false;
        private TreeBoxMode Mode = TreeBoxMode.Default;
        private TreeBoxItem HoverItem = null;
        private TreeBoxItem HoverButtonItem = null;
        private TreeBoxItem SearchItem = null;
        private string SearchText = "";
        private bool SearchAction = false;
        private TreeBoxItem FindItem = null;
        private bool FindAction = false;
        /// <summary>
        /// These child components are declared without initializers, so they are null until
        /// created, and any code that touches them must run after that point.
        /// </summary>
        private AdvancedScrollBar VScroll;
        private AdvancedScrollBar HScroll;
        private ImageBox ImageBox;
        private AdvancedLabel Label;
        /// <summary>
        /// Counter that starts at zero; none of the setters below change it.
        /// </summary>
        private int DrawnItem = 0;
        private TreeBoxItem MarkedItem = null;
        #endregion Hilfsvariablen

        #region Properties
        #region Darstellung
        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob der Hintergrund mit gerundete Ecken gezeichnet werden soll.
        /// </summary>
        [Category("Darstellung")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Bestimmt, ob der Hintergrund mit gerundete Ecken gezeichnet werden soll.")]
        new public bool RoundedCorners
        {
            // The new modifier hides the base property only for callers whose reference is typed
            // as TreeBox. The value itself still lives in the base, and Browsable(false) keeps the
            // property out of the property grid.
            get { return base.RoundedCorners; }
            set { base.RoundedCorners = value; }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, bei welchen Seiten die Ecken gerundet werden sollen.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(RoundedCornersSides.All)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Bestimmt, an welche Seite die gerundete Ecken gezeichnet werden sollen.")]
        new public RoundedCornersSides RoundedCornersSides
        {
            // Same pass-through as RoundedCorners: reads and writes go to the base property
            // unchanged, with no change notification and no Invalidate here.
            get { return base.RoundedCornersSides; }
            set { base.RoundedCornersSides = value; }
        }

        /// <summary>
        /// Gibt die Schriftfarbe ab, wenn das Steuerelement deaktiviert ist.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(typeof(Color), "LightGray")]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt")]
        public Color DisabledFontColor
        { 
            get { return _DisabledFontColor; }
            set
            {
                // The field is stored first so that a handler reading the getter sees the new
                // value; then the general and specific change methods run, and Invalidate comes
                // last. There is no equality check, so assigning the current value still raises
                // both notifications and invalidates.
                _DisabledFontColor = value;
                // Both change methods receive null as their argument rather than an event-args
                // instance.
                OnPropertyChanged(null);
                OnDisabledFontColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt die Hintergrundfarbe des Counters ab, wenn sich der Mauszeiger über dem Objekt befindet.
        /// </summary>
        [Category("Darstellung")]
        [DefaultValue(typeof(Color), "White")]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt die Hintergrundfarbe des Counters ab, wenn sich die Maus über das Objekt befindet.")]
        public Color CounterHoverBackColor
        {
            get { return _CounterHoverBackColor; }
            set
            {
                // DefaultValue(typeof(Color), "White") turns the string into a color through the
                // Color type converter, so the name must be a valid color name and must stay equal
                // to the field initializer White.
                _CounterHoverBackColor = value;
                OnPropertyChanged(null);
                OnCounterHoverBackColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob der Counter auch angezeigt werden soll, wenn sich der Mauszeiger über dem Objekt befindet.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob der Counter auch angezeigt werden soll, wenn sich die Maus über das Objekt befindet.")]
        public bool ShowCounterOnHover
        {
            get { return _ShowCounterOnHover; }
            set
            {
                // Unlike most setters here, this one ends without Invalidate, so setting it stores
                // and announces the value but requests no repaint; ShowCounterOnSelected below
                // does invalidate.
                _ShowCounterOnHover = value;
                OnPropertyChanged(null);
                OnShowCounterOnHoverChanged(null);
            }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob der Counter auch angezeigt werden soll, wenn sich das Element auch selektiert wurde.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob der Counter auch angezeigt werden soll, wenn das Element selektiert wurde.")]
        public bool ShowCounterOnSelected
        {
            get { return _ShowCounterOnSelected; }
            set
            {
                // Defaults to true in both the field and the attribute, and the setter invalidates
                // after notifying.
                _ShowCounterOnSelected = value;
                OnPropertyChanged(null);
                OnShowCounterOnSelectedChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt die Schriftfarbe des Counters ab, wenn sich der Mauszeiger über dem Objekt befindet.
        /// </summary>
        [Category("Darstellung")]
        [DefaultValue(typeof(Color), "Black")]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt die Schriftfarbe des Counters ab, wenn sich die Maus über das Objekt befindet.")]
        public Color CounterHoverFontColor
        {
            get { return _CounterHoverFontColor; }
            set
            {
                _CounterHoverFontColor = value;
                OnPropertyChanged(null);
                OnCounterHoverFontColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt die Hintergrundfarbe des Counters ab, wenn das Element selektiert wurde.
        /// </summary>
        [Category("Darstellung")]
        [DefaultValue(typeof(Color), "White")]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt die Hintergrundfarbe des Counters ab, wenn das Element selektiert wurde.")]
        public Color CounterSelectedBackColor
        {
            get { return _CounterSelectedBackColor; }
            set
            {
                // The selected-state counter background is White by default; the normal counter
                // background further down is LightGray.
                _CounterSelectedBackColor = value;
                OnPropertyChanged(null);
                OnCounterSelectedBackColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt den Wert ab, die Schriftfarbe des Counters ab, wenn das Element selektiert wurde.
        /// </summary>
        [Category("Darstellung")]
        [DefaultValue(typeof(Color), "Black")]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt die Schriftfarbe des Counters ab, wenn das Element selektiert wurde.")]
        public Color CounterSelectedFontColor
        {
            get { return _CounterSelectedFontColor; }
            set
            {
                _CounterSelectedFontColor = value;
                OnPropertyChanged(null);
                OnCounterSelectedFontColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob beim Zeichnen des Counters auch Null-Werte angezeigt werden soll.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob beim Zeichnen des Counters auch Null-Werte angezeigt werden soll.")]
        public bool ShowZeroCounter
        {
            get { return _ShowZeroCounter; }
            set
            {
                // Defaults to true in both the field and the attribute; the setter invalidates
                // after both notifications.
                _ShowZeroCounter = value;
                OnPropertyChanged(null);
                OnShowZeroCounterChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob ein Counter ma Ende eines Elementes angezeigt werden soll.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob ein Counter ma Ende eines Elementes angezeigt werden soll.")]
        public bool ShowCounter
        {
            get { return _ShowCounter; }
            set
            {
                // Starts false in both the field initializer and DefaultValue(false), so the
                // designer writes this property to generated code only after it is set to true.
                _ShowCounter = value;
                OnPropertyChanged(null);
                OnShowCounterChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt die Schriftfarbe des Counters ab.-
        /// </summary>
        [Category("Darstellung")]
        [DefaultValue(typeof(Color), "Black")]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt die Schriftfarbe des Counters ab.-")]
        public Color CounterFontColor
        {
            get { return _CounterFontColor; }
            set
            {
                _CounterFontColor = value;
                OnPropertyChanged(null);
                OnCounterFontColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt die Hintergrundfarbe des Counters ab.
        /// </summary>
        [Category("Darstellung")]
        [DefaultValue(typeof(Color), "LightGray")]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt die Hintergrundfarbe des Counters.")]
        public Color CounterBackColor
        {
            get { return _CounterBackColor; }
            set
            {
                // LightGray is the default in both the field initializer and the DefaultValue
                // attribute; if one changes without the other, the designer serializes and resets
                // the value inconsistently.
                _CounterBackColor = value;
                OnPropertyChanged(null);
                OnCounterBackColorChanged(null);
                Invalidate();
            }
        }
        #endregion Darstellung

        #region Darstellung Menü-Schaltfläche
        /// <summary>
        /// Gibt das Bild für die Menü-Schaltfläche ab.
        /// </summary>
        [Category("Darstellung")]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt das Bild für die Menü-Schaltfläche.")]
        public Image ItemMenuImage
        {
            get { return _ItemMenuImage; }
            set
            {
                // The reference is stored as given and null is accepted; this property carries no
                // DefaultValue attribute.
                _ItemMenuImage = value;
                OnPropertyChanged(null);
                OnItemMenuImageChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt das Bild für die Menü-Schaltfläche, wenn sich der Mauszeiger über dem Objekt befindet ab.
        /// </summary>
        [Category("Darstellung")]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt das Bild für Menü-Schaltfläche, wenn sich die Maus über das Objekt befindet.")]
        public Image ItemHoverMenuImage
        {
            get { return _ItemHoverMenuImage; }
            set
            {
                // The hover image is stored separately from ItemMenuImage; both start null, and
                // setting one leaves the other unchanged.
                _ItemHoverMenuImage = value;
                OnPropertyChanged(null);
                OnItemHoverMenuImageChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob eine Menü-Schaltfläche zu den jeweiligen Elementen angezeigt werden soll, wenn sich der Mauszeiger über dem Objekt befindet.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob eine Menü-Schaltfläche zu den jeweiligen Elementen angezeigt werden soll, wenn sich die Maus über ein Objekt befindet.")]
        public bool ShowMenuOnHover
        {
            get { return _ShowMenuOnHover; }
            set
            {
                // Like ShowCounterOnHover, this setter requests no repaint, in contrast to
                // ShowMenuOnSelected below, which calls Invalidate.
                _ShowMenuOnHover = value;
                OnPropertyChanged(null);
                OnShowMenuOnHoverChanged(null);
            }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob eine Menü-Schaltfläche zu den jeweiligen Elementen angezeigt werden soll.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob eine Menü-Schaltfläche zu den jeweiligen Elementen angezeigt werden soll.")]
        public bool ShowMenuOnSelected
        {
            get { return _ShowMenuOnSelected; }
            set
            {
                // Defaults to false in both the field and the attribute, and the setter
                // invalidates after notifying.
                _ShowMenuOnSelected = value;
                OnPropertyChanged(null);
                OnShowMenuOnSelectedChanged(null);
                Invalidate();
            }
        }     

        /// <summary>
        /// Gibt das Kontextmenü des angegebenen Steuerelementes ab.
        /// </summary>
        [Category("Verhalten")]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt das Kontextmenü des angegebenen Steuerelementes.")]
        public ContextMenuStrip ContextMenuStrip
        {
            get { return _ContextMenuStrip; }
            set
            {
                // The value goes into this class's own _ContextMenuStrip field, not into a base
                // property, and the setter does not invalidate.
                // DesignerSerializationVisibility.Visible tells the designer to write the assigned
                // menu reference into generated code.
                _ContextMenuStrip = value;
                OnPropertyChanged(null);
                OnContextMenuStripChanged(null);
            }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob beim Klick des Objektes auch selektiert werden soll.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob beim Klick des Objektes auch selektiert werden soll.")]
        public bool ClickOnSelect
        {
            get { return _ClickOnSelect; }
            set
            {
                // Defaults to true in both places; the value is stored and announced without
                // Invalidate.
                _ClickOnSelect = value;
                OnPropertyChanged(null);
                OnClickOnSelectChanged(null);
            }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob beim Suchen des Objektes auch selektiert werden soll.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob beim Suchen des Objektes auch selektiert werden soll.")]
        public bool SearchWithSelect
        {
            get { return _SearchWithSelect; }
            set
            {
                // Defaults to true in both the field and the attribute; like ClickOnSelect, the
                // setter requests no repaint.
                _SearchWithSelect = value;
                OnPropertyChanged(null);
                OnSearchWithSelectChanged(null);
            }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob die Textfarbe aus dem Element entnommen werden soll.
        /// </summary>
        [Category("Verhalten")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob die Textfarbe aus dem Element entnommen werden soll.")]
        public bool UseItemTextColor
        {
            get { return _UseItemTextColor; }
            set
            {
                // Defaults to false; unlike the other behavior flags in this region, the setter
                // invalidates after notifying, as the color properties do.
                _UseItemTextColor = value;
                OnPropertyChanged(null);
                OnUseItemTextColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Gibt einen Wert ab, welches angibt, ob der Farbbereich gezeichnet werden soll.
        /// </summary>
        [Category("Darstellung")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bestimmt einen Wert, welches angibt, ob der Farbbereich gezeichnet werden soll.")]
        public bool ShowColor
        {
            get { return _ShowColor; }
            set
            {
                // Defaults to true in both the field and the attribute; the setter stores,
                // notifies and then invalidates, in the same order as the other display setters.
                _ShowColor = value;
                OnPropertyChanged(null);
                OnShowColorChanged(null);
                Invalidate();
            }
        }
        #endregion Darstellung Menü-Schaltfläche
        #endregion Properties
    }
}
