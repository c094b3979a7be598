/*
 * Provides a borderless window that draws its own frame and replaces the system title bar and
 * sizing edges with mouse handling of its own. The constructor builds the Border, a close button
 * in the top-right corner and two hidden bottom buttons, and PlaceButtons moves these buttons
 * whenever the form loads or changes size. A left mouse-down records the grabbed edges, the
 * starting bounds and the screen cursor position. The following mouse moves either shift the form
 * or resize it from those recorded values. Mouse-up ends both.
 */
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrataTec.Controls
{
    /// <summary>
    /// A borderless form that draws its own Border and close button. It can be moved by dragging
    /// (with UseTopBar only by the bar above the close button's bottom edge) and resized at its
    /// edges.
    /// </summary>
    internal class AdvancedForm : Form
    {
        /// <summary>
        /// Passed with the calling method's name to ErrorF.Show, so that every error report names
        /// this class.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedForm";

        // Width of the band along the edges in which the mouse resizes the form.
        private const int cResizeBand = 5;

        private bool _AllowResize = true;
        private bool _AllowMove = true;
        private bool _UseTopBar = false;
        /// <summary>
        /// Cursor position in screen coordinates at the last left mouse-down, used as the zero
        /// point of every drag.
        /// </summary>
        private Point MoveStart;
        /// <summary>
        /// True only while a left-button drag moves the form; OnMouseDown sets it and OnMouseUp
        /// clears it.
        /// </summary>
        private bool Moving = false;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt den Rahmen des Fensters.")]
        public Border Border { get; private set; }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Darstellung"), Description("Die Schaltfläche oben rechts, die das Fenster schließt.")]
        public AdvancedButton CloseButton { get; private set; }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Eine Schaltfläche unten rechts, die das Fenster schließt; sie steht erst im Fenster, wenn ihr Parent gesetzt wird.")]
        public AdvancedButton CloseBottomButton { get; private set; }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Eine Schaltfläche \"Speichern\" links neben CloseBottomButton; der abgeleitete Dialog behandelt ihren Click.")]
        public AdvancedButton SaveBottomButton { get; private set; }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(true), Category("Verhalten"), Description("Bestimmt, ob die Größe des Fensters mit der Maus geändert werden kann.")]
        public bool AllowResize
        {
            get { return _AllowResize; }
            // Each setter raises PropertyChanged with null event args and does not repaint,
            // because the form reads these flags only at the next mouse event.
            set { _AllowResize = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(true), Category("Verhalten"), Description("Bestimmt, ob das Fenster mit der Maus verschoben werden kann.")]
        public bool AllowMove
        {
            get { return _AllowMove; }
            set { _AllowMove = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(false), Category("Verhalten"), Description("Bestimmt, ob das Fenster nur an der oberen Leiste verschoben werden kann.")]
        public bool UseTopBar
        {
            get { return _UseTopBar; }
            set { _UseTopBar = value; OnPropertyChanged(null); }
        }

        [ReadOnly(false), Browsable(true)]
        public event EventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given args; an exception thrown by a handler is shown on
        /// the debug console and not passed on to the setter that called this.
        /// </summary>
        internal void OnPropertyChanged(EventArgs e)
        {
            try
            {
                PropertyChanged?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        public AdvancedForm() : base()
        {
            try
            {
                // UserPaint with double buffering lets the form paint itself without flicker, and
                // ResizeRedraw repaints the whole client area on every resize, so the self-drawn
                // frame stays correct.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
                // Without a system frame there is no title bar or sizing edge, which is why the
                // mouse overrides below provide moving and resizing.
                FormBorderStyle = FormBorderStyle.None;
                BackColor = Color.White;

                Border = new Border();
                Border.Visible = true;
                Border.Parent = this;

                CloseButton = new AdvancedButton();
                CloseButton.Name = "CloseButton";
                CloseButton.TabStop = false;
                CloseButton.Style = ButtonStyles.Text;
                CloseButton.Size = new Size(45, 29);
                // All three button states share the cross glyph and the font and draw no border,
                // so only the colours below change between states.
                foreach (var Mode in new[] { CloseButton.DefaultMode, CloseButton.HoverMode, CloseButton.SelectMode })
                {
                    Mode.Border.Visible = false;
                    Mode.Title.Text = "\u2715";
                    Mode.Title.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
                }

                // At rest the button blends into the bar; hovering turns it red with a white
                // cross, and pressing turns it a lighter red.
                CloseButton.DefaultMode.Color = Color.Transparent;
                CloseButton.HoverMode.Color = Color.FromArgb(232, 17, 35);
                CloseButton.HoverMode.Title.FontColor = Color.White;
                CloseButton.SelectMode.Color = Color.FromArgb(241, 112, 122);
                CloseButton.SelectMode.Title.FontColor = Color.White;
                CloseButton.Click += CloseButton_Click;
                // Only the close button is added to Controls here; the two bottom buttons stay
                // outside the form until a derived form gives them a parent.
                Controls.Add(CloseButton);

                CloseBottomButton = new AdvancedButton();
                CloseBottomButton.Name = "CloseBottomButton";
                CloseBottomButton.Size = new Size(100, 23);
                // Hidden and without a parent; a derived dialog that wants this button sets its
                // Parent and Visible itself.
                CloseBottomButton.Visible = false;
                foreach (var Mode in new[] { CloseBottomButton.DefaultMode, CloseBottomButton.HoverMode, CloseBottomButton.SelectMode })
                    Mode.Title.Text = "Schließen";
                // Shares the handler with the top button, so it also closes the form.
                CloseBottomButton.Click += CloseButton_Click;

                SaveBottomButton = new AdvancedButton();
                SaveBottomButton.Name = "SaveBottomButton";
                SaveBottomButton.Size = new Size(100, 23);
                SaveBottomButton.Visible = false;
                // No Click handler is attached here, so pressing Save does nothing until the
                // derived dialog subscribes to it.
                foreach (var Mode in new[] { SaveBottomButton.DefaultMode, SaveBottomButton.HoverMode, SaveBottomButton.SelectMode })
                    Mode.Title.Text = "Speichern";
            }
            catch (Exception ex)
            {
                // An error while building the form is shown in a message box, unlike the later
                // errors, which only go to the debug console.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        /// <summary>
        /// Puts the close buttons into their corners inside the border. Derived forms lay out their
        /// own controls after calling the base; the form itself only places its buttons on a
        /// resize, so an override runs when the derived form calls it.
        /// </summary>
        public virtual void CheckSizeAndLocation()
        {
            PlaceButtons();
        }

        private void PlaceButtons()
        {
            // Returns quietly while CloseButton is still null, because a size change can call this
            // before the constructor has created the buttons.
            try
            {
                if (CloseButton == null)
                    return;
                var Offset = Border.GetAbsoluteLocation();
                // Keeps the button's right edge just inside the border; for example, a client
                // width of 800, a button width of 45 and a border offset of (1,1) give the point
                // (754,1).
                var Loc = new Point(ClientSize.Width - CloseButton.Size.Width - Offset.X, Offset.Y);
                // Each location is set only when it differs, so repeated size events don't
                // relocate the buttons again and again.
                if (CloseButton.Location != Loc)
                    CloseButton.Location = Loc;
                // Keeps the close button above any controls that a derived form adds later.
                CloseButton.BringToFront();
                // The bottom button keeps 15 pixels to the right and bottom edges inside the border.
                var BottomLoc = new Point(ClientSize.Width - CloseBottomButton.Size.Width - Offset.X - 15, ClientSize.Height - CloseBottomButton.Size.Height - Offset.Y - 15);
                if (CloseBottomButton.Location != BottomLoc)
                    CloseBottomButton.Location = BottomLoc;
                // The Save button sits 15 pixels to the left of the Close button, here at X = 684
                // - 100 - 15 = 569, on the same row when both heights match.
                BottomLoc = new Point(BottomLoc.X - SaveBottomButton.Size.Width - 15, ClientSize.Height - SaveBottomButton.Size.Height - Offset.Y - 15);
                if (SaveBottomButton.Location != BottomLoc)
                    SaveBottomButton.Location = BottomLoc;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Places the buttons before base.OnLoad raises Load, so Load handlers already see the
            // final positions.
            PlaceButtons();
            base.OnLoad(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Placed after base.OnSizeChanged, so SizeChanged handlers run first and the buttons
            // follow the new ClientSize.
            PlaceButtons();
        }

        /// <summary>
        /// The bar above the close button's bottom edge and 5 pixels more.
        /// </summary>
        private bool InTopBar(Point p)
        {
            // A null CloseButton counts as inside the bar, so UseTopBar can't stop moving. For a
            // button at Y 1 that is 29 pixels high, the bar covers Y from 0 through 35.
            return CloseButton == null || p.Y <= CloseButton.Location.Y + CloseButton.Size.Height + 5;
        }

        /// <summary>
        /// Which edges of the form p lies on, as a combination of AnchorStyles; None when resizing
        /// is off or p is inside.
        /// </summary>
        private AnchorStyles GetResizeEdges(Point p)
        {
            var Edges = AnchorStyles.None;
            // A maximised or minimised form reports no edges, so it can't be resized with the
            // mouse.
            if (!AllowResize || WindowState != FormWindowState.Normal)
                return Edges;
            // A point near a corner sets two flags; on an 800x600 client area, (2,2) gives
            // Left|Top and (798,598) gives Right|Bottom, since Right starts at X 795.
            if (p.X < cResizeBand) Edges |= AnchorStyles.Left;
            if (p.X >= ClientSize.Width - cResizeBand) Edges |= AnchorStyles.Right;
            if (p.Y < cResizeBand) Edges |= AnchorStyles.Top;
            if (p.Y >= ClientSize.Height - cResizeBand) Edges |= AnchorStyles.Bottom;
            return Edges;
        }

        /// <summary>
        /// The edges grabbed at mouse-down. None means no resize is in progress.
        /// </summary>
        private AnchorStyles ResizeEdges = AnchorStyles.None;
        /// <summary>
        /// The form's bounds at mouse-down. Both moving and resizing compute from them, so rounding
        /// errors don't add up over many mouse moves.
        /// </summary>
        private Rectangle ResizeStartBounds;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
                if (e.Button != MouseButtons.Left)
                    return;
                // Edges are tested first, and Moving below requires that none was hit, so resizing
                // takes priority over moving at the border band.
                ResizeEdges = GetResizeEdges(e.Location);
                ResizeStartBounds = Bounds;
                // Screen coordinates are used because the form moves under the cursor; client
                // coordinates would shift with every step of the drag.
                MoveStart = Cursor.Position;
                Moving = ResizeEdges == AnchorStyles.None && AllowMove && WindowState == FormWindowState.Normal && (!UseTopBar || InTopBar(e.Location));
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);
                // Distance the cursor has travelled since mouse-down, in screen pixels.
                var Delta = new Size(Cursor.Position.X - MoveStart.X, Cursor.Position.Y - MoveStart.Y);
                if (e.Button == MouseButtons.Left && Moving)
                {
                    Location = new Point(ResizeStartBounds.X + Delta.Width, ResizeStartBounds.Y + Delta.Height);
                }
                else if (e.Button == MouseButtons.Left && ResizeEdges != AnchorStyles.None)
                {
                    var b = ResizeStartBounds;
                    int Left = b.Left, Top = b.Top, Right = b.Right, Bottom = b.Bottom;
                    // Each dragged edge stops at MinimumSize from the opposite edge. For example,
                    // with Left 100, Right 500, a minimum width of 200 and a drag of +350, Left
                    // becomes min(450, 300) = 300.
                    if ((ResizeEdges & AnchorStyles.Left) != 0) Left = Math.Min(b.Left + Delta.Width, Right - MinimumSize.Width);
                    if ((ResizeEdges & AnchorStyles.Right) != 0) Right = Math.Max(b.Right + Delta.Width, Left + MinimumSize.Width);
                    if ((ResizeEdges & AnchorStyles.Top) != 0) Top = Math.Min(b.Top + Delta.Height, Bottom - MinimumSize.Height);
                    if ((ResizeEdges & AnchorStyles.Bottom) != 0) Bottom = Math.Max(b.Bottom + Delta.Height, Top + MinimumSize.Height);
                    Bounds = Rectangle.FromLTRB(Left, Top, Right, Bottom);
                }
                else
                {
                    // With no move or resize in progress, the cursor only shows which resize is
                    // available at this point.
                    var Edges = GetResizeEdges(e.Location);
                    // Diagonal arrows appear for matching corner pairs; a single edge gives a
                    // horizontal or vertical arrow.
                    if (Edges == (AnchorStyles.Left | AnchorStyles.Top) || Edges == (AnchorStyles.Right | AnchorStyles.Bottom))
                        Cursor = Cursors.SizeNWSE;
                    else if (Edges == (AnchorStyles.Right | AnchorStyles.Top) || Edges == (AnchorStyles.Left | AnchorStyles.Bottom))
                        Cursor = Cursors.SizeNESW;
                    else if ((Edges & (AnchorStyles.Left | AnchorStyles.Right)) != 0)
                        Cursor = Cursors.SizeWE;
                    else if ((Edges & (AnchorStyles.Top | AnchorStyles.Bottom)) != 0)
                        Cursor = Cursors.SizeNS;
                    else
                        Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing any button ends a move or resize, so the next mouse move only updates the
            // cursor.
            Moving = false;
            ResizeEdges = AnchorStyles.None;
            base.OnMouseUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // A bottom button that has a parent sits in that parent's Controls and is disposed
                // with it; one that never got a parent belongs to no collection, so it is disposed
                // here.
                if (disposing)
                {
                    Border?.Dispose();
                    if (CloseBottomButton != null && CloseBottomButton.Parent == null)
                        CloseBottomButton.Dispose();
                    if (SaveBottomButton != null && SaveBottomButton.Parent == null)
                        SaveBottomButton.Dispose();
                }
            }
            finally
            {
                // In finally, so the base form is disposed even when disposing the border or a
                // button throws.
                base.Dispose(disposing);
            }
        }
    }
}
