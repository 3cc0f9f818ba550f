/*
 * Shows a color swatch beside its name: a horizontal StackPanel holding a 14×14 black-bordered
 * Border filled with the given System.Drawing color, followed by a vertically centered text label.
 */
#region NamespaceDeclarations

using System.Windows.Controls;
using System.Windows.Media;

#endregion

namespace PresetShapes
{

internal class ColorSwatchPanel : StackPanel
{
	
	#region Fields
	
	private System.Drawing.Color _color;
	private TextBlock _lblName;
	
	#endregion
	
	#region Constructors
	
	internal ColorSwatchPanel(System.Drawing.Color color, string strColor)
	{
		_color = color;
		
		Orientation = Orientation.Horizontal;

		System.Windows.Controls.Border brdColor = 
			new System.Windows.Controls.Border();

		brdColor.Margin = new System.Windows.Thickness(2);
		brdColor.Width = 14;
		brdColor.Height = 14;
		brdColor.BorderThickness = new System.Windows.Thickness(1);
		brdColor.BorderBrush = System.Windows.Media.Brushes.Black;

		brdColor.Background = new SolidColorBrush(
			(System.Windows.Media.Color)NorvoZo.WPF.Drawing.Converter.ConvertColor(_color));

		Children.Add(brdColor);

		_lblName = new TextBlock();
		_lblName.Text = strColor;
		_lblName.VerticalAlignment = 
			System.Windows.VerticalAlignment.Center;

		Children.Add(_lblName);
	}
	
	#endregion
	
	#region Accessors
	
	/// <summary>
	/// Setting this replaces only the stored color; the Border keeps the brush built in the
	/// constructor.
	/// </summary>
	internal System.Drawing.Color SwatchColor
	{
		set { _color = value;}
		get {return _color;}
	}

	internal string LabelText
	{
		get {return _lblName.Text;}
	}
	
	#endregion
};

}
