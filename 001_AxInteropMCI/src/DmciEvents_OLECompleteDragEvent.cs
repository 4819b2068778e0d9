/*
 * Holds the effect value that the OLECompleteDrag callback passes in and reads back.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_OLECompleteDragEvent
  {
    public int effect;

    public DmciEvents_OLECompleteDragEvent(int effect)
    {
      this.effect = effect;
    }
  }
}
