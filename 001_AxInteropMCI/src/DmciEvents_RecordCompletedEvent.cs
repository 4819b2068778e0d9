/*
 * Holds the errorcode that the RecordCompleted callback passes in and reads back.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_RecordCompletedEvent
  {
    public int errorcode;

    public DmciEvents_RecordCompletedEvent(int errorcode)
    {
      this.errorcode = errorcode;
    }
  }
}
