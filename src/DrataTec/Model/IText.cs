using System;
using System.ComponentModel;
using System.Drawing;

namespace DrataTec.Model
{
    /// <summary>
    /// One value for each of the four states of a control, like IColor and IFont. Every
    /// assignment raises PropertyChanged.
    /// </summary>
    [TypeConverter(typeof(ComponentConverter))]
    internal class IText
    {
        private string _Default;
        private string _Hover;
        private string _Selected;
        private string _SelectedHover;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt den Text")]
        public string Default
        {
            get { return _Default; }
            set { _Default = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt den Text, wenn sich die Maus über dem Element befindet.")]
        public string Hover
        {
            get { return _Hover; }
            set { _Hover = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt den Text, wenn das Element selektiert wurde.")]
        public string Selected
        {
            get { return _Selected; }
            set { _Selected = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt den Text, wenn das Element selektiert wurde und sich die Maus darüber befindet.")]
        public string SelectedHover
        {
            get { return _SelectedHover; }
            set { _SelectedHover = value; OnPropertyChanged(null); }
        }

        public event EventHandler PropertyChanged;

        public IText()
        {
        }

        public IText(string Default, string Hover, string Selected, string SelectedHover)
        {
            _Default = Default;
            _Hover = Hover;
            _Selected = Selected;
            _SelectedHover = SelectedHover;
        }

        internal void OnPropertyChanged(EventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
