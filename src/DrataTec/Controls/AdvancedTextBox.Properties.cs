/*
 * Extends the WinForms TextBox with three features that share one set of state flags: a watermark
 * painted on an overlay panel while the text is empty, a confirm step that compares the text with
 * the value captured on first focus, and a suggestion list shown in a separate form. The
 * appearance and behaviour setters store their backing field and call OnPropertyChanged, most also
 * raise their own changed event, and the watermark ones repaint the overlay at once. Text changes
 * drive most of the work: AdvancedTextBox_TextChanged refreshes the watermark, toggles the confirm
 * button, adjusts padding and opens the list. The Enter, Leave, key and button handlers confirm
 * the text or close the list. FirstText must be captured by the Enter handler before a change can
 * count as an edit. Every close in these handlers goes through CloseDropDown, which releases the
 * list form and mouse filter and resets the open flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Constants.Native;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using BorderStyle = System.Windows.Forms.BorderStyle;

namespace DrataTec.Controls
{
    /// <summary>
    /// The fields, properties and events the other pieces read, the constructor, and the
    /// handlers they attach: watermark painting, confirming, and opening and closing the
    /// drop-down list of suggested entries.
    /// </summary>
    internal partial class AdvancedTextBox : TextBox
    {
        /// <summary>
        /// These three values identify this class in the ErrorF.Show calls below.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedTextBox";
        private const string cTitle = "Fabrikam-EVRATIX";

        private FormWFocus frmDropDown;
        private AdvancedDataGridView lv;
        private AdvancedTextBox SearchTextBox;
        private AdvancedButton DropDownButton;
        private AdvancedButton ConfirmButton;
        private AdvancedButton ButtonClose;
        private AdvancedButton ButtonFixed;
        private MouseCapture MouseFilter;
        private TouchCapture TouchFilter;
        private Panel WaterMarkContainer;
        private PictureBox PictureBox;
        private ToolTip ToolTipObj;
        /// <summary>
        /// Set only while CloseDropDown is closing the list form, so a nested CloseDropDown call
        /// made during that Close returns at once.
        /// </summary>
        private bool IsClosing = false;
        private bool ValidateFocus = false;
        /// <summary>
        /// While set, the next text change does not open the list; AdvancedTextBox_TextChanged
        /// clears it after every change, so it covers one change only.
        /// </summary>
        private bool bClicked = false;
        /// <summary>
        /// Tells the drop-down button and Escape whether the list counts as open; CloseDropDown
        /// clears it, so the button click toggles between closing and opening.
        /// </summary>
        private bool bDropDown = false;
        private bool PaddingSet = false;
        private bool ParentSet = false;
        /// <summary>
        /// Becomes true only through the FirstText setter; until then the Enter handler captures
        /// the baseline and TextChanged skips the confirm comparison.
        /// </summary>
        private bool FirstTextSet = false;
        /// <summary>
        /// True while the text differs from the confirmed FirstText; the confirm button shows
        /// only then.
        /// </summary>
        private bool EnterMode = false;
        /// <summary>
        /// Baseline for the confirm comparison; it starts empty and is replaced on first focus.
        /// </summary>
        private string _FirstText = "";
        private bool _DropDownOpened = false;
        private AdvancedComboBoxItemsImageList _DropDownItems;

        private string _WaterMarkText = "";
        private Color _WaterMarkColor = Color.Gray;
        private Color _WaterMarkActiveColor = Color.LightGray;
        /// <summary>
        /// Starts null, and the watermark painter then falls back to the box's own Font.
        /// </summary>
        private Font _WaterMarkFont;
        private Padding _WaterMarkPadding = new Padding(0);
        private string _ToolTipText = "";
        private bool _SpecialBorder = false;
        private Color _BorderColor = Color.Gray;
        private bool _AllowAlphanumeric = true;
        private bool _IgnoreEnter = false;
        private bool _AllowEmptyConfirm = false;
        private bool _ShowConfirmButton = false;
        private Color _ConfirmBackColor = Color.White;
        private Color _ConfirmHoverBackColor = Color.FromArgb(204, 228, 247);
        private bool _ShowDropDown = true;
        private bool _DropDownSearchBox = false;
        private bool _DropDownCloseOption = false;
        private bool _DropDownFixedOption = false;
        private BorderSides _DropDownAlign = BorderSides.Bottom;
        private int _DropDownWidth = 200;
        private int _DropDownHeight = 200;
        private bool _AutoDropDownWidth = false;
        private Size _DropDownImageSize = new Size(32, 32);
        private bool _ShowDropDownImage = false;
        private bool _FitDropDownImage = false;
        private bool _UseDropDownFont = false;
        private Font _DropDownFont;
        private Font _DropDownDescriptionFont;
        private Color _DropDownDescriptionFontColor = Color.Transparent;
        private Color _DropDownFontColor = Color.Black;
        private Color _DropDownHoverFontColor = Color.Black;
        private Color _DropDownBackColor = Color.White;
        private Color _DropDownHoverBackColor = Color.FromArgb(204, 228, 247);
        private Color _DropDownBorderColor = Color.Gray;
        private Color _ArrowColor = Color.Gray;
        private Color _ArrowHoverColor = Color.FromArgb(46, 48, 50);
        private Color _ArrowSelectedColor = Color.FromArgb(82, 87, 90);
        private Color _ArrowBackColor = Color.White;
        private Color _ArrowHoverBackColor = Color.FromArgb(204, 228, 247);
        private Color _ArrowSelectedBackColor = Color.FromArgb(204, 228, 247);

        /// <summary>
        /// The watermark setters also invalidate the overlay panel when it exists, so a change
        /// shows at once; when the panel is null the value is only stored and is read at the next
        /// paint.
        /// </summary>
        [Category("Darstellung")]
        [Description("Bestimmt den Text, der bei leerem Textfeld angezeigt wird.")]
        public string WaterMarkText { get { return _WaterMarkText; } set { _WaterMarkText = value; OnPropertyChanged(null); OnWaterMarkTextChanged(null); if (WaterMarkContainer != null) WaterMarkContainer.Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Farbe des Wasserzeichens.")]
        public Color WaterMarkColor { get { return _WaterMarkColor; } set { _WaterMarkColor = value; OnPropertyChanged(null); OnWaterMarkColorChanged(null); if (WaterMarkContainer != null) WaterMarkContainer.Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Farbe des Wasserzeichens, solange das Textfeld den Fokus hat.")]
        public Color WaterMarkActiveColor { get { return _WaterMarkActiveColor; } set { _WaterMarkActiveColor = value; OnPropertyChanged(null); OnWaterMarkActiveColorChanged(null); if (WaterMarkContainer != null) WaterMarkContainer.Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftart des Wasserzeichens.")]
        public Font WaterMarkFont { get { return _WaterMarkFont; } set { _WaterMarkFont = value; OnPropertyChanged(null); OnWaterMarkFontChanged(null); if (WaterMarkContainer != null) WaterMarkContainer.Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt den Abstand des Wasserzeichens zum Rand.")]
        public Padding WaterMarkPadding { get { return _WaterMarkPadding; } set { _WaterMarkPadding = value; OnPropertyChanged(null); OnWaterMarkPaddingChanged(null); if (WaterMarkContainer != null) WaterMarkContainer.Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt den Text des Tooltips.")]
        public string ToolTipText { get { return _ToolTipText; } set { _ToolTipText = value; OnPropertyChanged(null); OnToolTipTextChanged(null); } }
        /// <summary>
        /// Unlike the watermark setters, these do not invalidate anything directly; any visible
        /// effect comes from code that reacts to the raised events or reads the value later.
        /// </summary>
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Schaltflächen ohne Rahmen am Rand anliegen.")]
        public bool SpecialBorder { get { return _SpecialBorder; } set { _SpecialBorder = value; OnPropertyChanged(null); OnSpecialBorderChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Rahmenfarbe.")]
        public Color BorderColor { get { return _BorderColor; } set { _BorderColor = value; OnPropertyChanged(null); OnBorderColorChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob neben Ziffern auch Buchstaben eingegeben werden dürfen.")]
        public bool AllowAlphanumeric { get { return _AllowAlphanumeric; } set { _AllowAlphanumeric = value; OnPropertyChanged(null); OnAllowAlphanumericChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Eingabetaste nichts bestätigt.")]
        public bool IgnoreEnter { get { return _IgnoreEnter; } set { _IgnoreEnter = value; OnPropertyChanged(null); OnIgnoreEnterChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob ein leerer Text bestätigt werden darf.")]
        public bool AllowEmptyConfirm { get { return _AllowEmptyConfirm; } set { _AllowEmptyConfirm = value; OnPropertyChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob nach einer Änderung die Bestätigen-Schaltfläche angezeigt wird.")]
        public bool ShowConfirmButton { get { return _ShowConfirmButton; } set { _ShowConfirmButton = value; OnPropertyChanged(null); OnShowConfirmButtonChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe der Bestätigen-Schaltfläche.")]
        public Color ConfirmBackColor { get { return _ConfirmBackColor; } set { _ConfirmBackColor = value; OnPropertyChanged(null); OnConfirmBackColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe der Bestätigen-Schaltfläche unter der Maus.")]
        public Color ConfirmHoverBackColor { get { return _ConfirmHoverBackColor; } set { _ConfirmHoverBackColor = value; OnPropertyChanged(null); OnConfirmHoverBackColorChanged(null); } }
        /// <summary>
        /// AdvancedTextBox_TextChanged tests this before opening the list on typing; the drop-down
        /// button handler does not test it.
        /// </summary>
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Vorschlagsliste angezeigt wird, sobald Einträge vorhanden sind.")]
        public bool ShowDropDown { get { return _ShowDropDown; } set { _ShowDropDown = value; OnPropertyChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Vorschlagsliste ein Suchfeld hat.")]
        public bool DropDownSearchBox { get { return _DropDownSearchBox; } set { _DropDownSearchBox = value; OnPropertyChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Vorschlagsliste eine Schließen-Schaltfläche hat.")]
        public bool DropDownCloseOption { get { return _DropDownCloseOption; } set { _DropDownCloseOption = value; OnPropertyChanged(null); OnDropDownCloseOptionChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Vorschlagsliste angeheftet werden kann.")]
        public bool DropDownFixedOption { get { return _DropDownFixedOption; } set { _DropDownFixedOption = value; OnPropertyChanged(null); OnDropDownFixedOptionChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt, an welcher Seite die Vorschlagsliste geöffnet wird.")]
        public BorderSides DropDownAlign { get { return _DropDownAlign; } set { _DropDownAlign = value; OnPropertyChanged(null); OnDropDownAlignChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt die Breite der Vorschlagsliste.")]
        public int DropDownWidth { get { return _DropDownWidth; } set { _DropDownWidth = value; OnPropertyChanged(null); OnDropDownWidthChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt die maximale Höhe der Vorschlagsliste.")]
        public int DropDownHeight { get { return _DropDownHeight; } set { _DropDownHeight = value; OnPropertyChanged(null); OnDropDownHeightChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob sich die Breite der Vorschlagsliste nach den Einträgen richtet.")]
        public bool AutoDropDownWidth { get { return _AutoDropDownWidth; } set { _AutoDropDownWidth = value; OnPropertyChanged(null); OnAutoDropDownWidthChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Größe der Bilder in der Vorschlagsliste.")]
        public Size DropDownImageSize { get { return _DropDownImageSize; } set { _DropDownImageSize = value; OnPropertyChanged(null); OnDropDownImageSizeChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Bilder der Einträge angezeigt werden.")]
        public bool ShowDropDownImage { get { return _ShowDropDownImage; } set { _ShowDropDownImage = value; OnPropertyChanged(null); OnShowDropDownImageChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Bilder auf DropDownImageSize gebracht werden.")]
        public bool FitDropDownImage { get { return _FitDropDownImage; } set { _FitDropDownImage = value; OnPropertyChanged(null); OnFitDropDownImageChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Vorschlagsliste DropDownFont statt der Schrift des Textfeldes nutzt.")]
        public bool UseDropDownFont { get { return _UseDropDownFont; } set { _UseDropDownFont = value; OnPropertyChanged(null); OnUseDropDownFontChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftart der Vorschlagsliste.")]
        public Font DropDownFont { get { return _DropDownFont; } set { _DropDownFont = value; OnPropertyChanged(null); OnDropDownFontChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftart der Beschreibungen.")]
        public Font DropDownDescriptionFont { get { return _DropDownDescriptionFont; } set { _DropDownDescriptionFont = value; OnPropertyChanged(null); OnDropDownDescriptionFontChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftfarbe der Beschreibungen; Transparent nimmt DropDownFontColor.")]
        public Color DropDownDescriptionFontColor { get { return _DropDownDescriptionFontColor; } set { _DropDownDescriptionFontColor = value; OnPropertyChanged(null); OnDropDownDescriptionFontColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftfarbe der Vorschlagsliste.")]
        public Color DropDownFontColor { get { return _DropDownFontColor; } set { _DropDownFontColor = value; OnPropertyChanged(null); OnDropDownFontColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftfarbe des Eintrags unter der Maus.")]
        public Color DropDownHoverFontColor { get { return _DropDownHoverFontColor; } set { _DropDownHoverFontColor = value; OnPropertyChanged(null); OnDropDownHoverFontColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe der Vorschlagsliste.")]
        public Color DropDownBackColor { get { return _DropDownBackColor; } set { _DropDownBackColor = value; OnPropertyChanged(null); OnDropDownBackColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe des Eintrags unter der Maus.")]
        public Color DropDownHoverBackColor { get { return _DropDownHoverBackColor; } set { _DropDownHoverBackColor = value; OnPropertyChanged(null); OnDropDownHoverBackColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Rahmenfarbe der Vorschlagsliste.")]
        public Color DropDownBorderColor { get { return _DropDownBorderColor; } set { _DropDownBorderColor = value; OnPropertyChanged(null); OnDropDownBorderColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Farbe des Pfeils.")]
        public Color ArrowColor { get { return _ArrowColor; } set { _ArrowColor = value; OnPropertyChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Farbe des Pfeils unter der Maus.")]
        public Color ArrowHoverColor { get { return _ArrowHoverColor; } set { _ArrowHoverColor = value; OnPropertyChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Farbe des Pfeils bei geöffneter Liste.")]
        public Color ArrowSelectedColor { get { return _ArrowSelectedColor; } set { _ArrowSelectedColor = value; OnPropertyChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe des Pfeils.")]
        public Color ArrowBackColor { get { return _ArrowBackColor; } set { _ArrowBackColor = value; OnPropertyChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe des Pfeils unter der Maus.")]
        public Color ArrowHoverBackColor { get { return _ArrowHoverBackColor; } set { _ArrowHoverBackColor = value; OnPropertyChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe des Pfeils bei geöffneter Liste.")]
        public Color ArrowSelectedBackColor { get { return _ArrowSelectedBackColor; } set { _ArrowSelectedBackColor = value; OnPropertyChanged(null); } }

        /// <summary>
        /// With Content serialization the designer writes the entries into the existing collection
        /// instead of assigning a new one. TextChanged reads Count on every change, because &amp;
        /// does not short-circuit.
        /// </summary>
        [Category("Daten")]
        [Description("Bestimmt die Einträge der Vorschlagsliste.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AdvancedComboBoxItemsImageList DropDownItems { get { return _DropDownItems; } private set { _DropDownItems = value; } }
        /// <summary>
        /// The private setter also sets FirstTextSet, so any assignment, even of the same value,
        /// stops the Enter handler from capturing again.
        /// </summary>
        [Browsable(false)]
        public string FirstText { get { return _FirstText; } private set { _FirstText = value; FirstTextSet = true; OnFirstTextChanged(null); } }
        /// <summary>
        /// The setter raises the opened-changed notice on every assignment, which is why
        /// CloseDropDown tests the current value before clearing it.
        /// </summary>
        [Browsable(false)]
        public bool DropDownOpened { get { return _DropDownOpened; } private set { _DropDownOpened = value; OnDropDownOpenedChanged(null); } }

        /// <summary>
        /// Backing delegates for the events: the public events below add to and remove from these
        /// fields, and RaiseChanged invokes them through the On...Changed methods.
        /// </summary>
        private EventHandler AllowAlphanumericChangedEvent;
        private EventHandler AllowDigitsChangedEvent;
        private EventHandler AllowNumbersChangedEvent;
        private EventHandler AutoDropDownWidthChangedEvent;
        private EventHandler BorderColorChangedEvent;
        private EventHandler ConfirmBackColorChangedEvent;
        private EventHandler ConfirmHoverBackColorChangedEvent;
        private EventHandler ConfirmedTextEvent;
        private EventHandler DropDownAlignChangedEvent;
        private EventHandler DropDownBackColorChangedEvent;
        private EventHandler DropDownBaseColorChangedEvent;
        private EventHandler DropDownBorderColorChangedEvent;
        private EventHandler DropDownCloseOptionChangedEvent;
        private EventHandler DropDownDescriptionFontChangedEvent;
        private EventHandler DropDownDescriptionFontColorChangedEvent;
        private EventHandler DropDownFixedOptionChangedEvent;
        private EventHandler DropDownFontChangedEvent;
        private EventHandler DropDownFontColorChangedEvent;
        private EventHandler DropDownHeightChangedEvent;
        private EventHandler DropDownHoverBackColorChangedEvent;
        private EventHandler DropDownHoverFontColorChangedEvent;
        private EventHandler DropDownImageSizeChangedEvent;
        private EventHandler DropDownOpenedChangedEvent;
        private EventHandler DropDownWidthChangedEvent;
        private EventHandler EnterPressedEvent;
        private EventHandler FirstTextChangedEvent;
        private EventHandler FitDropDownImageChangedEvent;
        private EventHandler IgnoreEnterChangedEvent;
        private EventHandler IgnoreFocusChangedEvent;
        private EventHandler PropertyChangedEvent;
        private EventHandler ShowConfirmButtonChangedEvent;
        private EventHandler ShowDropDownImageChangedEvent;
        private EventHandler SpecialBorderChangedEvent;
        private EventHandler ToolTipTextChangedEvent;
        private EventHandler UseDropDownFontChangedEvent;
        private EventHandler WaterMarkActiveColorChangedEvent;
        private EventHandler WaterMarkColorChangedEvent;
        private EventHandler WaterMarkFontChangedEvent;
        private EventHandler WaterMarkPaddingChangedEvent;
        private EventHandler WaterMarkTextChangedEvent;
        public event EventHandler AllowDigitsChanged { add { AllowDigitsChangedEvent += value; } remove { AllowDigitsChangedEvent -= value; } }
        public event EventHandler AllowNumbersChanged { add { AllowNumbersChangedEvent += value; } remove { AllowNumbersChangedEvent -= value; } }
        public event EventHandler AutoDropDownWidthChanged { add { AutoDropDownWidthChangedEvent += value; } remove { AutoDropDownWidthChangedEvent -= value; } }
        public event EventHandler DropDownAlignChanged { add { DropDownAlignChangedEvent += value; } remove { DropDownAlignChangedEvent -= value; } }
        public event EventHandler DropDownBackColorChanged { add { DropDownBackColorChangedEvent += value; } remove { DropDownBackColorChangedEvent -= value; } }
        public event EventHandler EnterPressed { add { EnterPressedEvent += value; } remove { EnterPressedEvent -= value; } }
        public event EventHandler IgnoreEnterChanged { add { IgnoreEnterChangedEvent += value; } remove { IgnoreEnterChangedEvent -= value; } }
        public event EventHandler PropertyChanged { add { PropertyChangedEvent += value; } remove { PropertyChangedEvent -= value; } }
        public event EventHandler WaterMarkActiveColorChanged { add { WaterMarkActiveColorChangedEvent += value; } remove { WaterMarkActiveColorChangedEvent -= value; } }
        public event EventHandler WaterMarkColorChanged { add { WaterMarkColorChangedEvent += value; } remove { WaterMarkColorChangedEvent -= value; } }
        public event EventHandler WaterMarkFontChanged { add { WaterMarkFontChangedEvent += value; } remove { WaterMarkFontChangedEvent -= value; } }
        public event EventHandler WaterMarkPaddingChanged { add { WaterMarkPaddingChangedEvent += value; } remove { WaterMarkPaddingChangedEvent -= value; } }
        public event EventHandler WaterMarkTextChanged { add { WaterMarkTextChangedEvent += value; } remove { WaterMarkTextChangedEvent -= value; } }

        /// <summary>
        /// Each forwards its delegate to RaiseChanged, so a failing subscriber is reported instead
        /// of being thrown back into the property setter that called it.
        /// </summary>
        internal void OnDropDownCloseOptionChanged(EventArgs e) { RaiseChanged(DropDownCloseOptionChangedEvent, e); }
        internal void OnDropDownFixedOptionChanged(EventArgs e) { RaiseChanged(DropDownFixedOptionChangedEvent, e); }
        internal void OnDropDownWidthChanged(EventArgs e) { RaiseChanged(DropDownWidthChangedEvent, e); }
        internal void OnDropDownHeightChanged(EventArgs e) { RaiseChanged(DropDownHeightChangedEvent, e); }
        internal void OnDropDownImageSizeChanged(EventArgs e) { RaiseChanged(DropDownImageSizeChangedEvent, e); }
        internal void OnShowDropDownImageChanged(EventArgs e) { RaiseChanged(ShowDropDownImageChangedEvent, e); }
        internal void OnFitDropDownImageChanged(EventArgs e) { RaiseChanged(FitDropDownImageChangedEvent, e); }
        internal void OnUseDropDownFontChanged(EventArgs e) { RaiseChanged(UseDropDownFontChangedEvent, e); }
        internal void OnDropDownFontChanged(EventArgs e) { RaiseChanged(DropDownFontChangedEvent, e); }
        internal void OnDropDownDescriptionFontColorChanged(EventArgs e) { RaiseChanged(DropDownDescriptionFontColorChangedEvent, e); }
        internal void OnDropDownFontColorChanged(EventArgs e) { RaiseChanged(DropDownFontColorChangedEvent, e); }
        internal void OnDropDownHoverFontColorChanged(EventArgs e) { RaiseChanged(DropDownHoverFontColorChangedEvent, e); }
        internal void OnDropDownHoverBackColorChanged(EventArgs e) { RaiseChanged(DropDownHoverBackColorChangedEvent, e); }
        internal void OnDropDownBorderColorChanged(EventArgs e) { RaiseChanged(DropDownBorderColorChangedEvent, e); }
        internal void OnDropDownOpenedChanged(EventArgs e) { RaiseChanged(DropDownOpenedChangedEvent, e); }

        /// <summary>
        /// Invokes the given multicast delegate with this control as sender. A null delegate means
        /// no subscribers and does nothing. If a subscriber throws, the later subscribers in that
        /// delegate are not called, and the exception goes to ErrorF.Show at Console level instead
        /// of reaching the caller.
        /// </summary>
        private void RaiseChanged(EventHandler Handler, EventArgs e)
        {
            try
            {
                if (Handler != null)
                    Handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 2), ex, cTitle);
            }
        }

        /// <summary>
        /// Initialize runs before ShowWaterMark, and ShowWaterMark then takes the watermark branch
        /// if the text is still empty.
        /// </summary>
        public AdvancedTextBox()
        {
            Initialize();
            ShowWaterMark();
        }

        /// <summary>
        /// Shows the watermark panel over the whole box while the text is empty, and removes it
        /// once there is text.
        /// </summary>
        private void ShowWaterMark()
        {
            // Any empty text, including text cleared in code, brings the watermark back, and a
            // single character is enough to remove it.
            if (Text.Length == 0)
            {
                InitializeWaterMark();
                if (WaterMarkContainer != null)
                {
                    WaterMarkContainer.Dock = DockStyle.Fill;
                    // The panel's colour is copied from the box on each call, so a later BackColor
                    // change reaches the panel only on the next call here with empty text.
                    WaterMarkContainer.BackColor = BackColor;
                    // Repaints so that the text and colour follow the current property values and
                    // focus.
                    WaterMarkContainer.Invalidate();
                }
            }
            else
            {
                RemoveWaterMark();
            }
        }

        /// <summary>
        /// Draws WaterMarkText inside the panel minus WaterMarkPadding, choosing the colour by
        /// whether the box has focus at paint time.
        /// </summary>
        private void WaterMarkContainer_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color FontColor = Focused ? WaterMarkActiveColor : WaterMarkColor;
                // Example: a 200×24 panel with padding Left 4, Top 2, Right 6, Bottom 2 gives a
                // 190×20 rectangle at (4, 2), because Horizontal and Vertical are the left+right
                // and top+bottom sums.
                Rectangle Area = new Rectangle(WaterMarkPadding.Left, WaterMarkPadding.Top, WaterMarkContainer.Width - WaterMarkPadding.Horizontal, WaterMarkContainer.Height - WaterMarkPadding.Vertical);
                // Multiline boxes start the watermark at the top and single-line boxes centre it
                // vertically; WordBreak wraps long text within the rectangle's width.
                TextRenderer.DrawText(e.Graphics, WaterMarkText, WaterMarkFont ?? Font, Area, FontColor, TextFormatFlags.Left | (Multiline ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter) | TextFormatFlags.WordBreak);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Runs on every text change, typed or set in code, and updates the watermark, confirm
        /// button, padding and list for the new text, in that order.
        /// </summary>
        private void AdvancedTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ShowWaterMark();
                // Records whether any button exists before the confirm and list steps. The
                // comparison below checks only for at least one button, so adding the confirm
                // button while the drop-down button already exists leaves padding unchanged.
                bool Buttons = ConfirmButton != null | DropDownButton != null;

                // Text typed after the first focus differs from FirstText: offer the confirm button.
                if (FirstTextSet & Focused)
                {
                    // With false, CompareString compares ordinally and case-sensitively: FirstText
                    // "abc" and Text "ABC" differ and turn EnterMode on, and typing back to "abc"
                    // turns it off and removes the button.
                    EnterMode = Operators.CompareString(Text, FirstText, false) != 0;
                    if (EnterMode) InitializeConfirm(); else RemoveConfirm();
                }

                InitializeCombobox();
                // The text area makes room only when a button comes or goes.
                if (Buttons != (ConfirmButton != null | DropDownButton != null))
                    SetPadding();
                // The list opens, filtered by the current text, only while the box has focus and
                // bClicked is clear; all four operands are evaluated because & does not
                // short-circuit.
                if (ShowDropDown & Focused & !bClicked & DropDownItems.Count > 0)
                    OpenDropDown(Text);
                bClicked = false;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Captures the baseline on the first focus only, so later entries keep it and an edit is
        /// judged against the text present when the box was first entered.
        /// </summary>
        private void AdvancedTextBox_Enter(object sender, EventArgs e)
        {
            if (!FirstTextSet) FirstText = Text;
            // Repaints so the watermark switches to WaterMarkActiveColor now that the box has
            // focus.
            if (WaterMarkContainer != null) WaterMarkContainer.Invalidate();
        }

        private void AdvancedTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // A pinned list, with the fixed option on and its button selected, stays open when
                // focus leaves; in every other case the list closes.
                if (!(DropDownFixedOption && ButtonFixed != null && ButtonFixed.Selected))
                    CloseDropDown();
                // Repaints so the watermark goes back to WaterMarkColor once focus is gone.
                if (WaterMarkContainer != null) WaterMarkContainer.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Can be called when no list is open: each step checks for null, and bDropDown and the
        /// button state end up cleared either way.
        /// </summary>
        private void CloseDropDown()
        {
            if (IsClosing) return;
            if (frmDropDown != null)
            {
                // Set before Close so that a re-entrant call made while the form is closing
                // returns early.
                IsClosing = true;
                // A form whose handle was never created is not closed, only dropped.
                if (frmDropDown.IsHandleCreated) frmDropDown.Close();
                // With the field null, DropDownParent_LocationChanged no longer sees a visible
                // list.
                frmDropDown = null;
                IsClosing = false;
            }
            if (MouseFilter != null)
            {
                MouseFilter.StopFiltering();
                MouseFilter = null;
            }
            bDropDown = false;
            // Tested first so the opened-changed notice fires only on a real change from open to
            // closed.
            if (DropDownOpened) DropDownOpened = false;
            // Resets the drop-down button's Selected state to match the closed list.
            if (DropDownButton != null) DropDownButton.Selected = false;
        }

        /// <summary>
        /// Enter confirms the text (unless IgnoreEnter) and raises EnterPressed; with
        /// AllowAlphanumeric false only digits and control keys are taken.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base call runs first, so KeyDown subscribers see Enter before this method
            // suppresses it.
            base.OnKeyDown(e);
            // & binds tighter than |, so this reads as (Enter and single-line) or (Enter and
            // IgnoreEnter). Single-line boxes always swallow Enter, multiline boxes only with
            // IgnoreEnter. A multiline box without IgnoreEnter inserts a line break and confirms
            // nothing.
            if (e.KeyCode == Keys.Enter & !Multiline | e.KeyCode == Keys.Enter & IgnoreEnter)
            {
                // SuppressKeyPress also stops the KeyPress that would follow, so no line break or
                // beep comes from this Enter.
                e.SuppressKeyPress = true;
                // With IgnoreEnter, Enter is swallowed and nothing else happens; otherwise
                // EnterPressed is raised first and Confirm runs after it.
                if (!IgnoreEnter)
                {
                    OnEnterPressed(new EventArgs());
                    Confirm();
                }
            }
            else if (e.KeyCode == Keys.Escape & bDropDown)
                CloseDropDown();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // With AllowAlphanumeric false, letters, spaces and punctuation are rejected, while
            // control characters such as Backspace and Ctrl shortcuts pass. char.IsDigit accepts
            // any Unicode decimal digit, not only 0 to 9.
            if (!AllowAlphanumeric & !char.IsControl(e.KeyChar) & !char.IsDigit(e.KeyChar))
                e.Handled = true;
            // Handled is set before the base call, so KeyPress subscribers already see the key as
            // rejected.
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Confirms the same way Enter does, but without raising EnterPressed.
        /// </summary>
        private void ConfirmButton_MouseClick(object sender, MouseEventArgs e)
        {
            Confirm();
        }

        private void DropDownButton_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Toggles on bDropDown: a click while the list counts as open closes it, otherwise
                // the list opens.
                if (bDropDown)
                    CloseDropDown();
                else
                {
                    bClicked = false;
                    // Opens with an empty filter string, whereas typing passes the current Text.
                    OpenDropDown("");
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Moving the parent closes a visible list instead of moving the list with the box; a list
        /// form that exists but is hidden stays as it is.
        /// </summary>
        private void DropDownParent_LocationChanged(object sender, EventArgs e)
        {
            if (frmDropDown != null && frmDropDown.Visible)
                CloseDropDown();
        }

        private void DropDown_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the list. Enter with a current row is passed to LV_CellClick as a
            // click on column 0 of that row; Enter without a current row does nothing.
            if (e.KeyCode == Keys.Escape)
                CloseDropDown();
            else if (e.KeyCode == Keys.Enter && lv != null && lv.CurrentRow != null)
                LV_CellClick(lv, new DataGridViewCellEventArgs(0, lv.CurrentRow.Index));
        }

        private void DropDown_Paint(object sender, PaintEventArgs e)
        {
            // A 1-pixel DrawRectangle covers the pixel at x + width, so a 150×80 form gets a
            // border from (0,0) to (149,79) that stays inside the form; the using block disposes
            // the pen after each paint.
            using (Pen BorderPen = new Pen(DropDownBorderColor))
                e.Graphics.DrawRectangle(BorderPen, 0, 0, frmDropDown.Width - 1, frmDropDown.Height - 1);
        }

        private void LV_SelectionChanged(object sender, EventArgs e)
        {
            // Invalidating the whole grid makes every row redraw, not only the rows whose
            // selection changed.
            if (lv != null) lv.Invalidate();
        }

        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Down and Enter do nothing while the grid has no rows. Enter takes row 0, whichever
            // row is highlighted, while Escape closes the list.
            if (e.KeyCode == Keys.Down && lv != null && lv.Rows.Count > 0)
            {
                lv.Focus();
                // Makes the first row current in its last column so that arrow keys keep working
                // inside the grid once it has focus.
                lv.CurrentCell = lv.Rows[0].Cells[lv.Columns.Count - 1];
            }
            else if (e.KeyCode == Keys.Enter && lv != null && lv.Rows.Count > 0)
                LV_CellClick(lv, new DataGridViewCellEventArgs(0, 0));
            else if (e.KeyCode == Keys.Escape)
                CloseDropDown();
        }
    }
}
