using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Constants.AdvancedMenu;

namespace DrataTec.Controls.AdvancedMenu
{

    /// <summary>
    /// Ein Element des AdvancedMenu.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class AdvancedMenuItem
    {
        /// <summary>
        /// Name, Title and Counter start empty rather than null, so ToString gives an empty text
        /// for a new element. The setters store null as it is.
        /// </summary>
        private string _Name = "";
        private string _Title = "";
        private object _Tag;
        private string _Counter = "";
        private AdvancedMenuItemStyle _Style = AdvancedMenuItemStyle.Default;
        private AdvancedMenuGroup _Group;
        private ContextMenuStrip _ContextMenu;
        private Image _Image;
        private Image _HoverImage;
        private Image _SelectedImage;
        private Image _SelectedHoverImage;
        /// <summary>
        /// This is used as both the width and the height of the image. The setter neither clamps
        /// nor checks it.
        /// </summary>
        private int _ImageWide = 32;
        private Padding _Padding = new Padding(0);
        private Color _Color = Color.Transparent;
        private Color _BackColor = Color.Transparent;
        private Color _HoverBackColor = Color.LightGray;
        private Color _SelectedBackColor = Color.FromArgb(210, 210, 210);
        private Color _SelectedHoverBackColor = Color.LightGray;
        private Color _FontColor = Color.Black;
        private Color _HoverFontColor = Color.Black;
        private Color _SelectedFontColor = Color.Black;
        private Color _SelectedHoverFontColor = Color.Black;
        private Color _DisabledColor = Color.Gray;
        private bool _Selected = false;
        private bool _Visible = true;
        private bool _Enabled = true;

        /// <summary>
        /// Every setter below raises PropertyChanged with null EventArgs, even when the value does
        /// not change. Handlers must not read e and cannot tell which property was set.
        /// </summary>
        [Description("Bestimmt den Namen des Elementes.")]
        public string Name { get { return _Name; } set { _Name = value; OnPropertyChanged(null); } }
        [Description("Bestimmt den angezeigten Text des Elementes.")]
        public string Title { get { return _Title; } set { _Title = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Daten des Elementes.")]
        public object Tag { get { return _Tag; } set { _Tag = value; OnPropertyChanged(null); } }
        [Description("Bestimmt den Text des Zählers.")]
        public string Counter { get { return _Counter; } set { _Counter = value; OnPropertyChanged(null); } }
        [Description("Bestimmt, ob das Element ein Eintrag oder ein Trennstrich ist.")]
        public AdvancedMenuItemStyle Style { get { return _Style; } set { _Style = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Gruppe, zu der das Element gehört.")]
        public AdvancedMenuGroup Group { get { return _Group; } set { _Group = value; OnPropertyChanged(null); } }
        [Description("Bestimmt das Kontextmenü des Elementes.")]
        public ContextMenuStrip ContextMenu { get { return _ContextMenu; } set { _ContextMenu = value; OnPropertyChanged(null); } }
        [Description("Bestimmt das Bild des Elementes.")]
        public Image Image { get { return _Image; } set { _Image = value; OnPropertyChanged(null); } }
        [Description("Bestimmt das Bild, wenn sich die Maus über dem Element befindet.")]
        public Image HoverImage { get { return _HoverImage; } set { _HoverImage = value; OnPropertyChanged(null); } }
        [Description("Bestimmt das Bild des ausgewählten Elementes.")]
        public Image SelectedImage { get { return _SelectedImage; } set { _SelectedImage = value; OnPropertyChanged(null); } }
        [Description("Bestimmt das Bild des ausgewählten Elementes unter der Maus.")]
        public Image SelectedHoverImage { get { return _SelectedHoverImage; } set { _SelectedHoverImage = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Breite und Höhe des Bildes.")]
        public int ImageWide { get { return _ImageWide; } set { _ImageWide = value; OnPropertyChanged(null); } }
        [Description("Bestimmt den Innenabstand des Elementes.")]
        public Padding Padding { get { return _Padding; } set { _Padding = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Farbe der Farbbox.")]
        public Color Color { get { return _Color; } set { _Color = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Hintergrundfarbe.")]
        public Color BackColor { get { return _BackColor; } set { _BackColor = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Hintergrundfarbe unter der Maus.")]
        public Color HoverBackColor { get { return _HoverBackColor; } set { _HoverBackColor = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Hintergrundfarbe des ausgewählten Elementes.")]
        public Color SelectedBackColor { get { return _SelectedBackColor; } set { _SelectedBackColor = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Hintergrundfarbe des ausgewählten Elementes unter der Maus.")]
        public Color SelectedHoverBackColor { get { return _SelectedHoverBackColor; } set { _SelectedHoverBackColor = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Schriftfarbe.")]
        public Color FontColor { get { return _FontColor; } set { _FontColor = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Schriftfarbe unter der Maus.")]
        public Color HoverFontColor { get { return _HoverFontColor; } set { _HoverFontColor = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Schriftfarbe des ausgewählten Elementes.")]
        public Color SelectedFontColor { get { return _SelectedFontColor; } set { _SelectedFontColor = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Schriftfarbe des ausgewählten Elementes unter der Maus.")]
        public Color SelectedHoverFontColor { get { return _SelectedHoverFontColor; } set { _SelectedHoverFontColor = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Schriftfarbe des deaktivierten Elementes.")]
        public Color DisabledColor { get { return _DisabledColor; } set { _DisabledColor = value; OnPropertyChanged(null); } }
        [Description("Bestimmt, ob das Element zusätzlich als ausgewählt gezeichnet wird.")]
        public bool Selected { get { return _Selected; } set { _Selected = value; OnPropertyChanged(null); } }
        [Description("Bestimmt, ob das Element angezeigt wird.")]
        public bool Visible { get { return _Visible; } set { _Visible = value; OnPropertyChanged(null); } }
        [Description("Bestimmt, ob das Element angeklickt werden kann.")]
        public bool Enabled { get { return _Enabled; } set { _Enabled = value; OnPropertyChanged(null); } }

        /// <summary>
        /// Where the menu last drew the element; MouseOnItem reads these.
        /// </summary>
        [Browsable(false)]
        public Point CurrentLocation { get; set; }
        /// <summary>
        /// The menu sets this while drawing; it is hidden from the property grid, like
        /// CurrentLocation.
        /// </summary>
        [Browsable(false)]
        public Size CurrentSize { get; set; }
        /// <summary>
        /// The area of the arrow that opens ContextMenu.
        /// </summary>
        [Browsable(false)]
        public Rectangle MenuRectangle { get; set; }

        /// <summary>
        /// Raised with the element as sender. AdvancedMenuItemList forwards it, so one subscription
        /// on the list covers all its elements.
        /// </summary>
        public event EventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so a handler removed between the null check and
        /// the call cannot cause a NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(EventArgs e)
        {
            EventHandler PropertyChangedEvent = PropertyChanged;
            if (PropertyChangedEvent != null) PropertyChangedEvent(this, e);
        }

        /// <summary>
        /// The property grid and collection editors show an element by this text. A null Title
        /// gives null.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// Liste der Elemente. Each element added passes its PropertyChanged on to the list's
    /// PropertyChanged; adding and removing raise ListChanged.
    /// </summary>
    internal class AdvancedMenuItemList : BindingList<AdvancedMenuItem>
    {
        /// <summary>
        /// BindingList only turns element changes into ListChanged for types that implement
        /// INotifyPropertyChanged, which these elements do not. This event carries them instead,
        /// with the element, not the list, as sender.
        /// </summary>
        public event EventHandler PropertyChanged;

        protected override void InsertItem(int index, AdvancedMenuItem item)
        {
            // The element is hooked only after base.InsertItem succeeded, so an insert that throws
            // leaves no handler behind. Null entries are allowed and stay unhooked. An element
            // added twice is hooked twice and raises the event twice per change.
            base.InsertItem(index, item);
            if (item is object) item.PropertyChanged += Item_PropertyChanged;
        }

        protected override void RemoveItem(int index)
        {
            // Unhook before base.RemoveItem, because afterwards this[index] is the following
            // element or out of range.
            if (this[index] is object) this[index].PropertyChanged -= Item_PropertyChanged;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // After base.ClearItems the elements can no longer be reached, so they are all
            // unhooked first.
            foreach (AdvancedMenuItem Item in this)
                if (Item is object) Item.PropertyChanged -= Item_PropertyChanged;
            base.ClearItems();
        }

        /// <summary>
        /// Passes the element's own sender and null EventArgs on unchanged.
        /// </summary>
        private void Item_PropertyChanged(object sender, EventArgs e)
        {
            EventHandler PropertyChangedEvent = PropertyChanged;
            if (PropertyChangedEvent != null) PropertyChangedEvent(sender, e);
        }
    }

    /// <summary>
    /// Eine Gruppe von Elementen des AdvancedMenu; DrawStyle1 und DrawStyle4 zeichnen ihren Titel über ihren Elementen.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class AdvancedMenuGroup
    {
        /// <summary>
        /// As in AdvancedMenuItem, each setter raises PropertyChanged with null EventArgs, whether
        /// or not the value changed.
        /// </summary>
        private string _Name = "";
        private string _Title = "";
        private Color _BackColor = Color.Transparent;
        private bool _Visible = true;

        [Description("Bestimmt den Namen der Gruppe.")]
        public string Name { get { return _Name; } set { _Name = value; OnPropertyChanged(null); } }
        [Description("Bestimmt den angezeigten Text der Gruppe.")]
        public string Title { get { return _Title; } set { _Title = value; OnPropertyChanged(null); } }
        [Description("Bestimmt die Hintergrundfarbe der Gruppe.")]
        public Color BackColor { get { return _BackColor; } set { _BackColor = value; OnPropertyChanged(null); } }
        [Description("Bestimmt, ob die Gruppe angezeigt wird.")]
        public bool Visible { get { return _Visible; } set { _Visible = value; OnPropertyChanged(null); } }

        /// <summary>
        /// Where the menu last drew the element; MouseOnItem reads these.
        /// </summary>
        [Browsable(false)]
        public Point CurrentLocation { get; set; }
        [Browsable(false)]
        public Size CurrentSize { get; set; }

        /// <summary>
        /// Raised with the group as sender; AdvancedMenuGroupList forwards it.
        /// </summary>
        public event EventHandler PropertyChanged;

        private void OnPropertyChanged(EventArgs e)
        {
            EventHandler PropertyChangedEvent = PropertyChanged;
            if (PropertyChangedEvent != null) PropertyChangedEvent(this, e);
        }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// Liste der Gruppen. Each element added passes its PropertyChanged on to the list's
    /// PropertyChanged; adding and removing raise ListChanged.
    /// </summary>
    internal class AdvancedMenuGroupList : BindingList<AdvancedMenuGroup>
    {
        /// <summary>
        /// This forwards like AdvancedMenuItemList: the sender is the group, and a group added
        /// twice reports each change twice.
        /// </summary>
        public event EventHandler PropertyChanged;

        protected override void InsertItem(int index, AdvancedMenuGroup item)
        {
            // Hook only after a successful insert. Null entries stay unhooked.
            base.InsertItem(index, item);
            if (item is object) item.PropertyChanged += Item_PropertyChanged;
        }

        protected override void RemoveItem(int index)
        {
            // Unhook before removing, while this[index] is still this group.
            if (this[index] is object) this[index].PropertyChanged -= Item_PropertyChanged;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (AdvancedMenuGroup Item in this)
                if (Item is object) Item.PropertyChanged -= Item_PropertyChanged;
            base.ClearItems();
        }

        private void Item_PropertyChanged(object sender, EventArgs e)
        {
            EventHandler PropertyChangedEvent = PropertyChanged;
            if (PropertyChangedEvent != null) PropertyChangedEvent(sender, e);
        }
    }
}
