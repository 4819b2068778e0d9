/*
 * Method shape that takes a sender and a DmciEvents_RecordCompletedEvent object.
 */
namespace AxInterop.MCI
{
  public delegate void DmciEvents_RecordCompletedEventHandler(object sender, DmciEvents_RecordCompletedEvent e);
}
