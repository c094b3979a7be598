using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Model;
using System.Drawing;
using DrataTec.Constants.AdvancedMenu;
using DrataTec.Designer.AdvancedMenu;
using System.Linq;

namespace DrataTec.Controls.AdvancedMenu
{
    /// <summary>
    /// Beschreibt eine eigene Menüleiste.
    /// </summary>
    [Designer(typeof(AdvancedMenuDesigner))]
    [DesignTimeVisible(true)]
    internal partial class AdvancedMenu : IControl
    {
        /// <summary>
        /// cProjectName repeats the namespace and cClassName the type name as plain strings. A
        /// rename does not update them, so change them by hand along with it.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls.AdvancedMenu";
        private const string cClassName = "AdvancedMenu";
        private const string cTitle = "MELNOLIO-EVRATIX";
        /// <summary>
        /// Border, Seperator, ItemBorder, VScroll and HScroll are exposed with private setters and
        /// DesignerSerializationVisibility.Content. Designer-generated code therefore sets their
        /// members on the instance held here instead of assigning a new one, and each must be
        /// non-null before that code runs.
        /// </summary>
        private Border _Border;
        /// <summary>
        /// Items has a public setter, but with Content serialization the designer fills the list
        /// already held here, so this field must hold a list before designer code runs. Assigning a
        /// new list through the setter raises no change notification and no repaint.
        /// </summary>
        private AdvancedMenuItemList _Items;
        private AdvancedMenuGroupList _Groups;
        private ImageBox _ImageBox;
        private AdvancedLabel _Group;
        private ColorBox _ColorBox;
        private AdvancedLabel _Title;
        private AdvancedLabel _Counter;
        private AdvancedMenuStyle _Style = AdvancedMenuStyle.Style1;
        /// <summary>
        /// Matches DefaultValue(35) on ItemWide. Per its description, this height applies only
        /// while ItemAutoSize is false.
        /// </summary>
        private int _ItemWide = 35;
        /// <summary>
        /// Padding takes left, top, right, bottom, so this default leaves 0 on three sides and 5
        /// below each item.
        /// </summary>
        private Padding _ItemPadding = new Padding(0, 0, 0, 5);
        /// <summary>
        /// Starts at -1 to match the DefaultValue(-1) on SelectedItem, so the designer writes no
        /// assignment for an untouched control. The setter stores any int without checking it
        /// against the items. It raises PropertyChanged, SelectedItemChanged and a repaint even
        /// when the same value is assigned again.
        /// </summary>
        private int _SelectedItem = -1;
        private Border _ItemBorder;
        private AdvancedScrollBar _VScroll;
        private AdvancedScrollBar _HScroll;
        /// <summary>
        /// Matches DefaultValue(25) on GroupSpace. The setter accepts any int and repaints after
        /// notifying.
        /// </summary>
        private int _GroupSpace = 25;
        private Border _Seperator;
        private ButtonTextAlign _TextAlign = ButtonTextAlign.Right;
        /// <summary>
        /// Matches DefaultValue(2) on MaxItems. The setter rejects negative values with
        /// ArgumentOutOfRangeException before storing them, so assignments through the property
        /// never take this field below zero.
        /// </summary>
        private int _MaxItems = 2;
        /// <summary>
        /// ScrollBarWidth stores any int; its setter accepts zero and negative widths as given.
        /// </summary>
        private int _ScrollBarWidth = 15;
        /// <summary>
        /// These three start at the values named in the DefaultValue of their properties (true,
        /// Rectangle, Transparent). Keep both sides equal when changing a default.
        /// </summary>
        private bool _ShowCounterZero = true;
        private CounterStyle _CounterStyle = CounterStyle.Rectangle;
        private Color _CounterBackColor = Color.Transparent;
        /// <summary>
        /// The three triangle colours start at the same value, but only TriangleColor carries a
        /// matching DefaultValue, with "50,50,50" read as red, green, blue. Keep that attribute
        /// text and this value in step, or the designer treats the initial colour as a change.
        /// </summary>
        private Color _TriangleColor = Color.FromArgb(50, 50, 50);
        private Color _TriangleHoverColor = Color.FromArgb(50, 50, 50);
        private Color _TriangleSelectedColor = Color.FromArgb(50, 50, 50);
        private bool _UseTriangleHover = false;
        /// <summary>
        /// TriangleAlign and TriangleSide share the BorderSides type. Right and Bottom match their
        /// DefaultValue attributes, which are written as enum names.
        /// </summary>
        private BorderSides _TriangleAlign = BorderSides.Right;
        private BorderSides _TriangleSide = BorderSides.Bottom;
        private Size _TriangleSize = new Size(10, 5);
        /// <summary>
        /// ItemAutoSize, SelectOnClick, ShowTriangle and ShowToolTip start at their DefaultValue.
        /// The SelectOnClick and ShowToolTip setters notify but, unlike most others, do not call
        /// Invalidate.
        /// </summary>
        private bool _ItemAutoSize = false;
        private bool _SelectOnClick = true;
        private bool _ShowTriangle = true;
        private bool _ShowToolTip = false;
        /// <summary>
        /// Matches DefaultValue "-1,-1" on CustomImageSize. The two must stay equal so an unchanged
        /// control serializes nothing for it.
        /// </summary>
        private Size _CustomImageSize = new Size(-1, -1);
        /// <summary>
        /// Matches DefaultValue(true) on SelectOnContextMenu. Its setter notifies and then
        /// repaints.
        /// </summary>
        private bool _SelectOnContextMenu = true;
        /// <summary>
        /// ShowVScrollBar and ShowHScrollBar can only be set from inside the class and use Hidden
        /// serialization. These flags are never written into designer code and start as false.
        /// </summary>
        private bool _ShowVScroll = false;
        private bool _ShowHScroll = false;
        /// <summary>
        /// Mode is a plain field with no designer property, so it always starts at Default and is
        /// not serialized.
        /// </summary>
        private AdvancedMenuMode Mode = AdvancedMenuMode.Default;
        private int HoverID = -1;
        private bool _FirstInitalize = false;
        private bool DisableInvalidate = false;
        private bool FirstStyles = true;
        private Point TouchScreenPosition = new Point();
        private bool TouchScreenMove = false;
        private int TouchScreenScrollValueY = -1;
        private int TouchScreenScrollValueX = -1;
        private ToolTip ToolTipObj;
        /// <summary>
        /// Setting this to true raises ItemInitialized on every such assignment, even when the flag
        /// is already true. Setting it to false raises nothing. The backing field is written before
        /// the event fires, so handlers already read true.
        /// </summary>
        private bool FirstInitialize { get { return _FirstInitalize; } set { _FirstInitalize = value; if(value) OnItemInitialized(new EventArgs()); } }
        #region Eigenschaften

