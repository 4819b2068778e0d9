/*
 * Holds the errorcode that the PrevCompleted callback passes in and reads back.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_PrevCompletedEvent
  {
    public int errorcode;

    public DmciEvents_PrevCompletedEvent(int errorcode)
    {
      this.errorcode = errorcode;
    }
  }
}
