/*
 * Holds the state, settings and events of an owner-drawn combo box, its border drawing and the
 * opening of its drop-down list. The private fields carry the hover and selection mode, the arrow
 * rectangle and the parts of the list window that each opening builds anew. Each public setting
 * stores its value and raises PropertyChanged and then its own change event. The settings that
 * affect the box also repaint it, while the list settings are read when the list is built. A click
 * goes to AdvancedComboBox_MouseClicked, which raises SplitButtonClicked, closes the open list
 * through DropDown_Deactivate, or calls OpenDropDown. OpenDropDown builds a borderless window with
 * a search box and a grid, fills the grid through SearchBox_TextChanged, sizes the window from the
 * row heights, places it beside the box by DropDownAlign and shows it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.VisualBasic.CompilerServices;
using Image = System.Drawing.Image;

namespace DrataTec.Controls
{
    /// <summary>
    /// The fields, properties and events the other pieces read, the border and the two further
    /// list styles, and the opening of the drop-down list on a click.
    /// </summary>
    internal partial class AdvancedComboBox : IControl
    {
        /// <summary>
        /// Every catch block in this class passes these three constants to ErrorF.Show, so that a
        /// logged exception names this class and project.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedComboBox";
        private const string cTitle = "Fabrikam-EVRATIX";

        /// <summary>
        /// Width of the arrow area at the side given by ArrowSide.
        /// </summary>
        private int intArrowButtonWidth = 20;
        /// <summary>
        /// DrawBorder reads this to choose the border. OpenDropDown sets it to Selected, and it
        /// starts at Default.
        /// </summary>
        private ComboBoxMode Mode = ComboBoxMode.Default;
        private int HoverID = -1;
        private bool HoverArrow = false;
        /// <summary>
        /// One-shot flag. Whichever of the three change handlers below sees it set clears it
        /// instead of repainting, so exactly one notification goes without a repaint.
        /// </summary>
        private bool DisableInvalidate = false;
        /// <summary>
        /// OpenDropDown sets this, and AdvancedComboBox_MouseClicked reads it to choose between
        /// closing the list and opening it. Unlike DropDownOpened, it raises no event.
        /// </summary>
        private bool bDropDown = false;
        /// <summary>
        /// Starts empty. MouseOnButton tests the cursor against it only while SplitButton is on.
        /// </summary>
        private Rectangle RectangleArrow = Rectangle.Empty;
        /// <summary>
        /// This field and the four after it are replaced by each OpenDropDown call. Every opening
        /// creates a new form, text box and grid.
        /// </summary>
        private FormWFocus frmDropDown;
        private AdvancedDataGridView lv;
        private AdvancedTextBox SearchTextBox;
        private AdvancedButton ButtonFixed;
        private MouseCapture MouseFilter;
        private ToolTip ToolTipObj;
        /// <summary>
        /// Starts at -1, a value no row index can have, before anything has been selected.
        /// </summary>
        private int _SelectedIndex = -1;
        private bool _DropDownOpened = false;

        /// <summary>
        /// The private setter keeps the collection object fixed from outside. Content serialization
        /// makes the designer write out the entries rather than assign a new collection.
        /// </summary>
        [Category("Daten")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Bestimmt die Einträge der Liste.")]
        public AdvancedComboBoxItemsImageList Items { get; private set; }
        /// <summary>
        /// Like Items, these sub-objects can't be replaced from outside. The designer stores only
        /// their inner settings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AdvancedLabel Title { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ImageBox ImageBox { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IColor BackColors { get; private set; }
        /// <summary>
        /// DrawBorder takes one of its four borders, Default, Hover, Selected or SelectedHover,
        /// according to Mode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IBorder Borders { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IColor ArrowBorderColors { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IColor ArrowBackColors { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IColor ArrowColors { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IColor TextColors { get; private set; }

        /// <summary>
        /// Set again by every paint that finds Value among the items, so it only notifies when it
        /// changes and leaves the repaint to the caller.
        /// </summary>
        [Browsable(false)]
        public int SelectedIndex { get { return _SelectedIndex; } set { if (_SelectedIndex == value) return; _SelectedIndex = value; OnPropertyChanged(null); OnSelectedIndexChanged(null); } }
        [Browsable(false)]
        public bool DropDownOpened { get { return _DropDownOpened; } private set { _DropDownOpened = value; OnDropDownOpenedChanged(null); } }
        private string _Value = "";
        private Constants.ComboBoxStyle _DropDownStyle = Constants.ComboBoxStyle.DropDownList;
        private bool _ShowText = true;
        private bool _ShowImage = true;
        private bool _ShowTitel = false;
        private string _TitelText = "";
        /// <summary>
        /// The field initializers create separate Font objects for each control instance.
        /// </summary>
        private Font _TitelFont = new Font("Segoe UI", 8f);
        private Constants.ButtonTextAlign _TitleAlign = Constants.ButtonTextAlign.Right;
        private bool _ShowLoading = false;
        private string _LoadingText = "";
        private Image _LoadingImage;
        private Color _LoadingFontColor = Color.Gray;
        private bool _SplitButton = false;
        private Constants.BorderSides _ArrowSide = Constants.BorderSides.Right;
        private Constants.BorderSides _ArrowAlign = Constants.BorderSides.Bottom;
        private bool _RoundedAntiAliasing = true;
        private Color _BaseColor = Color.FromArgb(0, 120, 215);
        private bool _SearchBox = false;
        private Constants.BorderSides _DropDownAlign = Constants.BorderSides.Bottom;
        /// <summary>
        /// With the default of 200 for both width and height, the list is 200 wide unless
        /// AutoDropDownWidth widens it to the box. Its height is the rows' total, capped at
        /// DropDownHeight.
        /// </summary>
        private int _DropDownWidth = 200;
        private int _DropDownHeight = 200;
        private bool _AutoDropDownWidth = false;
        private bool _DropDownFixedOption = false;
        private bool _DropDownCloseOption = false;
        private Size _DropDownImageSize = new Size(32, 32);
        private bool _FitDropDownImage = false;
        private bool _UseDropDownFont = false;
        private Font _DropDownFont = new Font("Segoe UI", 9f);
        private Font _DropDownDescriptionFont = new Font("Segoe UI", 8f);
        private Color _DropDownDescriptionFontColor = Color.Transparent;
        private Color _DropDownFontColor = Color.Black;
        private Color _DropDownHoverFontColor = Color.Black;
        private Color _DropDownBackColor = Color.White;
        private Color _DropDownHoverBackColor = Color.FromArgb(204, 228, 247);
        private Color _DropDownBorderColor = Color.Gray;

        [Category("Verhalten")]
        [Description("Bestimmt den ausgewählten Text.")]
        public string Value { get { return _Value; } set { _Value = value; OnPropertyChanged(null); OnValueChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt, wie die Auswahl gezeichnet wird.")]
        public Constants.ComboBoxStyle DropDownStyle { get { return _DropDownStyle; } set { _DropDownStyle = value; OnPropertyChanged(null); OnDropDownStyleChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob der Text der Auswahl angezeigt wird.")]
        public bool ShowText { get { return _ShowText; } set { _ShowText = value; OnPropertyChanged(null); OnShowTextChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Bild der Auswahl angezeigt wird.")]
        public bool ShowImage { get { return _ShowImage; } set { _ShowImage = value; OnPropertyChanged(null); OnShowImageChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob ein Titel angezeigt wird.")]
        public bool ShowTitel { get { return _ShowTitel; } set { _ShowTitel = value; OnPropertyChanged(null); OnShowTitelChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        [Description("Bestimmt den Text des Titels.")]
        public string TitelText { get { return _TitelText; } set { _TitelText = value; OnPropertyChanged(null); OnTitelTextChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftart des Titels.")]
        public Font TitelFont { get { return _TitelFont; } set { _TitelFont = value; OnPropertyChanged(null); OnTitelFontChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Ausrichtung des Titels.")]
        public Constants.ButtonTextAlign TitleAlign { get { return _TitleAlign; } set { _TitleAlign = value; OnPropertyChanged(null); OnTitleAlignChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob statt der Auswahl die Lade-Anzeige gezeichnet wird.")]
        public bool ShowLoading { get { return _ShowLoading; } set { _ShowLoading = value; OnPropertyChanged(null); OnShowLoadingChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        [Description("Bestimmt den Text der Lade-Anzeige.")]
        public string LoadingText { get { return _LoadingText; } set { _LoadingText = value; OnPropertyChanged(null); OnLoadingTextChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt das Bild der Lade-Anzeige.")]
        public Image LoadingImage { get { return _LoadingImage; } set { _LoadingImage = value; OnPropertyChanged(null); OnLoadingImageChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftfarbe der Lade-Anzeige.")]
        public Color LoadingFontColor { get { return _LoadingFontColor; } set { _LoadingFontColor = value; OnPropertyChanged(null); OnLoadingFontColorChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob nur der Pfeil die Liste öffnet und der Rest SplitButtonClicked auslöst.")]
        public bool SplitButton { get { return _SplitButton; } set { _SplitButton = value; OnPropertyChanged(null); OnSplitButtonChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt, an welcher Seite der Pfeil gezeichnet wird.")]
        public Constants.BorderSides ArrowSide { get { return _ArrowSide; } set { _ArrowSide = value; OnPropertyChanged(null); OnArrowSideChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt, wohin der Pfeil zeigt.")]
        public Constants.BorderSides ArrowAlign { get { return _ArrowAlign; } set { _ArrowAlign = value; OnPropertyChanged(null); OnArrowAlignChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob gerundete Ecken geglättet werden.")]
        public bool RoundedAntiAliasing { get { return _RoundedAntiAliasing; } set { _RoundedAntiAliasing = value; OnPropertyChanged(null); OnRoundedAntiAliasingChanged(null); Invalidate(); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Grundfarbe.")]
        public Color BaseColor { get { return _BaseColor; } set { _BaseColor = value; OnPropertyChanged(null); OnBaseColorChanged(null); Invalidate(); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Liste ein Suchfeld hat.")]
        public bool SearchBox { get { return _SearchBox; } set { _SearchBox = value; OnPropertyChanged(null); OnSearchBoxChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt, an welcher Seite die Liste geöffnet wird.")]
        public Constants.BorderSides DropDownAlign { get { return _DropDownAlign; } set { _DropDownAlign = value; OnPropertyChanged(null); OnDropDownAlignChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt die Breite der Liste.")]
        public int DropDownWidth { get { return _DropDownWidth; } set { _DropDownWidth = value; OnPropertyChanged(null); OnDropDownWidthChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt die maximale Höhe der Liste.")]
        public int DropDownHeight { get { return _DropDownHeight; } set { _DropDownHeight = value; OnPropertyChanged(null); OnDropDownHeightChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob sich die Breite der Liste nach den Einträgen richtet.")]
        public bool AutoDropDownWidth { get { return _AutoDropDownWidth; } set { _AutoDropDownWidth = value; OnPropertyChanged(null); OnAutoDropDownWidthChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Liste angeheftet werden kann.")]
        public bool DropDownFixedOption { get { return _DropDownFixedOption; } set { _DropDownFixedOption = value; OnPropertyChanged(null); OnDropDownFixedOptionChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Liste eine Schließen-Schaltfläche hat.")]
        public bool DropDownCloseOption { get { return _DropDownCloseOption; } set { _DropDownCloseOption = value; OnPropertyChanged(null); OnDropDownCloseOptionChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Größe der Bilder in der Liste.")]
        public Size DropDownImageSize { get { return _DropDownImageSize; } set { _DropDownImageSize = value; OnPropertyChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Zeilen so hoch wie DropDownImageSize werden.")]
        public bool FitDropDownImage { get { return _FitDropDownImage; } set { _FitDropDownImage = value; OnPropertyChanged(null); OnFitDropDownImageChanged(null); } }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Liste DropDownFont nutzt.")]
        public bool UseDropDownFont { get { return _UseDropDownFont; } set { _UseDropDownFont = value; OnPropertyChanged(null); OnUseDropDownFontChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftart der Liste.")]
        public Font DropDownFont { get { return _DropDownFont; } set { _DropDownFont = value; OnPropertyChanged(null); OnDropDownFontChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftart der Beschreibungen.")]
        public Font DropDownDescriptionFont { get { return _DropDownDescriptionFont; } set { _DropDownDescriptionFont = value; OnPropertyChanged(null); OnDropDownDescriptionFontChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftfarbe der Beschreibungen; Transparent nimmt DropDownFontColor.")]
        public Color DropDownDescriptionFontColor { get { return _DropDownDescriptionFontColor; } set { _DropDownDescriptionFontColor = value; OnPropertyChanged(null); OnDropDownDescriptionFontColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftfarbe der Liste.")]
        public Color DropDownFontColor { get { return _DropDownFontColor; } set { _DropDownFontColor = value; OnPropertyChanged(null); OnDropDownFontColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftfarbe des Eintrags unter der Maus.")]
        public Color DropDownHoverFontColor { get { return _DropDownHoverFontColor; } set { _DropDownHoverFontColor = value; OnPropertyChanged(null); OnDropDownHoverFontColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe der Liste.")]
        public Color DropDownBackColor { get { return _DropDownBackColor; } set { _DropDownBackColor = value; OnPropertyChanged(null); OnDropDownBackColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Hintergrundfarbe des Eintrags unter der Maus.")]
        public Color DropDownHoverBackColor { get { return _DropDownHoverBackColor; } set { _DropDownHoverBackColor = value; OnPropertyChanged(null); OnDropDownHoverBackColorChanged(null); } }
        [Category("Darstellung")]
        [Description("Bestimmt die Rahmenfarbe der Liste.")]
        public Color DropDownBorderColor { get { return _DropDownBorderColor; } set { _DropDownBorderColor = value; OnPropertyChanged(null); OnDropDownBorderColorChanged(null); } }

        /// <summary>
        /// These private delegate fields back the public events below, one field per event. A field
        /// is null while no handler is attached.
        /// </summary>
        private EventHandler FitDropDownImageChangedEvent;
        private EventHandler TitleAlignChangedEvent;
        private EventHandler UseDropDownFontChangedEvent;
        private EventHandler DropDownFontChangedEvent;
        private EventHandler DropDownBorderColorChangedEvent;
        private EventHandler DropDownBaseColorChangedEvent;
        private EventHandler RoundedAntiAliasingChangedEvent;
        private EventHandler BaseColorChangedEvent;
        private EventHandler SplitButtonClickedEvent;
        private EventHandler SplitButtonChangedEvent;
        private EventHandler ArrowSideChangedEvent;
        private EventHandler ArrowAlignChangedEvent;
        private EventHandler DropDownAlignChangedEvent;
        private EventHandler DropDownFixedOptionChangedEvent;
        private EventHandler DropDownCloseOptionChangedEvent;
        private EventHandler ShowTextChangedEvent;
        private EventHandler DropDownOpenedChangedEvent;
        private EventHandler DropDownDescriptionFontColorChangedEvent;
        private EventHandler TitelTextChangedEvent;
        private EventHandler TitelFontChangedEvent;
        private EventHandler ShowTitelChangedEvent;
        private EventHandler AutoDropDownWidthChangedEvent;
        private EventHandler LoadingFontColorChangedEvent;
        private EventHandler LoadingImageChangedEvent;
        private EventHandler SearchBoxChangedEvent;
        private EventHandler DropDownDescriptionFontChangedEvent;
        private EventHandler DropDownHoverFontColorChangedEvent;
        private EventHandler DropDownFontColorChangedEvent;
        private EventHandler ShowImageChangedEvent;
        private EventHandler DropDownHoverBackColorChangedEvent;
        private EventHandler SelectedIndexChangedEvent;
        private EventHandler ValueChangedEvent;
        private EventHandler DropDownStyleChangedEvent;
        private EventHandler DropDownHeightChangedEvent;
        private EventHandler DropDownWidthChangedEvent;
        private EventHandler DropDownBackColorChangedEvent;
        private EventHandler LoadingTextChangedEvent;
        private EventHandler ShowLoadingChangedEvent;
        /// <summary>
        /// Each event forwards add and remove to its own field with += and -=, so subscribers are
        /// combined into that field's delegate.
        /// </summary>
        public event EventHandler FitDropDownImageChanged { add { FitDropDownImageChangedEvent += value; } remove { FitDropDownImageChangedEvent -= value; } }
        public event EventHandler TitleAlignChanged { add { TitleAlignChangedEvent += value; } remove { TitleAlignChangedEvent -= value; } }
        public event EventHandler UseDropDownFontChanged { add { UseDropDownFontChangedEvent += value; } remove { UseDropDownFontChangedEvent -= value; } }
        public event EventHandler DropDownFontChanged { add { DropDownFontChangedEvent += value; } remove { DropDownFontChangedEvent -= value; } }
        public event EventHandler DropDownBorderColorChanged { add { DropDownBorderColorChangedEvent += value; } remove { DropDownBorderColorChangedEvent -= value; } }
        public event EventHandler DropDownBaseColorChanged { add { DropDownBaseColorChangedEvent += value; } remove { DropDownBaseColorChangedEvent -= value; } }
        public event EventHandler RoundedAntiAliasingChanged { add { RoundedAntiAliasingChangedEvent += value; } remove { RoundedAntiAliasingChangedEvent -= value; } }
        public event EventHandler BaseColorChanged { add { BaseColorChangedEvent += value; } remove { BaseColorChangedEvent -= value; } }
        /// <summary>
        /// Unlike the other events, this is raised by a click, from AdvancedComboBox_MouseClicked,
        /// not by a property change.
        /// </summary>
        public event EventHandler SplitButtonClicked { add { SplitButtonClickedEvent += value; } remove { SplitButtonClickedEvent -= value; } }
        public event EventHandler SplitButtonChanged { add { SplitButtonChangedEvent += value; } remove { SplitButtonChangedEvent -= value; } }
        public event EventHandler ArrowSideChanged { add { ArrowSideChangedEvent += value; } remove { ArrowSideChangedEvent -= value; } }
        public event EventHandler ArrowAlignChanged { add { ArrowAlignChangedEvent += value; } remove { ArrowAlignChangedEvent -= value; } }
        public event EventHandler DropDownAlignChanged { add { DropDownAlignChangedEvent += value; } remove { DropDownAlignChangedEvent -= value; } }
        public event EventHandler DropDownFixedOptionChanged { add { DropDownFixedOptionChangedEvent += value; } remove { DropDownFixedOptionChangedEvent -= value; } }
        public event EventHandler DropDownCloseOptionChanged { add { DropDownCloseOptionChangedEvent += value; } remove { DropDownCloseOptionChangedEvent -= value; } }
        public event EventHandler ShowTextChanged { add { ShowTextChangedEvent += value; } remove { ShowTextChangedEvent -= value; } }
        public event EventHandler DropDownOpenedChanged { add { DropDownOpenedChangedEvent += value; } remove { DropDownOpenedChangedEvent -= value; } }
        public event EventHandler DropDownDescriptionFontColorChanged { add { DropDownDescriptionFontColorChangedEvent += value; } remove { DropDownDescriptionFontColorChangedEvent -= value; } }
        public event EventHandler TitelTextChanged { add { TitelTextChangedEvent += value; } remove { TitelTextChangedEvent -= value; } }
        public event EventHandler TitelFontChanged { add { TitelFontChangedEvent += value; } remove { TitelFontChangedEvent -= value; } }
        public event EventHandler ShowTitelChanged { add { ShowTitelChangedEvent += value; } remove { ShowTitelChangedEvent -= value; } }
        public event EventHandler AutoDropDownWidthChanged { add { AutoDropDownWidthChangedEvent += value; } remove { AutoDropDownWidthChangedEvent -= value; } }
        public event EventHandler LoadingFontColorChanged { add { LoadingFontColorChangedEvent += value; } remove { LoadingFontColorChangedEvent -= value; } }
        public event EventHandler LoadingImageChanged { add { LoadingImageChangedEvent += value; } remove { LoadingImageChangedEvent -= value; } }
        public event EventHandler SearchBoxChanged { add { SearchBoxChangedEvent += value; } remove { SearchBoxChangedEvent -= value; } }
        public event EventHandler DropDownDescriptionFontChanged { add { DropDownDescriptionFontChangedEvent += value; } remove { DropDownDescriptionFontChangedEvent -= value; } }
        public event EventHandler DropDownHoverFontColorChanged { add { DropDownHoverFontColorChangedEvent += value; } remove { DropDownHoverFontColorChangedEvent -= value; } }
        public event EventHandler DropDownFontColorChanged { add { DropDownFontColorChangedEvent += value; } remove { DropDownFontColorChangedEvent -= value; } }
        public event EventHandler ShowImageChanged { add { ShowImageChangedEvent += value; } remove { ShowImageChangedEvent -= value; } }
        public event EventHandler DropDownHoverBackColorChanged { add { DropDownHoverBackColorChangedEvent += value; } remove { DropDownHoverBackColorChangedEvent -= value; } }
        public event EventHandler SelectedIndexChanged { add { SelectedIndexChangedEvent += value; } remove { SelectedIndexChangedEvent -= value; } }
        public event EventHandler ValueChanged { add { ValueChangedEvent += value; } remove { ValueChangedEvent -= value; } }
        public event EventHandler DropDownStyleChanged { add { DropDownStyleChangedEvent += value; } remove { DropDownStyleChangedEvent -= value; } }
        public event EventHandler DropDownHeightChanged { add { DropDownHeightChangedEvent += value; } remove { DropDownHeightChangedEvent -= value; } }
        public event EventHandler DropDownWidthChanged { add { DropDownWidthChangedEvent += value; } remove { DropDownWidthChangedEvent -= value; } }
        public event EventHandler DropDownBackColorChanged { add { DropDownBackColorChangedEvent += value; } remove { DropDownBackColorChangedEvent -= value; } }
        public event EventHandler LoadingTextChanged { add { LoadingTextChangedEvent += value; } remove { LoadingTextChangedEvent -= value; } }
        public event EventHandler ShowLoadingChanged { add { ShowLoadingChangedEvent += value; } remove { ShowLoadingChangedEvent -= value; } }

        /// <summary>
        /// True when the mouse is over the arrow area; without SplitButton the whole box counts.
        /// </summary>
        private bool MouseOnButton()
        {
            // With SplitButton off, the cursor isn't checked at all, so every point of the box
            // behaves as the arrow.
            if (!SplitButton) return true;
            // Cursor.Position is in screen coordinates. PointToClient converts it into this
            // control's coordinates before the test against RectangleArrow.
            return Function.Window.PointInRectangle(RectangleArrow, PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Draws the border that belongs to the current mode around the whole control.
        /// </summary>
        private void DrawBorder(object sender, Rectangle Rectangle, Graphics g)
        {
            try
            {
                Border Border;
                switch (Mode)
                {
                    // Hover and HoverArrow share Borders.Hover, so the border doesn't show whether
                    // the mouse is over the arrow or elsewhere on the box.
                    case ComboBoxMode.Hover: case ComboBoxMode.HoverArrow: Border = Borders.Hover; break;
                    case ComboBoxMode.Selected: Border = Borders.Selected; break;
                    case ComboBoxMode.SelectedHover: Border = Borders.SelectedHover; break;
                    // This branch covers Default and any Mode value not listed above.
                    default: Border = Borders.Default; break;
                }
                // An invisible border is skipped. A visible one is drawn on a rectangle built from
                // Size at 0,0 (a 120×24 control gives 0,0,120,24), whatever Rectangle the caller
                // passed.
                if (Border.Visible)
                    Border.Draw(this, new Rectangle(0, 0, Size.Width, Size.Height), g, Constants.DrawMode.None);
            }
            catch (Exception ex)
            {
                // The exception is logged to the debug console and goes no further, so painting
                // carries on without the border.
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// The box looks the same in all three styles; they differ in the list, whose rows carry
        /// the descriptions.
        /// </summary>
        private void DrawDropDownListDescriptionStyle(Graphics g, Point Location, Size Size)
        {
            // Only the list differs between the styles, so the box reuses the DropDownList drawing
            // unchanged.
            DrawDropDownListStyle(g, Location, Size);
        }

        /// <summary>
        /// Like the description style, this draws the box exactly as DropDownList does.
        /// </summary>
        private void DrawDropDownListCustomTextStyle(Graphics g, Point Location, Size Size)
        {
            DrawDropDownListStyle(g, Location, Size);
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            // If DisableInvalidate is set just before a change and two notifications follow, the
            // first clears the flag without repainting and the second repaints.
            if (DisableInvalidate) DisableInvalidate = false; else Invalidate();
        }

        private void Items_PropertyChanged(object sender, EventArgs e)
        {
            // This handler shares the flag with Items_ListChanged and Borders_PropertyChanged, so
            // whichever runs first consumes it.
            if (DisableInvalidate) DisableInvalidate = false; else Invalidate();
        }

        private void Borders_PropertyChanged(object sender, EventArgs e)
        {
            if (DisableInvalidate) DisableInvalidate = false; else Invalidate();
        }

        /// <summary>
        /// A click beside the arrow of a SplitButton raises SplitButtonClicked; any other click
        /// opens the list, or closes it when it is open.
        /// </summary>
        private void AdvancedComboBox_MouseClicked(object sender, MouseEventArgs e)
        {
            try
            {
                // The split check comes first, so with SplitButton on, a click beside the arrow
                // raises SplitButtonClicked even while the list is open and leaves the list as it
                // is. The non-short-circuit & still calls MouseOnButton when SplitButton is off,
                // and that call then returns true.
                if (SplitButton & !MouseOnButton())
                    OnSplitButtonClicked(new EventArgs());
                else if (bDropDown)
                    DropDown_Deactivate(this, new EventArgs());
                else
                    OpenDropDown();
            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Builds the list window below (or beside) the box, fills it through SearchBox_TextChanged
        /// and shows it; the list's handlers set Value and close it again.
        /// </summary>
        private void OpenDropDown()
        {
            try
            {
                // With no entries the method returns before touching bDropDown, Mode or
                // DropDownOpened, so the click changes nothing and raises no event.
                if (Items.Count == 0) return;
                bDropDown = true;
                // The border switches to Borders.Selected with the repaint at the end of this
                // method.
                Mode = ComboBoxMode.Selected;

                // Each opening creates a new form. Manual StartPosition makes WinForms use the
                // Location set below instead of placing the window itself.
                frmDropDown = new FormWFocus();
                frmDropDown.FormBorderStyle = FormBorderStyle.None;
                frmDropDown.StartPosition = FormStartPosition.Manual;
                frmDropDown.ShowInTaskbar = false;
                frmDropDown.BackColor = DropDownBackColor;
                // Deactivate fires when the window loses activation, such as on a click elsewhere,
                // and DropDown_Deactivate handles it.
                frmDropDown.Deactivate += DropDown_Deactivate;

                SearchTextBox = new AdvancedTextBox();
                SearchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
                SearchTextBox.WaterMarkText = "Suchen...";
                // UseDropDownFont picks DropDownFont, otherwise the Title label's font. The grid
                // rows make the same choice a few lines below.
                SearchTextBox.Font = UseDropDownFont ? DropDownFont : Title.Font;
                // The search box is always created, wired and added to the window. SearchBox only
                // decides whether it is visible and whether it takes space at the top.
                SearchTextBox.Visible = SearchBox;
                SearchTextBox.TextChanged += SearchBox_TextChanged;

                // Read-only, without headers, with no added or deleted rows and with single
                // full-row selection, the grid acts as a plain list. The handlers wired below
                // carry its scrolling, painting, clicks and hover.
                lv = new AdvancedDataGridView();
                lv.AllowUserToAddRows = false;
                lv.AllowUserToDeleteRows = false;
                lv.AllowUserToResizeRows = false;
                lv.ReadOnly = true;
                lv.ColumnHeadersVisible = false;
                lv.RowHeadersVisible = false;
                lv.BorderStyle = System.Windows.Forms.BorderStyle.None;
                lv.CellBorderStyle = DataGridViewCellBorderStyle.None;
                lv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                lv.MultiSelect = false;
                lv.BackgroundColor = DropDownBackColor;
                lv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                lv.RowsDefaultCellStyle.Font = UseDropDownFont ? DropDownFont : Title.Font;
                lv.RowsDefaultCellStyle.BackColor = DropDownBackColor;
                lv.RowsDefaultCellStyle.ForeColor = DropDownFontColor;
                lv.Scroll += LV_Scroll;
                lv.CellPainting += LV_CellPainting;
                lv.CellClick += LV_CellClick;
                lv.CellMouseMove += LV_CellMouseMove;
                lv.CellMouseLeave += LV_CellMouseLeave;

                // Called here by hand so that the grid has its rows before the loop below adds up
                // their heights.
                SearchBox_TextChanged(SearchTextBox, new EventArgs());

                // The sum starts at 2 and adds each row's height. For example, 3 rows of 22 pixels
                // give 2 + 66 = 68.
                int Height = 2;
                for (int i = 0; i <= lv.Rows.Count - 1; i++)
                    Height += lv.Rows[i].Height;
                // The grid starts below the search box and a 2-pixel gap, or 1 pixel from the top
                // when there is no search box.
                int Top = SearchBox ? SearchTextBox.Height + 2 : 1;
                // Continuing the example without a search box, 68 + 1 = 69 stays under the
                // DropDownHeight of 200, so the window is 69 high. Twelve rows of 22 would give
                // 267 and be capped at 200.
                frmDropDown.Size = new Size(AutoDropDownWidth ? Math.Max(Size.Width, DropDownWidth) : DropDownWidth, Math.Min(Height + Top, DropDownHeight));
                // The search box and the grid keep a 1-pixel margin from the window's left and
                // right edges. The grid also leaves 1 pixel at the bottom.
                SearchTextBox.Location = new Point(1, 1);
                SearchTextBox.Size = new Size(frmDropDown.Width - 2, SearchTextBox.Height);
                lv.Location = new Point(1, Top);
                // The grid takes the rest of the window: in the 69-high example it is 69 − 1 − 1 =
                // 67 high. In the capped case it is 198 high, and the remaining rows scroll.
                lv.Size = new Size(frmDropDown.Width - 2, frmDropDown.Height - Top - 1);
                frmDropDown.Controls.Add(SearchTextBox);
                frmDropDown.Controls.Add(lv);

                // Location is in the parent's client coordinates, so Parent.PointToScreen gives
                // the box's top-left corner on screen. Without a parent, the control maps its own
                // origin instead.
                Point Screen = Parent is object ? Parent.PointToScreen(Location) : PointToScreen(Point.Empty);
                // For a box at screen 100,300 that is 150×24 and a list that is 200×69, Top gives
                // 100,231, Left gives -100,300, Right gives 250,300, and Bottom or any other value
                // gives 100,324. The position is not kept inside the screen.
                switch (DropDownAlign)
                {
                    case Constants.BorderSides.Top: frmDropDown.Location = new Point(Screen.X, Screen.Y - frmDropDown.Height); break;
                    case Constants.BorderSides.Left: frmDropDown.Location = new Point(Screen.X - frmDropDown.Width, Screen.Y); break;
                    case Constants.BorderSides.Right: frmDropDown.Location = new Point(Screen.X + Size.Width, Screen.Y); break;
                    default: frmDropDown.Location = new Point(Screen.X, Screen.Y + Size.Height); break;
                }

                // Set before Show, so DropDownOpenedChanged handlers run while the window is not
                // yet visible.
                DropDownOpened = true;
                // Show with the control as owner opens the window non-modally, so this method
                // returns while the list stays open.
                frmDropDown.Show(this);
                // The repaint draws the Selected border that matches the Mode set above.
                Invalidate();
            }
            catch (Exception ex)
            {
                // As in DrawBorder, the exception is logged to the debug console and does not
                // propagate to the click handler.
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
    }
}
