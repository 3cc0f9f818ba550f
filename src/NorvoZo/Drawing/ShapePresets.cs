using System;
using System.Collections.Generic;

namespace NorvoZo.Drawing
{
	public partial class Shape
	{
		/// <summary>The class that draws each DrawingML preset.</summary>
		private static readonly Dictionary<string, Func<Shape, ShapeObject>> s_presetClasses = new Dictionary<string, Func<Shape, ShapeObject>>
		{
			["accentBorderCallout1"] = shape => new PresetShapes.CalloutLeaderOneShape(shape),
			["accentBorderCallout2"] = shape => new PresetShapes.CalloutLeaderTwoShape(shape),
			["accentBorderCallout3"] = shape => new PresetShapes.CalloutLeaderThreeShape(shape),
			["actionButtonBackPrevious"] = shape => new PresetShapes.CornerTrianglesShape(shape),
			["actionButtonHelp"] = shape => new PresetShapes.ArcRectangleShape(shape),
			["actionButtonInformation"] = shape => new PresetShapes.BevelFrameShape(shape),
			["actionButtonReturn"] = shape => new PresetShapes.CornerCutShape(shape),
			["actionButtonSound"] = shape => new PresetShapes.BracketPairShape(shape),
			["arc"] = shape => new PresetShapes.RoundedArcShape(shape),
			["bentArrow"] = shape => new PresetShapes.CornerArcShape(shape),
			["bentConnector2"] = shape => new PresetShapes.CornerBracketShape(shape),
			["bentUpArrow"] = shape => new PresetShapes.CrossShape(shape),
			["bevel"] = shape => new PresetShapes.BevelShape(shape),
			["blockArc"] = shape => new PresetShapes.BlockArcShape2(shape),
			["borderCallout3"] = shape => new PresetShapes.NestedFrameShape(shape),
			["bracePair"] = shape => new PresetShapes.RoundedCornerShape2(shape),
			["cloud"] = shape => new PresetShapes.ArcOutlineShape(shape),
			["cloudCallout"] = shape => new PresetShapes.AdjustableArcOutlineShape(shape),
			["curvedRightArrow"] = shape => new PresetShapes.ArcRingShape(shape),
			["doubleWave"] = shape => new PresetShapes.CanShape(shape),
			["downArrowCallout"] = shape => new PresetShapes.CornerFrameShape(shape),
			["ellipse"] = shape => new PresetShapes.CircleArcShape(shape),
			["ellipseRibbon2"] = shape => new PresetShapes.CurvedFrame(shape),
			["flowChartAlternateProcess"] = shape => new PresetShapes.RoundedRectangle(shape),
			["flowChartCollate"] = shape => new PresetShapes.Bowtie(shape),
			["flowChartConnector"] = shape => new PresetShapes.Ellipse(shape),
			["flowChartDecision"] = shape => new PresetShapes.Diamond(shape),
			["flowChartDelay"] = shape => new PresetShapes.Chord(shape),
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
			["gear6"] = shape => new PresetShapes.AdjustableArcShape(shape),
			["gear9"] = shape => new PresetShapes.PresetShapeObject(shape),
			["horizontalScroll"] = shape => new PresetShapes.RoundedCornerRectangle(shape),
			["leftArrow"] = shape => new PresetShapes.CrossShape2(shape),
			["leftCircularArrow"] = shape => new PresetShapes.ArcShape(shape),
			["leftRightArrow"] = shape => new PresetShapes.RightArrowShape(shape),
			["leftRightArrowCallout"] = shape => new PresetShapes.QuadArrowShape(shape),
			["leftRightCircularArrow"] = shape => new PresetShapes.BlockArcShape(shape),
			["leftRightUpArrow"] = shape => new PresetShapes.AdjustableRegionShape(shape),
			["ribbon"] = shape => new PresetShapes.BentFrameObject(shape),
			["ribbon2"] = shape => new PresetShapes.BentFrameVariantObject(shape),
			["rightBracket"] = shape => new PresetShapes.ArcSegmentShape(shape),
			["round1Rect"] = shape => new PresetShapes.RoundedCornerShape3(shape),
			["snip2DiagRect"] = shape => new PresetShapes.TopCornerRoundShape(shape),
			["snip2SameRect"] = shape => new PresetShapes.BottomCornerRoundShape(shape),
			["snipRoundRect"] = shape => new PresetShapes.RoundedArcShape2(shape),
			["squareTabs"] = shape => new PresetShapes.CornerSquaresShape(shape),
			["star10"] = shape => new PresetShapes.StarShape(shape),
			["star24"] = shape => new PresetShapes.ScallopedShape(shape),
			["star5"] = shape => new PresetShapes.TenPointShape(shape),
			["star6"] = shape => new PresetShapes.TwelvePointShape(shape),
			["star7"] = shape => new PresetShapes.FourteenPointShape(shape),
			["star8"] = shape => new PresetShapes.SeventeenPointShape(shape),
			["straightConnector1"] = shape => new PresetShapes.LineShape(shape),
			["stripedRightArrow"] = shape => new PresetShapes.NotchedBandShape(shape),
			["sun"] = shape => new PresetShapes.GearShape(shape),
			["teardrop"] = shape => new PresetShapes.ArcQuadCurveShape(shape),
			["verticalScroll"] = shape => new PresetShapes.ArcCornerShape2(shape),
			["wedgeEllipseCallout"] = shape => new PresetShapes.AngleArcShape(shape),
			["wedgeRoundRectCallout"] = shape => new PresetShapes.RoundedCornerShape(shape),
		};

		private static ShapeObject CreateShapeObject(string preset, Shape shape)
		{
			return s_presetClasses[preset](shape);
		}
	}
}
