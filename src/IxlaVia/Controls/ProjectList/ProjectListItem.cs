/*
 * Holds what ProjectList draws for one product, plus the rectangles ProjectList writes back while
 * painting. Text, visibility, enabled state and tooltip of the three buttons are kept in
 * three-slot arrays indexed 0 to 2. The numbered properties and the Get methods used by
 * ProjectList both read those arrays. The setters for drawn values call OnPropertyChanged(null).
 * The Link and tooltip setters do not.
 */
using System.Drawing;

namespace IxlaVia.Controls.ProjectList
{
    /// <summary>
    /// Ein Produkt der Liste: DrataTec's Projekt-Element (Überschrift, Beschreibung, Tag) mit Symbol,
    /// Version, einem Link und bis zu drei Schaltflächen. Ein Schaltflächentext kann Farben tragen
    /// ("Installieren&lt;#f:255,0,0&gt;x64", "&lt;#d&gt;" zurück zur Schriftfarbe).
    /// </summary>
    internal class ProjectListItem : DrataTec.Controls.ProjectList.ProjectListItem
    {
        private Image _Image;
        private string _Version = "";
        private string _Link = "";
        private string _LinkText = "";
        /// <summary>
        /// Defaults: no text, hidden, enabled, no tooltip. A new item shows no buttons until a
        /// Visible property is set.
        /// </summary>
        private readonly string[] _ButtonText = { "", "", "" };
        private readonly bool[] _ButtonVisible = { false, false, false };
        private readonly bool[] _ButtonEnabled = { true, true, true };
        private readonly string[] _ButtonToolTip = { "", "", "" };

        public Image Image { get { return _Image; } set { _Image = value; OnPropertyChanged(null); } }
        /// <summary>
        /// Null is stored as "", so the comparisons with "" in DrawItem and in FrameMainInstalled
        /// work as intended.
        /// </summary>
        public string Version { get { return _Version; } set { _Version = value ?? ""; OnPropertyChanged(null); } }
        public string Link { get { return _Link; } set { _Link = value ?? ""; } }
        public string LinkText { get { return _LinkText; } set { _LinkText = value ?? ""; OnPropertyChanged(null); } }

        public string Button1Text { get { return _ButtonText[0]; } set { SetText(_ButtonText, 0, value); } }
        public string Button2Text { get { return _ButtonText[1]; } set { SetText(_ButtonText, 1, value); } }
        public string Button3Text { get { return _ButtonText[2]; } set { SetText(_ButtonText, 2, value); } }
        public bool Button1Visible { get { return _ButtonVisible[0]; } set { _ButtonVisible[0] = value; OnPropertyChanged(null); } }
        public bool Button2Visible { get { return _ButtonVisible[1]; } set { _ButtonVisible[1] = value; OnPropertyChanged(null); } }
        public bool Button3Visible { get { return _ButtonVisible[2]; } set { _ButtonVisible[2] = value; OnPropertyChanged(null); } }
        public bool Button1Enabled { get { return _ButtonEnabled[0]; } set { _ButtonEnabled[0] = value; OnPropertyChanged(null); } }
        public bool Button2Enabled { get { return _ButtonEnabled[1]; } set { _ButtonEnabled[1] = value; OnPropertyChanged(null); } }
        public bool Button3Enabled { get { return _ButtonEnabled[2]; } set { _ButtonEnabled[2] = value; OnPropertyChanged(null); } }
        public string Button1ToolTip { get { return _ButtonToolTip[0]; } set { _ButtonToolTip[0] = value ?? ""; } }
        public string Button2ToolTip { get { return _ButtonToolTip[1]; } set { _ButtonToolTip[1] = value ?? ""; } }
        public string Button3ToolTip { get { return _ButtonToolTip[2]; } set { _ButtonToolTip[2] = value ?? ""; } }

        /// <summary>Die Flächen der Schaltflächen und des Links, wie ProjectList sie zuletzt gezeichnet hat.</summary>
        internal Rectangle[] ButtonRectangles = new Rectangle[3];
        /// <summary>
        /// Stays Empty for items without both a link and a link text, so the click and hover checks
        /// never match them.
        /// </summary>
        internal Rectangle LinkRectangle;

        /// <summary>
        /// The index must be 0 to 2, the position in the arrays. Other values throw
        /// IndexOutOfRangeException.
        /// </summary>
        internal string GetButtonText(int Index) { return _ButtonText[Index]; }
        internal bool GetButtonVisible(int Index) { return _ButtonVisible[Index]; }
        internal bool GetButtonEnabled(int Index) { return _ButtonEnabled[Index]; }
        internal string GetButtonToolTip(int Index) { return _ButtonToolTip[Index]; }

        private void SetText(string[] Texts, int Index, string Value)
        {
            // Null becomes "", as in the other string setters, and the change is reported so the
            // list repaints.
            Texts[Index] = Value ?? "";
            OnPropertyChanged(null);
        }
    }
}
