/*
 * Hosts an ActiveX control inside a Windows Form and turns the calls it makes on its event sink
 * into ordinary .NET events. Nothing is connected until AxHost calls CreateSink, which builds the
 * multicaster around this host and connects it to the control's DmciEvents connection point. From
 * then on, every subscribed handler of the matching public event runs synchronously inside the
 * control's own callback. DetachSink breaks that connection. The two fields are the only state
 * shared between these steps.
 */
using System;
using System.Windows.Forms;

namespace AxInterop.MCI
{
  /// <summary>
  /// Windows Forms host of the Multimedia (MCI) ActiveX control. The control calls the sink that
  /// CreateSink connects; each callback comes back here as a RaiseOn call and fires its event.
  /// </summary>
  [System.ComponentModel.DesignTimeVisible(true)]
  public class AxMMControl : AxHost
  {
    /// <summary>
    /// Live connection between the control's event source and the multicaster. CreateSink sets it,
    /// and DetachSink disconnects and clears it, so null means this host holds no connection.
    /// </summary>
    private AxHost.ConnectionPointCookie cookie;
    /// <summary>
    /// The sink object the control calls, built with a reference back to this host so it can reach
    /// the RaiseOn methods. DetachSink leaves it assigned, and the next CreateSink replaces it.
    /// </summary>
    private AxMMControlEventMulticaster eventMulticaster;

    /// <summary>
    /// Passes the control's class id string to AxHost, which uses it to create the ActiveX control.
    /// The constructor does nothing else, so no events can arrive until AxHost later calls
    /// CreateSink.
    /// </summary>
    public AxMMControl() : base("c1a8af25-1257-101b-8fb0-0020af039ca3")
    {
    }

    /// <summary>
    /// Click events, one per button, declared in the same order as DmciEvents DispIds 1 to 9. Each
    /// has its own handler and argument types.
    /// </summary>
    public event DmciEvents_BackClickEventHandler BackClick;
    public event DmciEvents_PrevClickEventHandler PrevClick;
    public event DmciEvents_NextClickEventHandler NextClick;
    public event DmciEvents_PlayClickEventHandler PlayClick;
    public event DmciEvents_PauseClickEventHandler PauseClick;
    public event DmciEvents_StepClickEventHandler StepClick;
    public event DmciEvents_StopClickEventHandler StopClick;
    public event DmciEvents_RecordClickEventHandler RecordClick;
    public event DmciEvents_EjectClickEventHandler EjectClick;
    /// <summary>
    /// Focus events use plain EventHandler and EventArgs, since the matching DmciEvents methods
    /// take no arguments.
    /// </summary>
    public event EventHandler PrevGotFocus;
    public event EventHandler PrevLostFocus;
    public event EventHandler NextGotFocus;
    public event EventHandler NextLostFocus;
    public event EventHandler PlayGotFocus;
    public event EventHandler PlayLostFocus;
    public event EventHandler PauseGotFocus;
    public event EventHandler PauseLostFocus;
    public event EventHandler BackGotFocus;
    public event EventHandler BackLostFocus;
    public event EventHandler StepGotFocus;
    public event EventHandler StepLostFocus;
    /// <summary>
    /// Stop declares LostFocus before GotFocus, matching DmciEvents, where StopLostFocus has DispId
    /// 22 and StopGotFocus 23. Declaration order has no effect on which event fires.
    /// </summary>
    public event EventHandler StopLostFocus;
    public event EventHandler StopGotFocus;
    public event EventHandler RecordGotFocus;
    public event EventHandler RecordLostFocus;
    public event EventHandler EjectGotFocus;
    public event EventHandler EjectLostFocus;
    /// <summary>
    /// Uses plain EventArgs because DmciEvents.StatusUpdate carries no data.
    /// </summary>
    public event EventHandler StatusUpdate;
    /// <summary>
    /// Completion events, one per button action, whose DmciEvents counterparts pass an error code
    /// by reference.
    /// </summary>
    public event DmciEvents_NextCompletedEventHandler NextCompleted;
    public event DmciEvents_PlayCompletedEventHandler PlayCompleted;
    public event DmciEvents_PauseCompletedEventHandler PauseCompleted;
    public event DmciEvents_BackCompletedEventHandler BackCompleted;
    public event DmciEvents_StepCompletedEventHandler StepCompleted;
    public event DmciEvents_StopCompletedEventHandler StopCompleted;
    public event DmciEvents_RecordCompletedEventHandler RecordCompleted;
    public event DmciEvents_EjectCompletedEventHandler EjectCompleted;
    public event DmciEvents_PrevCompletedEventHandler PrevCompleted;
    /// <summary>
    /// The DmciEvents counterpart of Done passes a notify code by reference. The OLE events below
    /// mirror the drag-and-drop methods with DispIds 1550 to 1555.
    /// </summary>
    public event DmciEvents_DoneEventHandler Done;
    public event DmciEvents_OLEStartDragEventHandler OLEStartDrag;
    public event DmciEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
    public event DmciEvents_OLESetDataEventHandler OLESetData;
    public event DmciEvents_OLECompleteDragEventHandler OLECompleteDrag;
    public event DmciEvents_OLEDragOverEventHandler OLEDragOver;
    public event DmciEvents_OLEDragDropEventHandler OLEDragDrop;

