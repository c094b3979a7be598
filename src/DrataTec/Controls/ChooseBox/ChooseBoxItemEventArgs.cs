using System;

namespace DrataTec.Controls.ChooseBox
{
    /// <summary>
    /// Carries the ID of the element the event is about, as the family's other event args do.
    /// </summary>
    internal class ChooseBoxItemEventArgs : EventArgs
    {
        public string ID { get; set; }

        public ChooseBoxItemEventArgs(string ID)
        {
            this.ID = ID;
        }
    }
}
