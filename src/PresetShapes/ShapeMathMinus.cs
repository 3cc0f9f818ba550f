/*
 * Builds fixed preset outlines for shapes. On CreateGraphicsPaths, each ShapeObject subclass calls
 * CreateBaseVariables first, traces figures with DrawHelper into a PathGeometry wrapped in a
 * ShapePath, and hands the finished ShapePath array to the shape's geometry through SetPaths. All
 * classes but PieSliceShape draw in a fixed square grid and attach a ScaleTransform of w and h
 * over that grid size, so the outline stretches to the shape's box. The multi-path classes repeat
 * one outline in two ShapePath entries with different constructor flags, with an open stroke
 * between them.
 */
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapePath = ShapeGeometry.ShapePath;
using PathSegmentKind = ShapeGeometry.PathSegmentKind;
using AdjustPoint = ShapeGeometry.AdjustPoint;
namespace PresetShapes
{
	/// <summary>
	/// Closed figure in a 76200-unit square grid: from the left midpoint up to (12700,0), along the
	/// top to (63500,0), around an arc, then back to (12700,76200).
	/// </summary>
	internal class LeftArcPathShape : ShapeObject
	{
		private double fiveSixthsWidth;
		/// <summary>
		/// Every constructor empties the handle collection; these shapes add no handles, and
		/// SetPaths at the end holds only what this shape builds.
		/// </summary>
		public LeftArcPathShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			// Runs before w and h are read for the field and the ScaleTransform below.
			CreateBaseVariables(m_shShape);
			fiveSixthsWidth = Helper.FmlaMultiplyDivide(w, 5.0, 6.0);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			ShapePath path = new ShapePath(true, PathSegmentKind.Normal);
			// MoveTo starts the figure and returns its starting AdjustPoint; the result is kept in
			// point because ArcTo takes the previous point as its start.
			AdjustPoint point = DrawHelper.MoveTo(ipt, 0.0, 38100.0, pathGeometry, out ipt);
			point = DrawHelper.LnTo(ipt, 12700.0, 0.0);
			point = DrawHelper.LnTo(ipt, 63500.0, 0.0);
			// The arc's vertical radius 38100 is half the 76200 grid height, so it spans the full
			// height of the shape.
			point = DrawHelper.ArcTo(ipt, 12700.0, 38100.0, _3cd4, cd2, point);
			point = DrawHelper.LnTo(ipt, 12700.0, 76200.0);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			// Maps grid units to the shape box; for w = 152400 the x scale is 2, so grid x 63500
			// lands at 127000.
			pathGeometry.Transform = new ScaleTransform(w / 76200, h / 76200);
			path.PathManager.Add(pathGeometry);
			ShapePath[] array = new ShapePath[1]
			{
				path
			};
			// The array holds only this one path, so SetPaths receives just this outline.
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
	/// <summary>
	/// Closed figure in a 21600-unit grid: a straight top and right edge, with a cubic curve across
	/// the bottom from the right edge back to the left.
	/// </summary>
	internal class BezierPathShape : ShapeObject
	{
		private double rightEdgeY;
		private double leftEdgeY;
		public BezierPathShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			// Same ratios as the grid heights 17322 and 20172 that end the right edge and the
			// curve, so for h = 21600 these are 17322 and 20172.
			rightEdgeY = Helper.FmlaMultiplyDivide(h, 17322.0, 21600.0);
			leftEdgeY = Helper.FmlaMultiplyDivide(h, 20172.0, 21600.0);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			ShapePath path = new ShapePath(true, PathSegmentKind.Normal);
			DrawHelper.MoveTo(ipt, 0.0, 0.0, pathGeometry, out ipt);
			DrawHelper.LnTo(ipt, 21600.0, 0.0);
			DrawHelper.LnTo(ipt, 21600.0, 17322.0);
			// The second control point's y of 23922 lies past the 21600 grid edge, but the curve
			// itself peaks near 21300 around t = 0.8, inside the grid.
			AdjustPoint ipt2 = new AdjustPoint(10800.0, 17322.0, true);
			AdjustPoint ipt3 = new AdjustPoint(10800.0, 23922.0, true);
			AdjustPoint ipt4 = new AdjustPoint(0.0, 20172.0, true);
			// Curve runs from the current point (21600,17322) through both control points to
			// (0,20172); Close then draws the left edge back to (0,0).
			DrawHelper.CubicBezTo(ipt, ipt2, ipt3, ipt4);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			pathGeometry.Transform = new ScaleTransform(w / 21600, h / 21600);
			path.PathManager.Add(pathGeometry);
			ShapePath[] array = new ShapePath[1]
			{
				path
			};
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
	/// <summary>
	/// Upright triangle in a 25400-unit grid, apex at top centre.
	/// </summary>
	internal class TriangleShape2 : ShapeObject
	{
		private double threeQuartersWidth;
		public TriangleShape2(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			threeQuartersWidth = Helper.FmlaMultiplyDivide(w, 3.0, 4.0);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			ShapePath path = new ShapePath(true, PathSegmentKind.Normal);
			// Base corners at (0,25400) and (25400,25400) with apex at (12700,0), the grid's
			// horizontal midpoint.
			DrawHelper.MoveTo(ipt, 0.0, 25400.0, pathGeometry, out ipt);
			DrawHelper.LnTo(ipt, 12700.0, 0.0);
			DrawHelper.LnTo(ipt, 25400.0, 25400.0);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			// For w = 50800 and h = 25400 the scale is 2 by 1, so the apex lands at x = 25400.
			pathGeometry.Transform = new ScaleTransform(w / 25400, h / 25400);
			path.PathManager.Add(pathGeometry);
			ShapePath[] array = new ShapePath[1]
			{
				path
			};
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
	/// <summary>
	/// Four-sided figure in a 63500-unit grid whose top and bottom edges are both 50800 units long
	/// and offset by 12700, giving a parallelogram leaning right.
	/// </summary>
	internal class SlantedTrapezoidShape : ShapeObject
	{
		private double twoFifthsWidth;
		private double threeFifthsWidth;
		private double fourFifthsWidth;
		private double nineTenthsWidth;
		public SlantedTrapezoidShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			twoFifthsWidth = Helper.FmlaMultiplyDivide(w, 2.0, 5.0);
			threeFifthsWidth = Helper.FmlaMultiplyDivide(w, 3.0, 5.0);
			fourFifthsWidth = Helper.FmlaMultiplyDivide(w, 4.0, 5.0);
			nineTenthsWidth = Helper.FmlaMultiplyDivide(w, 9.0, 10.0);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			ShapePath path = new ShapePath(true, PathSegmentKind.Normal);
			// Bottom-left (0,63500), top-left (12700,0), top-right (63500,0), bottom-right
			// (50800,63500).
			DrawHelper.MoveTo(ipt, 0.0, 63500.0, pathGeometry, out ipt);
			DrawHelper.LnTo(ipt, 12700.0, 0.0);
			DrawHelper.LnTo(ipt, 63500.0, 0.0);
			DrawHelper.LnTo(ipt, 50800.0, 63500.0);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			// Scales the 63500 grid to w by h; for w = 127000 the top edge starts at x = 25400.
			pathGeometry.Transform = new ScaleTransform(w / 63500, h / 63500);
			path.PathManager.Add(pathGeometry);
			ShapePath[] array = new ShapePath[1]
			{
				path
			};
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
	/// <summary>
	/// Three ShapePath entries over a 101600-unit grid: the full outline, two inner lines, then the
	/// outline again.
	/// </summary>
	internal class NestedSquaresShape : ShapeObject
	{
		public NestedSquaresShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			// First entry is the closed outline with flags false and Normal.
			ShapePath path = new ShapePath(false, PathSegmentKind.Normal);
			DrawHelper.MoveTo(ipt, 0.0, 0.0, pathGeometry, out ipt);
			DrawHelper.LnTo(ipt, 101600.0, 0.0);
			DrawHelper.LnTo(ipt, 101600.0, 101600.0);
			DrawHelper.LnTo(ipt, 0.0, 101600.0);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			pathGeometry.Transform = new ScaleTransform(w / 101600, h / 101600);
			path.PathManager.Add(pathGeometry);
			pathGeometry = new PathGeometry();
			ipt = DrawHelper.PathBegin();
			ShapePath path2 = new ShapePath(true, PathSegmentKind.None);
			// Inner lines sit 12700 units in, one eighth of the grid; for w = 203200 the vertical
			// line lands at x = 25400.
			DrawHelper.MoveTo(ipt, 12700.0, 0.0, pathGeometry, out ipt);
			DrawHelper.LnTo(ipt, 12700.0, 101600.0);
			// The second MoveTo starts the horizontal line without joining it to the end of the
			// vertical one.
			DrawHelper.MoveTo(ipt, 0.0, 12700.0, pathGeometry, out ipt);
			DrawHelper.LnTo(ipt, 101600.0, 12700.0);
			pathGeometry.Figures.Add(ipt);
			pathGeometry.Transform = new ScaleTransform(w / 101600, h / 101600);
			path2.PathManager.Add(pathGeometry);
			pathGeometry = new PathGeometry();
			ipt = DrawHelper.PathBegin();
			// Repeats the first outline with flags true and None.
			ShapePath path3 = new ShapePath(true, PathSegmentKind.None);
			DrawHelper.MoveTo(ipt, 0.0, 0.0, pathGeometry, out ipt);
			DrawHelper.LnTo(ipt, 101600.0, 0.0);
			DrawHelper.LnTo(ipt, 101600.0, 101600.0);
			DrawHelper.LnTo(ipt, 0.0, 101600.0);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			pathGeometry.Transform = new ScaleTransform(w / 101600, h / 101600);
			path3.PathManager.Add(pathGeometry);
			// SetPaths receives the entries in this order: outline, inner lines, outline again.
			ShapePath[] array = new ShapePath[3]
			{
				path,
				path2,
				path3
			};
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
	/// <summary>
	/// Three ShapePath entries over a 76200-unit grid: a closed band between two arcs, an open arc,
	/// and the closed band again.
	/// </summary>
	internal class ArcRibbonShape : ShapeObject
	{
		private double fiveSixthsHeight;
		public ArcRibbonShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			fiveSixthsHeight = Helper.FmlaMultiplyDivide(h, 5.0, 6.0);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			ShapePath path = new ShapePath(false, PathSegmentKind.Normal);
			AdjustPoint point = DrawHelper.MoveTo(ipt, 0.0, 12700.0, pathGeometry, out ipt);
			// Horizontal radius 38100 is half the 76200 width, so each arc spans the full width.
			point = DrawHelper.ArcTo(ipt, 38100.0, 12700.0, cd2, cd2, point);
			point = DrawHelper.LnTo(ipt, 76200.0, 63500.0);
			point = DrawHelper.ArcTo(ipt, 38100.0, 12700.0, 0.0, cd2, point);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			pathGeometry.Transform = new ScaleTransform(w / 76200, h / 76200);
			path.PathManager.Add(pathGeometry);
			// Slots are filled by index while path is reused, so each slot must be assigned before
			// path is rebuilt.
			ShapePath[] array = new ShapePath[3];
			array[0] = path;
			pathGeometry = new PathGeometry();
			ipt = DrawHelper.PathBegin();
			path = new ShapePath(true, PathSegmentKind.None);
			// Open arc from the right edge with no Close call, so it stays a stroke rather than a
			// filled region.
			point = DrawHelper.MoveTo(ipt, 76200.0, 12700.0, pathGeometry, out ipt);
			point = DrawHelper.ArcTo(ipt, 38100.0, 12700.0, 0.0, cd2, point);
			pathGeometry.Figures.Add(ipt);
			pathGeometry.Transform = new ScaleTransform(w / 76200, h / 76200);
			path.PathManager.Add(pathGeometry);
			array[1] = path;
			pathGeometry = new PathGeometry();
			ipt = DrawHelper.PathBegin();
			// Rebuilds the first closed band with flags true and None for slot 2.
			path = new ShapePath(true, PathSegmentKind.None);
			point = DrawHelper.MoveTo(ipt, 0.0, 12700.0, pathGeometry, out ipt);
			point = DrawHelper.ArcTo(ipt, 38100.0, 12700.0, cd2, cd2, point);
			point = DrawHelper.LnTo(ipt, 76200.0, 63500.0);
			point = DrawHelper.ArcTo(ipt, 38100.0, 12700.0, 0.0, cd2, point);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			pathGeometry.Transform = new ScaleTransform(w / 76200, h / 76200);
			path.PathManager.Add(pathGeometry);
			array[2] = path;
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
	/// <summary>
	/// Three ShapePath entries over a 76200-unit grid: a closed figure with arcs on both sides, an
	/// open arc, and the closed figure again.
	/// </summary>
	internal class ArcTripleShape : ShapeObject
	{
		private double twoThirdsWidth;
		public ArcTripleShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			twoThirdsWidth = Helper.FmlaMultiplyDivide(w, 2.0, 3.0);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			ShapePath path = new ShapePath(false, PathSegmentKind.Normal);
			AdjustPoint point = DrawHelper.MoveTo(ipt, 12700.0, 0.0, pathGeometry, out ipt);
			point = DrawHelper.LnTo(ipt, 63500.0, 0.0);
			// Vertical radius 38100 is half the grid height, so each side arc spans the full
			// height.
			point = DrawHelper.ArcTo(ipt, 12700.0, 38100.0, _3cd4, cd2, point);
			point = DrawHelper.LnTo(ipt, 12700.0, 76200.0);
			// Second arc uses start angle cd4 instead of _3cd4, closing the figure along the left
			// side.
			point = DrawHelper.ArcTo(ipt, 12700.0, 38100.0, cd4, cd2, point);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			pathGeometry.Transform = new ScaleTransform(w / 76200, h / 76200);
			path.PathManager.Add(pathGeometry);
			ShapePath[] array = new ShapePath[3];
			array[0] = path;
			pathGeometry = new PathGeometry();
			ipt = DrawHelper.PathBegin();
			path = new ShapePath(true, PathSegmentKind.None);
			// Open arc from (63500,76200), repeating the second side arc with no Close.
			point = DrawHelper.MoveTo(ipt, 63500.0, 76200.0, pathGeometry, out ipt);
			point = DrawHelper.ArcTo(ipt, 12700.0, 38100.0, cd4, cd2, point);
			pathGeometry.Figures.Add(ipt);
			pathGeometry.Transform = new ScaleTransform(w / 76200, h / 76200);
			path.PathManager.Add(pathGeometry);
			array[1] = path;
			pathGeometry = new PathGeometry();
			ipt = DrawHelper.PathBegin();
			// Rebuilds the first closed figure with flags true and None for slot 2.
			path = new ShapePath(true, PathSegmentKind.None);
			point = DrawHelper.MoveTo(ipt, 12700.0, 0.0, pathGeometry, out ipt);
			point = DrawHelper.LnTo(ipt, 63500.0, 0.0);
			point = DrawHelper.ArcTo(ipt, 12700.0, 38100.0, _3cd4, cd2, point);
			point = DrawHelper.LnTo(ipt, 12700.0, 76200.0);
			point = DrawHelper.ArcTo(ipt, 12700.0, 38100.0, cd4, cd2, point);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			pathGeometry.Transform = new ScaleTransform(w / 76200, h / 76200);
			path.PathManager.Add(pathGeometry);
			array[2] = path;
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
	/// <summary>
	/// Closed figure drawn directly in shape units from base values rather than in a fixed grid.
	/// </summary>
	internal class PieSliceShape : ShapeObject
	{
		private double offsetX;
		private double offsetY;
		private double innerLeft;
		private double innerRight;
		private double innerTop;
		private double innerBottom;
		private double sweepAngle;
		public PieSliceShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			// Offsets from the centre are found with Helper's cosine and sine formulas on half the
			// width and half the height.
			offsetX = Helper.FmlaCosine(wd2, 2700000.0);
			offsetY = Helper.FmlaSine(hd2, 2700000.0);
			innerLeft = Helper.FmlaAddSubtract(hc, 0.0, offsetX);
			innerRight = Helper.FmlaAddSubtract(hc, offsetX, 0.0);
			innerTop = Helper.FmlaAddSubtract(vc, 0.0, offsetY);
			innerBottom = Helper.FmlaAddSubtract(vc, offsetY, 0.0);
			// Sweep of the last arc depends on the w-to-h ratio, so the ending point moves as the
			// box changes proportion.
			sweepAngle = Helper.FmlaArcTan(w, h);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			ShapePath path = new ShapePath(true, PathSegmentKind.Normal);
			// Starts at the bottom centre (hc, b); three arcs of sweep cd4 follow, each from the
			// point the previous arc returned.
			AdjustPoint point = DrawHelper.MoveTo(ipt, hc, b, pathGeometry, out ipt);
			point = DrawHelper.ArcTo(ipt, wd2, hd2, cd4, cd4, point);
			point = DrawHelper.ArcTo(ipt, wd2, hd2, cd2, cd4, point);
			point = DrawHelper.ArcTo(ipt, wd2, hd2, _3cd4, cd4, point);
			point = DrawHelper.ArcTo(ipt, wd2, hd2, 0.0, sweepAngle, point);
			// From the end of the last arc, a line drops to the right edge at innerBottom, then
			// runs down to the bottom-right corner before Close returns to the start.
			point = DrawHelper.LnTo(ipt, r, innerBottom);
			point = DrawHelper.LnTo(ipt, r, b);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			// No ScaleTransform is set because hc, b, r, wd2 and hd2 are already shape
			// measurements, not grid units.
			path.PathManager.Add(pathGeometry);
			ShapePath[] array = new ShapePath[1]
			{
				path
			};
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
	/// <summary>
	/// Closed quadrilateral in a 63500-unit grid whose top edge slopes from (0,12700) up to
	/// (63500,0).
	/// </summary>
	internal class SquareShape : ShapeObject
	{
		public SquareShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			ShapePath path = new ShapePath(true, PathSegmentKind.Normal);
			// The start at (0,12700) rather than (0,0) leaves the left edge 50800 units tall
			// against 63500 on the right.
			DrawHelper.MoveTo(ipt, 0.0, 12700.0, pathGeometry, out ipt);
			DrawHelper.LnTo(ipt, 63500.0, 0.0);
			DrawHelper.LnTo(ipt, 63500.0, 63500.0);
			DrawHelper.LnTo(ipt, 0.0, 63500.0);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			// Scales the 63500 grid to w by h; for h = 127000 the left edge starts at y = 25400.
			pathGeometry.Transform = new ScaleTransform(w / 63500, h / 63500);
			path.PathManager.Add(pathGeometry);
			ShapePath[] array = new ShapePath[1]
			{
				path
			};
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
	/// <summary>
	/// Trapezoid in a 63500-unit grid with the full-width edge on top and a narrower bottom edge.
	/// </summary>
	internal class InvertedTrapezoidShape : ShapeObject
	{
		private double fourFifthsWidth;
		private double nineTenthsWidth;
		public InvertedTrapezoidShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			fourFifthsWidth = Helper.FmlaMultiplyDivide(w, 4.0, 5.0);
			nineTenthsWidth = Helper.FmlaMultiplyDivide(w, 9.0, 10.0);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			ShapePath path = new ShapePath(true, PathSegmentKind.Normal);
			// Top edge spans 0 to 63500; the bottom edge spans 12700 to 50800, inset equally on
			// both sides.
			DrawHelper.MoveTo(ipt, 0.0, 0.0, pathGeometry, out ipt);
			DrawHelper.LnTo(ipt, 63500.0, 0.0);
			DrawHelper.LnTo(ipt, 50800.0, 63500.0);
			DrawHelper.LnTo(ipt, 12700.0, 63500.0);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			// Scales the 63500 grid to w by h; for w = 127000 the bottom edge runs from x = 25400
			// to 101600.
			pathGeometry.Transform = new ScaleTransform(w / 63500, h / 63500);
			path.PathManager.Add(pathGeometry);
			ShapePath[] array = new ShapePath[1]
			{
				path
			};
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
	/// <summary>
	/// Triangle in a 25400-unit grid with the base on top and the apex at the bottom.
	/// </summary>
	internal class InvertedTriangleShape : ShapeObject
	{
		private double threeQuartersWidth;
		public InvertedTriangleShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			threeQuartersWidth = Helper.FmlaMultiplyDivide(w, 3.0, 4.0);
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure ipt = DrawHelper.PathBegin();
			ipt = DrawHelper.PathBegin();
			ShapePath path = new ShapePath(true, PathSegmentKind.Normal);
			// Top corners (0,0) and (25400,0), apex at (12700,25400), the bottom centre of the
			// grid.
			DrawHelper.MoveTo(ipt, 0.0, 0.0, pathGeometry, out ipt);
			DrawHelper.LnTo(ipt, 25400.0, 0.0);
			DrawHelper.LnTo(ipt, 12700.0, 25400.0);
			DrawHelper.Close(ipt);
			pathGeometry.Figures.Add(ipt);
			// Scales the 25400 grid to w by h; for w = 50800 the apex lands at x = 25400.
			pathGeometry.Transform = new ScaleTransform(w / 25400, h / 25400);
			path.PathManager.Add(pathGeometry);
			ShapePath[] array = new ShapePath[1]
			{
				path
			};
			m_shShape.GetGeometry().SetPaths(array);
		}
	}
}
