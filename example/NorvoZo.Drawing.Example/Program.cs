using System;
using System.Windows;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace NorvoZo.Drawing.Example
{
	/// <summary>
	/// A window with the control stand-in and a few preset shapes; right-click a shape, or the
	/// empty canvas, for the shapes context menu.
	/// </summary>
	public static class Program
	{
		private const double Emu = 9525; // EMU per device-independent pixel

		[STAThread]
		public static void Main()
		{
			var control = new ZalsaRiaControl();
			control.Shapes.Add(new Shape("gear9", 160 * Emu, 160 * Emu) { Left = 20 * Emu, Top = 20 * Emu });
			control.Shapes.Add(new Shape("rect", 200 * Emu, 120 * Emu) { Left = 220 * Emu, Top = 40 * Emu });
			control.Shapes.Add(new Shape("star10", 140 * Emu, 140 * Emu) { Left = 440 * Emu, Top = 30 * Emu });
			control.Shapes.Add(new Shape("smileyFace", 120 * Emu, 120 * Emu) { Left = 60 * Emu, Top = 210 * Emu });
			control.Shapes.Add(new Shape("chord", 160 * Emu, 120 * Emu) { Left = 260 * Emu, Top = 200 * Emu });

			var window = new Window { Title = "NorvoZo.Drawing example", Width = 640, Height = 400, Content = control };
			new Application().Run(window);
		}
	}
}
