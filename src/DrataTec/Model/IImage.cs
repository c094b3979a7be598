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
    internal class IImage
    {
        private Image _Default;
        private Image _Hover;
        private Image _Selected;
        private Image _SelectedHover;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt das Bild")]
        public Image Default
        {
            get { return _Default; }
            set { _Default = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt das Bild, wenn sich die Maus über dem Element befindet.")]
        public Image Hover
        {
            get { return _Hover; }
            set { _Hover = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt das Bild, wenn das Element selektiert wurde.")]
        public Image Selected
        {
            get { return _Selected; }
            set { _Selected = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt das Bild, wenn das Element selektiert wurde und sich die Maus darüber befindet.")]
        public Image SelectedHover
        {
            get { return _SelectedHover; }
            set { _SelectedHover = value; OnPropertyChanged(null); }
        }

        public event EventHandler PropertyChanged;

        public IImage()
        {
        }

        public IImage(Image Default, Image Hover, Image Selected, Image SelectedHover)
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
