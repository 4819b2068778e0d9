/*
 * Holds the cancel value that the PauseClick callback passes in and reads back.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_PauseClickEvent
  {
    public short cancel;

    public DmciEvents_PauseClickEvent(short cancel)
    {
      this.cancel = cancel;
    }
  }
}
