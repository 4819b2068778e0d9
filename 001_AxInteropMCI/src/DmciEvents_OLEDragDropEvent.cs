/*
 * Carries the drop's DataObject, effect, button, shift and coordinates as public fields. The
 * OLEDragDrop callback copies every field back into its ref arguments after raising.
 */
namespace AxInterop.MCI
{
  public class DmciEvents_OLEDragDropEvent
  {
    public Interop.MCI.DataObject data;
    public int effect;
    public short button;
    public short shift;
    public float x;
    public float y;

    public DmciEvents_OLEDragDropEvent(Interop.MCI.DataObject data, int effect, short button, short shift, float x, float y)
    {
      this.data = data;
      this.effect = effect;
      this.button = button;
      this.shift = shift;
      this.x = x;
      this.y = y;
    }
  }
}
