/*
 * Holds the errorcode that the BackCompleted callback passes in and reads back.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_BackCompletedEvent
  {
    public int errorcode;

    public DmciEvents_BackCompletedEvent(int errorcode)
    {
      this.errorcode = errorcode;
    }
  }
}
