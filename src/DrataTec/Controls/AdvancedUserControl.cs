/*
 * Declares the state, public events and designer-visible properties of AdvancedUserControl, along
 * with the methods that raise those events. A setter for a painted property stores its field,
 * raises its Changed event and calls Invalidate, so OnPaint in AdvancedUserControl.Overrides.cs
 * redraws with the new value. The MaximumSize, DisableScrollToContent, ClickThrough and
 * ParentDisposing setters do not repaint. No setter compares the old and new values, so assigning
 * the same value raises the event again. Every setter raises its Changed event with null
 * EventArgs, and exceptions thrown by subscribers are reported to the console rather than
 * rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrataTec.Controls
{
    partial class AdvancedUserControl : UserControl
    {
        /// <summary>
        /// Read in WndProc after the base handler has processed WM_MOUSEACTIVATE.
        /// </summary>
        private bool _ClickThrough;
        private bool _RoundedCorners;
        /// <summary>
        /// Passed unchanged to the rounded-rectangle fill and draw helpers in OnPaint; both
        /// constructors set it to 15.
        /// </summary>
        private int _RoundedCornersDiamater;
        private bool _RoundedBorder;
        private Color _RoundedBorderColor;
        /// <summary>
        /// Painted only when RoundedCorners is on and the color is not Transparent; it fills the
        /// whole rectangle behind the rounded shape.
        /// </summary>
        private Color _BaseColor;
        private bool _DisableScrollToContent;
        private object _ParentObject;
        /// <summary>
        /// When true, the Disposed handler does not ask a FramePanel parent to remove this control.
        /// </summary>
        private bool _ParentDisposing;

        /// <summary>
        /// True from construction until the IsDesignMode setter first runs; while it is true, the
        /// getter ignores _IsDesignMode.
        /// </summary>
        private bool FirstDesignMode;
        private bool _IsDesignMode;
        private Size _MaximumSize;

        #region Events
        /// <summary>
        /// Raised from WndProc for pointer-down messages, with a synthesized left-button
        /// MouseEventArgs and the native pointer info.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event DrataTec.Constants.TouchEventHandler TouchDown;
        [ReadOnly(false)]
        [Browsable(true)]
        public event DrataTec.Constants.TouchEventHandler TouchUp;
        [ReadOnly(false)]
        [Browsable(true)]
        public event DrataTec.Constants.TouchEventHandler TouchMove;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ParentObjectChanged;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler MaximumSizeChanged;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler DisableScrollToContentChanged;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ClickThroughChanged;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedCornersChanged;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedCornersDiamaterChanged;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler BaseColorChanged;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedBorderChanged;
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler RoundedBorderColorChanged;
        #endregion

        #region Definition
        /// <summary>
        /// Passed to ErrorF.Show and ErrorF.GetCalledMethod in each catch block to identify where
        /// an error came from.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedUserControl";
        #endregion

        #region "Initialisierung und Freigabe von Ressourcen"

        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on explicit disposal. The finally block
            // makes base.Dispose run even if that throws, and base.Dispose raises Disposed, which
            // triggers the FramePanel detach in AdvancedUserControl_Disposed.
            try
            {
                if (disposing && components != null)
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
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Until the setter is first used, the getter returns true if LicenseManager reports design
        /// time, if Site is in design mode, or if the base DesignMode is true. After the first
        /// assignment the stored value wins for the life of the control; for example, assigning
        /// false inside the designer makes it report false there too. Hidden serialization keeps
        /// the designer from writing it into generated code.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false), Category("Entwurf"),Description("Bestimmt, ob das Steuerelement im Entwurfsmodus oder im Laufzeitmodus befindet.")]
        public bool IsDesignMode
        {
            get
            {
                if (FirstDesignMode)
                {
                    if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                    {
                        return true;
                    }
                    else
                    {
                        if (Site != null)
                        {
                            if (Site.DesignMode)
                            {
                                return true;
                            }
                        }

                        if (DesignMode)
                        {
                            return true;
                        }

                        return false;
                    }
                }
                else
                {
                    return _IsDesignMode;
                }
            }

            set
            {
                if (FirstDesignMode)
                {
                    // Switching from live detection to the stored value cannot be undone; only the
                    // constructors set FirstDesignMode to true.
                    FirstDesignMode = false;
                }
                _IsDesignMode = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Neither browsable nor serialized. Code that disposes a parent together with its children
        /// can set this first, so each child's Disposed handler skips RemoveItem.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Verhalten"),Description("Bestimmt einen Wert, der angibt, ob die Resourcen aus dem Parent freigegeben werden.")]
        public bool ParentDisposing
        {
            get
            {
                return _ParentDisposing;
            }
            set
            {
                _ParentDisposing = value;
            }
        }

        /// <summary>
        /// Accepts any object, including null; the setter raises ParentObjectChanged before it
        /// repaints.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Verhalten"),Description("Bestimmt das übergeordnete Objekt.")]
        public object ParentObject
        {
            get
            {
                return _ParentObject;
            }
            set
            {
                _ParentObject = value;
                OnParentObjectChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Declared without override or new, so it hides Control.MaximumSize. The setter only
        /// stores the value and raises MaximumSizeChanged; the base layout limit is not changed
        /// through this property, and code that holds the control as a Control sees the base
        /// property.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Size), "0,0"), Category("Darstellung"),Description("Bestimmt die Maximale Größe der Ansicht.")]
        public Size MaximumSize
        {
            get
            {
                return _MaximumSize;
            }
            set
            {
                _MaximumSize = value;
                OnMaximumSizeChanged(null);
            }
        }

        /// <summary>
        /// ScrollToControl reads this each time a child gains focus, so a change applies from the
        /// next focus change without a repaint.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false), Category("Verhalten"),Description("Bestimmt einen Wert, welches angibt, ob die Funktion Scrollen zum Objekt deaktiviert werden soll.")]
        public bool DisableScrollToContent
        {
            get
            {
                return _DisableScrollToContent;
            }
            set
            {
                _DisableScrollToContent = value;
                OnDisableScrollToContentChanged(null);
            }
        }

        /// <summary>
        /// Has no visible effect unless RoundedCorners is also true, because OnPaint draws the
        /// border only in that branch.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false), Category("Verhalten"),Description("Bestimmt einen Wert, welches angibt, ob ein Rahmen um das abgerundete Element gezeichnet werden soll.")]
        public bool RoundedBorder
        {
            get
            {
                return _RoundedBorder;
            }
            set
            {
                _RoundedBorder = value;
                OnRoundedBorderChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "LightGray"), Category("Darstellung"), Description("Bestimmt die Farbe des abgerundeten Rahmens.")]
        public Color RoundedBorderColor
        {
            get
            {
                return _RoundedBorderColor;
            }
            set
            {
                _RoundedBorderColor = value;
                OnRoundedBorderColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Used only while RoundedCorners is true; the default, Transparent, skips the
        /// full-rectangle fill.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "Transparent"), Category("Darstellung"),Description("Bestimmt die Basisfarbe, wenn das Element abegrundete Ecken hat.")]
        public Color BaseColor
        {
            get
            {
                return _BaseColor;
            }
            set
            {
                _BaseColor = value;
                OnBaseColorChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Switching this changes which branch OnPaint takes; Invalidate makes that take effect at
        /// once.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false), Category("Darstellung"),Description("Bestimmt einen Wert, welches angibt, ob das Element aus abgerundete Ecken besteht.")]
        public bool RoundedCorners
        {
            get
            {
                return _RoundedCorners;
            }
            set
            {
                _RoundedCorners = value;
                OnRoundedCornersChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Not range-checked here; the value goes unchanged to FillRoundedRectangle and
        /// DrawRoundedRectangle.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(15), Category("Darstellung"),Description("Bestimmt den Radius der abgerundete Ecken.")]
        public int RoundedCornersDiamater
        {
            get
            {
                return _RoundedCornersDiamater;
            }
            set
            {
                _RoundedCornersDiamater = value;
                OnRoundedCornersDiamaterChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Takes effect on the next WM_MOUSEACTIVATE message, so the setter neither repaints nor
        /// recreates the window handle.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false), Category("Verhalten"),Description("Bestimmt einen Wert, der angibt, ob das Steuerelement trotzdem klickbar ist, auch wenn der Fokus nicht auf die Komponente liegt.")]
        public bool ClickThrough
        {
            get
            {
                return _ClickThrough;
            }
            set
            {
                _ClickThrough = value;
                OnClickThroughChanged(null);
            }
        }
        #endregion

        #region "Methodem"
        /// <summary>
        /// Called by WndProc for pointer-down messages. It checks the event field for null and then
        /// calls the subscribers with this control as sender. If a subscriber throws, the
        /// subscribers after it in the invocation list are not called, and the exception is
        /// reported to the console instead of reaching WndProc.
        /// </summary>
        internal void OnTouchDown(MouseEventArgs mouse, DrataTec.Constants.TouchEventArgs touch)
        {
            try
            {
                if (TouchDown != null)
                {
                    TouchDown(this, mouse, touch);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        /// <summary>
        /// Follows the same pattern as OnTouchDown and is called for pointer-up messages.
        /// </summary>
        internal void OnTouchUp(MouseEventArgs mouse, DrataTec.Constants.TouchEventArgs touch)
        {
            try
            {
                if (TouchUp != null)
                {
                    TouchUp(this, mouse, touch);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        /// <summary>
        /// Called for every pointer-update message, so while a pointer moves, subscribers run once
        /// per update received.
        /// </summary>
        internal void OnTouchMove(MouseEventArgs mouse, DrataTec.Constants.TouchEventArgs touch)
        {
            try
            {
                if (TouchMove != null)
                {
                    TouchMove(this, mouse, touch);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        #region EventTrigger
        /// <summary>
        /// Every setter passes null here, so ParentObjectChanged handlers, like those of the other
        /// Changed events below, get null EventArgs and must not dereference it.
        /// </summary>
        internal void OnParentObjectChanged(EventArgs e)
        {
            try
            {
                if (ParentObjectChanged != null)
                {
                    this.ParentObjectChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        /// <summary>
        /// Raised after the MaximumSize setter has stored the value; a throwing handler does not
        /// undo that store.
        /// </summary>
        internal void OnMaximumSizeChanged(EventArgs e)
        {
            try
            {
                if (MaximumSizeChanged != null)
                {
                    this.MaximumSizeChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        /// <summary>
        /// Raised after the field changes, so handlers that read DisableScrollToContent see the new
        /// value.
        /// </summary>
        internal void OnDisableScrollToContentChanged(EventArgs e)
        {
            try
            {
                if (DisableScrollToContentChanged != null)
                {
                    this.DisableScrollToContentChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        /// <summary>
        /// Raised before the RoundedBorder setter calls Invalidate, so the repaint is queued even
        /// if a handler throws.
        /// </summary>
        internal void OnRoundedBorderChanged(EventArgs e)
        {
            try
            {
                if (RoundedBorderChanged != null)
                {
                    this.RoundedBorderChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        internal void OnRoundedBorderColorChanged(EventArgs e)
        {
            try
            {
                if (RoundedBorderColorChanged != null)
                {
                    this.RoundedBorderColorChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        internal void OnBaseColorChanged(EventArgs e)
        {
            try
            {
                if (BaseColorChanged != null)
                {
                    this.BaseColorChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        /// <summary>
        /// Raised whenever ClickThrough is assigned, even with an unchanged value, because the
        /// setter does not compare values.
        /// </summary>
        internal void OnClickThroughChanged(EventArgs e)
        {
            try
            {
                if (ClickThroughChanged != null)
                {
                    this.ClickThroughChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        internal void OnRoundedCornersChanged(EventArgs e)
        {
            try
            {
                if (RoundedCornersChanged != null)
                {
                    this.RoundedCornersChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        /// <summary>
        /// The RoundedCornersDiamater setter raises this before it calls Invalidate, and the
        /// handlers see the new value already stored.
        /// </summary>
        internal void OnRoundedCornersDiamaterChanged(EventArgs e)
        {
            try
            {
                if (RoundedCornersDiamaterChanged != null)
                {
                    this.RoundedCornersDiamaterChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName,
                                               cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }
        #endregion
        #endregion
    }
}