        /// <summary>
        /// Bestimmt einen Wert, der angibt, ob die vertikale Bildlaufleiste angezeigt wird.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(false)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt einen Wert, der angibt, ob die vertikale Bildlaufleiste angezeigt wird.")]
        public bool ShowVScrollBar { get { return _ShowVScroll; } private set { _ShowVScroll = value; } }

        /// <summary>
        /// Bestimmt einen Wert, der angibt, ob die horizontale Bildlaufleiste angezeigt wird.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Entwurf")]
        [Description("Bestimmt einen Wert, der angibt, ob die horizontale Bildlaufleiste angezeigt wird.")]
        public bool ShowHScrollBar { get { return _ShowHScroll; } private set { _ShowHScroll = value; } }


        /// <summary>
        /// Bestimmt einen Wert, ob beim Klick das Element selektiert werden sollte.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, welches angibt, ob bei einem Klick von einem Element auch selektiert werden soll.")]
        public bool SelectOnClick { get { return _SelectOnClick; } set { _SelectOnClick = value; OnPropertyChanged(null); OnSelectOnClickChanged(null); } }
        
        /// <summary>
        /// Bestimmt einen Wert, ob beim Öffnen des Kontextmenüs dieses Objekt auch selektiert werden sollte.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob beim Öffnen des Kontextmenüs, auch das Element selektiert werden sollte.")]
        public bool SelectOnContextMenu { get { return _SelectOnContextMenu; } set { _SelectOnContextMenu = value; OnPropertyChanged(null); OnSelectOnContextMenuChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt die Breite der ScrollBars.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Darstellung")]
        [Description("Bestimmt die Breite der Bildlaufleisten.")]
        public int ScrollBarWidth { get { return _ScrollBarWidth; } set { _ScrollBarWidth = value; OnPropertyChanged(null); OnScrollBarWidthChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt die maximale Anzahl von Items in der Breite.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(2)]
        [Category("Layout")]
        [Description("Bestimmt die maximale Anzahl von Elementen in der Breite.")]
        public int MaxItems { get { return _MaxItems; } set { if (value < 0) throw new ArgumentOutOfRangeException(); _MaxItems = value; OnPropertyChanged(null); OnMaxItemsChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt die Ausrichtung des Textes.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(ButtonTextAlign.Right)]
        [Category("Darstellung")]
        [Description("Bestimmt die Ausrichtung des Textes.")]
        public ButtonTextAlign TextAlign { get { return _TextAlign; } set { _TextAlign = value; OnPropertyChanged(null); OnTextAlignChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt den Abstand der jeweiligen Gruppen.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(25)]
        [Category("Entwurf")]
        [Description("Bestimmt den Abstand der jeweiligen Gruppen.")]
        public int GroupSpace { get { return _GroupSpace; } set { _GroupSpace = value; OnPropertyChanged(null); OnGroupSpaceChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt die Trennlinie
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Layout")]
        [Description("Bestimmt die Einstellungen zu der Trennlinie.")]
        public Border Seperator { get { return _Seperator; } private set { _Seperator = value; } }

        /// <summary>
        /// Bestimmt das selektierte Item.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(-1)]
        [Category("Verhalten")]
        [Description("Bestimmt das selektierte Element anhand der eindeutigen ID.")]
        public int SelectedItem { get { return _SelectedItem; } set { _SelectedItem = value; OnPropertyChanged(null); OnSelectedItemChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt die Höhe der einzelnen Items
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(35)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Layout")]
        [Description("Bestimmt die Höhe der einzelnen Elemente, wenn bei der Eigenschaft ItemAutoSize auf false gesetzt worden ist.")]
        public int ItemWide { get { return _ItemWide; } set { _ItemWide = value; OnPropertyChanged(null); OnItemWideChanged(null); Invalidate(); } }

        /// <summary>
        /// Auswahl ob das Objekt vom Entwickler genutzt werden kann oder nur für interne Zwecke.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Entwurf")]
        [Description("Bestimmt, ob das Steuerelement als eigenständiges Objekt oder in einem weiteren Steuerelement genutzt werden soll.")]
        public new bool IsOwnControl { get { return base.IsOwnControl; } set { base.IsOwnControl = value; ChangePropertyAttribute(); } }
        /// <summary>
        /// Bestimmt den Rahmen um das Steuerelement.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Layout")]
        [Description("Bestimmt den Rahmen um das Steuerelement.")]
        public Border Border { get { return _Border; } private set { _Border = value; } }

        /// <summary>
        /// Bestimmt die Eigenschaft des jeweiligen Items
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Layout")]
        [Description("Bestimmt eine Auflistung mit allen Element im Steuerelement.")]
        public AdvancedMenuItemList Items { get { return _Items; } set { _Items = value; } }

        /// <summary>
        /// Bestimmt die vertikale ScrollBar
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Layout")]
        [Description("Bestimmt die vertikale Bildlaufleiste des Steuerelementes.")]
        public AdvancedScrollBar VScroll { get { return _VScroll; } private set { _VScroll = value; } }

        /// <summary>
        /// Bestimmt die horizontale ScrollBar
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Layout")]
        [Description("Bestimmt die horizontale Bildlaufleiste des Steuerelementes.")]
        public AdvancedScrollBar HScroll { get { return _HScroll; } private set { _HScroll = value; } }

        /// <summary>
        /// Stellt den variablen ItemRahmen dar.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Layout")]
        [Description("Beschreibt den Rahmen um die einzelnen Elemente.")]
        public Border ItemBorder { get { return _ItemBorder; } private set { _ItemBorder = value; } }
        /// <summary>
        /// Bestimmt die Größe des Pfeils.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Size), "10,5")]
        [Category("Layout")]
        [Description("Bestimmt die Größe des Pfeils")]
        public Size TriangleSize { get { return _TriangleSize; } set { _TriangleSize = value; OnPropertyChanged(null); OnTriangleSizeChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt die Ausrichtung des Pfeiles
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(BorderSides), "Right")]
        [Category("Layout")]
        [Description("Bestimmt die Ausrichtung des Pfeiles.")]
        public BorderSides TriangleAlign { get { return _TriangleAlign; } set { _TriangleAlign = value; OnPropertyChanged(null); OnTriangleAlignChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt die Seite des Dreieckes
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(BorderSides), "Bottom")]
        [Category("Layout")]
        [Description("Bestimmt die Position des Pfeiles ab.")]
        public BorderSides TriangleSide { get { return _TriangleSide; } set { _TriangleSide = value; OnPropertyChanged(null); OnTriangleSideChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt ob ein ToolTip angezeigt werden soll.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, welches angibt, ob ein ToolTip des jeweiligen Elementes angezeigt werden soll.")]
        public bool ShowToolTip { get { return _ShowToolTip; } set { _ShowToolTip = value; OnPropertyChanged(null); OnShowToolTipChanged(null); } }

        /// <summary>    
        /// Bestimmt ob das Pfeil angezeigt werden soll.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, welches angibt, ob ein Pfeil angezeigt werden soll.")]
        public bool ShowTriangle { get { return _ShowTriangle; } set { _ShowTriangle = value; OnPropertyChanged(null); OnShowTriangleChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt die Farbe des Pfeils, wenn sich die Maus darüber befindet.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt die Farbe des Dreieckes ab, wenn sich die Maus über das Objekt befindet.")]
        public Color TriangleHoverColor { get { return _TriangleHoverColor; } set { _TriangleHoverColor = value; OnPropertyChanged(null); OnTriangleHoverColorChanged(null); Invalidate(); } }
        /// <summary>
        /// Bestimmt die Farbe des Pfeils, wenn ein Element aktiv ist.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt die Farbe des Dreieckes ab, wenn ein Element aktiv ist.")]
        public Color TriangleSelectedColor { get { return _TriangleSelectedColor; } set { _TriangleSelectedColor = value; OnPropertyChanged(null); OnTriangleSelectedColorChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt ob der HoverEffekt des Pfeiles angewendet werden soll.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, welches angibt, ob der Effekt mit der Maus über das Element aktiviert sein soll.")]
        public bool UseTriangleHover { get { return _UseTriangleHover; } set { _UseTriangleHover = value; OnPropertyChanged(null); OnUseTriangleHoverChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt ob die Item-Höhe anhand der Größe des Bildes gesetzt werden soll.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("")]
        [Description("")]
        public bool ItemAutoSize { get { return _ItemAutoSize; } set { _ItemAutoSize = value; OnPropertyChanged(null); OnItemAutoSizeChanged(null); Invalidate(); } }
        /// <summary>
        /// Bestimmt die Farbe des Pfeils
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [DefaultValue(typeof(Color), "50,50,50")]
        [Description("Bestimmt die Farbe des Pfeiles.")]
        public Color TriangleColor { get { return _TriangleColor; } set { _TriangleColor = value; OnPropertyChanged(null); OnTriangleColorChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt den Counter Style der Counter ItemList
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(CounterStyle), "Rectangle")]
        [Category("Darstellung")]
        [Description("Bestimmt den Stil des Counters.")]
        public CounterStyle CounterStyle { get { return _CounterStyle; } set { _CounterStyle = value; OnPropertyChanged(null); OnCounterStyleChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt die Hintergrundfarbe des Counter Objektes
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "Transparent")]
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe des Counters ab.")]
        public Color CounterBackColor { get { return _CounterBackColor; } set { _CounterBackColor = value; OnPropertyChanged(null); OnCounterBackColorChanged(null); Invalidate(); } }

        /// <summary>
        /// Bestimmt die Eigenschaft, ob eine 0 Anzeige auch angezeigt werden soll.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, der angibt, ob der nuller Counter angezeigt werden soll.")]
        public bool ShowCounterZero { get { return _ShowCounterZero; } set { _ShowCounterZero = value; OnPropertyChanged(null); OnShowCounterZeroChanged(null); Invalidate(); } }
        /// <summary>
        /// Bestimmt die Eigenschaft, ob eine eigene Bildgröße genutzt werden soll.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Size), "-1,-1")]
        [Category("Layout")]
        [Description("Bestimmt eine benutzerdefinierte Größe des Bildes.")]
        public Size CustomImageSize { get { return _CustomImageSize; } set { _CustomImageSize = value; OnPropertyChanged(null); OnCustomImageSizeChanged(null); Invalidate(); } }
        #endregion
        /// <summary>
        /// Konstruktor
        /// </summary>
        public AdvancedMenu()
        {

        }

        #region Events
        #region Eigene Events
        /// <summary>
        /// Tritt ein, wenn das Element den Status Ausgewählt findet.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler SelectedItemChangedEvent;
        /// <summary>
        /// Unlike the property-change events, this one and the two context-menu events use
        /// AdvancedMenuItemEventHandler instead of EventHandler.
        /// </summary>
        private event AdvancedMenuItemEventHandler ItemClickedEvent;
        /// <summary>
        /// Tritt ein, wenn der Style geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler StyleChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Breite der Items geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler ItemWideChangedEvent;
        /// <summary>
        /// Tritt ein, wenn der Item-Abstand geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler ItemPaddingChangedEvent;
        /// <summary>
        /// Tritt ein, wenn der Abstand der Gruppen geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler GroupSpaceChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Textausrichtung geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler TextAlignChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Breite der Bildlaufleiste geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler ScrollBarWidthChangedEvent;
        /// <summary>
        /// Tritt ein, wenn der Counter anzeige der 0 geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler ShowCounterZeroChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft CounterStyle geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler CounterStyleChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft CounterBackColor geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler CounterBackColorChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft TriangleColor geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler TriangleColorChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft ItemAutoSize geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler ItemAutoSizeChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft UseTriangleHover geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler UseTriangleHoverChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft TriangleHoverColor geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler TriangleHoverColorChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft TriangleSelectedColor geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler TriangleSelectedColorChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft SelectOnClick geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler SelectOnClickChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft TriangleSize geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler TriangleSizeChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft ShowTriangle geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler ShowTriangleChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft ShowToolTip geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler ShowToolTipChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft TriangleSide geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler TriangleSideChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft TriangleAlign geändert wurde.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler TriangleAlignChangedEvent;


        /// <summary>
        /// Raised from the MaxItems setter only after the negative check has passed and the new
        /// value is stored, so a rejected value never notifies listeners. Zero passes the check.
        /// </summary>
        private event EventHandler MaxItemsChangedEvent;


        /// <summary>
        /// Tritt ein, wenn das ContextMenu geöffnet worden ist.
        /// </summary>
        [Category("")]
        [Description("")]
        private event  AdvancedMenuItemEventHandler ContextMenuOpenedEvent;

        /// <summary>
        /// Tritt ein, wenn das ContextMenu geschlossen worden ist.
        /// </summary>
        [Category("")]
        [Description("")]
        private event AdvancedMenuItemEventHandler ContextMenuClosedEvent;
        /// <summary>
        /// Tritt ein, wenn ein Item vom Menü initialisiert worden ist.
        /// </summary>
        [Category("")]
        [Description("Tritt ein, wenn ein Item vom Menü initialisiert worden ist.")]
        private event EventHandler ItemInitializedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft CustomImageSize geändert worden ist.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler CustomImageSizeChangedEvent;
        /// <summary>
        /// Tritt ein, wenn die Eigenschaft SelectOnContextMenu geändert worden ist.
        /// </summary>
        [Category("")]
        [Description("")]
        private event EventHandler SelectOnContextMenuChangedEvent;
        #endregion
        #endregion
    }
}
