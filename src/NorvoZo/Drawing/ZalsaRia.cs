namespace NorvoZo.Drawing
{
	/// <summary>
	/// Anchors the library's resources: the menu strings (ZalsaRia.resx) and the menu icons
	/// (Items/small/*.png).
	/// </summary>
	public class ZalsaRia
	{
	}
}
