using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace DrataTec.Model
{
  public partial class IPanel : Panel {
    private EventHandler BackgroundImageLayoutChangedEvent;
    private EventHandler BindingContextChangedEvent;
    private EventHandler CausesValidationChangedEvent;
    private UICuesEventHandler ChangeUICuesEvent;
    private EventHandler ClientSizeChangedEvent;
    private EventHandler ContextMenuStripChangedEvent;
    private EventHandler DockChangedEvent;
    private DragEventHandler DragDropEvent;
    private DragEventHandler DragEnterEvent;
    private EventHandler DragLeaveEvent;
    private DragEventHandler DragOverEvent;
    private EventHandler ForeColorChangedEvent;
    private GiveFeedbackEventHandler GiveFeedbackEvent;
    private HelpEventHandler HelpRequestedEvent;
    private EventHandler ImeModeChangedEvent;
    private LayoutEventHandler LayoutEvent;
    private EventHandler MarginChangedEvent;
    private QueryContinueDragEventHandler QueryContinueDragEvent;
    private EventHandler RegionChangedEvent;
    private EventHandler RightToLeftChangedEvent;
    private EventHandler StyleChangedEvent;
    private EventHandler SystemColorsChangedEvent;
    private EventHandler TabIndexChangedEvent;
    private ControlEventHandler ControlAddedEvent;
    private EventHandler TabStopChangedEvent;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler BackgroundImageLayoutChanged
    {
      add
      {
        EventHandler eventHandler = this.BackgroundImageLayoutChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.BackgroundImageLayoutChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.BackgroundImageLayoutChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.BackgroundImageLayoutChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler BindingContextChanged
    {
      add
      {
        EventHandler eventHandler = this.BindingContextChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.BindingContextChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.BindingContextChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.BindingContextChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler CausesValidationChanged
    {
      add
      {
        EventHandler eventHandler = this.CausesValidationChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.CausesValidationChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.CausesValidationChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.CausesValidationChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event UICuesEventHandler ChangeUICues
    {
      add
      {
        UICuesEventHandler eventHandler = this.ChangeUICuesEvent;
        UICuesEventHandler comparand;
        do
        {
          comparand = eventHandler;
          UICuesEventHandler value2 = (UICuesEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<UICuesEventHandler>(ref this.ChangeUICuesEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        UICuesEventHandler eventHandler = this.ChangeUICuesEvent;
        UICuesEventHandler comparand;
        do
        {
          comparand = eventHandler;
          UICuesEventHandler value2 = (UICuesEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<UICuesEventHandler>(ref this.ChangeUICuesEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler ClientSizeChanged
    {
      add
      {
        EventHandler eventHandler = this.ClientSizeChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.ClientSizeChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.ClientSizeChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.ClientSizeChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler ContextMenuStripChanged
    {
      add
      {
        EventHandler eventHandler = this.ContextMenuStripChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.ContextMenuStripChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.ContextMenuStripChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.ContextMenuStripChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler DockChanged
    {
      add
      {
        EventHandler eventHandler = this.DockChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.DockChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.DockChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.DockChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event DragEventHandler DragDrop
    {
      add
      {
        DragEventHandler eventHandler = this.DragDropEvent;
        DragEventHandler comparand;
        do
        {
          comparand = eventHandler;
          DragEventHandler value2 = (DragEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<DragEventHandler>(ref this.DragDropEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        DragEventHandler eventHandler = this.DragDropEvent;
        DragEventHandler comparand;
        do
        {
          comparand = eventHandler;
          DragEventHandler value2 = (DragEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<DragEventHandler>(ref this.DragDropEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event DragEventHandler DragEnter
    {
      add
      {
        DragEventHandler eventHandler = this.DragEnterEvent;
        DragEventHandler comparand;
        do
        {
          comparand = eventHandler;
          DragEventHandler value2 = (DragEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<DragEventHandler>(ref this.DragEnterEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        DragEventHandler eventHandler = this.DragEnterEvent;
        DragEventHandler comparand;
        do
        {
          comparand = eventHandler;
          DragEventHandler value2 = (DragEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<DragEventHandler>(ref this.DragEnterEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler DragLeave
    {
      add
      {
        EventHandler eventHandler = this.DragLeaveEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.DragLeaveEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.DragLeaveEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.DragLeaveEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event DragEventHandler DragOver
    {
      add
      {
        DragEventHandler eventHandler = this.DragOverEvent;
        DragEventHandler comparand;
        do
        {
          comparand = eventHandler;
          DragEventHandler value2 = (DragEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<DragEventHandler>(ref this.DragOverEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        DragEventHandler eventHandler = this.DragOverEvent;
        DragEventHandler comparand;
        do
        {
          comparand = eventHandler;
          DragEventHandler value2 = (DragEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<DragEventHandler>(ref this.DragOverEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event EventHandler ForeColorChanged
    {
      add
      {
        EventHandler eventHandler = this.ForeColorChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.ForeColorChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.ForeColorChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.ForeColorChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event GiveFeedbackEventHandler GiveFeedback
    {
      add
      {
        GiveFeedbackEventHandler eventHandler = this.GiveFeedbackEvent;
        GiveFeedbackEventHandler comparand;
        do
        {
          comparand = eventHandler;
          GiveFeedbackEventHandler value2 = (GiveFeedbackEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<GiveFeedbackEventHandler>(ref this.GiveFeedbackEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        GiveFeedbackEventHandler eventHandler = this.GiveFeedbackEvent;
        GiveFeedbackEventHandler comparand;
        do
        {
          comparand = eventHandler;
          GiveFeedbackEventHandler value2 = (GiveFeedbackEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<GiveFeedbackEventHandler>(ref this.GiveFeedbackEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event HelpEventHandler HelpRequested
    {
      add
      {
        HelpEventHandler helpEventHandler = this.HelpRequestedEvent;
        HelpEventHandler comparand;
        do
        {
          comparand = helpEventHandler;
          HelpEventHandler value2 = (HelpEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          helpEventHandler = Interlocked.CompareExchange<HelpEventHandler>(ref this.HelpRequestedEvent, value2, comparand);
        }
        while (helpEventHandler != comparand);
      }
      remove
      {
        HelpEventHandler helpEventHandler = this.HelpRequestedEvent;
        HelpEventHandler comparand;
        do
        {
          comparand = helpEventHandler;
          HelpEventHandler value2 = (HelpEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          helpEventHandler = Interlocked.CompareExchange<HelpEventHandler>(ref this.HelpRequestedEvent, value2, comparand);
        }
        while (helpEventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event EventHandler ImeModeChanged
    {
      add
      {
        EventHandler eventHandler = this.ImeModeChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.ImeModeChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.ImeModeChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.ImeModeChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event LayoutEventHandler Layout
    {
      add
      {
        LayoutEventHandler layoutEventHandler = this.LayoutEvent;
        LayoutEventHandler comparand;
        do
        {
          comparand = layoutEventHandler;
          LayoutEventHandler value2 = (LayoutEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          layoutEventHandler = Interlocked.CompareExchange<LayoutEventHandler>(ref this.LayoutEvent, value2, comparand);
        }
        while (layoutEventHandler != comparand);
      }
      remove
      {
        LayoutEventHandler layoutEventHandler = this.LayoutEvent;
        LayoutEventHandler comparand;
        do
        {
          comparand = layoutEventHandler;
          LayoutEventHandler value2 = (LayoutEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          layoutEventHandler = Interlocked.CompareExchange<LayoutEventHandler>(ref this.LayoutEvent, value2, comparand);
        }
        while (layoutEventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event EventHandler MarginChanged
    {
      add
      {
        EventHandler eventHandler = this.MarginChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.MarginChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.MarginChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.MarginChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public event QueryContinueDragEventHandler QueryContinueDrag
    {
      add
      {
        QueryContinueDragEventHandler eventHandler = this.QueryContinueDragEvent;
        QueryContinueDragEventHandler comparand;
        do
        {
          comparand = eventHandler;
          QueryContinueDragEventHandler value2 = (QueryContinueDragEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<QueryContinueDragEventHandler>(ref this.QueryContinueDragEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        QueryContinueDragEventHandler eventHandler = this.QueryContinueDragEvent;
        QueryContinueDragEventHandler comparand;
        do
        {
          comparand = eventHandler;
          QueryContinueDragEventHandler value2 = (QueryContinueDragEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<QueryContinueDragEventHandler>(ref this.QueryContinueDragEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event EventHandler RegionChanged
    {
      add
      {
        EventHandler eventHandler = this.RegionChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.RegionChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.RegionChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.RegionChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event EventHandler RightToLeftChanged
    {
      add
      {
        EventHandler eventHandler = this.RightToLeftChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.RightToLeftChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.RightToLeftChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.RightToLeftChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event EventHandler StyleChanged
    {
      add
      {
        EventHandler eventHandler = this.StyleChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.StyleChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.StyleChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.StyleChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event EventHandler SystemColorsChanged
    {
      add
      {
        EventHandler eventHandler = this.SystemColorsChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.SystemColorsChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.SystemColorsChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.SystemColorsChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event EventHandler TabIndexChanged
    {
      add
      {
        EventHandler eventHandler = this.TabIndexChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.TabIndexChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.TabIndexChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.TabIndexChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event EventHandler TabStopChanged
    {
      add
      {
        EventHandler eventHandler = this.TabStopChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.TabStopChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
      remove
      {
        EventHandler eventHandler = this.TabStopChangedEvent;
        EventHandler comparand;
        do
        {
          comparand = eventHandler;
          EventHandler value2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.TabStopChangedEvent, value2, comparand);
        }
        while (eventHandler != comparand);
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public event ControlEventHandler ControlAdded
    {
      add
      {
        ControlEventHandler controlEventHandler = this.ControlAddedEvent;
        ControlEventHandler comparand;
        do
        {
          comparand = controlEventHandler;
          ControlEventHandler value2 = (ControlEventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
          controlEventHandler = Interlocked.CompareExchange<ControlEventHandler>(ref this.ControlAddedEvent, value2, comparand);
        }
        while (controlEventHandler != comparand);
      }
      remove
      {
        ControlEventHandler controlEventHandler = this.ControlAddedEvent;
        ControlEventHandler comparand;
        do
        {
          comparand = controlEventHandler;
          ControlEventHandler value2 = (ControlEventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
          controlEventHandler = Interlocked.CompareExchange<ControlEventHandler>(ref this.ControlAddedEvent, value2, comparand);
        }
        while (controlEventHandler != comparand);
      }
    }
  }
}