    /// <summary>
    /// Every RaiseOn method follows this pattern. If no handler is subscribed, the call does
    /// nothing and the event is dropped. Otherwise the delegate runs every handler in subscription
    /// order with the same sender and the same e object, so a later handler sees any change an
    /// earlier one made to e. An exception from one handler skips the remaining handlers and
    /// propagates back to the caller.
    /// </summary>
    internal void RaiseOnBackClick(object sender, DmciEvents_BackClickEvent e)
    {
      if (this.BackClick != null)
      {
        this.BackClick(sender, e);
      }
    }

    internal void RaiseOnPrevClick(object sender, DmciEvents_PrevClickEvent e)
    {
      if (this.PrevClick != null)
      {
        this.PrevClick(sender, e);
      }
    }

    internal void RaiseOnNextClick(object sender, DmciEvents_NextClickEvent e)
    {
      if (this.NextClick != null)
      {
        this.NextClick(sender, e);
      }
    }

    internal void RaiseOnPlayClick(object sender, DmciEvents_PlayClickEvent e)
    {
      if (this.PlayClick != null)
      {
        this.PlayClick(sender, e);
      }
    }

    internal void RaiseOnPauseClick(object sender, DmciEvents_PauseClickEvent e)
    {
      if (this.PauseClick != null)
      {
        this.PauseClick(sender, e);
      }
    }

    internal void RaiseOnStepClick(object sender, DmciEvents_StepClickEvent e)
    {
      if (this.StepClick != null)
      {
        this.StepClick(sender, e);
      }
    }

    internal void RaiseOnStopClick(object sender, DmciEvents_StopClickEvent e)
    {
      if (this.StopClick != null)
      {
        this.StopClick(sender, e);
      }
    }

    internal void RaiseOnRecordClick(object sender, DmciEvents_RecordClickEvent e)
    {
      if (this.RecordClick != null)
      {
        this.RecordClick(sender, e);
      }
    }

    internal void RaiseOnEjectClick(object sender, DmciEvents_EjectClickEvent e)
    {
      if (this.EjectClick != null)
      {
        this.EjectClick(sender, e);
      }
    }

    /// <summary>
    /// Focus raisers exist for every button. Sender and EventArgs are passed on exactly as
    /// received, and nothing here tracks which button currently has focus.
    /// </summary>
    internal void RaiseOnPrevGotFocus(object sender, EventArgs e)
    {
      if (this.PrevGotFocus != null)
      {
        this.PrevGotFocus(sender, e);
      }
    }

    internal void RaiseOnPrevLostFocus(object sender, EventArgs e)
    {
      if (this.PrevLostFocus != null)
      {
        this.PrevLostFocus(sender, e);
      }
    }

