/*
 * Holds the errorcode that the PauseCompleted callback passes in and reads back.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_PauseCompletedEvent
  {
    public int errorcode;

    public DmciEvents_PauseCompletedEvent(int errorcode)
    {
      this.errorcode = errorcode;
    }
  }
}
