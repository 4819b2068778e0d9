/*
 * Holds the notifyCode that the Done callback passes in and reads back.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_DoneEvent
  {
    public short notifyCode;

    public DmciEvents_DoneEvent(short notifyCode)
    {
      this.notifyCode = notifyCode;
    }
  }
}
