using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DrataTec.Components;
using DrataTec.Constants;

namespace DrataTec.Controls
{
    /// <summary>
    /// Eine Zeile des AdvancedList: ein AdvancedListSubItem je Spalte.
    /// </summary>
    internal class AdvancedListItem
    {
        public List<AdvancedListSubItem> SubItems { get; } = new List<AdvancedListSubItem>();
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Selected { get; set; }
        [Browsable(false)] public Point CurrentLocation { get; set; }
        [Browsable(false)] public Size CurrentSize { get; set; }
    }

    internal class AdvancedListItemList : BindingList<AdvancedListItem>
    {
    }

    /// <summary>
    /// Eine Spalte des AdvancedList: Kopftext, das Feld des Datensatzes, Breite und Darstellung.
    /// Location and Size hold where the head was last drawn.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class AdvancedListColumn
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public string Field { get; set; } = "";
        public int Width { get; set; } = 100;
        public int DisplayIndex { get; set; }
        public bool Frozen { get; set; }
        public AdvancedListItemStyle Style { get; set; } = AdvancedListItemStyle.Text;
        [Browsable(false)] public Point Location { get; set; }
        [Browsable(false)] public Size Size { get; set; }
        [Browsable(false)] public Point CurrentLocation { get { return Location; } set { Location = value; } }
        [Browsable(false)] public Size CurrentSize { get { return Size; } set { Size = value; } }
    }

    internal class AdvancedListColumnList : BindingList<AdvancedListColumn>
    {
        /// <summary>
        /// The columns in the order they are shown (DisplayIndex, then list order).
        /// </summary>
        public List<AdvancedListColumn> SortedList()
        {
            var Sorted = new List<AdvancedListColumn>(this);
            for (int i = 1; i < Sorted.Count; i++)
                for (int j = i; j > 0 && Sorted[j - 1].DisplayIndex > Sorted[j].DisplayIndex; j--)
                {
                    AdvancedListColumn Column = Sorted[j];
                    Sorted[j] = Sorted[j - 1];
                    Sorted[j - 1] = Column;
                }
            return Sorted;
        }
    }
}
