/*
 * Turns each incoming DmciEvents callback into a call on the owning AxMMControl's matching RaiseOn
 * method, passing that control as the sender. Callbacks with ref arguments first pack them into a
 * per-event object and raise it. Afterwards they copy every field back into the ref arguments, so
 * values changed on the event object during the raise reach the caller. Callbacks without
 * arguments pass a new EventArgs and return nothing. The only state is the parent reference fixed
 * at construction, and no callback depends on an earlier one.
 */
using System;

namespace AxInterop.MCI
{
  public class AxMMControlEventMulticaster : Interop.MCI.DmciEvents
  {
    /// <summary>
    /// The control on which every callback raises its events, also passed as the sender. It is set
    /// once in the constructor and never reassigned in this class. If it is null, the first
    /// callback throws a NullReferenceException.
    /// </summary>
    private AxMMControl parent;

    /// <summary>
    /// Takes the control whose RaiseOn methods will be called. The value is stored as given, with
    /// no null check, so a missing control only shows up when a callback arrives.
    /// </summary>
    public AxMMControlEventMulticaster(AxMMControl parent)
    {
      this.parent = parent;
    }

    /// <summary>
    /// Wraps the six drop arguments in one event object, because the raise method takes a single
    /// argument. Data travels by reference, so a handler may replace the DataObject itself, and the
    /// new reference is written back below.
    /// </summary>
    public virtual void OLEDragDrop(ref Interop.MCI.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y)
    {
      DmciEvents_OLEDragDropEvent e = new DmciEvents_OLEDragDropEvent(data, effect, button, shift, x, y);
      this.parent.RaiseOnOLEDragDrop(this.parent, e);
      // The ref parameters and the event fields are separate copies, so without these assignments
      // any change made on e would be lost. Example: effect arrives as 1, a handler sets e.effect
      // to 0, and the caller sees 0 after return.
      data = e.data;
      effect = e.effect;
      button = e.button;
      shift = e.shift;
      x = e.x;
      y = e.y;
    }

    /// <summary>
    /// Uses the same pack, raise and copy-back steps as OLEDragDrop. The extra state argument is
    /// carried in the event object and returned the same way.
    /// </summary>
    public virtual void OLEDragOver(ref Interop.MCI.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state)
    {
      DmciEvents_OLEDragOverEvent e = new DmciEvents_OLEDragOverEvent(data, effect, button, shift, x, y, state);
      this.parent.RaiseOnOLEDragOver(this.parent, e);
      data = e.data;
      effect = e.effect;
      button = e.button;
      shift = e.shift;
      x = e.x;
      y = e.y;
      state = e.state;
    }

    /// <summary>
    /// Only effect round-trips here, and an unchanged event object returns the value it received.
    /// </summary>
    public virtual void OLECompleteDrag(ref int effect)
    {
      DmciEvents_OLECompleteDragEvent e = new DmciEvents_OLECompleteDragEvent(effect);
      this.parent.RaiseOnOLECompleteDrag(this.parent, e);
      effect = e.effect;
    }

    /// <summary>
    /// Both the DataObject reference and dataFormat are returned from the event object, so either
    /// one can be swapped during the raise.
    /// </summary>
    public virtual void OLESetData(ref Interop.MCI.DataObject data, ref short dataFormat)
    {
      DmciEvents_OLESetDataEvent e = new DmciEvents_OLESetDataEvent(data, dataFormat);
      this.parent.RaiseOnOLESetData(this.parent, e);
      data = e.data;
      dataFormat = e.dataFormat;
    }

    /// <summary>
    /// Effect and defaultCursors are each written back, so a handler can change either one or both
    /// before the caller continues.
    /// </summary>
    public virtual void OLEGiveFeedback(ref int effect, ref bool defaultCursors)
    {
      DmciEvents_OLEGiveFeedbackEvent e = new DmciEvents_OLEGiveFeedbackEvent(effect, defaultCursors);
      this.parent.RaiseOnOLEGiveFeedback(this.parent, e);
      effect = e.effect;
      defaultCursors = e.defaultCursors;
    }

