/*
 * Method shape that takes a sender and a DmciEvents_PlayClickEvent object.
 */
namespace AxInterop.MCI
{
  public delegate void DmciEvents_PlayClickEventHandler(object sender, DmciEvents_PlayClickEvent e);
}
