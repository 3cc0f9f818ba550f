namespace NorvoZo.WPF.Drawing
{
	internal static class Converter
	{
		/// <summary>A System.Drawing colour as the WPF colour of the same channels.</summary>
		internal static System.Windows.Media.Color ConvertColor(System.Drawing.Color color)
		{
			return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
		}
	}
}
