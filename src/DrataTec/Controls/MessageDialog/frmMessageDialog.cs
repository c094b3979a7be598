/*
 * Builds and runs a modal-style message dialog on top of AdvancedForm, made of an icon, an
 * instruction line, a description, an optional list of clickable notification items, a footer with
 * text, icon and checkbox, and a row of buttons. The public properties only store values and raise
 * change events. Nothing is read from them until the Load event, where InitializeForm turns them
 * into visible controls and button clones, and then CheckSizeAndLocation measures every visible
 * part, sizes and centres the form, and places each control. SizeChanged calls
 * CheckSizeAndLocation again, but the Initialized flag keeps it idle until InitializeForm has
 * finished. A click on a button or a notification item records the choice in Result, CustomResult
 * or CustomResultItem and closes the form, so callers read those properties afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Controls.NotificationBox;
using DrataTec.Function;
using Window = DrataTec.Function.Window;
using Image = System.Drawing.Image;

namespace DrataTec.Controls.MessageDialog
{
    internal partial class frmMessageDialog : AdvancedForm
    {
        /// <summary>
        /// Passed with cClassName to every ErrorF.Show call in this class, so each reported
        /// exception names this project and class.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls.MessageDialog";
        private const string cClassName = "frmMessageDialog";

        /// <summary>
        /// Sets every backing field to its default first, then builds the runtime child controls in
        /// Initialize, and only then runs the designer code. Initialized is still false at that
        /// point, so the SizeChanged events raised by the designer's ClientSize and Size
        /// assignments reach CheckSizeAndLocation but leave the layout untouched.
        /// </summary>
        public frmMessageDialog() : base()
        {
            // Subscribed before InitializeComponent, so the designer's size assignments already
            // raise this handler. They are harmless only because Initialized is false until
            // InitializeForm completes.
            SizeChanged += frmMessageDialog_SizeChanged;
            Load += frmMessageDialog_Load;
            _MessageIcon = MessageDialogIcon.None;
            _Caption = "EVRATIX";
            _InstructionText = "EVRATIX";
            _CustomImage = null;
            _CustomButton = new List<string>();
            _Buttons = MessageDialogButton.OK;
            _Description = "";
            _FooterText = "";
            _FooterIcon = MessageDialogIcon.None;
            _CustomFooterImage = null;
            _FooterCheckBoxText = "";
            _FooterCheckBoxChecked = false;
            _FooterNextRow = false;
            // With these defaults and Buttons = OK, a dialog that nobody configures shows a single
            // OK button, no footer, no notification list and no icon image.
            _ShowNotificationBox = false;
            _CaptionFont = new Font("Segoe UI semibold", 9F, FontStyle.Regular, GraphicsUnit.Point);
            _NotificationContentFont = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            _NotificationHeaderFont = new Font("Segoe UI semibold", 10F, FontStyle.Regular, GraphicsUnit.Point);
            _NotificationContentColor = Color.Gray;
            _NotificationHeaderColor = Color.Black;
            _CustomResultItem = null;
            // Created empty here. InitializeForm appends one clone per button, and
            // CheckSizeAndLocation iterates it to measure and place the buttons.
            ListButtons = new List<AdvancedButton>();
            _Result = MessageDialogResult.None;
            // Must be false before Initialize and InitializeComponent run, because it is the only
            // guard that stops CheckSizeAndLocation from laying out a dialog whose buttons and
            // texts do not exist yet.
            Initialized = false;
            // Runs before InitializeComponent, so the image box, labels, checkbox and notification
            // box enter the Controls collection ahead of the designer's lblCaption. SetChildIndex
            // then moves lblCaption to the front.
            Initialize();
            InitializeComponent();
        }

        /// <summary>
  /// Ereignis, das beim Ändern der CustomResultItem-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler CustomResultItemChanged  // Ereignis, das beim Ändern der CustomResultItem-Eigenschaft ausgelöst wird
        {
            // Handlers are kept in the private delegate field CustomResultItemChangedEvent, and
            // OnCustomResultItemChanged invokes them. Every other event in this class follows the
            // same pattern with its own field and On… raiser.
            add
            {
                CustomResultItemChangedEvent += value;
            }

            remove
            {
                CustomResultItemChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der NotificationHeaderColor-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler NotificationHeaderColorChanged
        {
            add
            {
                NotificationHeaderColorChangedEvent += value;
            }

            remove
            {
                NotificationHeaderColorChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der NotificationContentColor-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler NotificationContentColorChanged
        {
            add
            {
                NotificationContentColorChangedEvent += value;
            }

            remove
            {
                NotificationContentColorChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der CaptionFont-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler CaptionFontChanged  // Ereignis, das beim Ändern der CaptionFont-Eigenschaft ausgelöst wird
        {
            add
            {
                CaptionFontChangedEvent += value;
            }

            remove
            {
                CaptionFontChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der ShowNotificationBox-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ShowNotificationBoxChanged  // Ereignis, das beim Ändern der ShowNotificationBox-Eigenschaft ausgelöst wird
        {
            add
            {
                ShowNotificationBoxChangedEvent += value;
            }

            remove
            {
                ShowNotificationBoxChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der Buttons-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ButtonsChanged
        {
            add
            {
                ButtonsChangedEvent += value;
            }

            remove
            {
                ButtonsChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der CustomImage-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler CustomImageChanged
        {
            add
            {
                CustomImageChangedEvent += value;
            }

            remove
            {
                CustomImageChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der MessageIcon-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler MessageIconChanged
        {
            add
            {
                MessageIconChangedEvent += value;
            }

            remove
            {
                MessageIconChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der Caption-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler CaptionChanged
        {
            add
            {
                CaptionChangedEvent += value;
            }

            remove
            {
                CaptionChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der InstructionText-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler InstructionTextChanged
        {
            add
            {
                InstructionTextChangedEvent += value;
            }

            remove
            {
                InstructionTextChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der Description-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DescriptionChanged
        {
            add
            {
                DescriptionChangedEvent += value;
            }

            remove
            {
                DescriptionChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der FooterText-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FooterTextChanged
        {
            add
            {
                FooterTextChangedEvent += value;
            }

            remove
            {
                FooterTextChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der FooterIcon-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FooterIconChanged
        {
            add
            {
                FooterIconChangedEvent += value;
            }

            remove
            {
                FooterIconChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der CustomFooterImage-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler CustomFooterImageChanged
        {
            add
            {
                CustomFooterImageChangedEvent += value;
            }

            remove
            {
                CustomFooterImageChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der FooterCheckBoxText-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FooterCheckBoxTextChanged
        {
            add
            {
                FooterCheckBoxTextChangedEvent += value;
            }

            remove
            {
                FooterCheckBoxTextChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der FooterCheckBoxChecked-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FooterCheckBoxCheckedChanged
        {
            add
            {
                FooterCheckBoxCheckedChangedEvent += value;
            }

            remove
            {
                FooterCheckBoxCheckedChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der FooterNextRow-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FooterNextRowChanged
        {
            add
            {
                FooterNextRowChangedEvent += value;
            }

            remove
            {
                FooterNextRowChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der NotificationHeaderFont-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler NotificationHeaderFontChanged
        {
            add
            {
                NotificationHeaderFontChangedEvent += value;
            }

            remove
            {
                NotificationHeaderFontChangedEvent -= value;
            }
        }

        /// <summary>
  /// Ereignis, das beim Ändern der NotificationContentFont-Eigenschaft ausgelöst wird.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler NotificationContentFontChanged
        {
            add
            {
                NotificationContentFontChangedEvent += value;
            }

            remove
            {
                NotificationContentFontChangedEvent -= value;
            }
        }



        /// <summary>
  /// Bestimmt das ausgewählte Element aus der Liste.
  /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Verhalten")]
        [Description("Bestimmt das ausgewählte Element aus der Liste.")]
        public NotificationItem CustomResultItem
        {
            // Filled in by NotificationBox_ItemClicked with the clicked item. The private setter
            // raises no event, and the value stays null when the dialog is closed any other way.
            get
            {
                return _CustomResultItem;
            }

            private set
            {
                _CustomResultItem = value;
            }
        }

        /// <summary>
  /// Bestimmt die Schriftfarbe für die Benachrichtigungsinhalt.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "Gray")]
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftfarbe für die Benachrichtigungsinhalt.")]
        public Color NotificationContentColor
        {
            get
            {
                return _NotificationContentColor;
            }

            // Like every public setter here, it stores the value, calls the base OnPropertyChanged
            // with null and raises its own event, without refreshing anything on screen.
            // InitializeForm copies the colour into NotificationBox.ItemFontColorContent at Load,
            // and only when ShowNotificationBox is true.
            set
            {
                _NotificationContentColor = value;
                OnPropertyChanged(null);
                OnNotificationContentColorChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt die Schriftfarbe für die Benachrichtigungsüberschrift.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "Black")]
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftfarbe für die Benachrichtigungsüberschrift.")]
        public Color NotificationHeaderColor
        {
            get
            {
                return _NotificationHeaderColor;
            }

            set
            {
                _NotificationHeaderColor = value;
                OnPropertyChanged(null);
                OnNotificationHeaderColorChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt die Schriftart für die Benachrichtigungsüberschrift.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftart für die Benachrichtigungsüberschrift.")]
        public Font NotificationHeaderFont
        {
            get
            {
                return _NotificationHeaderFont;
            }

            // Passed to NotificationBox.ItemFontHeader at Load. A later change is stored and
            // announced but not reapplied, since InitializeForm runs only from the Load handler.
            set
            {
                _NotificationHeaderFont = value;
                OnPropertyChanged(null);
                OnNotificationHeaderFontChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt die Schriftart für die Benachrichtigungsüberschrift.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftart für die Benachrichtigungsüberschrift.")]
        public Font NotificationContentFont
        {
            get
            {
                return _NotificationContentFont;
            }

            set
            {
                _NotificationContentFont = value;
                OnPropertyChanged(null);
                OnNotificationContentFontChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt die Schriftart für die Überschrift.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt die Schriftart für die Überschrift.")]
        public Font CaptionFont
        {
            get
            {
                return _CaptionFont;
            }

            // Applied to lblCaption at Load. A null value is stored as is and then handed to the
            // label when the form loads.
            set
            {
                _CaptionFont = value;
                OnPropertyChanged(null);
                OnCaptionFontChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt das Ergebnis.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(MessageDialogResult), "None")]
        [Category("Verhalten")]
        [Description("Bestimmt das Ergebnis.")]
        public MessageDialogResult Result
        {
            get
            {
                return _Result;
            }

            // The Yes and No results come from buttons tagged "Ja" and "Nein", and the Retry,
            // Ignore and Cancel results come from the German labels that InitializeForm assigns.
            set
            {
                // Raises no event. Button_Clicked sets it only for the OK, Retry, Ignore, Cancel,
                // Yes and No labels, so any other choice leaves it at its previous value.
                _Result = value;
            }
        }

        /// <summary>
  /// Bestimmt das benutzerdefinierte Ergebnis.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt das benutzerdefinierte Ergebnis.")]
        public string CustomResult
        {
            // The constructor never assigns this field, so it returns null until a notification
            // item is clicked or a button whose tag is not one of the known labels is clicked.
            get
            {
                return _CustomResult;
            }

            set
            {
                _CustomResult = value;
            }
        }

        /// <summary>
  /// Bestimmt einen Wert, welches angibt, ob eine Liste mit Schaltfläche angezeigt werden soll.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, welches angibt, ob eine Liste mit Schaltfläche angezeigt werden soll.")]
        public bool ShowNotificationBox
        {
            get
            {
                return _ShowNotificationBox;
            }

            // Read once at Load. When it is true, InitializeForm shows NotificationBox, copies the
            // four font and colour properties into it and subscribes to ItemClicked. Otherwise the
            // box is hidden and CheckSizeAndLocation reserves no space for it.
            set
            {
                _ShowNotificationBox = value;
                OnPropertyChanged(null);
                OnShowNotificationBoxChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt, ob die Fußzeilen in der nächsten Zeile angezeigt werden soll.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Fußzeilen in der nächsten Zeile angezeigt werden soll.")]
        public bool FooterNextRow
        {
            get
            {
                return _FooterNextRow;
            }

            // Switches the footer between two layouts. When false, the footer text or checkbox
            // shares the bottom band with the buttons. When true, the footer gets its own row
            // below the buttons, borBottom is drawn as a separator, and the height grows by that
            // row.
            set
            {
                _FooterNextRow = value;
                OnPropertyChanged(null);
                OnFooterNextRowChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt den Zustand des Kontrollkästchens.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt den Zustand des Kontrollkästchens.")]
        public bool FooterCheckBoxChecked
        {
            get
            {
                return _FooterCheckBoxChecked;
            }

            set
            {
                _FooterCheckBoxChecked = value;
                OnPropertyChanged(null);
                OnFooterCheckBoxCheckedChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt das Fußzeilen-Bildobjekt.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Verhalten")]
        [Description("Bestimmt das Fußzeilen-Bildobjekt.")]
        public ImageBox FooterImageBox
        {
            // Created in Initialize and exposed only for reading. InitializeForm sets its image
            // from FooterIcon, and CheckSizeAndLocation sizes it from ImageSize because
            // ImageChangeSize is set to true.
            get
            {
                return _FooterImageBox;
            }

            private set
            {
                _FooterImageBox = value;
            }
        }

        /// <summary>
  /// Bestimmt den Fußzeilen-Text.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Darstellung")]
        [Description("Bestimmt den Fußzeilen-Text.")]
        public string FooterText
        {
            get
            {
                return _FooterText;
            }

            // An empty or null value hides the footer title and footer image at Load. Any other
            // text shows both, even when FooterIcon is None.
            set
            {
                _FooterText = value;
                OnPropertyChanged(null);
                OnFooterTextChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt das Fußzeilen-Icon.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(MessageDialogIcon), "None")]
        [Category("Darstellung")]
        [Description("Bestimmt das Fußzeilen-Icon.")]
        public MessageDialogIcon FooterIcon
        {
            get
            {
                return _FooterIcon;
            }

            // Chooses the footer image only when FooterText is non-empty. None leaves
            // FooterImageBox.Image untouched, which stays null in a freshly built dialog, so no
            // footer image space is measured.
            set
            {
                _FooterIcon = value;
                OnPropertyChanged(null);
                OnFooterIconChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt das benutzerdefinierte Fußzeilen-Bild.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt das benutzerdefinierte Fußzeilen-Bild.")]
        public Image CustomFooterImage
        {
            get
            {
                return _CustomFooterImage;
            }

            set
            {
                _CustomFooterImage = value;
                OnPropertyChanged(null);
                OnCustomFooterImageChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt den Fußzeilen-Kontrollkästchen-Text.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Darstellung")]
        [Description("Bestimmt den Fußzeilen-Kontrollkästchen-Text.")]
        public string FooterCheckBoxText
        {
            get
            {
                return _FooterCheckBoxText;
            }

            set
            {
                _FooterCheckBoxText = value;
                OnPropertyChanged(null);
                OnFooterCheckBoxTextChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt das Fußzeilen-Textobjekt.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Verhalten")]
        [Description("Bestimmt das Fußzeilen-Textobjekt.")]
        public AdvancedLabel FooterTitle
        {
            get
            {
                return _FooterTitle;
            }

            private set
            {
                _FooterTitle = value;
            }
        }

        /// <summary>
  /// Bestimmt das Fußzeilen-Kontrollkästchen.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt das Fußzeilen-Kontrollkästchen.")]
        public AdvancedCheckBox FooterCheckBox
        {
            get
            {
                return _FooterCheckBox;
            }

            private set
            {
                _FooterCheckBox = value;
            }
        }

        /// <summary>
  /// Bestimmt die Beschreibung.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Darstellung")]
        [Description("Bestimmt die Beschreibung.")]
        public string Description
        {
            get
            {
                return _Description;
            }

            set
            {
                _Description = value;
                OnPropertyChanged(null);
                OnDescriptionChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt das Textobjekt für die Beschreibung.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Verhalten")]
        [Description("Bestimmt das Textobjekt für die Beschreibung.")]
        public AdvancedLabel DescriptionTitle
        {
            get
            {
                return _DescriptionTitle;
            }

            private set
            {
                _DescriptionTitle = value;
            }
        }

        /// <summary>
  /// Bestimmt eine Liste mit den benutzerdefinierten Schaltflächen ab.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Verhalten")]
        [Description("Bestimmt eine Liste mit den benutzerdefinierten Schaltflächen ab.")]
        public List<string> CustomButton
        {
            get
            {
                return _CustomButton;
            }

            // Only read when Buttons is Custom. Each string then becomes one button, in list order
            // from left to right. A null list throws in InitializeForm, and the catch there leaves
            // Initialized false, so no layout is done.
            set
            {
                _CustomButton = value;
            }
        }

        /// <summary>
  /// Bestimmt die zu anzeigenden Schaltflächen.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(MessageDialogButton), "OK")]
        [Category("Verhalten")]
        [Description("Bestimmt die zu anzeigenden Schaltflächen.")]
        public MessageDialogButton Buttons
        {
            get
            {
                return _Buttons;
            }

            // Read once at Load to decide which buttons InitializeForm clones. A change after Load
            // adds or removes nothing.
            set
            {
                _Buttons = value;
                OnPropertyChanged(null);
                OnButtonsChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt das benutzerdefinierte Bild.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Bestimmt das benutzerdefinierte Bild.")]
        public Image CustomImage
        {
            get
            {
                return _CustomImage;
            }

            set
            {
                _CustomImage = value;
                OnPropertyChanged(null);
                OnCustomImageChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt das Schaltflächen-Objekt.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Verhalten")]
        [Description("Bestimmt das Schaltflächen-Objekt.")]
        public AdvancedButton Button
        {
            // A template that is never added to Controls. Every visible button is a Clone of it
            // made in InitializeForm, so a change to it before Load reaches all the clones.
            get
            {
                return _Button;
            }

            private set
            {
                _Button = value;
            }
        }

        /// <summary>
  /// Bestimmt das Textobjekt.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Verhalten")]
        [Description("Bestimmt das Textobjekt.")]
        public AdvancedLabel InstructionTitle
        {
            get
            {
                return _InstructionTitle;
            }

            private set
            {
                _InstructionTitle = value;
            }
        }

        /// <summary>
  /// Bestimmt das Bildobjekt.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Verhalten")]
        [Description("Bestimmt das Bildobjekt.")]
        public ImageBox ImageBox
        {
            get
            {
                return _ImageBox;
            }

            private set
            {
                _ImageBox = value;
            }
        }

        /// <summary>
  /// Bestimmt den Mitteilungstext.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("EVRATIX")]
        [Category("Verhalten")]
        [Description("Bestimmt den Mitteilungstext.")]
        public string InstructionText
        {
            get
            {
                return _InstructionText;
            }

            // The constructor default is non-empty, so the instruction line is visible unless a
            // caller sets an empty string or null.
            set
            {
                _InstructionText = value;
                OnPropertyChanged(null);
                OnInstructionTextChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt die Überschrift.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("EVRATIX")]
        [Category("Darstellung")]
        [Description("Bestimmt die Überschrift.")]
        public string Caption
        {
            get
            {
                return _Caption;
            }

            // Copied at Load into both the form's Text and lblCaption. The width of lblCaption
            // plus 60 is the lower bound for the dialog width.
            set
            {
                _Caption = value;
                OnPropertyChanged(null);
                OnCaptionChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt das Icon.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(MessageDialogIcon), "None")]
        [Category("Darstellung")]
        [Description("Bestimmt das Icon.")]
        public MessageDialogIcon MessageIcon
        {
            get
            {
                return _MessageIcon;
            }

            // Decides both the form's Icon and the large image beside the texts. Custom takes
            // CustomImage, and None leaves the image box empty with zero measured size.
            set
            {
                _MessageIcon = value;
                OnPropertyChanged(null);
                OnMessageIconChanged(null);
            }
        }

        /// <summary>
  /// Bestimmt das Notification-Objekt.
  /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Verhalten")]
        [Description("Bestimmt das Notification-Objekt.")]
        public DrataTec.Controls.NotificationBox.NotificationBox NotificationBox
        {
            // Hosts the clickable notification items. Its Items collection is what
            // CheckSizeAndLocation counts for height and what NotificationBox_ItemClicked indexes
            // with the clicked item's ID.
            get
            {
                return _NotificationBox;
            }

            private set
            {
                _NotificationBox = value;
            }
        }



        /// <summary>
        /// Any exception thrown by a subscriber is caught and reported, so it never reaches the
        /// property setter that raised the event. Handlers added after the throwing one in the
        /// delegate list do not run.
        /// </summary>
        internal void OnCustomResultItemChanged(EventArgs e)
        {
            try
            {
                CustomResultItemChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                // The event raisers report through the Console message type, while the setup,
                // layout and click methods below use DebugConsole.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnNotificationHeaderColorChanged(EventArgs e)
        {
            try
            {
                NotificationHeaderColorChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnNotificationContentColorChanged(EventArgs e)
        {
            try
            {
                NotificationContentColorChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>
  /// Löst das <see cref="NotificationHeaderFontChanged"/>-Ereignis aus.
  /// </summary>
        /// <param name="e"> 
  /// Die Ereignisdaten. 
  /// </param>
        internal void OnNotificationHeaderFontChanged(EventArgs e)
        {
            try
            {
                NotificationHeaderFontChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnNotificationContentFontChanged(EventArgs e)
        {
            try
            {
                NotificationContentFontChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnCaptionFontChanged(EventArgs e)
        {
            try
            {
                CaptionFontChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>
  /// Löst das <see cref="ShowNotificationBoxChanged"/>-Ereignis aus.
  /// </summary>
        /// <param name="e"> 
  /// Die Ereignisdaten. 
  /// </param>
        internal void OnShowNotificationBoxChanged(EventArgs e)
        {
            try
            {
                ShowNotificationBoxChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnFooterNextRowChanged(EventArgs e)
        {
            try
            {
                FooterNextRowChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnFooterCheckBoxCheckedChanged(EventArgs e)
        {
            try
            {
                FooterCheckBoxCheckedChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnFooterTextChanged(EventArgs e)
        {
            try
            {
                FooterTextChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnFooterIconChanged(EventArgs e)
        {
            try
            {
                FooterIconChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnCustomFooterImageChanged(EventArgs e)
        {
            try
            {
                CustomFooterImageChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnFooterCheckBoxTextChanged(EventArgs e)
        {
            try
            {
                FooterCheckBoxTextChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnButtonsChanged(EventArgs e)
        {
            try
            {
                ButtonsChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnCustomImageChanged(EventArgs e)
        {
            try
            {
                CustomImageChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnInstructionTextChanged(EventArgs e)
        {
            try
            {
                InstructionTextChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnMessageIconChanged(EventArgs e)
        {
            try
            {
                MessageIconChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnCaptionChanged(EventArgs e)
        {
            try
            {
                CaptionChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        internal void OnDescriptionChanged(EventArgs e)
        {
            try
            {
                DescriptionChangedEvent?.Invoke(this, e);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>
        /// Backing fields for the runtime child controls that Initialize creates. Their properties
        /// have private setters, so only this class replaces them.
        /// </summary>
        private ImageBox _ImageBox;
        private ImageBox _FooterImageBox;
        private AdvancedLabel _InstructionTitle;
        private AdvancedLabel _DescriptionTitle;
        private AdvancedLabel _FooterTitle;
        private AdvancedCheckBox _FooterCheckBox;
        private AdvancedButton _Button;
        private DrataTec.Controls.NotificationBox.NotificationBox _NotificationBox;
        /// <summary>
        /// Holds the clones that InitializeForm creates, in the same left-to-right order they
        /// appear on the form. CheckSizeAndLocation walks it backwards to place them from the right
        /// edge.
        /// </summary>
        private List<AdvancedButton> ListButtons;

        /// <summary>
        /// Backing fields for the designer controls. The designer's property setters use MethodImpl
        /// Synchronized, so each assignment locks on the form instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblCaption")]
        private Label _lblCaption;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("colBoxBottom")]
        private ColorBox _colBoxBottom;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("borBottom")]
        private Border _borBottom;
        private MessageDialogIcon _MessageIcon;
        private string _Caption;
        private string _InstructionText;
        private Image _CustomImage;
        private List<string> _CustomButton;
        private MessageDialogButton _Buttons;
        private string _Description;
        private string _FooterText;
        private MessageDialogIcon _FooterIcon;
        private Image _CustomFooterImage;
        private string _FooterCheckBoxText;
        private bool _FooterCheckBoxChecked;
        private bool _FooterNextRow;
        private bool _ShowNotificationBox;
        private Font _CaptionFont;
        private Font _NotificationContentFont;
        private Font _NotificationHeaderFont;
        private Color _NotificationContentColor;
        private Color _NotificationHeaderColor;
        private NotificationItem _CustomResultItem;
        private MessageDialogResult _Result;
        private string _CustomResult;
        /// <summary>
        /// Becomes true only at the end of a successful InitializeForm. Until then every call to
        /// CheckSizeAndLocation measures and moves nothing.
        /// </summary>
        private bool Initialized;

        /// <summary>
        /// Delegate storage behind the public events. The add and remove accessors combine into
        /// these fields, and the On… methods invoke them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler CustomResultItemChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler NotificationHeaderColorChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler NotificationContentColorChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler CaptionFontChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ShowNotificationBoxChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ButtonsChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler CustomImageChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler MessageIconChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler CaptionChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler InstructionTextChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler DescriptionChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler FooterTextChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler FooterIconChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler CustomFooterImageChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler FooterCheckBoxTextChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler FooterCheckBoxCheckedChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler FooterNextRowChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler NotificationHeaderFontChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler NotificationContentFontChangedEvent;



        /// <summary>
        /// Creates the eight runtime child controls, sets their fixed styling and adds every one
        /// except the Button template to Controls. Content such as texts and images is left for
        /// InitializeForm. An exception here is only reported, so later controls in the sequence
        /// may stay null.
        /// </summary>
        private void Initialize()
        {
            try
            {
                // All controls are created before any of them is configured, so a failure in a
                // later configuration block still leaves every property non-null.
                ImageBox = new ImageBox();
                InstructionTitle = new AdvancedLabel();
                Button = new AdvancedButton();
                DescriptionTitle = new AdvancedLabel();
                FooterTitle = new AdvancedLabel();
                FooterCheckBox = new AdvancedCheckBox();
                FooterImageBox = new ImageBox();
                NotificationBox = new DrataTec.Controls.NotificationBox.NotificationBox();

                // AutoSize with middle-centre alignment lets the image box follow its image.
                // CheckSizeAndLocation later overrides the size with the measured image
                // dimensions.
                if (ImageBox is not null)
                {
                    var withBlock = ImageBox;
                    withBlock.UseAlign = true;
                    withBlock.Border.Visible = false;
                    withBlock.Visible = true;
                    withBlock.AutoSize = true;
                    withBlock.Align = ContentAlignment.MiddleCenter;
                    // Lists property names that this control is told to hide from the designer.
                    // The same pattern repeats for each child below.
                    withBlock.RemoveDesignerProperties = new string[] { "Image", "MouseClickEnabled", "Tag" };
                    Controls.Add(ImageBox);
                }

                if (InstructionTitle is not null)
                {
                    var withBlock1 = InstructionTitle;
                    withBlock1.Border.Visible = false;
                    withBlock1.Visible = true;
                    withBlock1.AutoSize = false;
                    withBlock1.MultiLine = true;
                    withBlock1.Align = ContentAlignment.TopLeft;
                    // The instruction line gets a larger, coloured font than the description, so
                    // CheckSizeAndLocation's measured height for it depends on this font as well
                    // as on the text.
                    withBlock1.Font = new Font("Segoe UI ", 12F, FontStyle.Regular, GraphicsUnit.Point);
                    withBlock1.FontColor = Color.FromArgb(31, 71, 159);
                    withBlock1.RemoveDesignerProperties = new string[] { "Tag", "Text" };
                    Controls.Add(InstructionTitle);
                }

                if (DescriptionTitle is not null)
                {
                    var withBlock2 = DescriptionTitle;
                    withBlock2.Border.Visible = false;
                    withBlock2.Visible = true;
                    withBlock2.AutoSize = false;
                    withBlock2.MultiLine = true;
                    withBlock2.Align = ContentAlignment.TopLeft;
                    withBlock2.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Point);
                    withBlock2.FontColor = Color.Black;
                    withBlock2.RemoveDesignerProperties = new string[] { "Tag", "Text" };
                    Controls.Add(DescriptionTitle);
                }

                // Configured but never added to Controls. Its padding of 10 left and right and 2
                // top and bottom is what the size formula in CheckSizeAndLocation adds to each
                // clone's measured text.
                if (Button is not null)
                {
                    var withBlock3 = Button;
                    withBlock3.Visible = true;
                    withBlock3.Padding = new Padding(10, 2, 10, 2);
                    withBlock3.RemoveDesignerProperties = new string[] { "Tag" };
                }

                if (FooterTitle is not null)
                {
                    var withBlock4 = FooterTitle;
                    withBlock4.Border.Visible = false;
                    withBlock4.Visible = true;
                    withBlock4.AutoSize = false;
                    withBlock4.MultiLine = true;
                    withBlock4.Align = ContentAlignment.TopLeft;
                    withBlock4.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
                    withBlock4.FontColor = Color.Black;
                    withBlock4.UseParentBackColor = false;
                    // Matches the 240,240,240 colour of the designer's colBoxBottom, so the footer
                    // text sits on the same grey band without a visible box around it.
                    withBlock4.BackColor = Color.FromArgb(240, 240, 240);
                    withBlock4.RemoveDesignerProperties = new string[] { "Tag", "Text" };
                    Controls.Add(FooterTitle);
                }

                if (FooterCheckBox is not null)
                {
                    var withBlock5 = FooterCheckBox;
                    withBlock5.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
                    withBlock5.FontColors.Default = Color.Black;
                    withBlock5.FontColors.Hover = Color.Black;
                    withBlock5.FontColors.Selected = Color.Black;
                    withBlock5.FontColors.SelectedHover = Color.Black;
                    withBlock5.UseParentBackColor = false;
                    withBlock5.BackColor = Color.FromArgb(240, 240, 240);
                    // The checkbox, like the footer title and footer image box, does not inherit
                    // the parent's back colour. It uses the same fixed grey so it blends into the
                    // footer band.
                    withBlock5.InnerStyle = CheckBoxInnerStyles.Hook;
                    withBlock5.CheckedThickness = 10;
                    withBlock5.CheckedSize = new Size(13, 13);
                    withBlock5.RemoveDesignerProperties = new string[] { "Tag", "Text" };
                    Controls.Add(FooterCheckBox);
                }

                if (FooterImageBox is not null)
                {
                    var withBlock6 = FooterImageBox;
                    withBlock6.UseAlign = true;
                    withBlock6.Border.Visible = false;
                    withBlock6.Visible = true;
                    withBlock6.AutoSize = false;
                    withBlock6.Align = ContentAlignment.MiddleCenter;
                    // With ImageChangeSize true, CheckSizeAndLocation measures the footer image as
                    // the fixed 16 by 16 ImageSize rather than the 32-pixel resource, so footer
                    // spacing stays small.
                    withBlock6.ImageChangeSize = true;
                    withBlock6.ImageSize = new Size(16, 16);
                    withBlock6.UseParentBackColor = false;
                    withBlock6.BackColor = Color.FromArgb(240, 240, 240);
                    withBlock6.RemoveDesignerProperties = new string[] { "Image", "MouseClickEnabled", "Tag" };
                    Controls.Add(FooterImageBox);
                }

                if (NotificationBox is not null)
                {
                    var withBlock7 = NotificationBox;
                    withBlock7.Border.Visible = false;
                    withBlock7.Visible = true;
                    // Items cannot be removed by the user and no separators are drawn. Height is
                    // computed by CheckSizeAndLocation, not by AutoSize.
                    withBlock7.AllowRemove = false;
                    withBlock7.AutoSize = false;
                    withBlock7.ShowSeperator = false;
                    Controls.Add(NotificationBox);
                }
            }

            catch (Exception ex)
            {
                // Reports the failure but keeps the form alive. The constructor then continues
                // with InitializeComponent.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>
        /// Copies the stored properties into the child controls and creates the button clones, then
        /// sets Initialized. It appends to ListButtons and Controls without clearing them, so each
        /// call adds another set of buttons. The only caller shown is the Load handler.
        /// </summary>
        private void InitializeForm()
        {
            try
            {
                if (ImageBox is not null)
                {
                    // Each case sets the form Icon from SystemIcons and a 32-pixel image for the
                    // image box. An enum value without a case leaves both unchanged.
                    switch (MessageIcon)
                    {
                        case MessageDialogIcon.Asterisk:
                            {
                                Icon = SystemIcons.Asterisk;
                                ImageBox.Image = My.Resources.Resources.asterisk_32;
                                break;
                            }

                        case MessageDialogIcon.Error:
                            {
                                Icon = SystemIcons.Error;
                                ImageBox.Image = My.Resources.Resources.error_32;
                                break;
                            }

                        case MessageDialogIcon.Exclamation:
                            {
                                Icon = SystemIcons.Exclamation;
                                ImageBox.Image = My.Resources.Resources.exclamation_32;
                                break;
                            }

                        case MessageDialogIcon.Hand:
                            {
                                Icon = SystemIcons.Hand;
                                ImageBox.Image = My.Resources.Resources.hand_32;
                                break;
                            }

                        case MessageDialogIcon.Information:
                            {
                                Icon = SystemIcons.Information;
                                ImageBox.Image = My.Resources.Resources.information_32;
                                break;
                            }

                        case MessageDialogIcon.None:
                            {
                                Icon = SystemIcons.Application;
                                ImageBox.Image = null;
                                break;
                            }

                        case MessageDialogIcon.Question:
                            {
                                Icon = SystemIcons.Question;
                                ImageBox.Image = My.Resources.Resources.question_32;
                                break;
                            }

                        case MessageDialogIcon.Warning:
                            {
                                Icon = SystemIcons.Warning;
                                ImageBox.Image = My.Resources.Resources.warning_32;
                                break;
                            }

                        // The form keeps the generic application icon while the dialog shows
                        // CustomImage. A null CustomImage gives the same empty image area as None.
                        case MessageDialogIcon.Custom:
                            {
                                Icon = SystemIcons.Application;
                                ImageBox.Image = CustomImage;
                                break;
                            }

                        // There is no shield resource, so the system shield icon is converted to a
                        // bitmap each time this case runs.
                        case MessageDialogIcon.Shield:
                            {
                                Icon = SystemIcons.Shield;
                                ImageBox.Image = SystemIcons.Shield.ToBitmap();
                                break;
                            }
                    }
                }

                // The form's own Text and the visible caption label both take the caption, since
                // the designer sets ShowIcon false and draws lblCaption itself.
                Text = Caption;
                lblCaption.Text = Caption;
                lblCaption.Font = CaptionFont;
                // Null is treated like an empty string, so both hide the label. The hidden label
                // later contributes zero width and height to the layout.
                if ((InstructionText ?? "") != "")
                {
                    if (InstructionTitle is not null)
                    {
                        InstructionTitle.Text = InstructionText;
                        InstructionTitle.Visible = true;
                    }
                }
                else if (InstructionTitle is not null)
                    InstructionTitle.Visible = false;
                if ((Description ?? "") != "")
                {
                    if (DescriptionTitle is not null)
                    {
                        DescriptionTitle.Text = Description;
                        DescriptionTitle.Visible = true;
                    }
                }
                else if (DescriptionTitle is not null)
                    DescriptionTitle.Visible = false;
                // The footer row appears only with non-empty FooterText. The separator borBottom
                // follows FooterNextRow here, and the checkbox block below sets it again by the
                // same rule, so it ends up visible only when FooterNextRow is true and at least
                // one of the two footer texts is non-empty.
                if ((FooterText ?? "") != "")
                {
                    if (FooterNextRow)
                        borBottom.Visible = true;
                    else
                        borBottom.Visible = false;
                    if (FooterTitle is not null)
                    {
                        FooterTitle.Text = FooterText;
                        FooterTitle.Visible = true;
                    }

                    if (FooterImageBox is not null)
                    {
                        // Uses the same 32-pixel resources as the main icon. They are drawn at 16
                        // by 16 because FooterImageBox has ImageChangeSize set with that
                        // ImageSize.
                        switch (FooterIcon)
                        {
                            case MessageDialogIcon.Asterisk:
                                {
                                    FooterImageBox.Image = My.Resources.Resources.asterisk_32;
                                    break;
                                }

                            case MessageDialogIcon.Error:
                                {
                                    FooterImageBox.Image = My.Resources.Resources.error_32;
                                    break;
                                }

                            case MessageDialogIcon.Exclamation:
                                {
                                    FooterImageBox.Image = My.Resources.Resources.exclamation_32;
                                    break;
                                }

                            case MessageDialogIcon.Hand:
                                {
                                    FooterImageBox.Image = My.Resources.Resources.hand_32;
                                    break;
                                }

                            case MessageDialogIcon.Information:
                                {
                                    FooterImageBox.Image = My.Resources.Resources.information_32;
                                    break;
                                }

                            // Leaves whatever image the footer box already holds. In a new dialog
                            // that is null, so CheckSizeAndLocation measures a zero footer image
                            // and the title starts 10 pixels to the right of the image box.
                            case MessageDialogIcon.None:
                                {
                                    break;
                                }

                            case MessageDialogIcon.Question:
                                {
                                    FooterImageBox.Image = My.Resources.Resources.question_32;
                                    break;
                                }

                            case MessageDialogIcon.Warning:
                                {
                                    FooterImageBox.Image = My.Resources.Resources.warning_32;
                                    break;
                                }

                            case MessageDialogIcon.Custom:
                                {
                                    FooterImageBox.Image = CustomFooterImage;
                                    break;
                                }

                            case MessageDialogIcon.Shield:
                                {
                                    FooterImageBox.Image = SystemIcons.Shield.ToBitmap();
                                    break;
                                }
                        }

                        // Shown whenever footer text exists, whatever the icon. Its space depends
                        // on Image being non-null in CheckSizeAndLocation, not on this flag.
                        FooterImageBox.Visible = true;
                    }
                }
                else
                {
                    // Without footer text the separator is cleared here, but the checkbox branch
                    // below may turn it back on when FooterNextRow is true.
                    borBottom.Visible = false;
                    if (FooterTitle is not null)
                        FooterTitle.Visible = false;
                    if (FooterImageBox is not null)
                        FooterImageBox.Visible = false;
                }

                // All four text states receive the same string, so the checkbox label does not
                // change on hover or selection.
                if ((FooterCheckBoxText ?? "") != "")
                {
                    if (FooterNextRow)
                        borBottom.Visible = true;
                    else
                        borBottom.Visible = false;
                    if (FooterCheckBox is not null)
                    {
                        FooterCheckBox.Texts.Default = FooterCheckBoxText;
                        FooterCheckBox.Texts.Hover = FooterCheckBoxText;
                        FooterCheckBox.Texts.Selected = FooterCheckBoxText;
                        FooterCheckBox.Texts.SelectedHover = FooterCheckBoxText;
                        FooterCheckBox.Visible = true;
                    }
                }
                else if (FooterCheckBox is not null)
                    FooterCheckBox.Visible = false;
                // Fonts and colours are copied only on this path, so changing them while
                // ShowNotificationBox is false has no visible effect.
                if (ShowNotificationBox)
                {
                    if (NotificationBox is not null)
                    {
                        var withBlock = NotificationBox;
                        withBlock.Visible = true;
                        withBlock.ItemFontHeader = NotificationHeaderFont;
                        withBlock.ItemFontContent = NotificationContentFont;
                        withBlock.ItemFontColorHeader = NotificationHeaderColor;
                        withBlock.ItemFontColorContent = NotificationContentColor;
                    }

                    // Subscribed once per InitializeForm call. Any earlier subscription stays, so
                    // a second call would make one click run the handler twice.
                    NotificationBox.ItemClicked += NotificationBox_ItemClicked;
                }
                else if (NotificationBox is not null)
                    NotificationBox.Visible = false;
                // Every case below follows the same steps: clone the template, give all three
                // title modes and the Tag the same label, hook Button_Clicked, then add the clone
                // to ListButtons and to Controls. The Tag, not the title, is what Button_Clicked
                // later maps to a result.
                AdvancedButton lvBtn;
                switch (Buttons)
                {
                    case MessageDialogButton.AbortRetryIgnore:
                        {
                            // In this case the clones are Wiederholen, Ignorieren and Abbrechen,
                            // giving Retry, Ignore and Cancel, in that order from left to right.
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Wiederholen";
                            lvBtn.HoverMode.Title.Text = "Wiederholen";
                            lvBtn.SelectMode.Title.Text = "Wiederholen";
                            lvBtn.Tag = "Wiederholen";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Ignorieren";
                            lvBtn.HoverMode.Title.Text = "Ignorieren";
                            lvBtn.SelectMode.Title.Text = "Ignorieren";
                            lvBtn.Tag = "Ignorieren";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Abbrechen";
                            lvBtn.HoverMode.Title.Text = "Abbrechen";
                            lvBtn.SelectMode.Title.Text = "Abbrechen";
                            lvBtn.Tag = "Abbrechen";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            break;
                        }

                    // One button per entry of CustomButton. An empty list creates no buttons, so
                    // lvSizeBtns keeps zero width and the right-to-left placement loop in
                    // CheckSizeAndLocation is skipped.
                    case MessageDialogButton.Custom:
                        {
                            // Computed once before the loop, so the loop bound is fixed at Count -
                            // 1. For three entries it runs with lvI = 0, 1 and 2.
                            var loopTo = CustomButton.Count - 1;
                            for (int lvI = 0, loopTo1 = loopTo; lvI <= loopTo1; lvI++)
                            {
                                lvBtn = Button.Clone();
                                lvBtn.DefaultMode.Title.Text = CustomButton[lvI];
                                lvBtn.HoverMode.Title.Text = CustomButton[lvI];
                                lvBtn.SelectMode.Title.Text = CustomButton[lvI];
                                lvBtn.Tag = CustomButton[lvI];
                                lvBtn.Click += Button_Clicked;
                                ListButtons.Add(lvBtn);
                                Controls.Add(lvBtn);
                            }

                            break;
                        }

                    // The case used by default. It is a single OK button that maps to
                    // MessageDialogResult.OK.
                    case MessageDialogButton.OK:
                        {
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "OK";
                            lvBtn.HoverMode.Title.Text = "OK";
                            lvBtn.SelectMode.Title.Text = "OK";
                            lvBtn.Tag = "OK";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            break;
                        }

                    case MessageDialogButton.OKCancel:
                        {
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "OK";
                            lvBtn.HoverMode.Title.Text = "OK";
                            lvBtn.SelectMode.Title.Text = "OK";
                            lvBtn.Tag = "OK";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Abbrechen";
                            lvBtn.HoverMode.Title.Text = "Abbrechen";
                            lvBtn.SelectMode.Title.Text = "Abbrechen";
                            lvBtn.Tag = "Abbrechen";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            break;
                        }

                    case MessageDialogButton.RetryCancel:
                        {
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Wiederholen";
                            lvBtn.HoverMode.Title.Text = "Wiederholen";
                            lvBtn.SelectMode.Title.Text = "Wiederholen";
                            lvBtn.Tag = "Wiederholen";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Abbrechen";
                            lvBtn.HoverMode.Title.Text = "Abbrechen";
                            lvBtn.SelectMode.Title.Text = "Abbrechen";
                            lvBtn.Tag = "Abbrechen";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            break;
                        }

                    case MessageDialogButton.YesNo:
                        {
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Ja";
                            lvBtn.HoverMode.Title.Text = "Ja";
                            lvBtn.SelectMode.Title.Text = "Ja";
                            lvBtn.Tag = "Ja";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Nein";
                            lvBtn.HoverMode.Title.Text = "Nein";
                            lvBtn.SelectMode.Title.Text = "Nein";
                            lvBtn.Tag = "Nein";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            break;
                        }

                    case MessageDialogButton.YesNoCancel:
                        {
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Ja";
                            lvBtn.HoverMode.Title.Text = "Ja";
                            lvBtn.SelectMode.Title.Text = "Ja";
                            lvBtn.Tag = "Ja";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Nein";
                            lvBtn.HoverMode.Title.Text = "Nein";
                            lvBtn.SelectMode.Title.Text = "Nein";
                            lvBtn.Tag = "Nein";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            lvBtn = Button.Clone();
                            lvBtn.DefaultMode.Title.Text = "Abbrechen";
                            lvBtn.HoverMode.Title.Text = "Abbrechen";
                            lvBtn.SelectMode.Title.Text = "Abbrechen";
                            lvBtn.Tag = "Abbrechen";
                            lvBtn.Click += Button_Clicked;
                            ListButtons.Add(lvBtn);
                            Controls.Add(lvBtn);
                            break;
                        }
                }

                // Reached only if nothing above threw. It switches on layout, and the
                // CheckSizeAndLocation call right after it in the Load handler does the first real
                // measurement.
                Initialized = true;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>
        /// Measures each visible part, derives the form's width and height from those measurements
        /// plus fixed margins, resizes and centres the form on its monitor's working area, and then
        /// positions every child. It runs at Load and on every SizeChanged. All sizes start as
        /// zero, so a hidden or empty part simply drops out of each maximum or sum.
        /// </summary>
        private void CheckSizeAndLocation()
        {
            try
            {
                var lvSizeLblCaption = new Size();
                var lvSizeBtns = new Size();
                var lvSizeImg = new Size();
                var lvSizeIns = new Size();
                var lvSizeDesc = new Size();
                var lvSizeFooterText = new Size();
                var lvSizeFooterImg = new Size();
                var lvSizeFooterCheck = new Size();
                var lvSizeNotification = new Size();
                // Until InitializeForm has set the flag, the method does nothing, which keeps the
                // designer's size changes during construction from laying out empty controls.
                if (Initialized)
                {
                    lvSizeLblCaption = lblCaption.Size;
                    int lvMaxWidth;
                    // A MaximumSize width of zero means no limit. Then each text block uses its
                    // own preferred width. Otherwise the blocks are fitted into that width and
                    // wrap.
                    if (MaximumSize.Width > 0)
                        lvMaxWidth = MaximumSize.Width;
                    else
                        lvMaxWidth = 0;
                    // A null image leaves lvSizeImg at 0 by 0. The instruction and description
                    // then start 10 pixels right of x 20 and are not centred against anything
                    // taller than themselves.
                    if (ImageBox.Image is not null)
                    {
                        if (ImageBox.ImageChangeSize)
                            lvSizeImg = new Size(ImageBox.ImageSize.Width, ImageBox.ImageSize.Height);
                        else
                            lvSizeImg = new Size(ImageBox.Image.Size.Width, ImageBox.Image.Size.Height);
                    }

                    // Sums the button widths with a 10-pixel gap each and keeps the tallest
                    // height. For a single OK clone measuring 60 by 30, the result is (0 + 60 +
                    // 10, 30) = (70, 30).
                    int loopTo = ListButtons.Count - 1;
                    for (int ix = 0, loopTo1 = loopTo; ix <= loopTo1; ix++)
                    {
                        if(lvSizeBtns.Height < ListButtons[ix].GetMaxHeight(textSpace: true, buttonSpace: true)) lvSizeBtns = new Size(lvSizeBtns.Width + ListButtons[ix].GetMaxWidth(textSpace: true, buttonSpace: true, withMaxWidth: false, style: ButtonStyles.Image) + 10, ListButtons[ix].GetMaxHeight(textSpace: true, buttonSpace: true));
                        else lvSizeBtns = new Size(lvSizeBtns.Width + ListButtons[ix].GetMaxWidth(textSpace: true, buttonSpace: true, withMaxWidth: false, style: ButtonStyles.Image) + 10, lvSizeBtns.Height);
                    }

                    // Adds 40 pixels of margin to the button row. The single-button example
                    // becomes 110 by 30.
                    lvSizeBtns = new Size(lvSizeBtns.Width + 40, lvSizeBtns.Height);
                    // With no width limit, the label's own preferred width is used. With a limit,
                    // the width is the maximum minus the left margin 20, the image width, the
                    // 10-pixel gap and a right margin 20. For MaximumSize.Width 500 and a 32-pixel
                    // image, that is 500 - 82 = 418.
                    if (InstructionTitle.Visible)
                    {
                        if (lvMaxWidth == 0)
                            lvSizeIns = new Size(InstructionTitle.GetMaxWidth(), 0);
                        else
                            lvSizeIns = new Size(lvMaxWidth - (20 + lvSizeImg.Width + 10 + 20), 0);
                        // The height is measured at the chosen width, so with a MaximumSize set,
                        // long text wraps and the height grows instead of the width.
                        lvSizeIns = new Size(lvSizeIns.Width, InstructionTitle.GetMaxHeight(textSpace: true, buttonSpace: true, maxWidth: lvSizeIns.Width, text: InstructionTitle.Text));
                    }

                    if (DescriptionTitle.Visible)
                    {
                        if (lvMaxWidth == 0)
                            lvSizeDesc = new Size(DescriptionTitle.GetMaxWidth(), 0);
                        else
                            lvSizeDesc = new Size(lvMaxWidth - (20 + lvSizeImg.Width + 10 + 20), 0);
                        lvSizeDesc = new Size(lvSizeDesc.Width, DescriptionTitle.GetMaxHeight(textSpace: true, buttonSpace: true, maxWidth: lvSizeDesc.Width, text: DescriptionTitle.Text));
                    }

                    if (FooterTitle.Visible)
                    {
                        if (lvMaxWidth == 0)
                            lvSizeFooterText = new Size(FooterTitle.GetMaxWidth(), 0);
                        else
                            lvSizeFooterText = new Size(lvMaxWidth - (20 + lvSizeImg.Width + 10 + 20), 0);
                        lvSizeFooterText = new Size(lvSizeFooterText.Width, FooterTitle.GetMaxHeight(textSpace: true, buttonSpace: true, maxWidth: lvSizeFooterText.Width, text: FooterTitle.Text));
                    }

                    // The checkbox uses its natural width and height and never wraps to
                    // MaximumSize.
                    if (FooterCheckBox.Visible)
                        lvSizeFooterCheck = new Size(FooterCheckBox.GetMaxWidth(), FooterCheckBox.GetMaxHeight());
                    // Height is a per-item height plus 5 pixels of spacing, times the item count.
                    // With 40-pixel items and 3 items it is 135. With no items it is 0, which adds
                    // nothing later.
                    if (NotificationBox.Visible)
                    {
                        if (lvMaxWidth == 0)
                            lvSizeNotification = new Size(NotificationBox.GetMaxWidth(), (NotificationBox.GetMaxHeight() + 5) * NotificationBox.Items.Count);
                        else
                            lvSizeNotification = new Size(lvMaxWidth - (20 + lvSizeImg.Width + 10 + 20), (NotificationBox.GetMaxHeight() + 5) * NotificationBox.Items.Count);
                    }

                    // Because ImageChangeSize is true for the footer box, this normally yields the
                    // 16 by 16 ImageSize whenever a footer image is set.
                    if (FooterImageBox.Image is not null)
                    {
                        if (FooterImageBox.ImageChangeSize)
                            lvSizeFooterImg = new Size(FooterImageBox.ImageSize.Width, FooterImageBox.ImageSize.Height);
                        else
                            lvSizeFooterImg = new Size(FooterImageBox.Image.Size.Width, FooterImageBox.Image.Size.Height);
                    }

                    // The width is the largest of several candidates, each with fixed margins.
                    // With the 60-pixel caption label this starts at 120. A 32-pixel image and a
                    // 200-pixel instruction give 32 + 200 + 10 + 60 = 302, which wins.
                    int lvWidth = lvSizeLblCaption.Width + 60;
                    if (lvWidth < lvSizeImg.Width + lvSizeIns.Width + 10 + 60)
                        lvWidth = lvSizeImg.Width + lvSizeIns.Width + 10 + 60;
                    if (lvWidth < lvSizeImg.Width + lvSizeNotification.Width + 60 + 10)
                        lvWidth = lvSizeImg.Width + lvSizeNotification.Width + 60 + 10;
                    // The 110-pixel button row from the earlier example needs 170. That is below
                    // 302, so the text width decides.
                    if (lvWidth < lvSizeBtns.Width + 60)
                        lvWidth = lvSizeBtns.Width + 60;
                    if (lvWidth < lvSizeImg.Width + lvSizeDesc.Width + 60 + 10)
                        lvWidth = lvSizeImg.Width + lvSizeDesc.Width + 60 + 10;
                    // On its own row the footer competes with the text blocks. Sharing the bottom
                    // band, its width is added to the whole button row plus an extra 20-pixel gap.
                    if (FooterNextRow)
                    {
                        if (lvWidth < lvSizeFooterText.Width + lvSizeFooterImg.Width + 60 + 10)
                            lvWidth = lvSizeFooterText.Width + lvSizeFooterImg.Width + 60 + 10;
                        if (lvWidth < lvSizeFooterCheck.Width + 60 + 10)
                            lvWidth = lvSizeFooterCheck.Width + 60 + 10;
                    }
                    else
                    {
                        // For example, buttons 110 wide and footer text 150 with a 16-pixel image
                        // need 110 + 150 + 16 + 10 + 60 + 20 = 366.
                        if (lvWidth < lvSizeBtns.Width + lvSizeFooterText.Width + lvSizeFooterImg.Width + 10 + 60 + 20)
                            lvWidth = lvSizeBtns.Width + lvSizeFooterText.Width + lvSizeFooterImg.Width + 10 + 60 + 20;
                        if (lvWidth < lvSizeBtns.Width + lvSizeFooterCheck.Width + 10 + 60 + 20)
                            lvWidth = lvSizeBtns.Width + lvSizeFooterCheck.Width + 10 + 60 + 20;
                    }

                    // The body height starts at 32 and takes the tallest of the image and the
                    // instruction. The description counts here only when no instruction is shown,
                    // because it then sits beside the image instead of below the instruction.
                    int lvHeight = 32;
                    if (lvHeight < lvSizeImg.Height)
                        lvHeight = lvSizeImg.Height;
                    if (lvHeight < lvSizeIns.Height)
                        lvHeight = lvSizeIns.Height;
                    if (lvSizeIns.Height <= 0)
                    {
                        if (lvHeight < lvSizeDesc.Height)
                            lvHeight = lvSizeDesc.Height;
                    }

                    // Adds the fixed 77-pixel top area, the bottom band and a 20-pixel margin.
                    // Sharing the band, the band is as tall as the tallest of footer text, footer
                    // image and buttons. With buttons 30, text 15 and image 16, that adds 77 + 30
                    // + 20 = 127.
                    if (lvSizeFooterText.Width > 0)
                    {
                        if (!FooterNextRow)
                        {
                            if (lvSizeFooterText.Height < lvSizeFooterImg.Height)
                            {
                                if (lvSizeFooterImg.Height < lvSizeBtns.Height)
                                    lvHeight = lvHeight + (77 + lvSizeBtns.Height + 20);
                                else
                                    lvHeight = lvHeight + (77 + lvSizeFooterImg.Height + 20);
                            }
                            else if (lvSizeFooterText.Height < lvSizeBtns.Height)
                                lvHeight = lvHeight + (77 + lvSizeBtns.Height + 20);
                            else
                                lvHeight = lvHeight + (77 + lvSizeFooterText.Height + 20);
                        }
                        else
                            lvHeight = lvHeight + (77 + lvSizeBtns.Height + 20);
                    }
                    else if (!FooterNextRow)
                    {
                        if (lvSizeBtns.Height < lvSizeFooterCheck.Height)
                            lvHeight = lvHeight + (77 + lvSizeFooterCheck.Height + 20);
                        else
                            lvHeight = lvHeight + (77 + lvSizeBtns.Height + 20);
                    }
                    else
                        lvHeight = lvHeight + (77 + lvSizeBtns.Height + 20);
                    // With an instruction shown, the description stacks below it, so its height
                    // plus 10 is added. The running example with a 40-pixel description goes from
                    // 32 + 127 = 159 to 209.
                    if (lvSizeIns.Height > 0)
                    {
                        if (lvSizeDesc.Height > 0)
                            lvHeight = lvHeight + (lvSizeDesc.Height + 10);
                    }

                    // A footer on its own row adds its height plus 20. That is the taller of
                    // footer text and footer image, or otherwise the checkbox height. With text 15
                    // and image 16, that adds 36.
                    if (FooterNextRow)
                    {
                        if (lvSizeFooterText.Height > 0)
                        {
                            if (lvSizeFooterText.Height < lvSizeFooterImg.Height)
                                lvHeight = lvHeight + (lvSizeFooterImg.Height + 20);
                            else
                                lvHeight = lvHeight + (lvSizeFooterText.Height + 20);
                        }
                        else if (lvSizeFooterCheck.Height > 0)
                            lvHeight = lvHeight + (lvSizeFooterCheck.Height + 20);
                    }

                    // The notification list adds its height plus 15, for example 135 + 15 = 150
                    // for three 40-pixel items.
                    if (lvSizeNotification.Height > 0)
                        lvHeight = lvHeight + (lvSizeNotification.Height + 15);
                    // The size is changed only when it differs. Assigning Size raises SizeChanged,
                    // which calls this method again. That nested pass finds the size already
                    // matching and only positions the children, so the recursion stops after one
                    // level.
                    if (Size.Width != lvWidth | Size.Height != lvHeight)
                    {
                        // Size is the outer size of the form, so the pixel offsets measured from
                        // Size.Height below include any non-client area that AdvancedForm has.
                        Size = new Size(lvWidth, lvHeight);
                        var lvWorkingAreaSize = Window.GetWorkingAreaSize(Handle);
                        var lvWorkingAreaLocation = Window.GetWorkingAreaLocation(Handle);
                        // Centres the form in the working area of the monitor holding its handle.
                        // For a 1920 by 1040 area at 0,0 and a 302 by 209 form, X = 960 - 151 =
                        // 809 and Y = Math.Round(520 - 104.5) = 416.
                        Location = new Point((int)Math.Round(lvWorkingAreaLocation.X + (lvWorkingAreaSize.Width / 2d - Size.Width / 2d)), (int)Math.Round(lvWorkingAreaLocation.Y + (lvWorkingAreaSize.Height / 2d - Size.Height / 2d)));
                    }

                    // Positions from here on are fixed offsets. The caption sits at 12,9 and the
                    // image's top left at 20,53, just below the caption area.
                    lblCaption.Location = new Point(12, 9);
                    ImageBox.Location = new Point(20, 53);
                    ImageBox.Size = new Size(lvSizeImg.Width, lvSizeImg.Height);
                    // A text block taller than the image is top-aligned with it. Otherwise it is
                    // vertically centred against the image, for example a 22-pixel line beside a
                    // 32-pixel image lands at y = 53 + (16 - 11) = 58.
                    if (lvSizeImg.Height < lvSizeIns.Height)
                        InstructionTitle.Location = new Point(ImageBox.Location.X + ImageBox.Size.Width + 10, ImageBox.Location.Y);
                    else
                        InstructionTitle.Location = new Point(ImageBox.Location.X + ImageBox.Size.Width + 10, (int)Math.Round(ImageBox.Location.Y + (lvSizeImg.Height / 2d - lvSizeIns.Height / 2d)));
                    InstructionTitle.Size = new Size(lvSizeIns.Width, lvSizeIns.Height);
                    // The description goes 15 pixels below the instruction when one exists.
                    // Otherwise it takes the instruction's x position and is aligned against the
                    // image the same way.
                    if (lvSizeIns.Height > 0)
                        DescriptionTitle.Location = new Point(InstructionTitle.Location.X, InstructionTitle.Location.Y + InstructionTitle.Size.Height + 15);
                    else if (lvSizeImg.Height < lvSizeDesc.Height)
                        DescriptionTitle.Location = new Point(InstructionTitle.Location.X, ImageBox.Location.Y);
                    else
                        DescriptionTitle.Location = new Point(InstructionTitle.Location.X, (int)Math.Round(ImageBox.Location.Y + (lvSizeImg.Height / 2d - lvSizeDesc.Height / 2d)));
                    DescriptionTitle.Size = new Size(lvSizeDesc.Width, lvSizeDesc.Height);
                    // Both branches reduce to y = Size.Height - 30, because the height terms
                    // cancel. A 209-pixel form puts the footer image and title at y 179.
                    if (lvSizeFooterImg.Height < lvSizeFooterText.Height)
                    {
                        // The title's x is the footer image x plus the image's height plus 10.
                        // With the 16 by 16 footer image it starts at 20 + 16 + 10 = 46.
                        FooterImageBox.Location = new Point(ImageBox.Location.X, Size.Height - lvSizeFooterText.Height - 20 + (lvSizeFooterText.Height - 10));
                        FooterTitle.Location = new Point(FooterImageBox.Location.X + lvSizeFooterImg.Height + 10, Size.Height - lvSizeFooterText.Height - 20 + (lvSizeFooterText.Height - 10));
                    }
                    else
                    {
                        FooterImageBox.Location = new Point(ImageBox.Location.X, Size.Height - lvSizeFooterImg.Height - 20 + (lvSizeFooterImg.Height - 10));
                        FooterTitle.Location = new Point(FooterImageBox.Location.X + lvSizeFooterImg.Height + 10, Size.Height - lvSizeFooterImg.Height - 20 + (lvSizeFooterImg.Height - 10));
                    }

                    FooterImageBox.Size = new Size(lvSizeFooterImg.Width, lvSizeFooterImg.Height);
                    FooterTitle.Size = new Size(lvSizeFooterText.Width, lvSizeFooterText.Height);
                    // The checkbox uses the same cancelling formula, so it also ends up at y =
                    // Size.Height - 30 and x 20. This is the slot the footer title uses, and the
                    // two overlap when both footer texts are set.
                    FooterCheckBox.Location = new Point(ImageBox.Location.X, Size.Height - lvSizeFooterCheck.Height - 20 + (lvSizeFooterCheck.Height - 10));
                    FooterCheckBox.Size = new Size(lvSizeFooterCheck.Width, lvSizeFooterCheck.Height);
                    // The notification list is stacked 15 pixels below the description, or below
                    // the zero-height description at its computed position when the description is
                    // hidden.
                    NotificationBox.Location = new Point(DescriptionTitle.Location.X, DescriptionTitle.Location.Y + DescriptionTitle.Size.Height + 15);
                    NotificationBox.Size = new Size(lvSizeNotification.Width, lvSizeNotification.Height);
                    // The separator's height is the form height minus the footer row and 20, which
                    // places its bottom side above the footer row. For example 209 - 16 - 20 =
                    // 173.
                    if (borBottom.Visible)
                    {
                        if (lvSizeFooterText.Height > 0)
                        {
                            if (lvSizeFooterText.Height < lvSizeFooterImg.Height)
                                borBottom.Size = new Size(Size.Width, Size.Height - lvSizeFooterImg.Height - 20);
                            else
                                borBottom.Size = new Size(Size.Width, Size.Height - lvSizeFooterText.Height - 20);
                        }
                        else
                            borBottom.Size = new Size(Size.Width, Size.Height - lvSizeFooterCheck.Height - 20);
                    }

                    // Gives the grey bottom band its depth. With its own footer row it covers
                    // footer row + 20 plus buttons + 10, for example 16 + 20 + 30 + 10 = 76. When
                    // the row is shared it takes the larger of buttons + 15 and footer + 20, and
                    // with buttons 30 and image 16 that gives 45.
                    if (FooterNextRow)
                    {
                        if (lvSizeFooterText.Height > 0)
                        {
                            if (lvSizeFooterText.Height < lvSizeFooterImg.Height)
                                colBoxBottom.Wide = lvSizeFooterImg.Height + 20;
                            else
                                colBoxBottom.Wide = lvSizeFooterText.Height + 20;
                            colBoxBottom.Wide += lvSizeBtns.Height + 10;
                        }
                        else if (lvSizeFooterCheck.Height > 0)
                        {
                            colBoxBottom.Wide = lvSizeFooterCheck.Height + 20;
                            colBoxBottom.Wide += lvSizeBtns.Height + 15;
                        }
                        else
                            colBoxBottom.Wide = lvSizeBtns.Height + 15;
                    }
                    else if (lvSizeFooterText.Height > 0)
                    {
                        if (lvSizeFooterText.Height < lvSizeFooterImg.Height)
                        {
                            if (lvSizeFooterImg.Height < lvSizeBtns.Height)
                                colBoxBottom.Wide = lvSizeBtns.Height + 15;
                            else
                                colBoxBottom.Wide = lvSizeFooterImg.Height + 20;
                        }
                        else if (lvSizeFooterText.Height < lvSizeBtns.Height)
                            colBoxBottom.Wide = lvSizeBtns.Height + 15;
                        else
                            colBoxBottom.Wide = lvSizeFooterText.Height + 20;
                    }
                    else if (lvSizeFooterCheck.Height > 0)
                    {
                        if (lvSizeFooterCheck.Height < lvSizeBtns.Height)
                            colBoxBottom.Wide = lvSizeBtns.Height + 15;
                        else
                            colBoxBottom.Wide = lvSizeFooterCheck.Height + 20;
                    }
                    else
                        colBoxBottom.Wide = lvSizeBtns.Height + 15;

                    // An empty button list leaves the width at 0, since the 40-pixel margin is
                    // added only as part of the sum, which still exceeds 0. So this block runs
                    // even with no clones, but its loop then has nothing to place.
                    if (lvSizeBtns.Width > 0)
                    {
                        int lvX = 0;
                        int loopTo2 = ListButtons.Count - 1;
                        // Walks from the last button to the first, so the last button sits 10
                        // pixels from the right edge and each earlier one moves left by its width
                        // plus 10. Two 78-pixel buttons on a 302-pixel form land at x 214 and x
                        // 126.
                        for (int ix = loopTo2; ix >= 0; ix += -1)
                        {
                            if (lvSizeFooterText.Height > 0)
                            {
                                if (FooterNextRow)
                                {
                                    if (lvSizeFooterText.Height < lvSizeFooterImg.Height)
                                        ListButtons[ix].Location = new Point(Size.Width - lvX - 10 - ListButtons[ix].Width, Size.Height - ListButtons[ix].Size.Height - lvSizeFooterImg.Height - 20 - 10);
                                    else
                                        ListButtons[ix].Location = new Point(Size.Width - lvX - 10 - ListButtons[ix].Width, Size.Height - ListButtons[ix].Size.Height - lvSizeFooterText.Height - 20 - 10);
                                }
                                else
                                    ListButtons[ix].Location = new Point(Size.Width - lvX - 10 - ListButtons[ix].Width, Size.Height - ListButtons[ix].Size.Height - 10);
                            }
                            else if (FooterCheckBox.Visible)
                            {
                                if (FooterNextRow)
                                    ListButtons[ix].Location = new Point(Size.Width - lvX - 10 - ListButtons[ix].Width, Size.Height - ListButtons[ix].Size.Height - lvSizeFooterCheck.Height - 20 - 10);
                                else
                                    ListButtons[ix].Location = new Point(Size.Width - lvX - 10 - ListButtons[ix].Width, Size.Height - ListButtons[ix].Size.Height - 10);
                            }
                            else
                                ListButtons[ix].Location = new Point(Size.Width - lvX - 10 - ListButtons[ix].Width, Size.Height - ListButtons[ix].Size.Height - 10);
                            // Each button is sized to its text plus padding plus 10, with at least
                            // 78 pixels of width. Text 20 wide gives 20 + 20 + 10 = 50, so the
                            // width becomes 78. Text 60 wide gives 90.
                            if (ListButtons[ix].GetMaxWidth(textSpace: false, buttonSpace: false, withMaxWidth: false, style: ButtonStyles.Image) + ListButtons[ix].Padding.Left + ListButtons[ix].Padding.Right + 10 < 78)
                                ListButtons[ix].Size = new Size(78, ListButtons[ix].GetMaxHeight(textSpace: false, buttonSpace: false) + ListButtons[ix].Padding.Top + ListButtons[ix].Padding.Bottom);
                            else
                                ListButtons[ix].Size = new Size(ListButtons[ix].GetMaxWidth(textSpace: false, buttonSpace: false, withMaxWidth: false, style: ButtonStyles.Image) + ListButtons[ix].Padding.Left + ListButtons[ix].Padding.Right + 10, ListButtons[ix].GetMaxHeight(textSpace: false, buttonSpace: false) + ListButtons[ix].Padding.Top + ListButtons[ix].Padding.Bottom);
                            // The Location above was computed from the button's width before this
                            // resize. The offset added here uses the new width, and a later pass
                            // places the button with its settled size.
                            lvX = lvX + (ListButtons[ix].Size.Width + 10);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>
        /// Runs on every size change, including the ones this form causes itself. The Initialized
        /// check inside CheckSizeAndLocation is what makes the early calls harmless.
        /// </summary>
        private void frmMessageDialog_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>
        /// The order matters. InitializeForm must create the clones and set Initialized before
        /// CheckSizeAndLocation can measure anything. TopMost is cleared only after layout.
        /// </summary>
        private void frmMessageDialog_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeForm();
                CheckSizeAndLocation();
                TopMost = false;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>
        /// Treats a click on a notification item as the dialog's answer. Result is not changed, so
        /// it keeps its previous value, which is None unless something set it.
        /// </summary>
        private void NotificationBox_ItemClicked(object sender, NotificationItemEventArgs e, MouseEventArgs mouse)
        {
            try
            {
                // The event's ID is converted to an integer and used as an index into Items. An ID
                // that cannot be converted or is out of range throws, the catch reports it, and
                // the dialog stays open.
                CustomResult = NotificationBox.Items[Conversions.ToInteger(e.ID)].Header;
                CustomResultItem = NotificationBox.Items[Conversions.ToInteger(e.ID)];
                // Closes right after recording the choice, so the caller reads CustomResult and
                // CustomResultItem once the dialog has closed.
                Close();
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }

        /// <summary>
        /// Maps the clicked clone's Tag to a result and closes the dialog. A sender that is not an
        /// AdvancedButton, or a button without a Tag, throws. The catch reports it and the form
        /// stays open.
        /// </summary>
        private void Button_Clicked(object sender, EventArgs e)
        {
            try
            {
                var lvBtn = sender as AdvancedButton;
                // The comparison is done on the upper-cased tag, so "Abbrechen" matches the
                // ABBRECHEN case.
                var tag = Strings.UCase(lvBtn.Tag.ToString());
                switch (tag ?? "")
                {
                    case "OK":
                        {
                            Result = MessageDialogResult.OK;
                            break;
                        }

                    case "WIEDERHOLEN":
                        {
                            Result = MessageDialogResult.Retry;
                            break;
                        }

                    case "IGNORIEREN":
                        {
                            Result = MessageDialogResult.Ignore;
                            break;
                        }

                    case "ABBRECHEN":
                        {
                            Result = MessageDialogResult.Cancel;
                            break;
                        }

                    case "JA":
                        {
                            Result = MessageDialogResult.Yes;
                            break;
                        }

                    case "NEIN":
                        {
                            Result = MessageDialogResult.No;
                            break;
                        }

                    // Every tag not listed above lands here, that is every custom
                    // label. Result keeps whatever value it had, and CustomResult takes the tag
                    // exactly as written. A custom label that reads "Ja" or "ja" therefore yields
                    // Yes, not a CustomResult.
                    default:
                        {
                            CustomResult = lvBtn.Tag.ToString();
                            break;
                        }
                }

                // Reached after every known or custom tag, so any button click ends the dialog.
                Close();
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }
    }
}
