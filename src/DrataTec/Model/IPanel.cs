/*
 * Extends the WinForms Panel with designer-visible settings for rounded corners, a disabled
 * background colour, use of the parent's back colour, click-through and mouse-move forwarding,
 * plus its own design-mode detection. Most property setters store the value, call
 * OnPropertyChanged, then the property's own change notification, and finally Invalidate so the
 * control repaints with the new state. Several base members are hidden with new rather than
 * overridden, so their replacement logic runs only when code reaches them through an IPanel-typed
 * reference. Event subscriptions live in private delegate fields behind custom add/remove
 * accessors, and the On… methods invoke those delegates after the base behaviour.
 */
#region  ' IPanel '

#region  ' IPanel (Imports) '

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Constants;

#endregion

#region  ' IPanel (Namespace) '

namespace DrataTec.Model
{

  public partial class IPanel : Panel
  {

#region  ' IPanel (Deklarationen) '

    private const string cProjectName = "DrataTec.Model";
    private const string cClassName = "IPanel";
    private const string cTitle = "MELNOLIO-EVRATIX";

    // Field defaults match the DefaultValue attributes, so the designer writes only values that
    // differ.
    private bool _SendMouseMoveToParent = false;
    private bool _ClickThrough = false;
    private bool _RoundedCorners = false;
    /// <summary>
    /// All is the starting value, so every corner is rounded once RoundedCorners is switched on.
    /// </summary>
    private RoundedCornersSides _RoundedCornersSides = RoundedCornersSides.All;
    /// <summary>
    /// Matches DefaultValue(15) on RoundedCornersDiamater; the setter accepts any int, including
    /// zero or negative values.
    /// </summary>
    private int _RoundedCornersDiamater = 15;
    /// <summary>
    /// Stays null until the internal RemoveDesignerProperties setter assigns a list.
    /// </summary>
    private string[] _RemoveDesignerProperties;
    /// <summary>
    /// Read and written only while the control has no Site; once sited, Name goes through the site
    /// instead.
    /// </summary>
    private string _Name = "";
    /// <summary>
    /// Kept apart from base.AutoSize; the shown AutoSize setter writes only this field.
    /// </summary>
    private bool _AutoSize = false;
    /// <summary>
    /// Kept apart from base.Enabled; the shown Enabled setter writes only this field.
    /// </summary>
    private bool _Enabled = true;
    private System.Drawing.Color _DisableColor = System.Drawing.Color.Gray;
    private bool _MouseClickEnabled = true;
    /// <summary>
    /// True until the IsDesignMode setter first runs; while true, the getter detects design mode
    /// live instead of reading _IsDesignMode.
    /// </summary>
    private bool FirstDesignMode = true;
    /// <summary>
    /// Only consulted after FirstDesignMode has been cleared by an assignment to IsDesignMode.
    /// </summary>
    private bool _IsDesignMode = false;
    private bool _IsOwnControl = true;
    /// <summary>
    /// Separate from base.Padding; the Padding property reads and writes this field.
    /// </summary>
    private Padding _Padding = new Padding(0);
    /// <summary>
    /// Separate from base.BackColor; the BackColor property reads and writes this field.
    /// </summary>
    private System.Drawing.Color _BackColor = System.Drawing.SystemColors.Control;
    private bool _UseParentBackColor = true;

