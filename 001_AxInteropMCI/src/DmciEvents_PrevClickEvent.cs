/*
 * Holds the cancel value that the PrevClick callback passes in and reads back.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_PrevClickEvent
  {
    public short cancel;

    public DmciEvents_PrevClickEvent(short cancel)
    {
      this.cancel = cancel;
    }
  }
}
