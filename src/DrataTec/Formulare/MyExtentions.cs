/*
 * Two borderless WinForms windows are defined here. The first is a top-most loading window
 * centered on screen. On load and on every resize it centers its label and animated image, then
 * fits its height to them. The second is a popup that shows without activation and stays anchored
 * to the bottom center of a parent form. It paints its own background and text and sizes itself to
 * the text. It closes after a set number of one-second timer ticks. Each handler catches its own
 * exceptions and reports them through ErrorF.Show, so errors never reach the message loop.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using DrataTec.Constants;
using static DrataTec.Function.ErrorF;
using static Microsoft.VisualBasic.CompilerServices.ProjectData;

namespace DrataTec.Formulare
{
    /// <summary>
    /// Loading window: borderless, top-most and centered on screen. Its layout is recomputed by
    /// CheckSizeAndLocation, and InfoText replaces both the label text and the window caption.
    /// </summary>
    [DesignerGenerated()]
    internal class frmLoading : Form
    {
        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when called from Dispose() and only if it
            // exists. base.Dispose sits in finally so the window handle is released even if
            // container disposal throws.
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Ändern kann im Windows Form-Designer erfolgen.
        // Verwenden Sie nicht den Code-Editor zum Ändern.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoading));
            lblInfo = new Label();
            imgLoading = new Controls.ImageBox();
            Border1 = new Components.Border();
            SuspendLayout();
            // 
            // lblInfo
            // 
            lblInfo.AutoSize = true;
            lblInfo.Font = new Font("Segoe UI Semibold", 11.0f);
            lblInfo.Location = new Point(93, 19);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(219, 20);
            lblInfo.TabIndex = 2;
            lblInfo.Text = "Plotverwaltung wird geladen...";
            // 
            // imgLoading
            // 
            imgLoading.AllowAnimate = true;
            imgLoading.Border.DrawingParent = null;
            imgLoading.Border.Visible = false;
            imgLoading.Image = My.Resources.Resources.TIFF_Loading2_Small_10s;
            imgLoading.ImageSize = new Size(230, 150);
            imgLoading.Location = new Point(71, 56);
            imgLoading.Name = "imgLoading";
            imgLoading.Parent = this;
            imgLoading.Size = new Size(253, 150);
            // 
            // Border1
            // 
            Border1.Color = Color.LightGray;
            Border1.DrawingParent = null;
            Border1.Name = "Border1";
            Border1.Parent = this;
            Border1.Visible = true;
            // 
            // frmLoading
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(243, 241, 239);
            ClientSize = new Size(410, 229);
            Controls.Add(imgLoading);
            Controls.Add(lblInfo);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = cClassName;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "... wird geladen...";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Designer-style wrapper around the field. The Synchronized setter locks on the form
        /// instance while assigning.
        /// </summary>
        internal virtual Components.Border Border1
        {
            get
            {
                return _Border1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Border1 = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Components.Border _Border1;
        /// <summary>
        /// Same wrapper pattern as Border1 for the animated image control that CheckSizeAndLocation
        /// positions.
        /// </summary>
        private Controls.ImageBox imgLoading
        {
            get
            {
                return _imgLoading;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _imgLoading = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Controls.ImageBox _imgLoading;
        /// <summary>
        /// Label whose measured size drives both horizontal centering and the vertical placement of
        /// the image below it.
        /// </summary>
        internal virtual Label lblInfo
        {
            get
            {
                return _lblInfo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblInfo;
        /// <summary>
        /// Both constants identify the source of an error in every ErrorF.Show call. cClassName
        /// also becomes the form's Name.
        /// </summary>
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmLoading";
        /// <summary>
        /// Starts empty in the constructor, so the label keeps its designer text until InfoText is
        /// assigned.
        /// </summary>
        private string _InfoText;

        /// <summary>
        /// Handlers are attached before InitializeComponent. Assigning ClientSize there can raise
        /// SizeChanged, which is harmless because the label and image are created at the top of
        /// InitializeComponent, before any size is set.
        /// </summary>
        public frmLoading()
        {
            SizeChanged += frmLoading_SizeChanged;
            Load += frmLoading_Load;
            _InfoText = "";
            InitializeComponent();
        }

        /// <summary>
        /// The setter only updates texts. It does not re-run the layout, so a longer text is
        /// re-centered only at the next Load or SizeChanged.
        /// </summary>
        public string InfoText
        {
            get
            {
                return _InfoText;
            }

            set
            {
                _InfoText = value;
                lblInfo.Text = value;
                Text = value;
            }
        }

        /// <summary>
        /// Centers the label horizontally at y = 23 and the image 15 px below the label, then sets
        /// the height so 23 px remain under the image. Example with width 410, label 219x20 and
        /// image 253 wide: label x = Math.Round(95.5) = 96 (round half to even), image x =
        /// Math.Round(78.5) = 78, image y = 23 + 20 + 15 = 58, height = 58 + 150 + 23 = 231.
        /// </summary>
        private void CheckSizeAndLocation()
        {
            try
            {
                // Width comes from ClientSize, but height is written through Size. Without a
                // border the two coincide, so the 23 px bottom margin holds.
                lblInfo.Location = new Point((int)Math.Round(ClientSize.Width / 2.0d - lblInfo.Size.Width / 2.0d), 23);
                imgLoading.Location = new Point((int)Math.Round(ClientSize.Width / 2.0d - imgLoading.Size.Width / 2.0d), lblInfo.Location.Y + lblInfo.Size.Height + 15);
                // Setting Size raises SizeChanged, which calls this method again. On that pass the
                // height already matches, so the comparison ends the recursion.
                if (Size.Height != imgLoading.Location.Y + imgLoading.Size.Height + 23)
                    Size = new Size(Size.Width, imgLoading.Location.Y + imgLoading.Size.Height + 23);
            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError fill and then reset the Visual Basic
                // runtime's Err state around the report. The caller's name is looked up via
                // GetCalledMethod so the debug-console message names the failing method.
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Keeps the layout consistent whenever the window size changes, including the height
        /// change made by CheckSizeAndLocation itself.
        /// </summary>
        private void frmLoading_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Runs the layout once the window loads, when the auto-sized label has its final size for
        /// the current text.
        /// </summary>
        private void frmLoading_Load(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }
    }

    /// <summary>
    /// Popup message window. It paints itself, is shown without taking focus, follows its parent's
    /// moves and resizes, and closes itself after Timer ticks of one second each.
    /// </summary>
    [DesignerGenerated()]
    internal class frmPopupMessage : Form
    {
        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Ändern kann im Windows Form-Designer erfolgen.
        // Verwenden Sie nicht den Code-Editor zum Ändern.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPopupMessage));
            SuspendLayout();
            // 
            // frmPopupMessage
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(435, 235);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = cClassName;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = cClassName;
            ResumeLayout(false);
        }

        /// <summary>
        /// Number of seconds the popup stays open, compared in TimerMod_Tick against the tick
        /// count. Each setter here raises PropertyChanged and then its own event, both with null
        /// EventArgs, then invalidates so Paint redraws with the new value.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(5)]
        [Category("Verhalten")]
        [Description("Bestimmt in Sekunden ab, wie lange das Fenster geöffnet bleiben soll.")]
        public int Timer
        {
            get
            {
                return _Timer;
            }

            set
            {
                _Timer = value;
                OnPropertyChanged(null);
                OnTimerChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Drawn at (15, 5) in Paint. The window is resized to fit this text on the next paint.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("Bitte warten...")]
        [Category("Verhalten")]
        [Description("Bestimmt die Textmeldung.")]
        public string Message
        {
            get
            {
                return _Message;
            }

            set
            {
                _Message = value;
                OnPropertyChanged(null);
                OnMessageChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// When true, Paint draws a rounded background with transparent corners, and SetPosition
        /// clips the window region once the DPI is known.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, welches angibt, ob runde Ecken gezeichnet werden soll.")]
        public bool RoundedCorners
        {
            get
            {
                return _RoundedCorners;
            }

            set
            {
                _RoundedCorners = value;
                OnPropertyChanged(null);
                OnRoundedCornersChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Only the painted rounded rectangle uses this value. The window region built in
        /// SetPosition uses a fixed 15 scaled by DPI instead.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(15)]
        [Category("Verhalten")]
        [Description("Bestimmt den Durchmesser der gerundeten Ecken ab.")]
        public int RoundedCornersDiamater
        {
            get
            {
                return _RoundedCornersDiamater;
            }

            set
            {
                _RoundedCornersDiamater = value;
                OnPropertyChanged(null);
                OnRoundedCornersDiamaterChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Backing field for TimerMod. Its Tick handler is wired by the property setter, not here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Timer _TimerMod;
        private System.Windows.Forms.Timer TimerMod
        {
            get
            {
                return _TimerMod;
            }

            // Unhooks TimerMod_Tick from the previous timer and hooks it to the new one, so a
            // plain assignment is enough to wire ticks. The new delegate for the same method on
            // the same instance compares equal, so the removal matches the earlier subscription.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var eventHandler = new EventHandler(TimerMod_Tick);
                var timer = _TimerMod;
                if (timer is object)
                    timer.Tick -= eventHandler;
                _TimerMod = value;
                timer = _TimerMod;
                if (timer is object)
                    timer.Tick += eventHandler;
            }
        }

        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmPopupMessage";
        /// <summary>
        /// Backing fields for the four public properties. The constructor sets them to the values
        /// named in their DefaultValue attributes.
        /// </summary>
        private int _Timer;
        private string _Message;
        private bool _RoundedCorners;
        private int _RoundedCornersDiamater;

        /// <summary>
        /// Counts elapsed ticks since the timer started. Only TimerMod_Tick changes it.
        /// </summary>
        private int intTimer;
        /// <summary>
        /// Holds the horizontal DPI read during the first paint. While it is 0, SetPosition does
        /// not build the rounded window region.
        /// </summary>
        private int DPIScaleFaktor;
        /// <summary>
        /// Parent form the popup is anchored to. The constructor subscribes to its move and resize
        /// events.
        /// </summary>
        private Form frmParent;

        /// <summary>
        /// Lets the popup appear without taking focus away from the parent form.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;
        /// <summary>
        /// Lock-free subscription: read the current delegate, build the combined one, and store it
        /// only if the field still holds what was read, otherwise retry. Concurrent adds and
        /// removes therefore cannot overwrite each other.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler PropertyChanged
        {
            add
            {
                var eventHandler = PropertyChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref PropertyChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }

            // Same compare-exchange retry loop as add, using Delegate.Remove. Removing a handler
            // that is not subscribed leaves the list unchanged.
            remove
            {
                var eventHandler = PropertyChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref PropertyChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler RoundedCornersDiamaterChangedEvent;
        /// <summary>
        /// Same lock-free add/remove pattern as PropertyChanged, raised after
        /// RoundedCornersDiamater changes.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedCornersDiamaterChanged
        {
            add
            {
                var eventHandler = RoundedCornersDiamaterChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref RoundedCornersDiamaterChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }

            remove
            {
                var eventHandler = RoundedCornersDiamaterChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref RoundedCornersDiamaterChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler RoundedCornersChangedEvent;
        /// <summary>
        /// Same lock-free add/remove pattern as PropertyChanged, raised after RoundedCorners
        /// changes.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedCornersChanged
        {
            add
            {
                var eventHandler = RoundedCornersChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref RoundedCornersChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }

            remove
            {
                var eventHandler = RoundedCornersChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref RoundedCornersChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler MessageChangedEvent;
        /// <summary>
        /// Same lock-free add/remove pattern as PropertyChanged, raised after Message changes.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler MessageChanged
        {
            add
            {
                var eventHandler = MessageChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref MessageChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }

            remove
            {
                var eventHandler = MessageChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref MessageChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler TimerChangedEvent;
        /// <summary>
        /// Same lock-free add/remove pattern as PropertyChanged, raised after Timer changes.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler TimerChanged
        {
            add
            {
                var eventHandler = TimerChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref TimerChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }

            remove
            {
                var eventHandler = TimerChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    var value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref TimerChangedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Copies the delegate to a local first, so a concurrent removal cannot null it between the
        /// check and the call. Subscriber exceptions are caught and reported to the console, so the
        /// property setter still goes on to invalidate.
        /// </summary>
        internal void OnPropertyChanged(EventArgs e)
        {
            try
            {
                var propertyChangedEvent = PropertyChangedEvent;
                if (propertyChangedEvent is object)
                    propertyChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Same copy-then-invoke pattern as OnPropertyChanged, for the Timer change event.
        /// </summary>
        internal void OnTimerChanged(EventArgs e)
        {
            try
            {
                var timerChangedEvent = TimerChangedEvent;
                if (timerChangedEvent is object)
                    timerChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Same copy-then-invoke pattern as OnPropertyChanged, for the Message change event.
        /// </summary>
        internal void OnMessageChanged(EventArgs e)
        {
            try
            {
                var messageChangedEvent = MessageChangedEvent;
                if (messageChangedEvent is object)
                    messageChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Same copy-then-invoke pattern as OnPropertyChanged, for the RoundedCorners change event.
        /// </summary>
        internal void OnRoundedCornersChanged(EventArgs e)
        {
            try
            {
                var roundedCornersChangedEvent = RoundedCornersChangedEvent;
                if (roundedCornersChangedEvent is object)
                    roundedCornersChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Same copy-then-invoke pattern as OnPropertyChanged, for the RoundedCornersDiamater
        /// change event.
        /// </summary>
        internal void OnRoundedCornersDiamaterChanged(EventArgs e)
        {
            try
            {
                var roundedCornersDiamaterChangedEvent = RoundedCornersDiamaterChangedEvent;
                if (roundedCornersDiamaterChangedEvent is object)
                    roundedCornersDiamaterChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// frmParent must not be null, because its events are subscribed directly. Defaults are
        /// written to the backing fields so no change events fire during construction.
        /// </summary>
        public frmPopupMessage(Form frmParent)
        {
            Load += frmPopMessage_Load;
            Paint += frmPopMessage_Paint;
            _Timer = 5;
            _Message = "Bitte warten...";
            _RoundedCorners = false;
            _RoundedCornersDiamater = 15;
            InitializeComponent();
            // User painting with double buffering and redraw on resize, so Paint alone draws the
            // whole window without flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            // Fuchsia is the initial transparency key. Paint replaces it when RoundedCorners is
            // on.
            TransparencyKey = Color.Fuchsia;
            AllowTransparency = true;
            this.frmParent = frmParent;
            // The container is created after InitializeComponent. The timer is added to it, so the
            // Dispose override also disposes the timer.
            components = new System.ComponentModel.Container();
            TimerMod = new System.Windows.Forms.Timer(components);
            // Ticks once per second, so Timer is effectively a count of seconds.
            TimerMod.Interval = 1000;
            frmParent.LocationChanged += Parent_LocationChanged;
            frmParent.SizeChanged += Parent_SizeChanged;
            // Unsubscribes from the parent when the popup is disposed, so the parent's events stop
            // calling into a closed popup.
            Disposed += (s, e) =>
            {
                frmParent.LocationChanged -= Parent_LocationChanged;
                frmParent.SizeChanged -= Parent_SizeChanged;
            };
            // Initial placement uses the designer size of 435x235. The first paint shrinks the
            // window to the text and positions it again.
            SetPosition();
        }

        /// <summary>
        /// Centers the popup over the parent and sets its bottom edge 15 px above the parent's
        /// bottom. Example: parent at (100, 50) sized 800x600 with a popup of 200x40 gives x = 100
        /// + (400 - 100) = 400 and y = 50 + 600 - 15 - 40 = 595.
        /// </summary>
        private void SetPosition()
        {
            try
            {
                if (frmParent is object)
                    Location = new Point((int)Math.Round(frmParent.Location.X + (frmParent.Size.Width / 2.0d - Size.Width / 2.0d)), frmParent.Location.Y + frmParent.Size.Height - 15 - Size.Height);
                // With rounded corners and a known DPI, clips the window to a rounded rectangle
                // whose size value is DPI x 15 / 100. For 96 DPI this is 14.4, rounded to 14; for
                // 144 DPI it is 21.6, rounded to 22. The region is rebuilt from the current
                // ClientRectangle on each call.
                if (RoundedCorners)
                {
                    if (DPIScaleFaktor != 0)
                        Region = new Region(Function.Graphic.RoundedRectangle(ClientRectangle, (int)Math.Round(DPIScaleFaktor * 15 / 100.0d), RoundedCornersSides.All));
                }
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Moves the popup with its parent.
        /// </summary>
        private void Parent_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                SetPosition();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Re-centers the popup when the parent is resized.
        /// </summary>
        private void Parent_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                SetPosition();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// The countdown starts when the form loads, not when it is constructed.
        /// </summary>
        private void frmPopMessage_Load(object sender, EventArgs e)
        {
            try
            {
                if (TimerMod is object)
                    TimerMod.Start();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Closes once the tick count reaches Timer. With the default of 5 and a 1000 ms interval,
        /// that is about five seconds after load. A Timer of 0 or below closes on the first tick.
        /// The checked addition would throw at int.MaxValue, and the catch below would report it.
        /// </summary>
        private void TimerMod_Tick(object sender, EventArgs e)
        {
            try
            {
                intTimer = checked(intTimer + 1);
                if (intTimer >= Timer)
                    Close();
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Paints the whole window and then fits the window to the message. The DPI is read only on
        /// the first paint.
        /// </summary>
        private void frmPopMessage_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (DPIScaleFaktor == 0)
                    DPIScaleFaktor = (int)Math.Round((double)e.Graphics.DpiX);
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                Color foreColor;
                using (var B = new SolidBrush(BackColor))
                {
                    // With rounded corners, the whole area is first filled with a color one red
                    // step below BackColor, and that color becomes the TransparencyKey. The
                    // rounded rectangle is then drawn in BackColor, so only the pixels outside it,
                    // the corners, turn see-through.
                    if (RoundedCorners)
                    {
                        foreColor = Color.FromArgb(BackColor.A, BackColor.R - 1, BackColor.G, BackColor.B);
                        if (TransparencyKey != foreColor)
                            TransparencyKey = foreColor;
                        using (var B1 = new SolidBrush(foreColor))
                            e.Graphics.FillRectangle(B1, ClientRectangle);
                        Function.Graphic.FillRoundedRectangle(e.Graphics, ClientRectangle, RoundedCornersDiamater, B);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(B, ClientRectangle);
                    }
                }

                // Pads the measured text by 30 px in width (15 px on each side, matching the draw
                // offset) and 10 px in height. Example: text of 120x15 gives a 150x25 window. A
                // zero width falls back to 50x20.
                Size sizeText = Function.Text.MeasureText(e.Graphics, Message, Font);
                if (sizeText.Width > 0)
                    sizeText = new Size(sizeText.Width + 30, sizeText.Height + 10);
                else
                    sizeText = new Size(50, 20);
                using (var B = new SolidBrush(ForeColor))
                    e.Graphics.DrawString(Message, Font, B, new Point(15, 5));
                // A resize triggers another paint because of ResizeRedraw. That paint measures the
                // same text and finds the size unchanged, so the cycle stops. SetPosition keeps
                // the bottom-center anchor and refreshes the region for the new size.
                if (Size.Width != sizeText.Width | Size.Height != sizeText.Height)
                {
                    Size = new Size(sizeText.Width, sizeText.Height);
                    SetPosition();
                }
            }
            catch (Exception ex)
            {
                SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ClearProjectError();
            }
        }

        /// <summary>
        /// Adds extended style bit 0x80 by OR-ing it into the base class's ExStyle, so the existing
        /// bits are kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x80;
                return cp;
            }
        }
    }
}
