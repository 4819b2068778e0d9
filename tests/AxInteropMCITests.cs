/*
 * Checks that AxMMControlEventMulticaster turns each DmciEvents sink call into the matching
 * AxMMControl event, raised with the control as sender. It also checks that values a handler
 * writes into the event object come back through the sink's ref parameters. Helpers attach
 * handlers and invoke sink methods through reflection, so whole families of events (Click,
 * Completed, Focus, OLE) are checked by name.
 */
using System;
using System.Linq;
using System.Reflection;
using AxInterop.MCI;
using Interop.MCI;
using Xunit;

public class AxInteropMCITests
{
  /// <summary>
  /// One recorder that can attach to any event: On keeps the last sender and argument object and
  /// can change fields on that argument object.
  /// </summary>
  class Handler
  {
    public object Sender;
    public object Args;
    public Action<object> Change;
    public void On(object sender, object e) { Sender = sender; Args = e; if (Change != null) Change(e); }
  }

  static Handler Attach(AxMMControl control, string name, Action<object> change)
  {
    Handler h = new Handler { Change = change };
    EventInfo ev = typeof(AxMMControl).GetEvent(name);
    ev.AddEventHandler(control, Delegate.CreateDelegate(ev.EventHandlerType, h, typeof(Handler).GetMethod("On")));
    return h;
  }

  /// <summary>
  /// MethodInfo.Invoke writes ref parameter results back into args, so the returned array holds the
  /// values as they are after the call.
  /// </summary>
  static object[] Call(DmciEvents sink, string name, params object[] args)
  {
    typeof(DmciEvents).GetMethod(name).Invoke(sink, args);
    return args;
  }

  /// <summary>
  /// An empty suffix matches every method name.
  /// </summary>
  static string[] Named(string suffix)
  {
    return typeof(DmciEvents).GetMethods().Select(m => m.Name).Where(n => n.EndsWith(suffix)).ToArray();
  }

  [Fact]
  public void ControlCallbackFiresEventWithControlAsSender()
  {
    AxMMControl control = new AxMMControl();
    object seen = null;
    control.Done += delegate(object sender, DmciEvents_DoneEvent e) { seen = sender; e.notifyCode = 4; };
    DmciEvents sink = new AxMMControlEventMulticaster(control);
    short notifyCode = 1;
    sink.Done(ref notifyCode);
    Assert.Same(control, seen);
    // The handler's 4 replaced the 1 that was passed by ref.
    Assert.Equal(4, notifyCode);
  }

  [Fact]
  public void EachClickReturnsTheCancelItsHandlerSets()
  {
    AxMMControl control = new AxMMControl();
    DmciEvents sink = new AxMMControlEventMulticaster(control);
    // Fixing the count makes an added or missing Click method fail here and not go untested.
    Assert.Equal(9, Named("Click").Length);
    foreach (string name in Named("Click"))
    {
      Handler h = Attach(control, name, e => e.GetType().GetField("cancel").SetValue(e, (short)1));
      // Passed 0; the handler set cancel to 1, and that value must come back in slot 0.
      Assert.Equal((short)1, Call(sink, name, (short)0)[0]);
      Assert.Same(control, h.Sender);
    }
  }

  [Fact]
  public void EachCompletedReturnsTheErrorcodeItsHandlerSets()
  {
    AxMMControl control = new AxMMControl();
    DmciEvents sink = new AxMMControlEventMulticaster(control);
    Assert.Equal(9, Named("Completed").Length);
    foreach (string name in Named("Completed"))
    {
      Handler h = Attach(control, name, e => e.GetType().GetField("errorcode").SetValue(e, 263));
      Assert.Equal(263, Call(sink, name, 5)[0]);
      // For a method X the argument object must be DmciEvents_XEvent, so removing the prefix
      // leaves X plus "Event".
      Assert.Equal(name + "Event", h.Args.GetType().Name.Replace("DmciEvents_", ""));
    }
  }

  [Fact]
  public void FocusAndStatusEventsCarryEventArgs()
  {
    AxMMControl control = new AxMMControl();
    DmciEvents sink = new AxMMControlEventMulticaster(control);
    string[] names = Named("Focus").Concat(new[] { "StatusUpdate" }).ToArray();
    // Focus-suffixed methods plus StatusUpdate must total 19.
    Assert.Equal(19, names.Length);
    foreach (string name in names)
    {
      Handler h = Attach(control, name, null);
      Call(sink, name);
      Assert.Same(control, h.Sender);
      // Compares exact types, so a subclass of EventArgs would fail.
      Assert.Equal(typeof(EventArgs), h.Args.GetType());
    }
  }

  [Fact]
  public void EveryOleDragFieldAHandlerChangesGoesBack()
  {
    AxMMControl control = new AxMMControl();
    DmciEvents sink = new AxMMControlEventMulticaster(control);
    Action<object> change = e =>
    {
      // Every field except the DataObject one becomes 9 in its own type (true for bools), so each
      // ref slot shows whether it was copied back.
      foreach (FieldInfo f in e.GetType().GetFields().Where(f => f.FieldType != typeof(DataObject)))
        f.SetValue(e, f.FieldType == typeof(bool) ? (object)true : Convert.ChangeType(9, f.FieldType));
    };
    foreach (string name in Named("").Where(n => n.StartsWith("OLE")))
      Attach(control, name, change);
    object[] over = Call(sink, "OLEDragOver", null, 1, (short)1, (short)1, 1f, 1f, (short)1);
    // Each 1 passed in returns as 9 of the same type, and the null DataObject slot stays null.
    Assert.Equal(new object[] { null, 9, (short)9, (short)9, 9f, 9f, (short)9 }, over);
    Assert.Equal(new object[] { null, 9, (short)9, (short)9, 9f, 9f }, Call(sink, "OLEDragDrop", null, 1, (short)1, (short)1, 1f, 1f));
    Assert.Equal(new object[] { 9 }, Call(sink, "OLECompleteDrag", 1));
    Assert.Equal(new object[] { null, (short)9 }, Call(sink, "OLESetData", null, (short)1));
    Assert.Equal(new object[] { 9, true }, Call(sink, "OLEGiveFeedback", 1, false));
    Assert.Equal(new object[] { null, 9 }, Call(sink, "OLEStartDrag", null, 1));
  }

  [Fact]
  public void WithNoHandlerInputsComeBackUnchanged()
  {
    // With no handlers attached, each ref argument must keep the value passed in, and StatusUpdate
    // only has to run without throwing.
    DmciEvents sink = new AxMMControlEventMulticaster(new AxMMControl());
    Assert.Equal(new object[] { (short)3 }, Call(sink, "PauseClick", (short)3));
    Assert.Equal(new object[] { 8 }, Call(sink, "EjectCompleted", 8));
    Assert.Equal(new object[] { (short)2 }, Call(sink, "Done", (short)2));
    Assert.Equal(new object[] { null, 1, (short)2, (short)3, 4f, 5f, (short)6 }, Call(sink, "OLEDragOver", null, 1, (short)2, (short)3, 4f, 5f, (short)6));
    Call(sink, "StatusUpdate");
  }
}
