/*
 * Carries the drag-over DataObject, effect, button, shift, coordinates and state as public fields.
 * The OLEDragOver callback copies all of them back into its ref arguments after raising.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_OLEDragOverEvent
  {
    public Interop.MCI.DataObject data;
    public int effect;
    public short button;
    public short shift;
    public float x;
    public float y;
    public short state;

    public DmciEvents_OLEDragOverEvent(Interop.MCI.DataObject data, int effect, short button, short shift, float x, float y, short state)
    {
      this.data = data;
      this.effect = effect;
      this.button = button;
      this.shift = shift;
      this.x = x;
      this.y = y;
      this.state = state;
    }
  }
}
