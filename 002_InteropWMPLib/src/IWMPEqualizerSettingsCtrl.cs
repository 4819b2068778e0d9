using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.WMPLib
{
	/// <summary>
	/// The equalizer's interface, with the four members the class has; declared IDispatch, so on
	/// Windows the calls go by DispId.
	/// </summary>
	[ComImport]
	[Guid("2BD3716F-A914-49FB-8655-996D5F495498")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IWMPEqualizerSettingsCtrl
	{
		[DispId(5814)]
		void reset();

		[DispId(5816)]
		void nextPreset();

		[DispId(5817)]
		void previousPreset();

		[DispId(5828)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_presetTitle([In] int iIndex);
	}

	/// <summary>
	/// The coclass interface: new WMPEqualizerSettingsCtrl() makes a WMPEqualizerSettingsCtrlClass.
	/// </summary>
	[ComImport]
	[Guid("2BD3716F-A914-49FB-8655-996D5F495498")]
	[CoClass(typeof(WMPEqualizerSettingsCtrlClass))]
	public interface WMPEqualizerSettingsCtrl : IWMPEqualizerSettingsCtrl
	{
	}
}
