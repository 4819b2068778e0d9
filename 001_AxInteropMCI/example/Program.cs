using System;
using AxInterop.MCI;

/// <summary>
/// Does the control's part, which ActiveX cannot do here: calls the event sink that the control
/// would call, and prints what the handlers send back.
/// </summary>
class Program
{
  [STAThread]
  static void Main()
  {
    AxMMControl control = new AxMMControl();
    control.PlayClick += delegate(object sender, DmciEvents_PlayClickEvent e) { e.cancel = 1; };
    control.OLEDragDrop += delegate(object sender, DmciEvents_OLEDragDropEvent e) { e.effect = 2; e.x = e.x + 5; };
    control.PlayGotFocus += delegate(object sender, EventArgs e) { Console.WriteLine("PlayGotFocus from " + sender.GetType().Name); };

    Interop.MCI.DmciEvents sink = new AxMMControlEventMulticaster(control);
    short cancel = 0;
    sink.PlayClick(ref cancel);
    Console.WriteLine("PlayClick: cancel 0 -> " + cancel);
    Interop.MCI.DataObject data = null;
    int effect = 1; short button = 1, shift = 0; float x = 10, y = 20;
    sink.OLEDragDrop(ref data, ref effect, ref button, ref shift, ref x, ref y);
    Console.WriteLine("OLEDragDrop: effect 1 -> " + effect + ", x 10 -> " + x + ", y 20 -> " + y);
    int errorcode = 7;
    sink.StopCompleted(ref errorcode);
    Console.WriteLine("StopCompleted with no handler: errorcode 7 -> " + errorcode);
    sink.PlayGotFocus();
  }
}
