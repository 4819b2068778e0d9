/*
 * Uses the equalizer through its Class type and through its interface name, printing preset titles
 * 0 to 2 after reset and title 3 from the second object.
 */
using System;
using Interop.WMPLib;

/// <summary>
/// Makes the equalizer object and steps through its presets.
/// </summary>
class Program
{
	[STAThread]
	static void Main()
	{
		WMPEqualizerSettingsCtrlClass equalizer = new WMPEqualizerSettingsCtrlClass();
		equalizer.nextPreset();
		equalizer.previousPreset();
		equalizer.reset();
		for (int i = 0; i < 3; i++)
			Console.WriteLine("preset " + i + ": " + equalizer.get_presetTitle(i));

		WMPEqualizerSettingsCtrl control = new WMPEqualizerSettingsCtrl();
		control.nextPreset();
		Console.WriteLine("through WMPEqualizerSettingsCtrl, preset 3: " + control.get_presetTitle(3));
	}
}