    /// <summary>
    /// Backing delegates for this class's events: each holds the combined handlers and is null
    /// while nobody has subscribed.
    /// </summary>
    private EventHandler MoveEvent;
    private PreviewKeyDownEventHandler PreviewKeyDownEvent;
    private EventHandler ResizeEvent;
    private QueryAccessibilityHelpEventHandler QueryAccessibilityHelpEvent;
    private EventHandler ValidatedEvent;
    private CancelEventHandler ValidatingEvent;
    private EventHandler TextChangedEvent;
    private InvalidateEventHandler InvalidatedEvent;
    private EventHandler FontChangedEvent;
    private EventHandler SendMouseMoveToParentChangedEvent;
    private EventHandler ClickThroughChangedEvent;
    private EventHandler RoundedCornersChangedEvent;
    private EventHandler RoundedCornersSidesChangedEvent;
    private EventHandler RoundedCornersDiamaterChangedEvent;
    private EventHandler ParentPaintEvent;
    /// <summary>
    /// Shared notification that most property setters trigger through OnPropertyChanged, before
    /// their property-specific notification.
    /// </summary>
    private EventHandler PropertyChangedEvent;
    private EventHandler VisibleChangedEvent;
    private EventHandler DisableColorChangedEvent;
    private EventHandler EnabledChangedEvent;
    private EventHandler MouseClickEnabledChangedEvent;
    private EventHandler PaddingChangedEvent;
    private EventHandler DrawingParentChangedEvent;
    private EventHandler DrawModeChangedEvent;
    private EventHandler SizeChangedEvent;
    private EventHandler BackColorChangedEvent;
    private EventHandler AutoScrollChangedEvent;
    private EventHandler AutoScrollMarginChangedEvent;
    private EventHandler AutoScrollMinSizeChangedEvent;
    private EventHandler AutoScrollPositionChangedEvent;
    private EventHandler UseParentBackColorChangedEvent;

#endregion

#region  ' IPanel (Ereignishandler) '

    /// <summary>
    /// Hides Control.OnMove with new, so it runs only when called on an IPanel-typed reference; the
    /// framework's own calls reach the virtual base method. Base runs first so the standard Move
    /// event fires before MoveEvent subscribers are told.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new void OnMove(EventArgs e)
    {
      base.OnMove(e);
      // Reads the delegate once into a local, so the handler list invoked is the one present at
      // that moment, even if a handler is removed in between.
      EventHandler moveEvent = MoveEvent;
      moveEvent?.Invoke(this, e);
    }

    /// <summary>
    /// Like OnMove: base first, then PreviewKeyDownEvent subscribers receive the same args with
    /// this panel as sender.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
    {
      base.OnPreviewKeyDown(e);
      PreviewKeyDownEventHandler previewKeyDownEvent = PreviewKeyDownEvent;
      previewKeyDownEvent?.Invoke(this, e);
    }

    /// <summary>
    /// Base resize handling runs before ResizeEvent subscribers are notified.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new void OnResize(EventArgs e)
    {
      base.OnResize(e);
      EventHandler resizeEvent = ResizeEvent;
      resizeEvent?.Invoke(this, e);
    }

    /// <summary>
    /// Passes the args straight to QueryAccessibilityHelpEvent subscribers with this panel as
    /// sender.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new void OnQueryAccessibilityHelp(QueryAccessibilityHelpEventArgs e)
    {
      QueryAccessibilityHelpEventHandler queryAccessibilityHelpEvent = QueryAccessibilityHelpEvent;
      queryAccessibilityHelpEvent?.Invoke(this, e);
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new void OnValidated(EventArgs e)
    {
      base.OnValidated(e);
      EventHandler validatedEvent = ValidatedEvent;
      validatedEvent?.Invoke(this, e);
    }

    /// <summary>
    /// Handlers receive the same CancelEventArgs that base.OnValidating received, so a Cancel set
    /// by a handler is visible to the caller afterwards.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new void OnValidating(CancelEventArgs e)
    {
      base.OnValidating(e);
      CancelEventHandler validatingEvent = ValidatingEvent;
      validatingEvent?.Invoke(this, e);
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      EventHandler textChangedEvent = TextChangedEvent;
      textChangedEvent?.Invoke(this, e);
    }

    /// <summary>
    /// Unlike the new methods above, this is a real override, so it runs on every invalidation,
    /// including each Invalidate() call made by the property setters below. InvalidatedEvent
    /// subscribers are notified after the base Invalidated event.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected override void OnInvalidated(InvalidateEventArgs e)
    {
      base.OnInvalidated(e);
      InvalidateEventHandler invalidatedEvent = InvalidatedEvent;
      invalidatedEvent?.Invoke(this, e);
    }

    /// <summary>
    /// Hidden with new: only runs when invoked through an IPanel reference; base first, then
    /// FontChangedEvent subscribers.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      EventHandler fontChangedEvent = FontChangedEvent;
      fontChangedEvent?.Invoke(this, e);
    }

