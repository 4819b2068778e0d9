/*
 * Steps the equalizer's presets forward and back and resets them, through both the class and the
 * control type. It then reads preset titles by index; a negative index must throw
 * ArgumentException.
 */
using System;
using Interop.WMPLib;
using Xunit;

public class InteropWMPLibTests
{
	[Fact]
	public void EqualizerStepsPresetsAndNamesThem()
	{
		WMPEqualizerSettingsCtrlClass equalizer = new WMPEqualizerSettingsCtrlClass();
		equalizer.nextPreset();
		equalizer.previousPreset();
		equalizer.reset();
		Assert.Equal("Default", equalizer.get_presetTitle(0));
		Assert.Equal("Rock", equalizer.get_presetTitle(1));

		WMPEqualizerSettingsCtrl control = new WMPEqualizerSettingsCtrl();
		control.nextPreset();
		Assert.Equal("Jazz", control.get_presetTitle(2));
		Assert.Throws<ArgumentException>(() => control.get_presetTitle(-1));
	}
}
