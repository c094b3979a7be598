using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrataTec.Controls
{
    /// <summary>
    /// A flat progress bar. Default fills Value / Max of the width with ProgressColor; Waiting
    /// runs a block AnimationProgressWidth pixels wide from left to right over and over.
    /// </summary>
    [DesignTimeVisible(true)]
    internal class AdvancedProgressBar : IControl
    {
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedProgressBar";

        private Constants.ProgressBarStyle _Style = Constants.ProgressBarStyle.Default;
        private int _Value = 0;
        private int _Max = 100;
        private Color _ProgressColor = Color.FromArgb(6, 176, 37);
        private int _AnimationProgressWidth = 35;
        /// <summary>
        /// Left edge of the moving block relative to the bar, running from -AnimationProgressWidth
        /// to just past the width.
        /// </summary>
        private int AnimationPosition = 0;
        /// <summary>
        /// Created in Initialize. Until then it is null, and Style only stores the new value.
        /// </summary>
        private Timer AnimationTimer;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Constants.ProgressBarStyle), "Default"), Category("Darstellung"), Description("Bestimmt, ob der Fortschritt oder eine Warteanimation gezeichnet wird.")]
        public Constants.ProgressBarStyle Style
        {
            get { return _Style; }
            set
            {
                _Style = value;
                if (AnimationTimer != null)
                {
                    // Each change of Style restarts the block at the left edge. The timer runs
                    // only while Style is Waiting.
                    AnimationPosition = 0;
                    AnimationTimer.Enabled = value == Constants.ProgressBarStyle.Waiting;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Kept between 0 and Max; -1 gives 0.
        /// </summary>
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(0), Category("Verhalten"), Description("Bestimmt den Fortschritt zwischen 0 und Max.")]
        public int Value
        {
            get { return _Value; }
            // Clamped against the current Max, so order matters. With Max 100, setting Value to
            // 150 gives 100, and raising Max to 200 afterwards leaves it at 100.
            set { _Value = Math.Max(0, Math.Min(value, Max)); Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(100), Category("Verhalten"), Description("Bestimmt den Wert, bei dem der Balken voll ist.")]
        public int Max
        {
            get { return _Max; }
            set
            {
                // A negative Max gives 0. A Value above the new Max is cut down directly, without
                // going through the Value setter.
                _Max = Math.Max(0, value);
                if (_Value > _Max)
                    _Value = _Max;
                Invalidate();
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt die Farbe des Fortschritts.")]
        public Color ProgressColor
        {
            get { return _ProgressColor; }
            set { _ProgressColor = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(35), Category("Darstellung"), Description("Bestimmt die Breite des laufenden Blocks der Warteanimation.")]
        public int AnimationProgressWidth
        {
            get { return _AnimationProgressWidth; }
            set { _AnimationProgressWidth = value; Invalidate(); }
        }

        public AdvancedProgressBar() : base()
        {
        }

        public AdvancedProgressBar(bool IsOwnControl) : base(IsOwnControl)
        {
        }

        public override void Initialize()
        {
            try
            {
                base.Initialize();
                UseParentBackColor = false;
                BackColor = Color.FromArgb(230, 230, 230);
                Size = new Size(200, 10);
                AnimationTimer = new Timer();
                // The timer ticks every 20 ms with a step of Width / 100 pixels. At the default
                // width 200 the block moves 2 pixels per tick, and one pass from -35 to past 200
                // takes 118 ticks, about 2.4 s.
                AnimationTimer.Interval = 20;
                AnimationTimer.Tick += AnimationTimer_Tick;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        private void AnimationTimer_Tick(object sender, EventArgs e)
        {
            // The block enters at the left edge and leaves at the right one, then starts again.
            AnimationPosition += Math.Max(1, Size.Width / 100);
            if (AnimationPosition > Size.Width)
                AnimationPosition = -AnimationProgressWidth;
            Invalidate();
        }

        public override void DrawBackColor(object sender, Rectangle Rectangle, Graphics g)
        {
            try
            {
                base.DrawBackColor(sender, Rectangle, g);
                // The bar is drawn at the origin when it paints itself, otherwise at Location in
                // the sender's coordinates.
                var Area = ReferenceEquals(sender, this) ? new Rectangle(0, 0, Size.Width, Size.Height) : new Rectangle(Location, Size);
                Rectangle Bar;
                if (Style == Constants.ProgressBarStyle.Waiting)
                    Bar = Rectangle.Intersect(Area, new Rectangle(Area.X + AnimationPosition, Area.Y, AnimationProgressWidth, Area.Height));
                else
                    Bar = new Rectangle(Area.X, Area.Y, Max > 0 ? (int)((long)Area.Width * Value / Max) : 0, Area.Height);
                if (Bar.Width > 0)
                    g.FillRectangle(new SolidBrush(ProgressColor), Bar);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The timer is stopped and freed only when disposing. base.Dispose runs in finally
                // even if that throws.
                if (disposing && AnimationTimer != null)
                {
                    AnimationTimer.Stop();
                    AnimationTimer.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
