/*
 * Entry point: runs Form1 until its window closes, then returns 0.
 */
using System;
using System.Windows.Forms;

internal class Module1
{
	public static double abs(double value)
	{
		return Math.Abs(value);
	}

	[STAThread]
	public static int Main()
	{
		Application.Run(new TextReader1.Form1());
		return 0;
	}
}
