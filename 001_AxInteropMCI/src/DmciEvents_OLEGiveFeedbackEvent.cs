/*
 * Holds effect and defaultCursors, and both are written back to the OLEGiveFeedback callback's ref
 * arguments.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_OLEGiveFeedbackEvent
  {
    public int effect;
    public bool defaultCursors;

    public DmciEvents_OLEGiveFeedbackEvent(int effect, bool defaultCursors)
    {
      this.effect = effect;
      this.defaultCursors = defaultCursors;
    }
  }
}