    internal void RaiseOnNextGotFocus(object sender, EventArgs e)
    {
      if (this.NextGotFocus != null)
      {
        this.NextGotFocus(sender, e);
      }
    }

    internal void RaiseOnNextLostFocus(object sender, EventArgs e)
    {
      if (this.NextLostFocus != null)
      {
        this.NextLostFocus(sender, e);
      }
    }

    internal void RaiseOnPlayGotFocus(object sender, EventArgs e)
    {
      if (this.PlayGotFocus != null)
      {
        this.PlayGotFocus(sender, e);
      }
    }

    internal void RaiseOnPlayLostFocus(object sender, EventArgs e)
    {
      if (this.PlayLostFocus != null)
      {
        this.PlayLostFocus(sender, e);
      }
    }

    internal void RaiseOnPauseGotFocus(object sender, EventArgs e)
    {
      if (this.PauseGotFocus != null)
      {
        this.PauseGotFocus(sender, e);
      }
    }

    internal void RaiseOnPauseLostFocus(object sender, EventArgs e)
    {
      if (this.PauseLostFocus != null)
      {
        this.PauseLostFocus(sender, e);
      }
    }

    internal void RaiseOnBackGotFocus(object sender, EventArgs e)
    {
      if (this.BackGotFocus != null)
      {
        this.BackGotFocus(sender, e);
      }
    }

    internal void RaiseOnBackLostFocus(object sender, EventArgs e)
    {
      if (this.BackLostFocus != null)
      {
        this.BackLostFocus(sender, e);
      }
    }

    internal void RaiseOnStepGotFocus(object sender, EventArgs e)
    {
      if (this.StepGotFocus != null)
      {
        this.StepGotFocus(sender, e);
      }
    }

    internal void RaiseOnStepLostFocus(object sender, EventArgs e)
    {
      if (this.StepLostFocus != null)
      {
        this.StepLostFocus(sender, e);
      }
    }

    internal void RaiseOnStopLostFocus(object sender, EventArgs e)
    {
      if (this.StopLostFocus != null)
      {
        this.StopLostFocus(sender, e);
      }
    }

    internal void RaiseOnStopGotFocus(object sender, EventArgs e)
    {
      if (this.StopGotFocus != null)
      {
        this.StopGotFocus(sender, e);
      }
    }

    internal void RaiseOnRecordGotFocus(object sender, EventArgs e)
    {
      if (this.RecordGotFocus != null)
      {
        this.RecordGotFocus(sender, e);
      }
    }

    internal void RaiseOnRecordLostFocus(object sender, EventArgs e)
    {
      if (this.RecordLostFocus != null)
      {
        this.RecordLostFocus(sender, e);
      }
    }

    internal void RaiseOnEjectGotFocus(object sender, EventArgs e)
    {
      if (this.EjectGotFocus != null)
      {
        this.EjectGotFocus(sender, e);
      }
    }

    internal void RaiseOnEjectLostFocus(object sender, EventArgs e)
    {
      if (this.EjectLostFocus != null)
      {
        this.EjectLostFocus(sender, e);
      }
    }

    internal void RaiseOnStatusUpdate(object sender, EventArgs e)
    {
      if (this.StatusUpdate != null)
      {
        this.StatusUpdate(sender, e);
      }
    }

    internal void RaiseOnNextCompleted(object sender, DmciEvents_NextCompletedEvent e)
    {
      if (this.NextCompleted != null)
      {
        this.NextCompleted(sender, e);
      }
    }

    internal void RaiseOnPlayCompleted(object sender, DmciEvents_PlayCompletedEvent e)
    {
      if (this.PlayCompleted != null)
      {
        this.PlayCompleted(sender, e);
      }
    }

    internal void RaiseOnPauseCompleted(object sender, DmciEvents_PauseCompletedEvent e)
    {
      if (this.PauseCompleted != null)
      {
        this.PauseCompleted(sender, e);
      }
    }

