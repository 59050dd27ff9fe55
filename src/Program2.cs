/*
 * Single-threaded-apartment entry point that hands control to Program.Main.
 */
using System;

internal static class Program2
{
	[STAThread]
	private static void Main()
	{
		Program.Main();
	}
}
