/*
 * Holds a DataObject reference and allowedEffects, and both are returned to the OLEStartDrag
 * callback's ref arguments.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_OLEStartDragEvent
  {
    public Interop.MCI.DataObject data;
    public int allowedEffects;

    public DmciEvents_OLEStartDragEvent(Interop.MCI.DataObject data, int allowedEffects)
    {
      this.data = data;
      this.allowedEffects = allowedEffects;
    }
  }
}
