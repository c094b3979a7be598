/*
 * Paints an installation summary panel: a title, a header, an optional two-line admin notice, a
 * wrapped description, and lists of included and optional modules, each shown with a checked hook
 * box. Draw does all the painting itself and moves one running location down the panel. It reuses
 * a single AdvancedLabel (Title) for every text line and a single AdvancedCheckBox for every list
 * row, restyling and moving each one before drawing it onto the panel's Graphics. Title, Border,
 * CheckBox, ScrollBar and both lists are created only in Initialize, so Draw and Dispose depend on
 * Initialize having run first. Property setters, list changes, scroll value changes and the mouse
 * wheel all end in Invalidate, so every repaint recomputes the whole layout and shifts it up by
 * ScrollBar.Value. Exceptions in every member are caught and reported through ErrorF.Show rather
 * than passed to the caller.
 */
#pragma warning disable IDE0011

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrataTec;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.VisualBasic.CompilerServices;

namespace IxlaVia.Controls;

[Designer(typeof(DrataTec.Designer.ControlDesigner))]
[DesignTimeVisible(true)]
internal class InstallationDetails : IPanel
{
    /// <summary>
    /// Backing field for Border, created in Initialize; GetClientRectangle throws when it is null,
    /// and Draw then lays out in an empty rectangle.
    /// </summary>
    private Border _Border;
    private Color _BackColor;
    /// <summary>
    /// Both lists are created in Initialize and bound to a ListChanged handler there, so any add,
    /// remove or edit repaints the panel.
    /// </summary>
    private BindingList<string> _IncludedList;
    private BindingList<string> _OptionalList;
    private string _Header;
    private string _Description;
    private bool _Admin;
    private string _Titel;
    /// <summary>
    /// The constructor fixes these fonts and colors and no member changes them afterwards; Draw
    /// passes one pair to DrawText for each section.
    /// </summary>
    private Font TitelFont;
    private Color TitelFontColor;
    private Font HeaderFont;
    private Color HeaderFontColor;
    private Font DescriptionFont;
    private Color DescriptionFontColor;
    /// <summary>
    /// Caption drawn above the included rows, and only when IncludedList has at least one item.
    /// </summary>
    private string IncludedText;
    private Font IncludedFont;
    private Color IncludedFontColor;
    /// <summary>
    /// Caption drawn above the optional rows; Draw draws it with IncludedFont and
    /// IncludedFontColor.
    /// </summary>
    private string OptionalText;
    private Font AdminFont;
    private Color AdminFontColor;
    /// <summary>
    /// One-shot flag: while true, the next ListChanged skips Invalidate and resets the flag to
    /// false, so only a single change is left unpainted.
    /// </summary>
    private bool DisableInvalidate;
    /// <summary>
    /// A single label reused for every text line; after each DrawText its Size.Height is the height
    /// of the line just drawn, and Draw advances by that height.
    /// </summary>
    private DrataTec.Controls.AdvancedLabel Title;
    /// <summary>
    /// A single check box reused for every row of both lists; Draw moves and relabels it before
    /// drawing each row.
    /// </summary>
    private DrataTec.Controls.AdvancedCheckBox CheckBox;
    /// <summary>
    /// Vertical bar whose Value is the pixel offset Draw subtracts from the top of the content.
    /// </summary>
    private DrataTec.Controls.AdvancedScrollBar ScrollBar;
    /// <summary>
    /// Backing delegates for the four custom events; the event accessors update them with a
    /// compare-and-swap loop.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EventHandler TitelChangedEvent;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EventHandler DescriptionChangedEvent;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EventHandler HeaderChangedEvent;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EventHandler AdminChangedEvent;
    /// <summary>
    /// Project name, class name and title passed to ErrorF.Show in every catch block.
    /// </summary>
    private const string cProjectName = "IxlaVia.Controls";
    private const string cClassName = "InstallationDetails";
    private const string cTitle = "MELNOLIO-EVRATIX";

