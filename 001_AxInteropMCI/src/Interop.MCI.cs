/*
 * Declares the dispatch interface that the MMControl event source calls, so .NET can receive its
 * events through IDispatch by DispId. Also declares an empty DataObject interface, used only as
 * the parameter type of the OLE drag events.
 */
using System.Runtime.InteropServices;

namespace Interop.MCI
{
  /// <summary>
  /// The MMControl's event dispinterface, from the control's type library: the control calls
  /// these by DispId on the sink that AxMMControl connects.
  /// </summary>
  [ComImport]
  [Guid("C1A8AF27-1257-101B-8FB0-0020AF039CA3")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface DmciEvents
  {
    /// <summary>
    /// The click methods pass a short by reference, so any value the sink writes into it goes back
    /// to the control.
    /// </summary>
    [DispId(1)]
    void BackClick(ref short cancel);
    [DispId(2)]
    void PrevClick(ref short cancel);
    [DispId(3)]
    void NextClick(ref short cancel);
    [DispId(4)]
    void PlayClick(ref short cancel);
    [DispId(5)]
    void PauseClick(ref short cancel);
    [DispId(6)]
    void StepClick(ref short cancel);
    [DispId(7)]
    void StopClick(ref short cancel);
    [DispId(8)]
    void RecordClick(ref short cancel);
    [DispId(9)]
    void EjectClick(ref short cancel);
    /// <summary>
    /// The focus methods, DispIds 10 through 27, take no arguments.
    /// </summary>
    [DispId(10)]
    void PrevGotFocus();
    [DispId(11)]
    void PrevLostFocus();
    [DispId(12)]
    void NextGotFocus();
    [DispId(13)]
    void NextLostFocus();
    [DispId(14)]
    void PlayGotFocus();
    [DispId(15)]
    void PlayLostFocus();
    [DispId(16)]
    void PauseGotFocus();
    [DispId(17)]
    void PauseLostFocus();
    [DispId(18)]
    void BackGotFocus();
    [DispId(19)]
    void BackLostFocus();
    [DispId(20)]
    void StepGotFocus();
    [DispId(21)]
    void StepLostFocus();
    [DispId(22)]
    void StopLostFocus();
    [DispId(23)]
    void StopGotFocus();
    [DispId(24)]
    void RecordGotFocus();
    [DispId(25)]
    void RecordLostFocus();
    [DispId(26)]
    void EjectGotFocus();
    [DispId(27)]
    void EjectLostFocus();
    [DispId(28)]
    void StatusUpdate();
    /// <summary>
    /// The completion methods, DispIds 29 through 37, pass an int error code by reference. They
    /// list the buttons in a different order from the click methods.
    /// </summary>
    [DispId(29)]
    void NextCompleted(ref int errorcode);
    [DispId(30)]
    void PlayCompleted(ref int errorcode);
    [DispId(31)]
    void PauseCompleted(ref int errorcode);
    [DispId(32)]
    void BackCompleted(ref int errorcode);
    [DispId(33)]
    void StepCompleted(ref int errorcode);
    [DispId(34)]
    void StopCompleted(ref int errorcode);
    [DispId(35)]
    void RecordCompleted(ref int errorcode);
    [DispId(36)]
    void EjectCompleted(ref int errorcode);
    [DispId(37)]
    void PrevCompleted(ref int errorcode);
    [DispId(38)]
    void Done(ref short notifyCode);
    /// <summary>
    /// The drag events' DispIds start at 1550, apart from the 1 to 38 range. Dispatch matches calls
    /// by these numbers, so they must stay exactly as declared.
    /// </summary>
    [DispId(1550)]
    void OLEStartDrag(ref Interop.MCI.DataObject data, ref int allowedEffects);
    [DispId(1551)]
    void OLEGiveFeedback(ref int effect, ref bool defaultCursors);
    [DispId(1552)]
    void OLESetData(ref Interop.MCI.DataObject data, ref short dataFormat);
    [DispId(1553)]
    void OLECompleteDrag(ref int effect);
    /// <summary>
    /// OLEDragOver carries a state argument that OLEDragDrop lacks. Both pass the coordinates as
    /// float by reference.
    /// </summary>
    [DispId(1554)]
    void OLEDragOver(ref Interop.MCI.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state);
    [DispId(1555)]
    void OLEDragDrop(ref Interop.MCI.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y);
  }

  /// <summary>
  /// The coclass interface of IVBDataObject; nothing calls a member of it.
  /// </summary>
  [ComImport]
  [Guid("2334D2B1-713E-11CF-8AE5-00AA00C00905")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface DataObject
  {
  }
}
