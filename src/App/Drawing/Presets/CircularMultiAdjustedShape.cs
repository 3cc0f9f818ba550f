/*
 * Builds a closed star-like outline of 48 vertices: 24 outer tips and 24 inner points. How deep
 * the inner points sit is set by one adjustment value. The constructor empties the shape's handles
 * and seeds AdjustValue with 37500 before Initialize. BuildGeometry reads the base guides, fills
 * the coordinate fields, creates or repositions a single adjustment handle, and replaces the
 * shape's paths with one closed freeform figure. Outer tips depend only on the bounds, while inner
 * points scale with the adjustment clamped to 0..50000.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
	internal class CircularMultiAdjustedShape : PresetShapeBase
	{
		/// <summary>
		/// Emptying Handles makes the first BuildGeometry call create the handle rather than move
		/// one. AdjustValue is set before Initialize so anything computed there sees 37500.
		/// </summary>
		public CircularMultiAdjustedShape(Shape shape)
		{
			this.TargetShape = shape;
			this.TargetShape.Adjustments.Handles.Clear();
			base.AdjustValue = GeometryMath.Value(37500.0);
			base.Initialize(this.TargetShape);
		}

		/// <summary>
		/// CalculateGuides must run first: HalfWidth, QuarterWidth, CenterX, Left, Top and the
		/// other guides feed every field below. Without it, the fields would be computed from
		/// whatever guides were last calculated.
		/// </summary>
		internal override void BuildGeometry()
		{
			base.CalculateGuides(this.TargetShape);
			// Clamps the adjustment to 0..50000, so 80000 becomes 50000 and a negative value
			// becomes 0.
			this.pinnedAdjust = GeometryMath.Pin(0.0, base.AdjustValue, 50000.0);
			// Outer offsets pair by shared angle argument: dx1 with dy5, dx3 with dy3, and dx5
			// with dy1. dx2 pairs with dy4 (QuarterHeight) and dx4 (QuarterWidth) with dy2. The
			// path relies on these pairings, so changing one side needs the matching change on the
			// other.
			this.dx1 = GeometryMath.Cos(base.HalfWidth, 900000.0);
			this.dx2 = GeometryMath.Cos(base.HalfWidth, 1800000.0);
			this.dx3 = GeometryMath.Cos(base.HalfWidth, 2700000.0);
			this.dx4 = GeometryMath.Value(base.QuarterWidth);
			this.dx5 = GeometryMath.Cos(base.HalfWidth, 4500000.0);
			this.dy1 = GeometryMath.Sin(base.HalfHeight, 4500000.0);
			this.dy2 = GeometryMath.Sin(base.HalfHeight, 3600000.0);
			this.dy3 = GeometryMath.Sin(base.HalfHeight, 2700000.0);
			this.dy4 = GeometryMath.Value(base.QuarterHeight);
			this.dy5 = GeometryMath.Sin(base.HalfHeight, 900000.0);
			// x1..x5 step from farthest left toward the centre and x6..x10 mirror them rightward,
			// so x(i) on the left matches x(11-i) on the right. y1..y5 and y6..y10 do the same
			// above and below the centre.
			this.x1 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.dx1);
			this.x2 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.dx2);
			this.x3 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.dx3);
			this.x4 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.dx4);
			this.x5 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.dx5);
			this.x6 = GeometryMath.AddSubtract(base.CenterX, this.dx5, 0.0);
			this.x7 = GeometryMath.AddSubtract(base.CenterX, this.dx4, 0.0);
			this.x8 = GeometryMath.AddSubtract(base.CenterX, this.dx3, 0.0);
			this.x9 = GeometryMath.AddSubtract(base.CenterX, this.dx2, 0.0);
			this.x10 = GeometryMath.AddSubtract(base.CenterX, this.dx1, 0.0);
			this.y1 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.dy1);
			this.y2 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.dy2);
			this.y3 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.dy3);
			this.y4 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.dy4);
			this.y5 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.dy5);
			this.y6 = GeometryMath.AddSubtract(base.CenterY, this.dy5, 0.0);
			this.y7 = GeometryMath.AddSubtract(base.CenterY, this.dy4, 0.0);
			this.y8 = GeometryMath.AddSubtract(base.CenterY, this.dy3, 0.0);
			this.y9 = GeometryMath.AddSubtract(base.CenterY, this.dy2, 0.0);
			this.y10 = GeometryMath.AddSubtract(base.CenterY, this.dy1, 0.0);
			// For a 200-by-100 shape (HalfWidth 100, HalfHeight 50) at the default 37500, the
			// inner half-sizes are 75 and 37.5. Pinned 0 collapses every inner point onto the
			// centre, and 50000 makes them reach the outer half-sizes.
			this.innerHalfWidth = GeometryMath.MultiplyDivide(base.HalfWidth, this.pinnedAdjust, 50000.0);
			this.innerHalfHeight = GeometryMath.MultiplyDivide(base.HalfHeight, this.pinnedAdjust, 50000.0);
			// Six descending factors out of 100000 for the inner ring. The path pairs sdx(i) with
			// sdy(7-i), so sx1/sy6 lies nearest the left axis and sx6/sy1 nearest the top.
			this.sdx1 = GeometryMath.MultiplyDivide(this.innerHalfWidth, 99144.0, 100000.0);
			this.sdx2 = GeometryMath.MultiplyDivide(this.innerHalfWidth, 92388.0, 100000.0);
			this.sdx3 = GeometryMath.MultiplyDivide(this.innerHalfWidth, 79335.0, 100000.0);
			this.sdx4 = GeometryMath.MultiplyDivide(this.innerHalfWidth, 60876.0, 100000.0);
			this.sdx5 = GeometryMath.MultiplyDivide(this.innerHalfWidth, 38268.0, 100000.0);
			this.sdx6 = GeometryMath.MultiplyDivide(this.innerHalfWidth, 13053.0, 100000.0);
			this.sdy1 = GeometryMath.MultiplyDivide(this.innerHalfHeight, 99144.0, 100000.0);
			this.sdy2 = GeometryMath.MultiplyDivide(this.innerHalfHeight, 92388.0, 100000.0);
			this.sdy3 = GeometryMath.MultiplyDivide(this.innerHalfHeight, 79335.0, 100000.0);
			this.sdy4 = GeometryMath.MultiplyDivide(this.innerHalfHeight, 60876.0, 100000.0);
			this.sdy5 = GeometryMath.MultiplyDivide(this.innerHalfHeight, 38268.0, 100000.0);
			this.sdy6 = GeometryMath.MultiplyDivide(this.innerHalfHeight, 13053.0, 100000.0);
			// sx1..sx6 and sy1..sy6 lie left of and above the centre; sx7..sx12 and sy7..sy12
			// mirror them. Index i on one side matches 13-i on the other, so sx12 equals CenterX
			// plus sdx1.
			this.sx1 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.sdx1);
			this.sx2 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.sdx2);
			this.sx3 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.sdx3);
			this.sx4 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.sdx4);
			this.sx5 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.sdx5);
			this.sx6 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.sdx6);
			this.sx7 = GeometryMath.AddSubtract(base.CenterX, this.sdx6, 0.0);
			this.sx8 = GeometryMath.AddSubtract(base.CenterX, this.sdx5, 0.0);
			this.sx9 = GeometryMath.AddSubtract(base.CenterX, this.sdx4, 0.0);
			this.sx10 = GeometryMath.AddSubtract(base.CenterX, this.sdx3, 0.0);
			this.sx11 = GeometryMath.AddSubtract(base.CenterX, this.sdx2, 0.0);
			this.sx12 = GeometryMath.AddSubtract(base.CenterX, this.sdx1, 0.0);
			this.sy1 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.sdy1);
			this.sy2 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.sdy2);
			this.sy3 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.sdy3);
			this.sy4 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.sdy4);
			this.sy5 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.sdy5);
			this.sy6 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.sdy6);
			this.sy7 = GeometryMath.AddSubtract(base.CenterY, this.sdy6, 0.0);
			this.sy8 = GeometryMath.AddSubtract(base.CenterY, this.sdy5, 0.0);
			this.sy9 = GeometryMath.AddSubtract(base.CenterY, this.sdy4, 0.0);
			this.sy10 = GeometryMath.AddSubtract(base.CenterY, this.sdy3, 0.0);
			this.sy11 = GeometryMath.AddSubtract(base.CenterY, this.sdy2, 0.0);
			this.sy12 = GeometryMath.AddSubtract(base.CenterY, this.sdy1, 0.0);
			this.idx = GeometryMath.Cos(this.innerHalfWidth, 2700000.0);
			this.idy = GeometryMath.Sin(this.innerHalfHeight, 2700000.0);
			this.ix1 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.idx);
			this.iy1 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.idy);
			this.ix2 = GeometryMath.AddSubtract(base.CenterX, this.idx, 0.0);
			this.iy2 = GeometryMath.AddSubtract(base.CenterY, this.idy, 0.0);
			// The top of the inner ring, CenterY minus innerHalfHeight; the handle anchor sits on
			// the vertical centre line at this height.
			this.yAdjust = GeometryMath.AddSubtract(base.CenterY, 0.0, this.innerHalfHeight);
			ShapeAdjustment adjustment;
			double num;
			// Only a build that finds no handles creates one. Every later build takes the else
			// branch, so rebuilding never duplicates the handle.
			if (this.TargetShape.Adjustments.Handles.Count == 0)
			{
				// Starts the handle at the current AdjustValue when Values holds an "adj" key,
				// otherwise at the 37500 default.
				num = ((this.TargetShape.Adjustments.Values != null && this.TargetShape.Adjustments.Values.ContainsKey("adj")) ? base.AdjustValue : 37500.0);
				// The anchor coordinates are divided by 12700 in both branches so they share one
				// scale. The 0..50000 range matches the clamp applied to AdjustValue.
				adjustment = new AngleAdjustHandle(new ShapePoint(base.CenterX / 12700.0, this.yAdjust / 12700.0, false), "Adj", 0.0, 50000.0, num, this.TargetShape, true);
				adjustment.SetDefaultValue(37500.0);
				this.TargetShape.Adjustments.Handles.Add(adjustment);
			}
			else
			{
				// Count is nonzero, so Handles[0] exists; only its anchor moves to follow the new
				// inner-ring top.
				this.TargetShape.Adjustments.Handles[0].Handle.Anchor.SetLocation(new ShapePoint(base.CenterX / 12700.0, this.yAdjust / 12700.0, false));
			}
			// Because Values is cleared after the handle step, a later rebuild that recreates the
			// handle finds no "adj" key and falls back to 37500.
			this.TargetShape.Adjustments.Values = null;
			PathFigure figure;
			PathSegmentGroup segmentGroup;
			PathSegmentGroup[] array = new PathSegmentGroup[1];
			PathGeometry pathGeometry = new PathGeometry();
			figure = PathBuilder.NewFigure();
			figure = PathBuilder.NewFigure();
			segmentGroup = new PathSegmentGroup(true, SegmentKind.Freeform);
			// Each quarter runs from an axis point through 6 inner points and 5 outer tips,
			// alternating, to the next axis point. The order is left middle, top centre, right
			// middle, bottom centre, then back.
			PathBuilder.MoveTo(figure, base.Left, base.CenterY, pathGeometry, out figure);
			PathBuilder.LineTo(figure, this.sx1, this.sy6);
			PathBuilder.LineTo(figure, this.x1, this.y5);
			PathBuilder.LineTo(figure, this.sx2, this.sy5);
			PathBuilder.LineTo(figure, this.x2, this.y4);
			PathBuilder.LineTo(figure, this.sx3, this.sy4);
			PathBuilder.LineTo(figure, this.x3, this.y3);
			PathBuilder.LineTo(figure, this.sx4, this.sy3);
			PathBuilder.LineTo(figure, this.x4, this.y2);
			PathBuilder.LineTo(figure, this.sx5, this.sy2);
			PathBuilder.LineTo(figure, this.x5, this.y1);
			PathBuilder.LineTo(figure, this.sx6, this.sy1);
			// Top centre ends the upper-left quarter. The upper-right quarter reuses y1..y5 and
			// sy1..sy6 with the mirrored x6..x10 and sx7..sx12.
			PathBuilder.LineTo(figure, base.CenterX, base.Top);
			PathBuilder.LineTo(figure, this.sx7, this.sy1);
			PathBuilder.LineTo(figure, this.x6, this.y1);
			PathBuilder.LineTo(figure, this.sx8, this.sy2);
			PathBuilder.LineTo(figure, this.x7, this.y2);
			PathBuilder.LineTo(figure, this.sx9, this.sy3);
			PathBuilder.LineTo(figure, this.x8, this.y3);
			PathBuilder.LineTo(figure, this.sx10, this.sy4);
			PathBuilder.LineTo(figure, this.x9, this.y4);
			PathBuilder.LineTo(figure, this.sx11, this.sy5);
			PathBuilder.LineTo(figure, this.x10, this.y5);
			PathBuilder.LineTo(figure, this.sx12, this.sy6);
			// Past the right middle the outline switches to the lower values y6..y10 and
			// sy7..sy12, walking the mirrored indices back leftward.
			PathBuilder.LineTo(figure, base.Right, base.CenterY);
			PathBuilder.LineTo(figure, this.sx12, this.sy7);
			PathBuilder.LineTo(figure, this.x10, this.y6);
			PathBuilder.LineTo(figure, this.sx11, this.sy8);
			PathBuilder.LineTo(figure, this.x9, this.y7);
			PathBuilder.LineTo(figure, this.sx10, this.sy9);
			PathBuilder.LineTo(figure, this.x8, this.y8);
			PathBuilder.LineTo(figure, this.sx9, this.sy10);
			PathBuilder.LineTo(figure, this.x7, this.y9);
			PathBuilder.LineTo(figure, this.sx8, this.sy11);
			PathBuilder.LineTo(figure, this.x6, this.y10);
			PathBuilder.LineTo(figure, this.sx7, this.sy12);
			// Bottom centre begins the last quarter, which returns through the left-side x and sx
			// values to sx1/sy7, just below the start.
			PathBuilder.LineTo(figure, base.CenterX, base.Bottom);
			PathBuilder.LineTo(figure, this.sx6, this.sy12);
			PathBuilder.LineTo(figure, this.x5, this.y10);
			PathBuilder.LineTo(figure, this.sx5, this.sy11);
			PathBuilder.LineTo(figure, this.x4, this.y9);
			PathBuilder.LineTo(figure, this.sx4, this.sy10);
			PathBuilder.LineTo(figure, this.x3, this.y8);
			PathBuilder.LineTo(figure, this.sx3, this.sy9);
			PathBuilder.LineTo(figure, this.x2, this.y7);
			PathBuilder.LineTo(figure, this.sx2, this.sy8);
			PathBuilder.LineTo(figure, this.x1, this.y6);
			PathBuilder.LineTo(figure, this.sx1, this.sy7);
			// Close joins sx1/sy7 to the left-middle start. The figure goes into one geometry
			// inside one freeform group, and SetPaths replaces the shape's paths with that
			// single-element array.
			PathBuilder.Close(figure);
			pathGeometry.Figures.Add(figure);
			segmentGroup.Geometries.Add(pathGeometry);
			array[0] = segmentGroup;
			pathGeometry = new PathGeometry();
			this.TargetShape.Geometry.SetPaths(array);
		}

		private double pinnedAdjust;

		private double dx1;
		private double dx2;
		private double dx3;
		private double dx4;
		private double dx5;
		private double dy1;
		private double dy2;
		private double dy3;
		private double dy4;
		private double dy5;
		private double x1;
		private double x2;
		private double x3;
		private double x4;
		private double x5;
		private double x6;
		private double x7;
		private double x8;
		private double x9;
		private double x10;
		private double y1;
		private double y2;
		private double y3;
		private double y4;
		private double y5;
		private double y6;
		private double y7;
		private double y8;
		private double y9;
		private double y10;
		private double innerHalfWidth;
		private double innerHalfHeight;
		private double sdx1;
		private double sdx2;
		private double sdx3;
		private double sdx4;
		private double sdx5;
		private double sdx6;
		private double sdy1;
		private double sdy2;
		private double sdy3;
		private double sdy4;
		private double sdy5;
		private double sdy6;
		private double sx1;
		private double sx2;
		private double sx3;
		private double sx4;
		private double sx5;
		private double sx6;
		private double sx7;
		private double sx8;
		private double sx9;
		private double sx10;
		private double sx11;
		private double sx12;
		private double sy1;
		private double sy2;
		private double sy3;
		private double sy4;
		private double sy5;
		private double sy6;
		private double sy7;
		private double sy8;
		private double sy9;
		private double sy10;
		private double sy11;
		private double sy12;
		private double idx;
		private double idy;
		private double ix1;
		private double iy1;
		private double ix2;
		private double iy2;
		private double yAdjust;
	}
}
