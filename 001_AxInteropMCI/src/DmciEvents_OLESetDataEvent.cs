/*
 * Holds a DataObject reference and dataFormat, and both are returned to the OLESetData callback's
 * ref arguments.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_OLESetDataEvent
  {
    public Interop.MCI.DataObject data;
    public short dataFormat;

    public DmciEvents_OLESetDataEvent(Interop.MCI.DataObject data, short dataFormat)
    {
      this.data = data;
      this.dataFormat = dataFormat;
    }
  }
}
