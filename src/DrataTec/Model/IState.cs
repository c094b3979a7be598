/*
 * Holds four values of one type, one for each visual state of a control. Assigning any of them
 * through its property raises PropertyChanged with null arguments. The four-argument constructor
 * writes the fields directly, so building an instance raises nothing.
 */
using System;
using System.ComponentModel;

namespace DrataTec.Model
{
    /// <summary>
    /// One value for each of the four states of a control, like IColor and IFont: the texts
    /// (IState&lt;string&gt;) and images (IState&lt;Image&gt;) of AdvancedCheckBox. Every assignment
    /// raises PropertyChanged.
    /// </summary>
    [TypeConverter(typeof(ComponentConverter))]
    internal class IState<T>
    {
        private T _Default;
        private T _Hover;
        private T _Selected;
        private T _SelectedHover;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt den Wert")]
        public T Default
        {
            get { return _Default; }
            // Passes null rather than EventArgs.Empty, so handlers must not read the argument. The
            // event fires on every assignment, even when the new value equals the old one; the
            // same holds for the other three setters.
            set { _Default = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt den Wert, wenn sich die Maus über dem Element befindet.")]
        public T Hover
        {
            get { return _Hover; }
            set { _Hover = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt den Wert, wenn das Element selektiert wurde.")]
        public T Selected
        {
            get { return _Selected; }
            set { _Selected = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt den Wert, wenn das Element selektiert wurde und sich die Maus darüber befindet.")]
        public T SelectedHover
        {
            get { return _SelectedHover; }
            set { _SelectedHover = value; OnPropertyChanged(null); }
        }

        public event EventHandler PropertyChanged;

        /// <summary>
        /// Leaves all four values at default(T), which is null for reference types such as string
        /// or Image.
        /// </summary>
        public IState()
        {
        }

        public IState(T Default, T Hover, T Selected, T SelectedHover)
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

        /// <summary>
        /// Returns empty text instead of the type name that object.ToString would give, so wherever
        /// the object is shown as text no class name appears.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
