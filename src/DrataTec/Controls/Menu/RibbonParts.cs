using System;

namespace DrataTec.Controls.Menu
{
    /// <summary>
    /// Identifies a clicked group by strings, like RibbonItemEventArgs does for an entry.
    /// </summary>
    internal class RibbonGroupEventArgs : EventArgs
    {
        public string Name { get; set; }
        public string ID { get; set; }

        public RibbonGroupEventArgs(string Name, string ID)
        {
            this.Name = Name;
            this.ID = ID;
        }
    }

    /// <summary>
    /// Identifies a clicked menu by strings, like RibbonItemEventArgs does for an entry.
    /// </summary>
    internal class RibbonMenuEventArgs : EventArgs
    {
        public string Name { get; set; }
        public string ID { get; set; }

        public RibbonMenuEventArgs(string Name, string ID)
        {
            this.Name = Name;
            this.ID = ID;
        }
    }

    /// <summary>
    /// The caption of a RibbonItem; its SizeMode shows or hides it.
    /// </summary>
    internal class RibbonTitle
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>
    /// A border of a RibbonItem; the item passes its PropertyChanged on as its own.
    /// </summary>
    internal class RibbonBorder
    {
        public event EventHandler PropertyChanged;
    }
}
