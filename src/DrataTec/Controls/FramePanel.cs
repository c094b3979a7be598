using System;
using System.ComponentModel;
using System.Drawing;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;

namespace DrataTec.Controls
{
    /// <summary>
    /// Holds AdvancedUserControls (through FramePanelList) side by side: one column for Fill,
    /// two or three for TwoHorizontal and ThreeHorizontal, each item as wide as its column (at
    /// most its MaximumSize) and as high as the panel. An item disposed while it stands here
    /// takes itself out through RemoveItem.
    /// </summary>
    internal class FramePanel : IPanel
    {
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "FramePanel";
        private const string cCompanyName = "Beispiel GmbH";

        private FramePanelStyle _Style = FramePanelStyle.Fill;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FramePanelList Items { get; private set; }

        [Category("Darstellung")]
        [Description("Bestimmt, wie viele Elemente nebeneinander stehen.")]
        public FramePanelStyle Style { get { return _Style; } set { _Style = value; ArrangeItems(); } }

        public FramePanel()
        {
            Items = new FramePanelList(this);
            Items.ListChanged += (s, e) => ArrangeItems();
            Items.MaximumSizeChanged += (s, e) => ArrangeItems();
            Resize += (s, e) => ArrangeItems();
        }

        /// <summary>
        /// Entfernt ein Element aus dem Panel und ordnet die übrigen neu an.
        /// </summary>
        public void RemoveItem(AdvancedUserControl Item)
        {
            try
            {
                Items.Remove(Item);
                ArrangeItems();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cCompanyName);
            }
        }

        private void ArrangeItems()
        {
            try
            {
                int Columns = Style == FramePanelStyle.ThreeHorizontal ? 3 : Style == FramePanelStyle.TwoHorizontal ? 2 : 1;
                Size Client = ClientSize;
                int Width = Client.Width / Columns;
                for (int i = 0; i <= Items.Count - 1; i++)
                {
                    AdvancedUserControl Item = Items[i];
                    int ItemWidth = Item.MaximumSize.Width > 0 ? Math.Min(Width, Item.MaximumSize.Width) : Width;
                    int ItemHeight = Item.MaximumSize.Height > 0 ? Math.Min(Client.Height, Item.MaximumSize.Height) : Client.Height;
                    Item.Bounds = new Rectangle(i % Columns * Width, 0, ItemWidth, ItemHeight);
                }
                Invalidate();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cCompanyName);
            }
        }
    }
}
