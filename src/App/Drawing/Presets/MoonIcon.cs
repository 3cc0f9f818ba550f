/*
 * Replaces a drawing shape's preset geometry with four path groups sized from the shape's
 * inherited measurements. The constructor binds the shape and empties its current path collection.
 * Draw then fixes a square icon box centred on the shape, turns eighth fractions of it into
 * coordinates, and builds the groups in slot order. Slot 0 holds the frame rectangle plus an icon
 * outline, slot 1 the outline alone under kind Darken, slot 2 the outline traced the other way,
 * and slot 3 the frame alone.
 */
using System.Collections;
using System.Collections.Generic;

namespace App.Drawing.Presets
{
	internal partial class MoonIcon : PresetShapeBase
	{
		/// <summary>
		/// Binds the shape and clears the paths already on its preset geometry, so the shape
		/// carries none until Draw runs. GetPaths must return a CollectionBase-derived collection
		/// or the cast throws.
		/// </summary>
		public MoonIcon(global::NorvoZo.Drawing.Shape shape)
		{
			this.TargetShape = shape;
			((CollectionBase)this.TargetShape.GetPresetGeometry().GetPaths()).Clear();
		}

		internal override void Draw()
		{
			// Left, Top, Right, Bottom, ShortSide and both centre values read below are inherited
			// members, and this is the call that receives the target shape, so it has to come
			// before any of them is read.
			base.Initialize(this.TargetShape);
			// The icon box is a square of side ShortSide*3/4 centred on (HorizontalCenter,
			// VerticalCenter). Example: ShortSide 80 and centre (50,40) give iconHalfSize 30 and a
			// box from (20,10) to (80,70).
			this.iconHalfSize = GeometryMath.MulDiv(this.ShortSide, (double)3, (double)8);
			this.iconTop = GeometryMath.AddSub(this.VerticalCenter, (double)0, this.iconHalfSize);
			this.iconBottom = GeometryMath.AddSub(this.VerticalCenter, this.iconHalfSize, (double)0);
			this.iconLeft = GeometryMath.AddSub(this.HorizontalCenter, (double)0, this.iconHalfSize);
			this.iconRight = GeometryMath.AddSub(this.HorizontalCenter, this.iconHalfSize, (double)0);
			this.iconSize = GeometryMath.MulDiv(this.ShortSide, (double)3, (double)4);
			// Fractions of iconSize (60 in the example) are sevenEighths 52.5, threeQuarters 45,
			// fiveEighths 37.5, threeEighths 22.5 and oneQuarter 15. Adding them to iconTop or
			// iconLeft below gives yOneQuarter 25, yFiveEighths 47.5, yThreeQuarters 55, and x
			// positions from xOneQuarter 35 up to xSevenEighths 72.5.
			this.sevenEighths = GeometryMath.MulDiv(this.iconSize, (double)7, (double)8);
			this.threeQuarters = GeometryMath.MulDiv(this.iconSize, (double)3, (double)4);
			this.fiveEighths = GeometryMath.MulDiv(this.iconSize, (double)5, (double)8);
			this.threeEighths = GeometryMath.MulDiv(this.iconSize, (double)3, (double)8);
			this.oneQuarter = GeometryMath.MulDiv(this.iconSize, (double)1, (double)4);
			this.yThreeQuarters = GeometryMath.AddSub(this.iconTop, this.threeQuarters, (double)0);
			this.yFiveEighths = GeometryMath.AddSub(this.iconTop, this.fiveEighths, (double)0);
			this.yOneQuarter = GeometryMath.AddSub(this.iconTop, this.oneQuarter, (double)0);
			this.xSevenEighths = GeometryMath.AddSub(this.iconLeft, this.sevenEighths, (double)0);
			this.xThreeQuarters = GeometryMath.AddSub(this.iconLeft, this.threeQuarters, (double)0);
			this.xFiveEighths = GeometryMath.AddSub(this.iconLeft, this.fiveEighths, (double)0);
			this.xThreeEighths = GeometryMath.AddSub(this.iconLeft, this.threeEighths, (double)0);
			this.xOneQuarter = GeometryMath.AddSub(this.iconLeft, this.oneQuarter, (double)0);
			this.oneEighth = GeometryMath.MulDiv(this.iconSize, (double)1, (double)8);
			PathSegmentGroup[] array = new PathSegmentGroup[4];
			global::System.Windows.Media.PathGeometry pathGeometry = new global::System.Windows.Media.PathGeometry();
			global::System.Windows.Media.PathFigure pathFigure = PathBuilder.CreateFigure();
			PathSegmentGroup segmentGroup = new PathSegmentGroup(false, SegmentKind.Normal);
			// MoveTo is given the geometry and hands back, through its out parameter, the figure
			// to keep drawing into, so pathFigure is replaced at every MoveTo. The Figures.Add at
			// the end of each group adds only the figure that is current at that point.
			ShapePoint lastPoint = PathBuilder.MoveTo(pathFigure, this.Left, this.Top, pathGeometry, out pathFigure);
			lastPoint = PathBuilder.LineTo(pathFigure, this.Right, this.Top);
			lastPoint = PathBuilder.LineTo(pathFigure, this.Right, this.Bottom);
			lastPoint = PathBuilder.LineTo(pathFigure, this.Left, this.Bottom);
			PathBuilder.Close(pathFigure);
			// Second figure of slot 0, the icon outline, starts at (iconRight, yOneQuarter) and
			// climbs to the peak at (xThreeQuarters, iconTop). It drops to the centre at
			// yOneQuarter, runs down the inner side at xFiveEighths and round two oneEighth arcs,
			// rises to (xOneQuarter, yOneQuarter) and goes out to iconLeft. Two threeEighths arcs
			// then carry it along iconBottom and up to (xSevenEighths, yOneQuarter).
			lastPoint = PathBuilder.MoveTo(pathFigure, this.iconRight, this.yOneQuarter, pathGeometry, out pathFigure);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xThreeQuarters, this.iconTop);
			lastPoint = PathBuilder.LineTo(pathFigure, this.HorizontalCenter, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.yFiveEighths);
			// ArcTo starts from lastPoint, the point returned by the previous call, which is why
			// every LineTo result is assigned even when the next call is another LineTo.
			lastPoint = PathBuilder.ArcTo(pathFigure, this.oneEighth, this.oneEighth, (double)0, this.RightAngle, lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xThreeEighths, this.yThreeQuarters);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.oneEighth, this.oneEighth, this.RightAngle, this.RightAngle, lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xOneQuarter, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.iconLeft, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.iconLeft, this.yFiveEighths);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.threeEighths, this.threeEighths, this.StraightAngle, (double)(-5400000), lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.HorizontalCenter, this.iconBottom);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.threeEighths, this.threeEighths, this.RightAngle, (double)(-5400000), lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xSevenEighths, this.yOneQuarter);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[0] = segmentGroup;
			pathGeometry = new global::System.Windows.Media.PathGeometry();
			pathFigure = PathBuilder.CreateFigure();
			// Slot 1 repeats the icon outline call for call, under kind Darken and without the
			// frame, so an edit to one copy needs the same edit in the other.
			segmentGroup = new PathSegmentGroup(false, SegmentKind.Darken);
			lastPoint = PathBuilder.MoveTo(pathFigure, this.iconRight, this.yOneQuarter, pathGeometry, out pathFigure);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xThreeQuarters, this.iconTop);
			lastPoint = PathBuilder.LineTo(pathFigure, this.HorizontalCenter, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.yFiveEighths);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.oneEighth, this.oneEighth, (double)0, this.RightAngle, lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xThreeEighths, this.yThreeQuarters);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.oneEighth, this.oneEighth, this.RightAngle, this.RightAngle, lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xOneQuarter, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.iconLeft, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.iconLeft, this.yFiveEighths);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.threeEighths, this.threeEighths, this.StraightAngle, (double)(-5400000), lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.HorizontalCenter, this.iconBottom);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.threeEighths, this.threeEighths, this.RightAngle, (double)(-5400000), lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xSevenEighths, this.yOneQuarter);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[1] = segmentGroup;
			pathGeometry = new global::System.Windows.Media.PathGeometry();
			pathFigure = PathBuilder.CreateFigure();
			// Slot 2 starts at the same point but runs the opposite way, down the right side at
			// xSevenEighths first. The threeEighths arcs therefore come before the oneEighth arcs,
			// and the figure ends with the climb to (xThreeQuarters, iconTop) before closing back
			// to the start.
			segmentGroup = new PathSegmentGroup(true, SegmentKind.None);
			lastPoint = PathBuilder.MoveTo(pathFigure, this.iconRight, this.yOneQuarter, pathGeometry, out pathFigure);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xSevenEighths, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xSevenEighths, this.yFiveEighths);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.threeEighths, this.threeEighths, (double)0, this.RightAngle, lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xThreeEighths, this.iconBottom);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.threeEighths, this.threeEighths, this.RightAngle, this.RightAngle, lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.iconLeft, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xOneQuarter, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xOneQuarter, this.yFiveEighths);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.oneEighth, this.oneEighth, this.StraightAngle, (double)(-5400000), lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.HorizontalCenter, this.yThreeQuarters);
			lastPoint = PathBuilder.ArcTo(pathFigure, this.oneEighth, this.oneEighth, this.RightAngle, (double)(-5400000), lastPoint);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.HorizontalCenter, this.yOneQuarter);
			lastPoint = PathBuilder.LineTo(pathFigure, this.xThreeQuarters, this.iconTop);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[2] = segmentGroup;
			pathGeometry = new global::System.Windows.Media.PathGeometry();
			pathFigure = PathBuilder.CreateFigure();
			// Slot 3 is the frame rectangle alone, with the same four corners as the first figure
			// of slot 0.
			segmentGroup = new PathSegmentGroup(true, SegmentKind.None);
			lastPoint = PathBuilder.MoveTo(pathFigure, this.Left, this.Top, pathGeometry, out pathFigure);
			lastPoint = PathBuilder.LineTo(pathFigure, this.Right, this.Top);
			lastPoint = PathBuilder.LineTo(pathFigure, this.Right, this.Bottom);
			lastPoint = PathBuilder.LineTo(pathFigure, this.Left, this.Bottom);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[3] = segmentGroup;
			this.TargetShape.GetPresetGeometry().SetPaths(array);
		}
	}
}