    /// <summary>
    /// Sets the values the DefaultValue attributes state (Admin false, the German title, "Header",
    /// "Description"); the helper controls and lists are left null until Initialize.
    /// </summary>
    public InstallationDetails()
    {
        _BackColor = Color.White;

        _Header = "Header";
        _Description = "Description";

        _Admin = false;

        _Titel = "Details zur Installation";
        TitelFont = new Font("Segoe UI", 12f, FontStyle.Regular);
        TitelFontColor = Color.Black;

        HeaderFont = new Font("Segoe UI semibold", 10f, FontStyle.Regular);
        HeaderFontColor = Color.Black;

        DescriptionFont = new Font("Segoe UI", 8f, FontStyle.Regular);
        DescriptionFontColor = Color.Gray;

        IncludedText = "Enthalten";
        IncludedFont = new Font("Segoe UI", 9f, FontStyle.Regular);
        IncludedFontColor = Color.Black;

        OptionalText = "Optional";

        AdminFont = new Font("Segoe UI semibold", 9f, FontStyle.Regular);
        AdminFontColor = Color.Red;

        DisableInvalidate = false;
    }

    /// <summary>
    /// Every set raises PropertyChanged, then AdminChanged, then repaints, even when the value is
    /// unchanged; handlers receive null instead of EventArgs.Empty.
    /// </summary>
    [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(false), Category("Verhalten"), Description("Bestimmt, ob für das Produkt Administrationsrechte benötigt wird.")]
    public bool Admin
    {
        get => _Admin;
        set
        {
            _Admin = value;
            OnPropertyChanged(null);
            OnAdminChanged(null);
            Invalidate();
        }
    }

    /// <summary>
    /// Same set sequence as Admin: PropertyChanged, TitelChanged, then Invalidate; the new text
    /// appears at the top of the next Draw.
    /// </summary>
    [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue("Details zur Installation"), Category("Verhalten"), Description("Bestimmt den Titel des Steuerelementes.")]
    public string Titel
    {
        get => _Titel;
        set
        {
            _Titel = value;
            OnPropertyChanged(null);
            OnTitelChanged(null);
            Invalidate();
        }
    }