    /// <summary>
    /// Same pattern: base tab-stop handling, then subscribers of the panel's own delegate.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new void OnTabStopChanged(EventArgs e)
    {
      base.OnTabStopChanged(e);
      EventHandler tabStopChangedEvent = TabStopChangedEvent;
      tabStopChangedEvent?.Invoke(this, e);
    }

#endregion

#region  ' IPanel (Eigenschaften) '

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(false)]
    [Category("Verhalten")]
    [Description("Bestimmt einen Wert, welches angibt, ob die Mausbewegungen an den übergeordneten Parent gesender weden soll.")]
    public bool SendMouseMoveToParent
    {
      get { return _SendMouseMoveToParent; }
      set
      {
        // No equality check: assigning the current value still raises both notifications. Nothing
        // is repainted, since no Invalidate follows.
        _SendMouseMoveToParent = value;
        OnPropertyChanged(null);
        OnSendMouseMoveToParentChanged(null);
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(false)]
    [Category("Verhalten")]
    [Description("Bestimmt einen Wert, der angibt, ob das Steuerelement trotzdem klickbar ist, auch wenn der Fokus nicht auf die Komponente liegt.")]
    public bool ClickThrough
    {
      get { return _ClickThrough; }
      set
      {
        // Raises only its own change notification; unlike most setters it skips OnPropertyChanged
        // and does not repaint.
        _ClickThrough = value;
        OnClickThroughChanged(null);
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(false)]
    [Category("Darstellung")]
    [Description("Bestimmt, ob der Hintergrund mit gerundete Ecken gezeichnet werden soll.")]
    public bool RoundedCorners
    {
      get { return _RoundedCorners; }
      set
      {
        // Store, notify, then Invalidate: the repaint happens after subscribers have seen the new
        // value.
        _RoundedCorners = value;
        OnPropertyChanged(null);
        OnRoundedCornersChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(RoundedCornersSides.All)]
    [Category("Verhalten")]
    [Description("Bestimmt, an welche Seite die gerundete Ecken gezeichnet werden sollen.")]
    public RoundedCornersSides RoundedCornersSides
    {
      get { return _RoundedCornersSides; }
      set
      {
        // Notifications and a repaint follow even if the value is unchanged.
        _RoundedCornersSides = value;
        OnPropertyChanged(null);
        OnRoundedCornersSidesChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(15)]
    [Category("Verhalten")]
    [Description("Bestimmt den Durchmesser der gerundeten Ecken.")]
    public int RoundedCornersDiamater
    {
      get { return _RoundedCornersDiamater; }
      set
      {
        // Stored as given with no range check; the repaint uses whatever value was assigned.
        _RoundedCornersDiamater = value;
        OnPropertyChanged(null);
        OnRoundedCornersDiamaterChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("Entwurf")]
    [Description("Bestimmt das übergeordnete Container ab.")]
    public new Control Parent
    {
      get { return base.Parent; }
      // Example: moving the panel from container A to B unhooks Parent_Paint from A, assigns B,
      // invalidates A so the vacated area redraws, then hooks B.Paint. Assigning null unhooks and
      // invalidates A only. Because this hides Control.Parent, assignments made through a Control
      // reference bypass this logic.
      set
      {
        Control parentControl = null;
        if (base.Parent != null)
        {
          // Unhooking before the assignment stops the old parent from calling Parent_Paint once it
          // no longer hosts this panel.
          base.Parent.Paint -= Parent_Paint;
          parentControl = base.Parent;
        }
        base.Parent = value;
        if (value != null)
        {
          if (parentControl != null)
            parentControl.Invalidate();
          // Re-assigning the same parent removes and then re-adds the handler, so it is still
          // subscribed exactly once.
          value.Paint += Parent_Paint;
        }
        else
        if (parentControl != null)
          parentControl.Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(false)]
    [NotifyParentProperty(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Category("Entwurf")]
    [Description("Bestimmt eine Liste mit Eigenschaften, welche im Designer nicht angezeigt werden sollen, falls die Liste befüllt werden würde.")]
    public string[] RemoveDesignerProperties
    {
      get { return _RemoveDesignerProperties; }
      // ChangePropertyAttribute runs again on every assignment; changing elements of the array
      // already returned by the getter does not trigger it.
      internal set
      {
        _RemoveDesignerProperties = value;
        ChangePropertyAttribute();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(true)]
    [Category("Verhalten")]
    [Description("Bestimmt, ob das Steuerelement sichtbar oder ausgeblendet ist.")]
    public new bool Visible
    {
      get { return base.Visible; }
      set
      {
        // Assigns base.Visible first, then notifies and repaints.
        base.Visible = value;
        OnPropertyChanged(null);
        OnVisibleChanged(null);
        Invalidate();
      }
    }

    [Browsable(true)]
    [NotifyParentProperty(true)]
    [ReadOnly(false)]
    [Category("Entwurf")]
    [Description("Gibt den im Code zum Identifizieren des Objektes verwendeten Namen an.")]
    public new string Name
    {
      // When sited, the site's name is returned; otherwise the locally stored _Name.
      get
      {
        var site = Site;
        if (site != null)
          return site.Name;
        return _Name;
      }
      set
      {
        // A sited control writes the new name to the site, an unsited one to _Name; the shown
        // setter never writes base.Name.
        var site = Site;
        if (site != null)
          site.Name = value;
        else
          _Name = value;
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(typeof(System.Drawing.Size), "50,50")]
    [Category("Layout")]
    [Description("Die Größe des Steuerelementes in Pixeln.")]
    public new System.Drawing.Size Size
    {
      get { return base.Size; }
      set
      {
        // base.Size is assigned first, then OnSizeChanged is called with null args and the control
        // repaints.
        base.Size = value;
        OnPropertyChanged(null);
        OnSizeChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(false)]
    [RefreshProperties(RefreshProperties.All)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("Layout")]
    [Description("Gibt an, ob die Größe des Steuerelementes automatisch an den Inhalt anpasst.")]
    public new bool AutoSize
    {
      // RefreshProperties.All makes the property grid re-read every property after a change; the
      // value itself lives only in _AutoSize.
      get { return _AutoSize; }
      set
      {
        _AutoSize = value;
        OnPropertyChanged(null);
        OnAutoSizeChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(true)]
    [Category("Verhalten")]
    [Description("Gibt an, ob das Steuerelement aktiviert ist.")]
    public new bool Enabled
    {
      // Returns _Enabled, not base.Enabled, so the hidden base value can differ from what this
      // property reports.
      get { return _Enabled; }
      set
      {
        _Enabled = value;
        OnPropertyChanged(null);
        OnEnabledChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(typeof(System.Drawing.Color), "Gray")]
    [Category("Darstellung")]
    [Description("Die Hintergrundfarbe, wenn das Steuerelement inaktiv ist.")]
    public System.Drawing.Color DisableColor
    {
      // Used as the background colour while the control is inactive; setting it notifies and
      // repaints.
      get { return _DisableColor; }
      set
      {
        _DisableColor = value;
        OnPropertyChanged(null);
        OnDisableColorChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(true)]
    [Category("Verhalten")]
    [Description("Gibt an, ob ein Mausklick auf dem Steuerelement ausgeführt werden darf.")]
    public bool MouseClickEnabled
    {
      get { return _MouseClickEnabled; }
      set
      {
        // No Invalidate here, so changing it causes no repaint.
        _MouseClickEnabled = value;
        OnPropertyChanged(null);
        OnMouseClickEnabledChanged(null);
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    [Category("Entwurf")]
    [Description("Bestimmt, ob das Steuerelement im Entwurfsmodus oder im Laufzeitmodus befindet.")]
    public bool IsDesignMode
    {
      // Until the setter has run, three checks are tried in turn: LicenseManager.UsageMode is
      // Designtime even inside a designer-hosted constructor, before Site is assigned; then
      // Site.DesignMode; then the control's DesignMode. Any one of them returning true is enough.
      get
      {
        if (FirstDesignMode)
        {
          if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            return true;
          if (Site != null)
            if (Site.DesignMode)
              return true;
          if (DesignMode)
            return true;
          return false;
        }
        return _IsDesignMode;
      }
      set
      {
        // The first assignment turns off live detection for good; later reads return only the
        // stored value, with no way back to automatic detection.
        if (FirstDesignMode)
          FirstDesignMode = false;
        _IsDesignMode = value;
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(typeof(Point), "0,0")]
    [Category("Layout")]
    [Description("Die Koordinate der linken oberen Ecke des Steuerelementes relativ zu der oberen linken Ecke des Containers.")]
    public new Point Location
    {
      get { return base.Location; }
      set
      {
        // base.OnLocationChanged(null) raises LocationChanged with null args, so handlers must not
        // rely on e.
        base.Location = value;
        OnPropertyChanged(null);
        base.OnLocationChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Entwurf")]
    [Description("Bestimmt, ob das Steuerelement als eigenständiges Objekt oder in einem Steuerelement genutzt werden soll.")]
    public bool IsOwnControl
    {
      // Plain flag: setting it raises no notification and causes no repaint.
      get { return _IsOwnControl; }
      set { _IsOwnControl = value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(typeof(Padding), "0,0,0,0")]
    [Category("Layout")]
    [Description("Gibt die Abstände im Inneren des Steuerelementes an.")]
    public new Padding Padding
    {
      get { return _Padding; }
      set
      {
        // Stored only in _Padding; base.Padding is not written by this setter.
        _Padding = value;
        OnPropertyChanged(null);
        OnPaddingChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(typeof(System.Drawing.Color), "Control")]
    [Category("Darstellung")]
    [Description("Die Hintergrundfarbe des Steuerelementes.")]
    public new System.Drawing.Color BackColor
    {
      get { return _BackColor; }
      set
      {
        // Stored only in _BackColor; base.BackColor is not written by this setter.
        _BackColor = value;
        OnPropertyChanged(null);
        OnBackColorChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(true)]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Verhalten")]
    [Description("Gibt an, ob die Hintergrundfarbe von dem übergeordneten Steuerelementes benutzt werden soll.")]
    public bool UseParentBackColor
    {
      get { return _UseParentBackColor; }
      set
      {
        // RefreshProperties.All makes the grid re-read other properties, as a change here can
        // affect the shown colour.
        _UseParentBackColor = value;
        OnPropertyChanged(null);
        OnUseParentBackColorChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(false)]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Verhalten")]
    [Description("Gibt an, ob Schiebeleisten automatisch angezeigt werden, wenn der Inhalt der Steuerelemente größer ist als der sichtbare Bereich.")]
    public new bool AutoScroll
    {
      get { return base.AutoScroll; }
      set
      {
        // base.AutoScroll is assigned first so scrollbars follow, then notifications and a
        // repaint.
        base.AutoScroll = value;
        OnPropertyChanged(null);
        OnAutoScrollChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(typeof(System.Drawing.Size), "0,0")]
    [Category("Layout")]
    [Description("Der Rand um Steuerelemente während des automatischen Bildlaufs.")]
    public new System.Drawing.Size AutoScrollMargin
    {
      get { return base.AutoScrollMargin; }
      set
      {
        // Forwards to base.AutoScrollMargin, then notifies and repaints.
        base.AutoScrollMargin = value;
        OnPropertyChanged(null);
        OnAutoScrollMarginChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [NotifyParentProperty(true)]
    [DefaultValue(typeof(System.Drawing.Size), "0,0")]
    [Category("Layout")]
    [Description("Die minimale logische Größe für den automatischen Bildlaufbereich.")]
    public new System.Drawing.Size AutoScrollMinSize
    {
      get { return base.AutoScrollMinSize; }
      set
      {
        // Forwards to base.AutoScrollMinSize, then notifies and repaints.
        base.AutoScrollMinSize = value;
        OnPropertyChanged(null);
        OnAutoScrollMinSizeChanged(null);
        Invalidate();
      }
    }

    [ReadOnly(false)]
    [Browsable(false)]
    [NotifyParentProperty(true)]
    [DefaultValue(typeof(System.Drawing.Size), "0,0")]
    public new Point AutoScrollPosition
    {
      get { return base.AutoScrollPosition; }
      set
      {
        // Hidden from the property grid; assigning scrolls the base panel, then notifies and
        // repaints.
        base.AutoScrollPosition = value;
        OnPropertyChanged(null);
        OnAutoScrollPositionChanged(null);
        Invalidate();
      }
    }

#endregion

#region  ' IPanel (Ereignisse) '

    [ReadOnly(false)]
    [Browsable(true)]
    public event EventHandler SendMouseMoveToParentChanged
    {
      // The custom accessors only combine or remove handlers in the backing field; when they run
      // is decided by the matching On… method.
      add { SendMouseMoveToParentChangedEvent += value; }
      remove { SendMouseMoveToParentChangedEvent -= value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    public event EventHandler ClickThroughChanged
    {
      add { ClickThroughChangedEvent += value; }
      remove { ClickThroughChangedEvent -= value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    public event EventHandler RoundedCornersChanged
    {
      add { RoundedCornersChangedEvent += value; }
      remove { RoundedCornersChangedEvent -= value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    public event EventHandler RoundedCornersSidesChanged
    {
      add { RoundedCornersSidesChangedEvent += value; }
      remove { RoundedCornersSidesChangedEvent -= value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    public event EventHandler RoundedCornersDiamaterChanged
    {
      add { RoundedCornersDiamaterChangedEvent += value; }
      remove { RoundedCornersDiamaterChangedEvent -= value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [Category("Geänderte Eigenschaft")]
    [Description("Tritt ein, wenn der ParentPaint-Eigenschaftswert geändert wird.")]
    public event EventHandler ParentPaint
    {
      // Subscribers are kept in ParentPaintEvent; the panel hooks its parent's Paint event through
      // the Parent setter.
      add { ParentPaintEvent += value; }
      remove { ParentPaintEvent -= value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [Category("Geänderte Eigenschaft")]
    [Description("Tritt ein, wenn ein Eigenschaftswert geändert wird.")]
    public event EventHandler PropertyChanged
    {
      // Handlers are stored in PropertyChangedEvent, the notification shared by most setters.
      add { PropertyChangedEvent += value; }
      remove { PropertyChangedEvent -= value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    [Category("Geänderte Eigenschaft")]
    [Description("Tritt ein, wenn der Visible-Eigenschaftswert geändert wird.")]
    public new event EventHandler VisibleChanged
    {
      // Declared with new: handlers added through an IPanel reference go into VisibleChangedEvent,
      // while those added through a Control reference attach to the base event.
      add { VisibleChangedEvent += value; }
      remove { VisibleChangedEvent -= value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    public event EventHandler DisableColorChanged
    {
      // Subscribers are kept in DisableColorChangedEvent.
      add { DisableColorChangedEvent += value; }
      remove { DisableColorChangedEvent -= value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    public event EventHandler UseParentBackColorChanged
    {
      // Subscribers are kept in UseParentBackColorChangedEvent.
      add { UseParentBackColorChangedEvent += value; }
      remove { UseParentBackColorChangedEvent -= value; }
    }

    [ReadOnly(false)]
    [Browsable(true)]
    public event EventHandler MouseClickEnabledChanged
    {
      // Subscribers are kept in MouseClickEnabledChangedEvent.
      add { MouseClickEnabledChangedEvent += value; }
      remove { MouseClickEnabledChangedEvent -= value; }
    }

#endregion
  }
}

#endregion

#endregion
