using System;
using System.Collections;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Model
{
    /// <summary>
    /// Sorts the items of a ListView by the text of the column SortColumn, in the direction Order.
    /// Two numbers or two dates compare by value, anything else as text without case. With Order
    /// None the items keep their order.
    /// </summary>
    internal class ListViewItemComparer : IComparer
    {
        private const string cProjectName = "DrataTec.Model";
        private const string cClassName = "ListViewItemComparer";

        private int _SortColumn = 0;
        private SortOrder _Order = SortOrder.None;
        private readonly CaseInsensitiveComparer ObjectCompare = new CaseInsensitiveComparer();

        public int SortColumn
        {
            get { return _SortColumn; }
            set { _SortColumn = value; }
        }

        public SortOrder Order
        {
            get { return _Order; }
            set { _Order = value; }
        }

        public ListViewItemComparer()
        {
        }

        /// <summary>
        /// Starts in the direction the list view is set to sort.
        /// </summary>
        public ListViewItemComparer(ListView ListView)
        {
            if (ListView != null)
                _Order = ListView.Sorting;
        }

        public int Compare(object x, object y)
        {
            try
            {
                if (Order == SortOrder.None)
                    return 0;

                string textX = GetText(x as ListViewItem);
                string textY = GetText(y as ListViewItem);
                int result;
                if (double.TryParse(textX, out double numberX) && double.TryParse(textY, out double numberY))
                    result = numberX.CompareTo(numberY);
                else if (DateTime.TryParse(textX, out DateTime dateX) && DateTime.TryParse(textY, out DateTime dateY))
                    result = dateX.CompareTo(dateY);
                else
                    result = ObjectCompare.Compare(textX, textY);

                return Order == SortOrder.Descending ? -result : result;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            return 0;
        }

        /// <summary>
        /// The text of the sort column; an item with fewer columns sorts as empty text.
        /// </summary>
        private string GetText(ListViewItem Item)
        {
            if (Item == null || SortColumn < 0 || SortColumn >= Item.SubItems.Count)
                return "";

            return Item.SubItems[SortColumn].Text;
        }
    }
}