    internal void RaiseOnBackCompleted(object sender, DmciEvents_BackCompletedEvent e)
    {
      if (this.BackCompleted != null)
      {
        this.BackCompleted(sender, e);
      }
    }

    internal void RaiseOnStepCompleted(object sender, DmciEvents_StepCompletedEvent e)
    {
      if (this.StepCompleted != null)
      {
        this.StepCompleted(sender, e);
      }
    }

    internal void RaiseOnStopCompleted(object sender, DmciEvents_StopCompletedEvent e)
    {
      if (this.StopCompleted != null)
      {
        this.StopCompleted(sender, e);
      }
    }

    internal void RaiseOnRecordCompleted(object sender, DmciEvents_RecordCompletedEvent e)
    {
      if (this.RecordCompleted != null)
      {
        this.RecordCompleted(sender, e);
      }
    }

    internal void RaiseOnEjectCompleted(object sender, DmciEvents_EjectCompletedEvent e)
    {
      if (this.EjectCompleted != null)
      {
        this.EjectCompleted(sender, e);
      }
    }

    internal void RaiseOnPrevCompleted(object sender, DmciEvents_PrevCompletedEvent e)
    {
      if (this.PrevCompleted != null)
      {
        this.PrevCompleted(sender, e);
      }
    }

    /// <summary>
    /// Done follows the same null check. With no subscriber the notification is lost, and nothing
    /// is queued for a handler added later.
    /// </summary>
    internal void RaiseOnDone(object sender, DmciEvents_DoneEvent e)
    {
      if (this.Done != null)
      {
        this.Done(sender, e);
      }
    }

    /// <summary>
    /// The OLE drag raisers run their handlers synchronously, so the control's drag callback does
    /// not return until every handler has finished.
    /// </summary>
    internal void RaiseOnOLEStartDrag(object sender, DmciEvents_OLEStartDragEvent e)
    {
      if (this.OLEStartDrag != null)
      {
        this.OLEStartDrag(sender, e);
      }
    }

    internal void RaiseOnOLEGiveFeedback(object sender, DmciEvents_OLEGiveFeedbackEvent e)
    {
      if (this.OLEGiveFeedback != null)
      {
        this.OLEGiveFeedback(sender, e);
      }
    }

    internal void RaiseOnOLESetData(object sender, DmciEvents_OLESetDataEvent e)
    {
      if (this.OLESetData != null)
      {
        this.OLESetData(sender, e);
      }
    }

    internal void RaiseOnOLECompleteDrag(object sender, DmciEvents_OLECompleteDragEvent e)
    {
      if (this.OLECompleteDrag != null)
      {
        this.OLECompleteDrag(sender, e);
      }
    }

    internal void RaiseOnOLEDragOver(object sender, DmciEvents_OLEDragOverEvent e)
    {
      if (this.OLEDragOver != null)
      {
        this.OLEDragOver(sender, e);
      }
    }

    internal void RaiseOnOLEDragDrop(object sender, DmciEvents_OLEDragDropEvent e)
    {
      if (this.OLEDragDrop != null)
      {
        this.OLEDragDrop(sender, e);
      }
    }

    /// <summary>
    /// AxHost calls this when it connects events for the created control. The multicaster must
    /// exist before the cookie, because the cookie constructor hands that object to the control's
    /// connection point. The typeof argument selects DmciEvents as the source interface to connect.
    /// </summary>
    protected override void CreateSink()
    {
      this.eventMulticaster = new AxMMControlEventMulticaster(this);
      // GetOcx returns the control's underlying COM object, which owns the connection point being
      // joined.
      this.cookie = new AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(Interop.MCI.DmciEvents));
    }

    /// <summary>
    /// AxHost calls this to break the event connection. Because of the null check, a second call,
    /// or a call with no earlier CreateSink, does nothing.
    /// </summary>
    protected override void DetachSink()
    {
      if (this.cookie != null)
      {
        this.cookie.Disconnect();
        // Clearing the cookie after Disconnect keeps a later DetachSink from disconnecting the
        // same connection twice.
        this.cookie = null;
      }
    }
  }
}
