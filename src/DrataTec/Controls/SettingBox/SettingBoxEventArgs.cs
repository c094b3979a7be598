using System;

namespace DrataTec.Controls.SettingBox
{
    /// <summary>
    /// Carries the ID of the element the event is about, as the family's other event args do.
    /// </summary>
    internal class SettingBoxItemEventArgs : EventArgs
    {
        public string ID { get; set; }

        public SettingBoxItemEventArgs(string ID)
        {
            this.ID = ID;
        }
    }

    /// <summary>
    /// Carries the ID of the element the event is about, as the family's other event args do.
    /// </summary>
    internal class SettingBoxButtonEventArgs : EventArgs
    {
        public string ID { get; set; }

        public SettingBoxButtonEventArgs(string ID)
        {
            this.ID = ID;
        }
    }
}
