/*
 * Wraps a creatable COM equalizer-settings object. The extern methods have no managed body, so the
 * runtime forwards each call to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.WMPLib
{
	/// <summary>
	/// ComImport with this Guid makes new create the COM object registered under it.
	/// </summary>
	[ComImport]
	[Guid("93EB32F5-87B1-45AD-ACC6-0F2483DB83BB")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class WMPEqualizerSettingsCtrlClass : IWMPEqualizerSettingsCtrl, WMPEqualizerSettingsCtrl
	{
		[DispId(5814)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void reset();

		[DispId(5816)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void nextPreset();

		[DispId(5817)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void previousPreset();

		/// <summary>
		/// SpecialName marks this as the getter of an indexed presetTitle property, with the BSTR
		/// result converted to a string.
		/// </summary>
		[DispId(5828)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_presetTitle([In] int iIndex);
	}
}
