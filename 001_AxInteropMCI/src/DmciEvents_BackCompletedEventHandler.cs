/*
 * Method shape that takes a sender and a DmciEvents_BackCompletedEvent object.
 */
namespace AxInterop.MCI
{
  public delegate void DmciEvents_BackCompletedEventHandler(object sender, DmciEvents_BackCompletedEvent e);
}
