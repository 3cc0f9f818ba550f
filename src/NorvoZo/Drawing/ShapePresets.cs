using System;
using System.Collections.Generic;

namespace NorvoZo.Drawing
{
	public partial class Shape
	{
		/// <summary>The class that draws each DrawingML preset.</summary>
		private static readonly Dictionary<string, Func<Shape, ShapeObject>> s_presetClasses = new Dictionary<string, Func<Shape, ShapeObject>>
		{
			["gear9"] = shape => new PresetShapes.PresetShapeObject(shape),
			["rect"] = shape => new PresetShapes.RectangleShape(shape),
		};

		private static ShapeObject CreateShapeObject(string preset, Shape shape)
		{
			return s_presetClasses[preset](shape);
		}
	}
}
