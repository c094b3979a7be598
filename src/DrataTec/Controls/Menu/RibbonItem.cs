/*
 * Models a ribbon menu item as a set of display settings: images, colors, borders, size mode,
 * caption and checked state. Most setters store their value and then raise the single
 * PropertyChanged event, and the item also passes on change events from its three RibbonBorder
 * objects. RibbonItemList numbers each item by its position when added and turns any later item
 * change into a list Reset notification, so a bound consumer treats the whole list as changed.
 * RibbonItemEventArgs carries string identifiers for an item, its group and its menu.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;


namespace DrataTec.Controls.Menu
{
    /// <summary>
    /// Item state with change notification: PropertyChanged is always raised with null EventArgs,
    /// so handlers learn only that something on the sender changed, not which property.
    /// </summary>
    internal class RibbonItem
    {
        private Image _Image;
        private RibbonTitle _Title;
        private bool _Visible;
        private bool _Enabled;
        /// <summary>
        /// Stored size, shaped by the Size setter according to the SizeMode in force at the time of
        /// assignment.
        /// </summary>
        private Size _Size;
        /// <summary>
        /// Position slot assigned from outside; unlike most properties, setting it raises no event.
        /// </summary>
        private Point _Location;
        private Color _BackColor;
        private Color _HoverBackColor;
        private Image _HoverImage;
        private RibbonBorder _Border;
        private RibbonBorder _HoverBorder;
        private RibbonBorder _CheckedBorder;
        private RibbonSizeMode _SizeMode;
        private RibbonSizeMode _MinSizeMode;
        private RibbonSizeMode _MaxSizeMode;
        /// <summary>
        /// Numeric identifier; RibbonItemList.Add overwrites it with the item's list index.
        /// </summary>
        private int _ID;
        private bool _Checked;
        private Color _CheckedBackColor;
        private string _Name;
        /// <summary>
        /// Backing delegate for the PropertyChanged event, hidden from the debugger's variable
        /// views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;

        private const string cProjectName = "DrataTec.Controls.Menu";
        private const string cClassName = "RibbonItem";

        /// <summary>
        /// Stored and announced only; nothing in this class limits SizeMode by this value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public RibbonSizeMode MinSizeMode
        {
            get { return _MinSizeMode; }
            set
            {
                _MinSizeMode = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        /// <summary>
        /// Setting this also assigns SizeMode, so one assignment raises PropertyChanged twice: once
        /// from the SizeMode setter and once here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public RibbonSizeMode MaxSizeMode
        {
            get { return _MaxSizeMode; }
            set
            {
                _MaxSizeMode = value;
                SizeMode = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        /// <summary>
        /// Hidden from the property grid but still serialized; MaxSizeMode is the browsable way to
        /// change it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public RibbonSizeMode SizeMode
        {
            get { return _SizeMode; }
            set
            {
                _SizeMode = value;
                // Caption visibility follows the mode: Small hides the title, SmallText and
                // LargeText show it, and any other value leaves Title.Visible unchanged.
                if (value == RibbonSizeMode.Small) Title.Visible = false;
                else if (value == RibbonSizeMode.SmallText) Title.Visible = true;
                else if (value == RibbonSizeMode.LargeText) Title.Visible = true;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        public Color BackColor
        {
            get { return _BackColor; }
            set
            {
                _BackColor = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        public Color HoverBackColor
        {
            get { return _HoverBackColor; }
            set
            {
                _HoverBackColor = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        public Image Image
        {
            get { return _Image; }
            set
            {
                _Image = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        public Image HoverImage
        {
            get { return _HoverImage; }
            set
            {
                _HoverImage = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        public RibbonTitle Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        public bool Visible
        {
            get { return _Visible; }
            set
            {
                _Visible = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        public bool Enabled
        {
            get { return _Enabled; }
            set
            {
                _Enabled = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        /// <summary>
        /// The stored value depends on the current SizeMode, so set SizeMode before Size. In
        /// SmallText, assigning 80x64 stores 80x20; in Small, any value stores 20x20; other modes
        /// store the value as given. Changing SizeMode afterwards does not reshape an already
        /// stored size.
        /// </summary>
        public Size Size
        {
            get { return _Size; }
            set
            {
                if (SizeMode == RibbonSizeMode.SmallText) _Size = new Size(value.Width, 20);
                else if (SizeMode == RibbonSizeMode.Small) _Size = new Size(20, 20);
                else
                {
                    _Size = value;
                }
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        /// <summary>
        /// Not shown in the property grid, and assigning it raises no PropertyChanged, so listeners
        /// are not told about moves.
        /// </summary>
        [Browsable(false)]
        public Point Location
        {
            get { return _Location; }
            set
            {
                _Location = value;
                return;
            }
        }
        /// <summary>
        /// Content serialization makes the designer write the border's own properties rather than a
        /// new border object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RibbonBorder Border
        {
            get { return _Border; }
            set
            {
                _Border = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RibbonBorder HoverBorder
        {
            get { return _HoverBorder; }
            set
            {
                _HoverBorder = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RibbonBorder CheckedBorder
        {
            get { return _CheckedBorder; }
            set
            {
                _CheckedBorder = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        /// <summary>
        /// Hidden from the property grid and silent on change; its value comes from the position
        /// given by RibbonItemList.Add.
        /// </summary>
        [Browsable(false)]
        public int ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                return;
            }
        }
        public bool Checked
        {
            get { return _Checked; }
            set
            {
                _Checked = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        public Color CheckedBackColor
        {
            get { return _CheckedBackColor; }
            set
            {
                _CheckedBackColor = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                if (PropertyChangedEvent != null) PropertyChangedEvent(this, null);
                return;
            }
        }

        /// <summary>
        /// Explicit accessors over the private delegate, so the setters can test it for null and
        /// invoke it directly.
        /// </summary>
        public event EventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }

        /// <summary>
        /// Defaults: a 64x64 item on a white background, light blue for hover and checked, a
        /// visible and enabled new title, and three fresh borders.
        /// </summary>
        public RibbonItem()
        {
            _Image = null;
            _Title = new RibbonTitle();
            _Visible = true;
            _Enabled = true;
            _Size = new Size(64, 64);
            _BackColor = Color.White;
            _HoverBackColor = Color.LightBlue;
            _HoverImage = null;
            _Border = new RibbonBorder();
            _HoverBorder = new RibbonBorder();
            _CheckedBorder = new RibbonBorder();
            _SizeMode = _MaxSizeMode;
            _MinSizeMode = RibbonSizeMode.Small;
            _MaxSizeMode = RibbonSizeMode.LargeText;
            _Checked = false;
            _CheckedBackColor = Color.LightBlue;
            _Name = "Item";
            // Subscribing to each border makes a change inside a border reach this item's
            // listeners as an item change.
            if (_Border != null) Border.PropertyChanged += OnPropertyChanged;
            if (_HoverBorder != null) _HoverBorder.PropertyChanged += OnPropertyChanged;
            if (_CheckedBorder != null) _CheckedBorder.PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Passes a border's notification on with this item as sender, so listeners never see the
        /// border itself as the source.
        /// </summary>
        private void OnPropertyChanged(object sender, EventArgs e)
        {
            if (this.PropertyChangedEvent != null)
                this.PropertyChangedEvent(this, null);
        }
    }

    /// <summary>
    /// Identifies an item to event handlers using strings for its ID, group and menu, unlike the
    /// integer ID on RibbonItem.
    /// </summary>
    internal class RibbonItemEventArgs:EventArgs
    {
        private string _ID;
        private string _GroupID;
        private string _MenuID;
        private string _Name;

        private const string cProjectName = "DrataTec.Controls.Menu";
        private const string cClassName = "RibbonItemEventArgs";

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }
        public string MenuID
        {
            get { return _MenuID; }
            set { _MenuID = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Parameter order is Name first, then ID, GroupID and MenuID; swapping arguments compiles
        /// silently because all four are strings.
        /// </summary>
        public RibbonItemEventArgs(string Name, string ID, string GroupID, string MenuID)
        {
            this.Name = Name;
            this.ID = ID;
            this.GroupID = GroupID;
            this.MenuID = MenuID;
        }
    }

    /// <summary>
    /// Binding list of ribbon items whose ListChanged event also reports changes made inside the
    /// items.
    /// </summary>
    internal class RibbonItemList<T>:BindingList<RibbonItem>
    {
        private const string cProjectName = "DrataTec.Controls.Menu";
        private const string cClassName = "RibbonSubItemList";

        public RibbonItemList()
        {
        }

        /// <summary>
        /// A Reset with index -1 names no single position, so a bound consumer must treat the whole
        /// list as changed, whichever item fired.
        /// </summary>
        private void OnPropertyChanged(object sender, System.EventArgs e)
        {
            // Any item change is raised as a list reset.
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Declared with new, so this numbering and subscription run only when Add is called
        /// through a RibbonItemList reference; calls through a BindingList or IList reference go to
        /// the base method instead.
        /// </summary>
        new public void Add(RibbonItem Item)
        {
            base.Add(Item);
            // After base.Add, Count-1 is the new item's index: the first item added gets 0, the
            // third gets 2.
            Item.ID = checked(this.Count - 1);
            // Subscribed after the ID is set; because ID raises no event, adding an item produces
            // only the base ItemAdded notification and no extra Reset.
            Item.PropertyChanged += OnPropertyChanged;
        }
    }
}
