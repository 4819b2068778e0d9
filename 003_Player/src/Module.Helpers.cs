using System;
using System.Globalization;

internal partial class Module
{
	/// <summary>
	/// Milliseconds since the system started, wrapping like the tick counter it stands for.
	/// </summary>
	public static uint GetTickCount()
	{
		return (uint)Environment.TickCount;
	}

	/// <summary>
	/// One or two hex digits.
	/// </summary>
	public static byte ParseByte(string value)
	{
		return byte.Parse(value, NumberStyles.HexNumber);
	}

	/// <summary>
	/// The NMEA helpers pass a comma as the decimal separator ("0,5").
	/// </summary>
	public static float StringToFloat(string value)
	{
		return float.Parse(value.Replace(',', '.'), CultureInfo.InvariantCulture);
	}

	public static string PadNumber(int value, int digits)
	{
		return value.ToString().PadLeft(digits, '0');
	}
}
