using System;
using System.Collections.Generic;

namespace NorvoZo.Drawing
{
	public partial class Shape
	{
		/// <summary>The class that draws each DrawingML preset.</summary>
		private static readonly Dictionary<string, Func<Shape, ShapeObject>> s_presetClasses = new Dictionary<string, Func<Shape, ShapeObject>>
		{
			["arc"] = shape => new PresetShapes.RoundedArcShape(shape),
			["borderCallout3"] = shape => new PresetShapes.NestedFrameShape(shape),
			["bracePair"] = shape => new PresetShapes.RoundedCornerShape2(shape),
			["flowChartDisplay"] = shape => new PresetShapes.LeftArcPathShape(shape),
			["flowChartDocument"] = shape => new PresetShapes.BezierPathShape(shape),
			["flowChartExtract"] = shape => new PresetShapes.TriangleShape2(shape),
			["flowChartInputOutput"] = shape => new PresetShapes.SlantedTrapezoidShape(shape),
			["flowChartInternalStorage"] = shape => new PresetShapes.NestedSquaresShape(shape),
			["flowChartMagneticDisk"] = shape => new PresetShapes.ArcRibbonShape(shape),
			["flowChartMagneticDrum"] = shape => new PresetShapes.ArcTripleShape(shape),
			["flowChartMagneticTape"] = shape => new PresetShapes.PieSliceShape(shape),
			["flowChartManualInput"] = shape => new PresetShapes.SquareShape(shape),
			["flowChartManualOperation"] = shape => new PresetShapes.InvertedTrapezoidShape(shape),
			["flowChartMerge"] = shape => new PresetShapes.InvertedTriangleShape(shape),
			["gear9"] = shape => new PresetShapes.PresetShapeObject(shape),
			["horizontalScroll"] = shape => new PresetShapes.RoundedCornerRectangle(shape),
			["leftRightArrow"] = shape => new PresetShapes.RightArrowShape(shape),
			["leftRightArrowCallout"] = shape => new PresetShapes.QuadArrowShape(shape),
			["round1Rect"] = shape => new PresetShapes.RoundedCornerShape3(shape),
			["snip2DiagRect"] = shape => new PresetShapes.TopCornerRoundShape(shape),
			["snip2SameRect"] = shape => new PresetShapes.BottomCornerRoundShape(shape),
			["snipRoundRect"] = shape => new PresetShapes.RoundedArcShape2(shape),
			["squareTabs"] = shape => new PresetShapes.CornerSquaresShape(shape),
			["star10"] = shape => new PresetShapes.StarShape(shape),
			["star24"] = shape => new PresetShapes.ScallopedShape(shape),
			["wedgeRoundRectCallout"] = shape => new PresetShapes.RoundedCornerShape(shape),
		};

		private static ShapeObject CreateShapeObject(string preset, Shape shape)
		{
			return s_presetClasses[preset](shape);
		}
	}
}
