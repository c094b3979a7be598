/*
 * Holds one entry of the tree box and its children. Display properties, shown in the property grid
 * by category, sit beside a nested child list and the Current* geometry the TreeBox writes when it
 * paints. TreeBoxItemList is a BindingList whose change notifications repaint its owning TreeBox
 * when one is given. TreeBoxItemEventArgs hands one item to event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace DrataTec.Controls.TreeBox
{
    /// <summary>
    /// Ein Element der TreeBox mit seinen Unterelementen. The Current* values hold where the
    /// TreeBox last painted the item and its parts; the hit tests read them.
    /// </summary>
    internal class TreeBoxItem
    {
        [Category("Entwurf")]
        [Description("Bestimmt den Namen des Elementes.")]
        public string Name { get; set; } = "";
        [Category("Darstellung")]
        [Description("Bestimmt den Text des Elementes.")]
        public string Text { get; set; } = "";
        [Category("Entwurf")]
        [Description("Bestimmt die Daten des Elementes.")]
        public object Tag { get; set; }
        [Category("Darstellung")]
        public Image Image { get; set; }
        [Category("Darstellung")]
        public Color ImageBackColor { get; set; } = Color.Transparent;
        [Category("Darstellung")]
        public Image ButtonImage { get; set; }
        [Category("Darstellung")]
        public Image ButtonHoverImage { get; set; }
        [Category("Darstellung")]
        [Description("Bestimmt die Farbe des Farbbereiches.")]
        public Color Color { get; set; } = Color.Transparent;
        [Category("Darstellung")]
        public Color TextColor { get; set; } = Color.Black;
        [Category("Verhalten")]
        public bool Visible { get; set; } = true;
        [Category("Verhalten")]
        public bool Enabled { get; set; } = true;
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Unterelemente angezeigt werden.")]
        public bool Expanded { get; set; } = false;
        [Category("Verhalten")]
        [Description("Bestimmt, ob der Pfeil auch ohne Unterelemente gezeichnet wird.")]
        public bool ShowArrow { get; set; } = false;
        [Category("Darstellung")]
        public int Counter { get; set; } = 0;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeBoxItemList Items { get; set; } = new TreeBoxItemList(null);

        /// <summary>
        /// Every Current* value starts at (-1,-1) and keeps it until the TreeBox stores a painted
        /// position. Browsable(false) keeps them out of the property grid.
        /// </summary>
        [Browsable(false)] public Point CurrentLocation { get; set; } = new Point(-1, -1);
        [Browsable(false)] public Size CurrentSize { get; set; } = new Size(-1, -1);
        [Browsable(false)] public Point CurrentArrowLocation { get; set; } = new Point(-1, -1);
        [Browsable(false)] public Size CurrentArrowSize { get; set; } = new Size(-1, -1);
        [Browsable(false)] public Point CurrentButtonLocation { get; set; } = new Point(-1, -1);
        [Browsable(false)] public Size CurrentButtonSize { get; set; } = new Size(-1, -1);
        [Browsable(false)] public Point CurrentMenuButtonLocation { get; set; } = new Point(-1, -1);
        [Browsable(false)] public Size CurrentMenuButtonSize { get; set; } = new Size(-1, -1);

        public TreeBoxItem() { }

        public TreeBoxItem(string Text)
        {
            this.Text = Text;
        }
    }

    /// <summary>
    /// Liste der Elemente; a change repaints the TreeBox that holds it.
    /// </summary>
    internal class TreeBoxItemList : BindingList<TreeBoxItem>
    {
        private TreeBox _Parent;

        /// <summary>
        /// Parent may be null, as it is for the child lists of TreeBoxItem; such a list still
        /// raises ListChanged but invalidates no control.
        /// </summary>
        public TreeBoxItemList(TreeBox Parent)
        {
            _Parent = Parent;
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // The base call raises ListChanged to subscribers first. Only then is the owning
            // TreeBox, if any, marked for repainting; Invalidate only queues a paint.
            base.OnListChanged(e);
            if (_Parent is object) _Parent.Invalidate();
        }
    }

    /// <summary>
    /// Trägt das Element, auf das geklickt wurde.
    /// </summary>
    internal class TreeBoxItemEventArgs : EventArgs
    {
        /// <summary>
        /// The private setter means only the constructor sets the item, so handlers read the item
        /// they were given.
        /// </summary>
        public TreeBoxItem Item { get; private set; }

        public TreeBoxItemEventArgs(TreeBoxItem Item)
        {
            this.Item = Item;
        }
    }
}