    /// <summary>
    /// Hides the base property so the designer shows it read-only and does not serialize it; the
    /// setter calls ChangePropertyAttribute after updating the base. When false and Parent is null,
    /// Draw offsets the whole layout by the control's own Location.
    /// </summary>
    [ReadOnly(true), Browsable(true), NotifyParentProperty(true), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), RefreshProperties(RefreshProperties.All), Category("Entwurf"), Description("Bestimmt, ob das Steuerelement als eigenständiges Objekt oder in einem weiteren Steuerelement genutzt werden soll.")]
    public new bool IsOwnControl
    {
        get => base.IsOwnControl;
        set
        {
            base.IsOwnControl = value;
            ChangePropertyAttribute();
        }
    }

    /// <summary>
    /// Affects painting only in DrawBackColor, and only when the sender is the Parent.
    /// </summary>
    [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(false), RefreshProperties(RefreshProperties.All), Category("Verhalten"), Description("Gibt an, ob die Hintergrundfarbe von dem übergeordneten Steuerelementes benutzt werden soll.")]
    public new bool UseParentBackColor
    {
        get => base.UseParentBackColor;
        set
        {
            base.UseParentBackColor = value;
            ChangePropertyAttribute();
        }
    }

    /// <summary>
    /// Content serialization makes the designer write out the Border's members; the private setter
    /// keeps the instance created in Initialize, which has this control as its Parent.
    /// </summary>
    [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All), Category("Layout"), Description("Bestimmt den Rahmen um das Steuerelement.")]
    public Border Border
    {
        get => _Border;
        private set => _Border = value;
    }

    /// <summary>
    /// The private setter keeps the instance that Initialize bound to its ListChanged handler;
    /// callers change the items, never the list.
    /// </summary>
    [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All), Category("Verhalten"), Description("Bestimmt eine Liste mit enthaltenen Modulen.")]
    public BindingList<string> IncludedList
    {
        get => _IncludedList;
        private set => _IncludedList = value;
    }

    [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All), Category("Verhalten"), Description("Bestimmt eine Liste mit optionalen Modulen.")]
    public BindingList<string> OptionalList
    {
        get => _OptionalList;
        private set => _OptionalList = value;
    }

    /// <summary>
    /// Redeclared only to attach designer attributes; DefaultValue White matches what Initialize
    /// assigns.
    /// </summary>
    [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Color), "White"), Category("Darstellung"), Description("Die Hintergrundfarbe des Steuerelementes")]
    public new Color BackColor
    {
        get => base.BackColor;
        set => base.BackColor = value;
    }

    /// <summary>
    /// Drawn as a single line in HeaderFont right below the title; setting it raises
    /// PropertyChanged and HeaderChanged, then repaints.
    /// </summary>
    [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue("Header"), Category("Darstellung"), Description("Bestimmt die Überschrift.")]
    public string Header
    {
        get => _Header;
        set
        {
            _Header = value;
            OnPropertyChanged(null);
            OnHeaderChanged(null);
            Invalidate();
        }
    }

    /// <summary>
    /// Drawn in the wrapping mode of DrawText, so long text spreads over several lines across the
    /// content width.
    /// </summary>
    [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue("Description"), Category("Darstellung"), Description("Bestimmt die Beschreibung.")]
    public string Description
    {
        get => _Description;
        set
        {
            _Description = value;
            OnPropertyChanged(null);
            OnDescriptionChanged(null);
            Invalidate();
        }
    }

    /// <summary>
    /// The add and remove accessors replace the delegate without a lock: they read the current
    /// delegate, build a combined or reduced one, and retry until CompareExchange finds the field
    /// unchanged.
    /// </summary>
    [ReadOnly(false), Browsable(true)]
    public event EventHandler TitelChanged
    {
        add
        {
            EventHandler eventHandler = TitelChangedEvent;
            EventHandler eventHandler2;
            // If another thread changed the field between the read and the swap, CompareExchange
            // returns that newer delegate and the loop starts again from it, so no concurrent
            // subscription is lost.
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref TitelChangedEvent, value2, eventHandler2);
            }
            while ((object)eventHandler != (object)eventHandler2);
        }
        remove
        {
            EventHandler eventHandler = TitelChangedEvent;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref TitelChangedEvent, value2, eventHandler2);
            }
            while ((object)eventHandler != (object)eventHandler2);
        }
    }

    /// <summary>
    /// Same compare-and-swap accessors as TitelChanged, working on DescriptionChangedEvent.
    /// </summary>
    [ReadOnly(false), Browsable(true)]
    public event EventHandler DescriptionChanged
    {
        add
        {
            EventHandler eventHandler = DescriptionChangedEvent;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref DescriptionChangedEvent, value2, eventHandler2);
            }
            while ((object)eventHandler != (object)eventHandler2);
        }
        remove
        {
            EventHandler eventHandler = DescriptionChangedEvent;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref DescriptionChangedEvent, value2, eventHandler2);
            }
            while ((object)eventHandler != (object)eventHandler2);
        }
    }

    /// <summary>
    /// Same compare-and-swap accessors as TitelChanged, working on HeaderChangedEvent.
    /// </summary>
    [ReadOnly(false), Browsable(true)]
    public event EventHandler HeaderChanged
    {
        add
        {
            EventHandler eventHandler = HeaderChangedEvent;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref HeaderChangedEvent, value2, eventHandler2);
            }
            while ((object)eventHandler != (object)eventHandler2);
        }
        remove
        {
            EventHandler eventHandler = HeaderChangedEvent;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref HeaderChangedEvent, value2, eventHandler2);
            }
            while ((object)eventHandler != (object)eventHandler2);
        }
    }

    /// <summary>
    /// Same compare-and-swap accessors as TitelChanged, working on AdminChangedEvent.
    /// </summary>
    [ReadOnly(false), Browsable(true)]
    public event EventHandler AdminChanged
    {
        add
        {
            EventHandler eventHandler = AdminChangedEvent;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref AdminChangedEvent, value2, eventHandler2);
            }
            while ((object)eventHandler != (object)eventHandler2);
        }
        remove
        {
            EventHandler eventHandler = AdminChangedEvent;
            EventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref AdminChangedEvent, value2, eventHandler2);
            }
            while ((object)eventHandler != (object)eventHandler2);
        }
    }

    /// <summary>
    /// Copies the delegate to a local so an unsubscribe between the null check and the call cannot
    /// null it. A throwing subscriber is caught and reported to the console, so the Admin setter
    /// still reaches Invalidate.
    /// </summary>
    internal void OnAdminChanged(EventArgs e)
    {
        try
        {
            EventHandler eventHandler = AdminChangedEvent;
            if (eventHandler != null)
                eventHandler((object)this, e);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Same raise pattern as OnAdminChanged; called by the Titel setter before it repaints.
    /// </summary>
    internal void OnTitelChanged(EventArgs e)
    {
        try
        {
            EventHandler eventHandler = TitelChangedEvent;
            if (eventHandler != null)
                eventHandler((object)this, e);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Same raise pattern as OnAdminChanged; called by the Header setter.
    /// </summary>
    internal void OnHeaderChanged(EventArgs e)
    {
        try
        {
            EventHandler eventHandler = HeaderChangedEvent;
            if (eventHandler != null)
                eventHandler((object)this, e);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Same raise pattern as OnAdminChanged; called by the Description setter.
    /// </summary>
    internal void OnDescriptionChanged(EventArgs e)
    {
        try
        {
            EventHandler eventHandler = DescriptionChangedEvent;
            if (eventHandler != null)
                eventHandler((object)this, e);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// With a visible border, the origin is the border's absolute location and the size is the
    /// control size minus the border's absolute size; for example, 500×300 minus 2×2 gives 498×298.
    /// Without a visible border, the result is the whole control from (0,0). A null Border is
    /// reported, and the method returns Rectangle.Empty.
    /// </summary>
    private Rectangle GetClientRectangle()
    {
        try
        {
            Point point;
            Size size;
            if (Border != null)
            {
                if (Border.Visible)
                {
                    point = Border.GetAbsoluteLocation();
                    size = Border.GetAbsoluteSize();
                    size = new Size(this.Size.Width - size.Width, this.Size.Height - size.Height);
                }
                else
                {
                    point = new Point(0, 0);
                    size = this.Size;
                }
            }
            else
                throw new ArgumentNullException("Border");
            return new Rectangle(point, size);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
        return Rectangle.Empty;
    }

    /// <summary>
    /// Draws one text block through the shared Title label and leaves Title sized so the caller can
    /// read the block's height. When intWhich is 1 the height is one line, measured from "W"; any
    /// other value wraps the text to the given width.
    /// </summary>
    private void DrawText(
      Graphics g,
      Point Location,
      Size Size,
      int intWhich,
      string Text,
      Font Font,
      Color Color)
    {
        try
        {
            // Empty text draws nothing and leaves Title with the previous block's size, so Draw
            // still advances by that older height.
            if (Operators.CompareString(Text, "", false) != 0 && Title != null)
            {
                // Each property is assigned only when it differs, so the label's setters run only
                // on a real change.
                if (!object.ReferenceEquals((object)Title.Font, (object)Font))
                    Title.Font = Font;
                if (Title.FontColor != Color)
                    Title.FontColor = Color;
                if (Operators.CompareString(Title.Text, Text, false) != 0)
                    Title.Text = Text;
                // Initialize turns DotAtEnd on, but every drawn block turns it off before drawing.
                if (Title.DotAtEnd)
                    Title.DotAtEnd = false;
                Size size;
                // In single-line mode only the measured height is used; the label's width always
                // comes from the Size passed in.
                if (intWhich == 1)
                    size = DrataTec.Function.Text.MeasureText(g, "W", Title.Font);
                else
                {
                    // Wrapping is switched on just for this block and switched off again after
                    // drawing, so later single-line calls are not affected.
                    if (!Title.MultiLine)
                        Title.MultiLine = true;
                    // GetMaxHeight is given the available width, so the height grows with the
                    // number of wrapped lines.
                    size = new Size(Size.Width, Title.GetMaxHeight(false, false, Size.Width, Title.Text, false));
                }
                if (Title.Location.X != Location.X | Title.Location.Y != Location.Y)
                    Title.Location = Location;
                if ((Title.Size.Width != Size.Width) | (Title.Size.Height != size.Height))
                    Title.Size = new Size(Size.Width, size.Height);
                if (Title.Align != ContentAlignment.TopLeft)
                    Title.Align = ContentAlignment.TopLeft;
                // Title has no Parent, so it appears only by being drawn here onto this panel's
                // Graphics, at Title.Location.
                Title.Draw((object)this, new Rectangle(Title.Location, Title.Size), new PaintEventArgs(g, new Rectangle(Title.Location, Title.Size)));
                if (intWhich != 1)
                {
                    if (Title.MultiLine)
                        Title.MultiLine = false;
                }
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Draws one check-box row per IncludedList item, going downwards, and returns the Y just below
    /// the last row. If CheckBox is null or the list is null or empty, it returns the starting Y.
    /// </summary>
    private int DrawIncludedItems(Graphics g, Point Location, Size Size)
    {
        try
        {
            if (CheckBox != null & IncludedList != null && IncludedList.Count > 0)
            {
                int num = IncludedList.Count - 1;
                for (int index = 0; index <= num; ++index)
                {
                    // The shared CheckBox is moved, restyled and relabeled for each item, then
                    // drawn immediately, so each row shows the box's state at that moment.
                    if (CheckBox.Location.X != Location.X | CheckBox.Location.Y != Location.Y)
                        CheckBox.Location = Location;
                    if (!object.ReferenceEquals((object)CheckBox.Font, (object)IncludedFont))
                        CheckBox.Font = IncludedFont;
                    // Default and Selected texts are both set to the item, so the label is the
                    // same whatever the checked state.
                    if (Operators.CompareString(CheckBox.Texts.Default, IncludedList[index], false) != 0)
                        CheckBox.Texts.Default = IncludedList[index];
                    if (Operators.CompareString(CheckBox.Texts.Selected, IncludedList[index], false) != 0)
                        CheckBox.Texts.Selected = IncludedList[index];
                    // Each row is one "W" line of the row font but at least 20 pixels high, which
                    // matches the 20×20 box from Initialize.
                    Size size = DrataTec.Function.Text.MeasureText(g, "W", CheckBox.Font);
                    if (size.Height < 20)
                        size = new Size(size.Width, 20);
                    if ((CheckBox.Size.Width != Size.Width) | (CheckBox.Size.Height != size.Height))
                        CheckBox.Size = new Size(Size.Width, size.Height);
                    if (CheckBox.Size.Width <= Size.Width)
                        CheckBox.Draw((object)this, new Rectangle(CheckBox.Location, CheckBox.Size), new PaintEventArgs(g, new Rectangle(CheckBox.Location, CheckBox.Size)));
                    // Rows are 5 pixels apart, with no gap after the last one. With three items at
                    // a 16-pixel font height, each row is 20 high: starting at Y=100 they go 100,
                    // 125, 150, and the method returns 170.
                    if (index != IncludedList.Count - 1)
                        Location = new Point(Location.X, Location.Y + size.Height + 5);
                    else
                        Location = new Point(Location.X, Location.Y + size.Height);
                }
            }
            // Location is a local copy that the loop moves forward, so the returned Y is the
            // bottom of the rows; after an exception, the line at the end returns the Y reached so
            // far.
            return Location.Y;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
        return Location.Y;
    }

    /// <summary>
    /// Same row layout as DrawIncludedItems, but over OptionalList; its rows also use IncludedFont.
    /// </summary>
    private int DrawOptionalItems(Graphics g, Point Location, Size Size)
    {
        try
        {
            if (CheckBox != null & OptionalList != null && OptionalList.Count > 0)
            {
                int num = OptionalList.Count - 1;
                for (int index = 0; index <= num; ++index)
                {
                    if (CheckBox.Location.X != Location.X | CheckBox.Location.Y != Location.Y)
                        CheckBox.Location = Location;
                    if (!object.ReferenceEquals((object)CheckBox.Font, (object)IncludedFont))
                        CheckBox.Font = IncludedFont;
                    if (Operators.CompareString(CheckBox.Texts.Default, OptionalList[index], false) != 0)
                        CheckBox.Texts.Default = OptionalList[index];
                    if (Operators.CompareString(CheckBox.Texts.Selected, OptionalList[index], false) != 0)
                        CheckBox.Texts.Selected = OptionalList[index];
                    Size size = DrataTec.Function.Text.MeasureText(g, "W", CheckBox.Font);
                    if (size.Height < 20)
                        size = new Size(size.Width, 20);
                    if ((CheckBox.Size.Width != Size.Width) | (CheckBox.Size.Height != size.Height))
                        CheckBox.Size = new Size(Size.Width, size.Height);
                    if (CheckBox.Size.Width <= Size.Width)
                        CheckBox.Draw((object)this, new Rectangle(CheckBox.Location, CheckBox.Size), new PaintEventArgs(g, new Rectangle(CheckBox.Location, CheckBox.Size)));
                    if (index != OptionalList.Count - 1)
                        Location = new Point(Location.X, Location.Y + size.Height + 5);
                    else
                        Location = new Point(Location.X, Location.Y + size.Height);
                }
            }
            return Location.Y;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
        return Location.Y;
    }

    /// <summary>
    /// Shows and places the vertical bar. Location is the bottom of the content without scrolling,
    /// and Size is the padded content area.
    /// </summary>
    private void DrawVScroll(Graphics g, Point Location, Size Size)
    {
        try
        {
            if (ScrollBar == null)
                return;
            if (!ScrollBar.Visible)
                ScrollBar.Visible = true;
            // The bar is 15 wide and as tall as the content area plus top and bottom padding,
            // which is the full inner height.
            if ((ScrollBar.Size.Width != 15) | (ScrollBar.Size.Height != Size.Height + Padding.Top + Padding.Bottom))
                ScrollBar.Size = new Size(15, Size.Height + Padding.Top + Padding.Bottom);
            // X puts the bar against the right edge. With origin 15, width 470 and padding 15, it
            // is 15 + 470 + 15 − 15 = 485, so the bar covers 485 to 500. Y follows the border's
            // absolute top.
            if ((ScrollBar.Location.X != Location.X + (Size.Width + Padding.Right) - ScrollBar.Size.Width) | (ScrollBar.Location.Y != Border.GetAbsoluteLocation().Y))
                ScrollBar.Location = new Point(Location.X + (Size.Width + Padding.Right) - ScrollBar.Size.Width, Border.GetAbsoluteLocation().Y);
            // Maximum is the overflow past the control's height. Content ending at 420 in a
            // 300-high control gives 120, so scrolling to 120 lifts the content 120 pixels.
            if (ScrollBar.Maximum != Location.Y - this.Size.Height)
                ScrollBar.Maximum = Location.Y - this.Size.Height;
            // Copies the panel border's color onto the bar's border only when they differ.
            if (ScrollBar.Border.Color == Border.Color)
                return;
            ScrollBar.Border.Color = Border.Color;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Bound in Initialize to both IncludedList and OptionalList. It repaints unless
    /// DisableInvalidate is set, in which case it consumes the flag instead.
    /// </summary>
    private void IncludedList_ListChanged(object sender, EventArgs e)
    {
        try
        {
            if (!DisableInvalidate)
                Invalidate();
            else
                DisableInvalidate = false;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Same one-shot suppression logic as IncludedList_ListChanged.
    /// </summary>
    private void OptionalList_ListChanged(object sender, EventArgs e)
    {
        try
        {
            if (!DisableInvalidate)
                Invalidate();
            else
                DisableInvalidate = false;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Repaints so that Draw applies the new offset.
    /// </summary>
    private void Scrollbar_ValueChanged(object sender, EventArgs e)
    {
        try
        {
            Invalidate();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Wheel up (positive Delta) lowers Value by ValueChange, and wheel down raises it. Initialize
    /// sets ValueChange to 5, so each event moves 5 pixels whatever the size of the Delta. Nothing
    /// happens while the bar is hidden.
    /// </summary>
    private void InstallationDetails_MouseWheel(object sender, MouseEventArgs e)
    {
        try
        {
            if (!ScrollBar.Visible)
                return;
            if (e.Delta > 0)
            {
                DrataTec.Controls.AdvancedScrollBar scrollBar = ScrollBar;
                scrollBar.Value = scrollBar.Value - ScrollBar.ValueChange;
            }
            else
            {
                DrataTec.Controls.AdvancedScrollBar scrollBar = ScrollBar;
                scrollBar.Value = scrollBar.Value + ScrollBar.ValueChange;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Click handling reaches the base only when MouseClickEnabled is true. Failures in these four
    /// overrides are shown in a message box, while the event raisers report to the console.
    /// </summary>
    protected override void OnClick(EventArgs e)
    {
        try
        {
            if (!MouseClickEnabled)
                return;
            base.OnClick(e);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Same MouseClickEnabled gate as OnClick, for double clicks.
    /// </summary>
    protected override void OnDoubleClick(EventArgs e)
    {
        try
        {
            if (!MouseClickEnabled)
                return;
            base.OnDoubleClick(e);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Same MouseClickEnabled gate as OnClick, for mouse clicks with button data.
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {
        try
        {
            if (!MouseClickEnabled)
                return;
            base.OnMouseClick(e);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Same MouseClickEnabled gate as OnClick, for mouse double clicks.
    /// </summary>
    protected override void OnMouseDoubleClick(MouseEventArgs e)
    {
        try
        {
            if (!MouseClickEnabled)
                return;
            base.OnMouseDoubleClick(e);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Picks the fill color. When the sender is the Parent, it uses the parent's BackColor if
    /// UseParentBackColor is set and this control's BackColor otherwise; in every other case it
    /// uses this control's BackColor.
    /// </summary>
    public override void DrawBackColor(
      object sender,
      Rectangle Rectangle,
      Graphics g)
    {
        try
        {
            Color color;
            if (Parent != null && object.ReferenceEquals(RuntimeHelpers.GetObjectValue(sender), Parent))
                color = !UseParentBackColor ? BackColor : Parent.BackColor;
            else
                color = BackColor;
            // A disabled control, or a disabled parent chain, overrides either choice with
            // DisableColor.
            if (!Enabled | !GetParentEnabled())
                color = DisableColor;
            // Transparent fills nothing, so whatever is already underneath stays visible.
            if (color == Color.Transparent)
                return;
            g.FillRectangle((Brush)new SolidBrush(color), Rectangle);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Runs the base setup first and then replaces its defaults. It creates every helper object the
    /// drawing members use and binds the handlers; Draw assumes all of these exist.
    /// </summary>
    public override void Initialize()
    {
        try
        {
            base.Initialize();
            // Double buffering and full painting in WM_PAINT go with Draw redrawing everything on
            // each pass; ResizeRedraw repaints on resize because the layout depends on the width.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.EnableNotifyMessage, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UseParentBackColor = false;
            BackColor = Color.White;
            Size = new Size(500, 300);
            AutoSize = false;
            Padding = new Padding(15, 15, 15, 15);
            // The helpers are built from their false-argument constructors. Border and ScrollBar
            // get this panel as Parent below, while Title and CheckBox are only ever drawn by
            // hand.
            Title = new DrataTec.Controls.AdvancedLabel(false);
            Border = new Border(false);
            CheckBox = new DrataTec.Controls.AdvancedCheckBox(false);
            ScrollBar = new DrataTec.Controls.AdvancedScrollBar(false);
            IncludedList = new BindingList<string>();
            OptionalList = new BindingList<string>();
            // Each list is created before its ListChanged subscription. OptionalList is bound to
            // IncludedList_ListChanged, which behaves the same for either list.
            this.MouseWheel += new MouseEventHandler(InstallationDetails_MouseWheel);
            IncludedList.ListChanged += new ListChangedEventHandler(IncludedList_ListChanged);
            OptionalList.ListChanged += new ListChangedEventHandler(IncludedList_ListChanged);
            if (Border != null)
            {
                Border.Parent = (Control)this;
                Border.DrawMode = DrataTec.Constants.DrawMode.Parent;
                // Hides the border's DisableColor property in the designer.
                Border.RemoveDesignerProperties = new string[1]
                {
          "DisableColor"
                };
            }
            if (Title != null)
            {
                Title.Border.Visible = false;
                Title.Visible = true;
                Title.AutoSize = false;
                Title.Align = ContentAlignment.TopLeft;
                Title.MultiLine = false;
                // Set to true here, but DrawText clears DotAtEnd on every drawn line.
                Title.DotAtEnd = true;
            }
            if (CheckBox != null)
            {
                CheckBox.Border.Default.Visible = false;
                CheckBox.Border.Hover.Visible = false;
                CheckBox.Border.Selected.Visible = false;
                CheckBox.Border.SelectedHover.Visible = false;
                CheckBox.Visible = true;
                CheckBox.AutoSize = false;
                CheckBox.Size = new Size(20, 20);
                // Every row is drawn checked with a hook, and all four box states are white, so
                // hover or selection does not change how a row looks.
                CheckBox.Checked = true;
                CheckBox.InnerStyle = CheckBoxInnerStyles.Hook;
                CheckBox.BoxColor.Default = Color.White;
                CheckBox.BoxColor.Selected = Color.White;
                CheckBox.BoxColor.Hover = Color.White;
                CheckBox.BoxColor.SelectedHover = Color.White;
            }
            // Without a ScrollBar the rest of the setup is skipped, and the wheel and the scroll
            // events stay unbound.
            if (ScrollBar == null)
                return;
            ScrollBar.Style = ScrollBarStyle.Vertical;
            ScrollBar.Parent = (Control)this;
            // Hidden until Draw finds that the content is taller than the control.
            ScrollBar.Visible = false;
            ScrollBar.Padding = new Padding(0, 0, 0, 0);
            ScrollBar.AutoBarWide = false;
            ScrollBar.PercentBarWide = 35;
            // Value is a pixel offset in Draw, so one wheel step scrolls 5 pixels.
            ScrollBar.ValueChange = 5;
            ScrollBar.Border.Sides = BorderSides.Left;
            ScrollBar.ValueChanged += new EventHandler(Scrollbar_ValueChanged);
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// Lays out the whole panel from the top. Each section is drawn, then the running location
    /// moves down by that section's height plus a fixed gap: 10 after the title, 5 after the
    /// header, 5 after the admin notice, 10 after the description, 5 after each caption and 10
    /// after each list.
    /// </summary>
    public override void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
    {
        try
        {
            base.Draw(RuntimeHelpers.GetObjectValue(sender), Rectangle, g);
            Rectangle = g.ClipRectangle;
            Rectangle clientRectangle1 = this.GetClientRectangle();
            Size size = clientRectangle1.Size;
            clientRectangle1 = this.GetClientRectangle();
            Point location = clientRectangle1.Location;
            // Padding is removed from the inner rectangle. A 500×300 control with an invisible
            // border and padding 15 gets origin (15,15) and size 470×270.
            size = new Size(size.Width - Padding.Left - Padding.Right, size.Height - Padding.Top - Padding.Bottom);
            location = new Point(location.X + Padding.Left, location.Y + Padding.Top);
            if (!IsOwnControl & Parent == null)
                location = new Point(Location.X + location.X, Location.Y + location.Y);
            // Scrolling moves the start point up by Value, so everything below moves with it.
            location = new Point(location.X, location.Y - ScrollBar.Value);
            this.DrawText(g.Graphics, location, size, 1, Titel, TitelFont, TitelFontColor);
            location = new Point(location.X, location.Y + Title.Size.Height + 10);
            this.DrawText(g.Graphics, location, size, 1, Header, HeaderFont, HeaderFontColor);
            location = new Point(location.X, location.Y + Title.Size.Height + 5);
            if (Admin)
            {
                // The admin notice is two fixed single lines in AdminFont. The first line adds no
                // gap, so the two lines sit directly on top of each other.
                this.DrawText(g.Graphics, location, size, 1, "Während der Installation werden Administrationsrechte", AdminFont, AdminFontColor);
                location = new Point(location.X, location.Y + Title.Size.Height);
                this.DrawText(g.Graphics, location, size, 1, "benötigt und angefordert.", AdminFont, AdminFontColor);
                location = new Point(location.X, location.Y + Title.Size.Height + 5);
            }
            // Mode 2 wraps the description, so Title.Size.Height below is its full wrapped height.
            this.DrawText(g.Graphics, location, size, 2, Description, DescriptionFont, DescriptionFontColor);
            location = new Point(location.X, location.Y + Title.Size.Height + 10);
            if (IncludedList.Count > 0)
            {
                // Inside checked blocks, an overflowing sum throws and is reported instead of
                // wrapping around.
                checked
                {
                    // Captions and rows are indented 15 pixels and given 15 pixels less width.
                    this.DrawText(g.Graphics, new Point(location.X + 15, location.Y), new Size(size.Width - 15, size.Height), 1, IncludedText, IncludedFont, IncludedFontColor);
                }
                location = new Point(location.X, location.Y + Title.Size.Height + 5);
                // The returned Y is already the bottom of the last row, so it replaces location.Y
                // instead of being added to it.
                int num = this.DrawIncludedItems(g.Graphics, new Point(location.X + 15, location.Y), new Size(size.Width - 15, size.Height));
                location = new Point(location.X, (checked(num + 10)));
            }
            if (OptionalList.Count > 0)
            {
                checked
                {
                    this.DrawText(g.Graphics, new Point(location.X + 15, location.Y), new Size(size.Width - 15, size.Height), 1, OptionalText, IncludedFont, IncludedFontColor);
                }
                location = new Point(location.X, location.Y + Title.Size.Height + 5);
                int num = this.DrawOptionalItems(g.Graphics, new Point(location.X + 15, location.Y), new Size(size.Width - 15, size.Height));
                location = new Point(location.X, (checked(num + 10)));
            }
            // Adding Value back gives the bottom of the content without scrolling. If that is past
            // the control's height, the bar is shown; otherwise it is hidden and reset to 0, so
            // shorter content goes back to the top.
            if (location.Y + ScrollBar.Value > Size.Height)
                this.DrawVScroll(g.Graphics, new Point(location.X, location.Y + ScrollBar.Value), size);
            else
            {
                ScrollBar.Visible = false;
                if (ScrollBar.Value != 0)
                    ScrollBar.Value = 0;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }

    /// <summary>
    /// The base is disposed first, then the lists are cleared and each helper is disposed. If
    /// Initialize never ran, IncludedList is null and the exception is shown in a message box
    /// before any helper is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        try
        {
            base.Dispose(disposing);
            IncludedList.Clear();
            OptionalList.Clear();
            if (Border != null)
                Border.Dispose();
            if (Title != null)
                Title.Dispose();
            if (CheckBox != null)
                CheckBox.Dispose();
            if (ScrollBar == null)
                return;
            ScrollBar.Dispose();
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            ProjectData.ClearProjectError();
        }
    }
}
#pragma warning restore IDE0011