    /// <summary>
    /// AllowedEffects comes back from the event object, so if nothing changes it, the caller gets
    /// back the value it passed.
    /// </summary>
    public virtual void OLEStartDrag(ref Interop.MCI.DataObject data, ref int allowedEffects)
    {
      DmciEvents_OLEStartDragEvent e = new DmciEvents_OLEStartDragEvent(data, allowedEffects);
      this.parent.RaiseOnOLEStartDrag(this.parent, e);
      data = e.data;
      allowedEffects = e.allowedEffects;
    }

    /// <summary>
    /// Each Completed callback carries one int errorcode, which is written back after the raise.
    /// Whatever e.errorcode holds at the end becomes the caller's value.
    /// </summary>
    public virtual void PrevCompleted(ref int errorcode)
    {
      DmciEvents_PrevCompletedEvent e = new DmciEvents_PrevCompletedEvent(errorcode);
      this.parent.RaiseOnPrevCompleted(this.parent, e);
      errorcode = e.errorcode;
    }

    public virtual void EjectCompleted(ref int errorcode)
    {
      DmciEvents_EjectCompletedEvent e = new DmciEvents_EjectCompletedEvent(errorcode);
      this.parent.RaiseOnEjectCompleted(this.parent, e);
      errorcode = e.errorcode;
    }

    public virtual void RecordCompleted(ref int errorcode)
    {
      DmciEvents_RecordCompletedEvent e = new DmciEvents_RecordCompletedEvent(errorcode);
      this.parent.RaiseOnRecordCompleted(this.parent, e);
      errorcode = e.errorcode;
    }

    public virtual void StopCompleted(ref int errorcode)
    {
      DmciEvents_StopCompletedEvent e = new DmciEvents_StopCompletedEvent(errorcode);
      this.parent.RaiseOnStopCompleted(this.parent, e);
      errorcode = e.errorcode;
    }

    public virtual void StepCompleted(ref int errorcode)
    {
      DmciEvents_StepCompletedEvent e = new DmciEvents_StepCompletedEvent(errorcode);
      this.parent.RaiseOnStepCompleted(this.parent, e);
      errorcode = e.errorcode;
    }

    public virtual void BackCompleted(ref int errorcode)
    {
      DmciEvents_BackCompletedEvent e = new DmciEvents_BackCompletedEvent(errorcode);
      this.parent.RaiseOnBackCompleted(this.parent, e);
      errorcode = e.errorcode;
    }

    public virtual void PauseCompleted(ref int errorcode)
    {
      DmciEvents_PauseCompletedEvent e = new DmciEvents_PauseCompletedEvent(errorcode);
      this.parent.RaiseOnPauseCompleted(this.parent, e);
      errorcode = e.errorcode;
    }

    public virtual void PlayCompleted(ref int errorcode)
    {
      DmciEvents_PlayCompletedEvent e = new DmciEvents_PlayCompletedEvent(errorcode);
      this.parent.RaiseOnPlayCompleted(this.parent, e);
      errorcode = e.errorcode;
    }

    public virtual void NextCompleted(ref int errorcode)
    {
      DmciEvents_NextCompletedEvent e = new DmciEvents_NextCompletedEvent(errorcode);
      this.parent.RaiseOnNextCompleted(this.parent, e);
      errorcode = e.errorcode;
    }

    /// <summary>
    /// Argument-free callbacks like this one create a new EventArgs on each call and have nothing
    /// to write back, so no handler result reaches the caller.
    /// </summary>
    public virtual void StatusUpdate()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnStatusUpdate(this.parent, e);
    }

