using System.Runtime.InteropServices;

namespace Player
{
	/// <summary>
	/// The WAVEFORMATEX layout: the format of a block of wave data.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tWAVEFORMATEX
	{
		public ushort wFormatTag;
		public ushort nChannels;
		public uint nSamplesPerSec;
		public uint nAvgBytesPerSec;
		public ushort nBlockAlign;
		public ushort wBitsPerSample;
		public ushort cbSize;
	}
}
