/*
 * Static helpers turn hex text into numbers, NMEA coordinate fields into total minutes, minute
 * values back into hemisphere-tagged degree and minute text, and strings into bytes; Main runs the
 * DataPlayer form.
 */
using System;
using System.Windows.Forms;

internal partial class Module
{
	/// <summary>
	/// Each character minus '0' gives 0-9 for digits; 'A'-'F' give 17-22 and drop 7 to 10-15, and
	/// 'a'-'f' drop a further 32. Text longer than two characters, or any other character, gives 0.
	/// Example: "3f" is 3*16+15 = 63.
	/// </summary>
	public static byte HexToByte(string value)
	{
		ushort High;
		ushort Low;

		if(value.Length>2)
			return 0;
		if(value.Length<2)
			value="0"+value;

		High=(ushort)(value[0]-'0');
		if(High>9)
			High=(ushort)(High-7);
		if(High>15)
		{
			High=(ushort)(High-32);
			if(High>15)
				return 0;
		}

		Low=(ushort)(value[1]-'0');
		if(Low>9)
			Low=(ushort)(Low-7);
		if(Low>15)
		{
			Low=(ushort)(Low-32);
			if(Low>15)
				return 0;
		}

		return (byte)(High*16+Low);
	}

	public static int HexToInt(string value)
	{
		int Pos;
		int Factor=1;
		int Result=0;
		string Chunk;

		// Two-character chunks shift the result by 256 and a last single one by 16, so "0x1A2"
		// goes 26, then 26*16+2 = 418; without the prefix the chunks go through ParseByte instead.
		if(value.IndexOf("0x",0)==0)
		{
			for(Pos=2; Pos<value.Length; Pos+=2)
			{
				if(value.Length>Pos+1)
					Chunk=value.Substring(Pos,2);
				else
					Chunk=value.Substring(Pos,1);
				Factor=Chunk.Length==2?256:16;
				Result=HexToByte(Chunk)+Factor*Result;
			}
			return Result;
		}

		for(Pos=0; Pos<value.Length; Pos+=2)
		{
			if(value.Length>Pos+1)
				Chunk=value.Substring(Pos,2);
			else
				Chunk=value.Substring(Pos,1);
			Factor=Chunk.Length==2?256:16;
			Result=ParseByte(Chunk)+Factor*Result;
		}
		return Result;
	}

	public static float NMEAToLatitude(string value)
	{
		// The result is in minutes: degrees times 60, plus minutes, plus the digits after the
		// point parsed behind "0,".
		float Degrees=StringToFloat(value.Substring(0,2))*60f;
		float Minutes=StringToFloat(value.Substring(2,2));
		string Fraction="0,"+value.Substring(5);
		return StringToFloat(Fraction)+(Minutes+Degrees);
	}

	public static float NMEAToLongitude(string value)
	{
		float Degrees=StringToFloat(value.Substring(0,3))*60f;
		float Minutes=StringToFloat(value.Substring(3,2));
		string Fraction="0,"+value.Substring(6);
		return StringToFloat(Fraction)+(Minutes+Degrees);
	}

	public static string LatitudeToString(float value)
	{
		string Hemisphere;
		if(value<0f)
			Hemisphere="S";
		else
			Hemisphere="N";

		value=Math.Abs(value);
		// The value is in minutes: 3090.5 gives 3090 whole minutes, 500 thousandths, 51 degrees
		// and 30 minutes.
		int TotalMinutes=(int)Math.Floor(value);
		int Thousandths=(int)Math.Round((value-TotalMinutes)*1000f,0);
		int Degrees=TotalMinutes/60;
		int Minutes=TotalMinutes%60;
		return Hemisphere+PadNumber(Degrees,2)+"°"+PadNumber(Minutes,2)+"."+PadNumber(Thousandths,3)+"'";
	}

	public static string LongitudeToString(float value)
	{
		string Hemisphere;
		if(value<0f)
			Hemisphere="E";
		else
			Hemisphere="W";

		value=Math.Abs(value);
		int TotalMinutes=(int)Math.Floor(value);
		int Thousandths=(int)Math.Round((value-TotalMinutes)*1000f,0);
		int Degrees=TotalMinutes/60;
		int Minutes=TotalMinutes%60;
		return Hemisphere+PadNumber(Degrees,3)+"°"+PadNumber(Minutes,2)+"."+PadNumber(Thousandths,3)+"'";
	}

	public static byte[] StringToBytes(string value)
	{
		byte[] Bytes=new byte[value.Length];
		Bytes.Initialize();
		for(int i=0; i<value.Length; i++)
		{
			Bytes[i]=(byte)value[i];
		}
		return Bytes;
	}

	/// <summary>
	/// Windows Forms needs the single-threaded apartment on its UI thread.
	/// </summary>
	[STAThread]
	public static int Main()
	{
		Application.Run(new Player.DataPlayer());
		return 0;
	}
}