    public virtual void EjectLostFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnEjectLostFocus(this.parent, e);
    }

    public virtual void EjectGotFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnEjectGotFocus(this.parent, e);
    }

    public virtual void RecordLostFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnRecordLostFocus(this.parent, e);
    }

    public virtual void RecordGotFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnRecordGotFocus(this.parent, e);
    }

    public virtual void StopGotFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnStopGotFocus(this.parent, e);
    }

    public virtual void StopLostFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnStopLostFocus(this.parent, e);
    }

    public virtual void StepLostFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnStepLostFocus(this.parent, e);
    }

    public virtual void StepGotFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnStepGotFocus(this.parent, e);
    }

    public virtual void BackLostFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnBackLostFocus(this.parent, e);
    }

    public virtual void BackGotFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnBackGotFocus(this.parent, e);
    }

    public virtual void PauseLostFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnPauseLostFocus(this.parent, e);
    }

    public virtual void PauseGotFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnPauseGotFocus(this.parent, e);
    }

    /// <summary>
    /// The focus callbacks all follow this same pattern and differ only in which RaiseOn method
    /// they call.
    /// </summary>
    public virtual void PlayLostFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnPlayLostFocus(this.parent, e);
    }

    public virtual void PlayGotFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnPlayGotFocus(this.parent, e);
    }

    public virtual void NextLostFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnNextLostFocus(this.parent, e);
    }

    public virtual void NextGotFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnNextGotFocus(this.parent, e);
    }

    public virtual void PrevLostFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnPrevLostFocus(this.parent, e);
    }

    public virtual void PrevGotFocus()
    {
      EventArgs e = new EventArgs();
      this.parent.RaiseOnPrevGotFocus(this.parent, e);
    }

    /// <summary>
    /// Click callbacks round-trip a single short cancel. Example: cancel arrives as 0, a handler
    /// sets e.cancel to 1, and the last statement stores 1 back into cancel for the caller.
    /// </summary>
    public virtual void EjectClick(ref short cancel)
    {
      DmciEvents_EjectClickEvent e = new DmciEvents_EjectClickEvent(cancel);
      this.parent.RaiseOnEjectClick(this.parent, e);
      cancel = e.cancel;
    }

    public virtual void RecordClick(ref short cancel)
    {
      DmciEvents_RecordClickEvent e = new DmciEvents_RecordClickEvent(cancel);
      this.parent.RaiseOnRecordClick(this.parent, e);
      cancel = e.cancel;
    }

    public virtual void StopClick(ref short cancel)
    {
      DmciEvents_StopClickEvent e = new DmciEvents_StopClickEvent(cancel);
      this.parent.RaiseOnStopClick(this.parent, e);
      cancel = e.cancel;
    }

    public virtual void StepClick(ref short cancel)
    {
      DmciEvents_StepClickEvent e = new DmciEvents_StepClickEvent(cancel);
      this.parent.RaiseOnStepClick(this.parent, e);
      cancel = e.cancel;
    }

    public virtual void PauseClick(ref short cancel)
    {
      DmciEvents_PauseClickEvent e = new DmciEvents_PauseClickEvent(cancel);
      this.parent.RaiseOnPauseClick(this.parent, e);
      cancel = e.cancel;
    }

    public virtual void PlayClick(ref short cancel)
    {
      DmciEvents_PlayClickEvent e = new DmciEvents_PlayClickEvent(cancel);
      this.parent.RaiseOnPlayClick(this.parent, e);
      cancel = e.cancel;
    }

    public virtual void NextClick(ref short cancel)
    {
      DmciEvents_NextClickEvent e = new DmciEvents_NextClickEvent(cancel);
      this.parent.RaiseOnNextClick(this.parent, e);
      cancel = e.cancel;
    }

    public virtual void PrevClick(ref short cancel)
    {
      DmciEvents_PrevClickEvent e = new DmciEvents_PrevClickEvent(cancel);
      this.parent.RaiseOnPrevClick(this.parent, e);
      cancel = e.cancel;
    }

    public virtual void BackClick(ref short cancel)
    {
      DmciEvents_BackClickEvent e = new DmciEvents_BackClickEvent(cancel);
      this.parent.RaiseOnBackClick(this.parent, e);
      cancel = e.cancel;
    }

    /// <summary>
    /// NotifyCode is a short, unlike the int errorcode of the Completed callbacks, and it is
    /// returned to the caller the same way.
    /// </summary>
    public virtual void Done(ref short notifyCode)
    {
      DmciEvents_DoneEvent e = new DmciEvents_DoneEvent(notifyCode);
      this.parent.RaiseOnDone(this.parent, e);
      notifyCode = e.notifyCode;
    }
  }
}
