/*
 * Raises the text box's custom change events and builds or removes three child controls it can
 * host: a watermark panel, a drop-down arrow button and a confirm checkmark button. Each raiser
 * copies its event delegate and invokes it with this control as sender. It sends any exception
 * thrown by a handler to ErrorF.Show, so the exception never reaches the caller. Each Initialize
 * method creates its child only when the field is null and the enabling conditions hold, then adds
 * it to Controls and hooks its handlers. The Remove methods detach the child and null the field,
 * so a later Initialize call can build it again. The arrow's position depends on whether the
 * confirm button is shown, so both use the same ShowConfirmButton, Enabled, ReadOnly and EnterMode
 * test.
 */
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BorderStyle = System.Windows.Forms.BorderStyle;

namespace DrataTec.Controls
{
    internal partial class AdvancedTextBox : TextBox
    {
        /// <summary>
        /// Raises DropDownBaseColorChanged. The delegate is read into a local before the null test,
        /// so the call uses the same instance that was tested even if a handler is detached in
        /// between. If a handler throws, the multicast call stops there and later subscribers do
        /// not run. The exception is recorded in the Visual Basic Err object, passed to ErrorF.Show
        /// with MessageTyp.Console and then cleared, so the caller never sees it.
        /// </summary>
        internal void OnDropDownBaseColorChanged(EventArgs e)
        {
            try
            {
                EventHandler dropDownBaseColorChangedEvent = DropDownBaseColorChangedEvent;
                if (dropDownBaseColorChangedEvent != null)
                    dropDownBaseColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError bracket the report, so the Err state is
                // set only while ErrorF.Show runs; the same three-step handler closes every method
                // in this part of the class.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises DropDownBackColorChanged. A throwing handler is reported and swallowed here, so
        /// the caller carries on after the report.
        /// </summary>
        internal void OnDropDownBackColorChanged(EventArgs e)
        {
            try
            {
                EventHandler dropDownBackColorChangedEvent = DropDownBackColorChangedEvent;
                if (dropDownBackColorChangedEvent != null)
                    dropDownBackColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises DropDownDescriptionFontChanged with this control as sender and e passed on
        /// unchanged.
        /// </summary>
        internal void OnDropDownDescriptionFontChanged(EventArgs e)
        {
            try
            {
                EventHandler descriptionFontChangedEvent = DropDownDescriptionFontChangedEvent;
                if (descriptionFontChangedEvent != null)
                    descriptionFontChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises DropDownAlignChanged; when no handler is attached the null test skips the call
        /// and nothing happens.
        /// </summary>
        internal void OnDropDownAlignChanged(EventArgs e)
        {
            try
            {
                EventHandler dropDownAlignChangedEvent = DropDownAlignChangedEvent;
                if (dropDownAlignChangedEvent != null)
                    dropDownAlignChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises AutoDropDownWidthChanged; the local copy makes the null test and the call refer
        /// to one delegate instance.
        /// </summary>
        internal void OnAutoDropDownWidthChanged(EventArgs e)
        {
            try
            {
                EventHandler autoDropDownWidthChangedEvent = AutoDropDownWidthChangedEvent;
                if (autoDropDownWidthChangedEvent != null)
                    autoDropDownWidthChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises FirstTextChanged; this method only notifies subscribers and does not inspect the
        /// text itself.
        /// </summary>
        internal void OnFirstTextChanged(EventArgs e)
        {
            try
            {
                EventHandler firstTextChangedEvent = FirstTextChangedEvent;
                if (firstTextChangedEvent != null)
                    firstTextChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ConfirmHoverBackColorChanged. The hover colour reaches ConfirmButton.HoverMode
        /// only when InitializeConfirm creates the button, not through this method.
        /// </summary>
        internal void OnConfirmHoverBackColorChanged(EventArgs e)
        {
            try
            {
                EventHandler confirmHoverBackColorChangedEvent = ConfirmHoverBackColorChangedEvent;
                if (confirmHoverBackColorChangedEvent != null)
                    confirmHoverBackColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ConfirmBackColorChanged; like the hover variant, it only notifies and leaves an
        /// existing confirm button's colours untouched.
        /// </summary>
        internal void OnConfirmBackColorChanged(EventArgs e)
        {
            try
            {
                EventHandler confirmBackColorChangedEvent = ConfirmBackColorChangedEvent;
                if (confirmBackColorChangedEvent != null)
                    confirmBackColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ConfirmedText. It is declared public, unlike the other raisers, but because
        /// AdvancedTextBox is internal it can still be reached only inside this assembly.
        /// </summary>
        public void OnConfirmedText(EventArgs e)
        {
            try
            {
                EventHandler confirmedTextEvent = ConfirmedTextEvent;
                if (confirmedTextEvent != null)
                    confirmedTextEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ShowConfirmButtonChanged; it does not call InitializeConfirm or RemoveConfirm
        /// itself.
        /// </summary>
        internal void OnShowConfirmButtonChanged(EventArgs e)
        {
            try
            {
                EventHandler confirmButtonChangedEvent = ShowConfirmButtonChangedEvent;
                if (confirmButtonChangedEvent != null)
                    confirmButtonChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises IgnoreFocusChanged; handler failures are reported with MessageTyp.Console, the
        /// level every raiser here uses.
        /// </summary>
        internal void OnIgnoreFocusChanged(EventArgs e)
        {
            try
            {
                EventHandler ignoreFocusChangedEvent = IgnoreFocusChangedEvent;
                if (ignoreFocusChangedEvent != null)
                    ignoreFocusChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ToolTipTextChanged to any attached subscribers, with plain EventArgs.
        /// </summary>
        internal void OnToolTipTextChanged(EventArgs e)
        {
            try
            {
                EventHandler toolTipTextChangedEvent = ToolTipTextChangedEvent;
                if (toolTipTextChangedEvent != null)
                    toolTipTextChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises IgnoreEnterChanged, a notice that the setting changed, not a key event.
        /// </summary>
        internal void OnIgnoreEnterChanged(EventArgs e)
        {
            try
            {
                EventHandler ignoreEnterChangedEvent = IgnoreEnterChangedEvent;
                if (ignoreEnterChangedEvent != null)
                    ignoreEnterChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises EnterPressed, an action event rather than a property notice; a handler exception
        /// is reported here and does not reach the code that called this method.
        /// </summary>
        internal void OnEnterPressed(EventArgs e)
        {
            try
            {
                EventHandler enterPressedEvent = EnterPressedEvent;
                if (enterPressedEvent != null)
                    enterPressedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises SpecialBorderChanged. Both Initialize methods read SpecialBorder only when
        /// BorderStyle is None, to decide whether a button gets a position and size.
        /// </summary>
        internal void OnSpecialBorderChanged(EventArgs e)
        {
            try
            {
                EventHandler specialBorderChangedEvent = SpecialBorderChangedEvent;
                if (specialBorderChangedEvent != null)
                    specialBorderChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises BorderColorChanged to subscribers; nothing is repainted here.
        /// </summary>
        internal void OnBorderColorChanged(EventArgs e)
        {
            try
            {
                EventHandler borderColorChangedEvent = BorderColorChangedEvent;
                if (borderColorChangedEvent != null)
                    borderColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises AllowAlphanumericChanged; the Allow raisers are independent and none triggers
        /// another.
        /// </summary>
        internal void OnAllowAlphanumericChanged(EventArgs e)
        {
            try
            {
                EventHandler allowAlphanumericChangedEvent = AllowAlphanumericChangedEvent;
                if (allowAlphanumericChangedEvent != null)
                    allowAlphanumericChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises AllowNumbersChanged.
        /// </summary>
        internal void OnAllowNumbersChanged(EventArgs e)
        {
            try
            {
                EventHandler allowNumbersChangedEvent = AllowNumbersChangedEvent;
                if (allowNumbersChangedEvent != null)
                    allowNumbersChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises AllowDigitsChanged.
        /// </summary>
        internal void OnAllowDigitsChanged(EventArgs e)
        {
            try
            {
                EventHandler allowDigitsChangedEvent = AllowDigitsChangedEvent;
                if (allowDigitsChangedEvent != null)
                    allowDigitsChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises PropertyChanged as a plain EventHandler, so subscribers receive EventArgs with no
        /// property name attached.
        /// </summary>
        internal void OnPropertyChanged(EventArgs e)
        {
            try
            {
                EventHandler propertyChangedEvent = PropertyChangedEvent;
                if (propertyChangedEvent != null)
                    propertyChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises WaterMarkActiveColorChanged.
        /// </summary>
        internal void OnWaterMarkActiveColorChanged(EventArgs e)
        {
            try
            {
                EventHandler waterMarkActiveColorChangedEvent = WaterMarkActiveColorChangedEvent;
                if (waterMarkActiveColorChangedEvent != null)
                    waterMarkActiveColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises WaterMarkColorChanged.
        /// </summary>
        internal void OnWaterMarkColorChanged(EventArgs e)
        {
            try
            {
                EventHandler waterMarkColorChangedEvent = WaterMarkColorChangedEvent;
                if (waterMarkColorChangedEvent != null)
                    waterMarkColorChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises WaterMarkFontChanged.
        /// </summary>
        internal void OnWaterMarkFontChanged(EventArgs e)
        {
            try
            {
                EventHandler waterMarkFontChangedEvent = WaterMarkFontChangedEvent;
                if (waterMarkFontChangedEvent != null)
                    waterMarkFontChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises WaterMarkTextChanged; this method does not invalidate WaterMarkContainer itself.
        /// </summary>
        internal void OnWaterMarkTextChanged(EventArgs e)
        {
            try
            {
                EventHandler waterMarkTextChangedEvent = WaterMarkTextChangedEvent;
                if (waterMarkTextChangedEvent != null)
                    waterMarkTextChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises WaterMarkPaddingChanged, the last of the five watermark notices, each carrying
        /// plain EventArgs.
        /// </summary>
        internal void OnWaterMarkPaddingChanged(EventArgs e)
        {
            try
            {
                EventHandler paddingChangedEvent = WaterMarkPaddingChangedEvent;
                if (paddingChangedEvent != null)
                    paddingChangedEvent(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Creates the watermark panel once. The null check stops repeat calls from adding a second
        /// panel and from subscribing WaterMarkContainer_Paint and WaterMarkContainer_Click again,
        /// which would make each paint or click run twice. The panel's size and position are not
        /// set here. Failures in this and the other Initialize and Remove methods are reported with
        /// MessageTyp.DebugConsole rather than Console.
        /// </summary>
        private void InitializeWaterMark()
        {
            try
            {
                if (WaterMarkContainer == null)
                {
                    WaterMarkContainer = new Panel();
                    WaterMarkContainer.Paint += new PaintEventHandler(WaterMarkContainer_Paint);
                    WaterMarkContainer.Click += new EventHandler(WaterMarkContainer_Click);
                    Controls.Add(WaterMarkContainer);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        private void InitializeCombobox()
        {
            try
            {
                // The operators group as (ShowDropDown & Enabled & !ReadOnly &
                // (DropDownItems.Count > 0)) && DropDownButton == null. The non-short-circuit &
                // evaluates every operand, including DropDownItems.Count, before DropDownButton is
                // checked. An existing button is never replaced, and a box with zero items gets no
                // arrow.
                if (ShowDropDown & Enabled & !ReadOnly & DropDownItems.Count > 0 && DropDownButton == null)
                {
                    // Every mode hides the border and takes its colours from the matching Arrow
                    // properties. Color is a struct, so the values are copied at creation and
                    // later changes to those properties do not flow into this button.
                    DropDownButton = new AdvancedButton();
                    DropDownButton.DefaultMode.Border.Visible = false;
                    DropDownButton.DefaultMode.Color = ArrowBackColor;
                    DropDownButton.DefaultMode.ArrowColor = ArrowColor;
                    DropDownButton.HoverMode.Border.Visible = false;
                    DropDownButton.HoverMode.Color = ArrowHoverBackColor;
                    DropDownButton.HoverMode.ArrowColor = ArrowHoverColor;
                    DropDownButton.SelectMode.Border.Visible = false;
                    DropDownButton.SelectMode.Color = ArrowSelectedBackColor;
                    DropDownButton.SelectMode.ArrowColor = ArrowSelectedColor;
                    // TabStop is false, so tabbing skips the arrow button and focus stays with the
                    // text box.
                    DropDownButton.TabStop = false;
                    DropDownButton.Style = ButtonStyles.Arrow;
                    // The arrow is a 32-pixel-wide column at the right edge, moved one more
                    // 32-pixel slot left when the confirm button is also shown. For a 200 by 24
                    // FixedSingle box with confirm: x = 200 - 32 - 32 - 1 = 135 and size 32 by 22,
                    // leaving the confirm button at x = 168. Without confirm: x = 200 - 32 - 1 =
                    // 167.
                    switch (BorderStyle)
                    {
                        case BorderStyle.Fixed3D:
                            // This is the same visibility test InitializeConfirm uses, so the
                            // arrow makes room when the confirm button is meant to be shown.
                            if (ShowConfirmButton & Enabled & !ReadOnly & EnterMode)
                            {
                                DropDownButton.Location = new Point(Size.Width - 32 - 32 - 1, 1);
                                DropDownButton.Size = new Size(32, Size.Height - 2);
                            }
                            else
                            {
                                DropDownButton.Location = new Point(Size.Width - 32 - 1, 1);
                                DropDownButton.Size = new Size(32, Size.Height - 2);
                            }
                            break;
                        // FixedSingle uses exactly the Fixed3D offsets: a one-pixel inset from the
                        // top and a height two pixels less than the box.
                        case BorderStyle.FixedSingle:
                            if (ShowConfirmButton & Enabled & !ReadOnly & EnterMode)
                            {
                                DropDownButton.Location = new Point(Size.Width - 32 - 32 - 1, 1);
                                DropDownButton.Size = new Size(32, Size.Height - 2);
                            }
                            else
                            {
                                DropDownButton.Location = new Point(Size.Width - 32 - 1, 1);
                                DropDownButton.Size = new Size(32, Size.Height - 2);
                            }
                            break;
                        // With no border the button sits at y = 0, and it gets a position and size
                        // only when SpecialBorder is set. Otherwise it keeps the default location
                        // and size of a new AdvancedButton.
                        case BorderStyle.None:
                            if (SpecialBorder)
                            {
                                if (ShowConfirmButton & Enabled & !ReadOnly & EnterMode)
                                {
                                    DropDownButton.Location = new Point(Size.Width - 32 - 32 - 1, 0);
                                    DropDownButton.Size = new Size(32, Size.Height - 2);
                                }
                                else
                                {
                                    DropDownButton.Location = new Point(Size.Width - 32 - 1, 0);
                                    DropDownButton.Size = new Size(32, Size.Height - 2);
                                }
                            }
                            break;
                    }
                    // The button joins the child controls before its MouseClick handler is hooked.
                    // Because creation is guarded by the null check, the handler is attached once
                    // per button.
                    Controls.Add(DropDownButton);
                    DropDownButton.MouseClick += new MouseEventHandler(DropDownButton_MouseClick);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        private void InitializeConfirm()
        {
            try
            {
                // The button is built only when it is wanted, the box is enabled and not
                // read-only, EnterMode is on and no confirm button exists yet. The null test stops
                // repeated calls from stacking buttons or handlers.
                if (ShowConfirmButton & Enabled & !ReadOnly & EnterMode && ConfirmButton == null)
                {
                    // Every mode hides the border and shows the same checkmark image from the
                    // project resources, so only the background colour changes between default,
                    // hover and selected. Style is Image rather than Arrow.
                    ConfirmButton = new AdvancedButton();
                    ConfirmButton.DefaultMode.Border.Visible = false;
                    ConfirmButton.DefaultMode.Color = _ConfirmBackColor;
                    ConfirmButton.DefaultMode.ImageBox.Image = My.Resources.Resources.checkmark;
                    ConfirmButton.HoverMode.Border.Visible = false;
                    ConfirmButton.HoverMode.Color = ConfirmHoverBackColor;
                    ConfirmButton.HoverMode.ImageBox.Image = My.Resources.Resources.checkmark;
                    ConfirmButton.SelectMode.Border.Visible = false;
                    ConfirmButton.SelectMode.Color = ConfirmBackColor;
                    ConfirmButton.SelectMode.ImageBox.Image = My.Resources.Resources.checkmark;
                    ConfirmButton.TabStop = false;
                    ConfirmButton.Style = ButtonStyles.Image;
                    // The confirm button fills the last 32 pixels. For a 200 by 24 box with a
                    // fixed border it spans x = 168 to 199 at y = 1 with height 22, directly right
                    // of an arrow placed at x = 135. With no border and SpecialBorder it starts at
                    // y = 0 and is one pixel taller than the arrow. Without SpecialBorder no
                    // position or size is assigned.
                    switch (BorderStyle)
                    {
                        case BorderStyle.Fixed3D:
                            ConfirmButton.Location = new Point(Size.Width - 32, 1);
                            ConfirmButton.Size = new Size(32, Size.Height - 2);
                            break;
                        case BorderStyle.FixedSingle:
                            ConfirmButton.Location = new Point(Size.Width - 32, 1);
                            ConfirmButton.Size = new Size(32, Size.Height - 2);
                            break;
                        case BorderStyle.None:
                            if (SpecialBorder)
                            {
                                ConfirmButton.Location = new Point(Size.Width - 32, 0);
                                ConfirmButton.Size = new Size(32, Size.Height - 1);
                            }
                            break;
                    }
                    Controls.Add(ConfirmButton);
                    ConfirmButton.MouseClick += new MouseEventHandler(ConfirmButton_MouseClick);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Detaches the confirm button and clears the field, which lets InitializeConfirm build a
        /// fresh one later. Invalidate asks the text box to repaint the area the button covered;
        /// the other Remove methods do not request a repaint. With no button present the call does
        /// nothing.
        /// </summary>
        private void RemoveConfirm()
        {
            try
            {
                if (ConfirmButton != null)
                {
                    Controls.Remove(ConfirmButton);
                    ConfirmButton = null;
                    Invalidate();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Removes the watermark panel from the child controls and nulls the field, so the next
        /// InitializeWaterMark call creates and wires a new panel; a second Remove call has no
        /// effect.
        /// </summary>
        private void RemoveWaterMark()
        {
            try
            {
                if (WaterMarkContainer != null)
                {
                    Controls.Remove(WaterMarkContainer);
                    WaterMarkContainer = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Works like RemoveWaterMark, but for the arrow button. InitializeCombobox positions a
        /// button only when it creates one, so an existing arrow keeps its old position until it is
        /// removed and built again.
        /// </summary>
        private void RemoveDropDown()
        {
            try
            {
                if (DropDownButton != null)
                {
                    Controls.Remove(DropDownButton);
                    DropDownButton = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
