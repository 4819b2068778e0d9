namespace PrivoTec
{
	/// <summary>
	/// The states of one group of ship signals (IMO alarms, hull openings or fire doors), by
	/// signal number 0 to 255; true while the signal is set.
	/// </summary>
	public class AlarmGroup
	{
		public const int Size=256;

		public bool[] Signal=new bool[Size];
	}
}
