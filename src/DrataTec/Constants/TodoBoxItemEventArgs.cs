using System;

namespace DrataTec.Constants
{
    /// <summary>
    /// Carries the ID of the element the event is about, as the family's other event args do.
    /// </summary>
    internal class TodoBoxItemEventArgs : EventArgs
    {
        public string ID { get; set; }

        public TodoBoxItemEventArgs(string ID)
        {
            this.ID = ID;
        }
    }
}
