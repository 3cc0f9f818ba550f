/*
 * Builds a closed star-like outline of 32 vertices: 16 outer tips and 16 inner points. How deep
 * the inner points sit is set by one adjustment value. The constructor empties the shape's
 * adjustment handles and seeds AdjustValue before Initialize. BuildGeometry then reads the base
 * guides, fills every coordinate field, creates or moves a single adjustment handle, and replaces
 * the shape's paths with one closed freeform figure. Outer tips depend only on the shape's bounds,
 * while inner points scale with the adjustment clamped to 0..50000.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
	internal class CircularAdjustedShape : PresetShapeBase
	{
		/// <summary>
		/// Emptying Handles makes the first BuildGeometry call take the branch that creates the
		/// handle. AdjustValue is assigned before Initialize so anything computed there sees 37500.
		/// </summary>
		public CircularAdjustedShape(Shape shape)
		{
			this.TargetShape = shape;
			this.TargetShape.Adjustments.Handles.Clear();
			base.AdjustValue = GeometryMath.Value(37500.0);
			base.Initialize(this.TargetShape);
		}

		/// <summary>
		/// CalculateGuides must run first because HalfWidth, CenterX, Left, Top and the other
		/// guides feed every field below. The handle anchor needs yAdjust, so the handle step can
		/// only follow the coordinate pass.
		/// </summary>
		internal override void BuildGeometry()
		{
			base.CalculateGuides(this.TargetShape);
			// Clamps the adjustment to 0..50000: a stored 80000 becomes 50000 and a negative value
			// becomes 0.
			this.pinnedAdjust = GeometryMath.Pin(0.0, base.AdjustValue, 50000.0);
			// Outer-tip offsets take HalfWidth and HalfHeight with three descending factors out of
			// 100000, so dx1 > dx2 > dx3 for a positive width.
			this.dx1 = GeometryMath.MultiplyDivide(base.HalfWidth, 92388.0, 100000.0);
			this.dx2 = GeometryMath.MultiplyDivide(base.HalfWidth, 70711.0, 100000.0);
			this.dx3 = GeometryMath.MultiplyDivide(base.HalfWidth, 38268.0, 100000.0);
			this.dy1 = GeometryMath.MultiplyDivide(base.HalfHeight, 92388.0, 100000.0);
			this.dy2 = GeometryMath.MultiplyDivide(base.HalfHeight, 70711.0, 100000.0);
			this.dy3 = GeometryMath.MultiplyDivide(base.HalfHeight, 38268.0, 100000.0);
			// x1 is farthest left and x3 nearest the centre, with x4..x6 mirroring them to the
			// right. y1..y3 sit above the centre and y4..y6 mirror them below, so index i on one
			// side matches 7-i on the other.
			this.x1 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.dx1);
			this.x2 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.dx2);
			this.x3 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.dx3);
			this.x4 = GeometryMath.AddSubtract(base.CenterX, this.dx3, 0.0);
			this.x5 = GeometryMath.AddSubtract(base.CenterX, this.dx2, 0.0);
			this.x6 = GeometryMath.AddSubtract(base.CenterX, this.dx1, 0.0);
			this.y1 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.dy1);
			this.y2 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.dy2);
			this.y3 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.dy3);
			this.y4 = GeometryMath.AddSubtract(base.CenterY, this.dy3, 0.0);
			this.y5 = GeometryMath.AddSubtract(base.CenterY, this.dy2, 0.0);
			this.y6 = GeometryMath.AddSubtract(base.CenterY, this.dy1, 0.0);
			// Inner half-sizes scale with the pinned value out of 50000. For a 100-wide shape
			// (HalfWidth 50) at the default 37500, innerHalfWidth is 50 * 37500 / 50000 = 37.5. At
			// 0 every inner point lands on the centre.
			this.innerHalfWidth = GeometryMath.MultiplyDivide(base.HalfWidth, this.pinnedAdjust, 50000.0);
			this.innerHalfHeight = GeometryMath.MultiplyDivide(base.HalfHeight, this.pinnedAdjust, 50000.0);
			// Four descending factors for the inner ring. The path pairs sdx(i) with sdy(5-i), so
			// sx1/sy4 lies nearest the left axis and sx4/sy1 nearest the top.
			this.sdx1 = GeometryMath.MultiplyDivide(this.innerHalfWidth, 98079.0, 100000.0);
			this.sdx2 = GeometryMath.MultiplyDivide(this.innerHalfWidth, 83147.0, 100000.0);
			this.sdx3 = GeometryMath.MultiplyDivide(this.innerHalfWidth, 55557.0, 100000.0);
			this.sdx4 = GeometryMath.MultiplyDivide(this.innerHalfWidth, 19509.0, 100000.0);
			this.sdy1 = GeometryMath.MultiplyDivide(this.innerHalfHeight, 98079.0, 100000.0);
			this.sdy2 = GeometryMath.MultiplyDivide(this.innerHalfHeight, 83147.0, 100000.0);
			this.sdy3 = GeometryMath.MultiplyDivide(this.innerHalfHeight, 55557.0, 100000.0);
			this.sdy4 = GeometryMath.MultiplyDivide(this.innerHalfHeight, 19509.0, 100000.0);
			this.sx1 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.sdx1);
			this.sx2 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.sdx2);
			this.sx3 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.sdx3);
			this.sx4 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.sdx4);
			this.sx5 = GeometryMath.AddSubtract(base.CenterX, this.sdx4, 0.0);
			this.sx6 = GeometryMath.AddSubtract(base.CenterX, this.sdx3, 0.0);
			this.sx7 = GeometryMath.AddSubtract(base.CenterX, this.sdx2, 0.0);
			this.sx8 = GeometryMath.AddSubtract(base.CenterX, this.sdx1, 0.0);
			this.sy1 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.sdy1);
			this.sy2 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.sdy2);
			this.sy3 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.sdy3);
			this.sy4 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.sdy4);
			this.sy5 = GeometryMath.AddSubtract(base.CenterY, this.sdy4, 0.0);
			this.sy6 = GeometryMath.AddSubtract(base.CenterY, this.sdy3, 0.0);
			this.sy7 = GeometryMath.AddSubtract(base.CenterY, this.sdy2, 0.0);
			this.sy8 = GeometryMath.AddSubtract(base.CenterY, this.sdy1, 0.0);
			this.idx = GeometryMath.Cos(this.innerHalfWidth, 2700000.0);
			this.idy = GeometryMath.Sin(this.innerHalfHeight, 2700000.0);
			this.ix1 = GeometryMath.AddSubtract(base.CenterX, 0.0, this.idx);
			this.iy1 = GeometryMath.AddSubtract(base.CenterY, 0.0, this.idy);
			this.ix2 = GeometryMath.AddSubtract(base.CenterX, this.idx, 0.0);
			this.iy2 = GeometryMath.AddSubtract(base.CenterY, this.idy, 0.0);
			// The top of the inner ring, CenterY minus innerHalfHeight, which puts the handle on
			// the vertical centre line at that height.
			this.yAdjust = GeometryMath.AddSubtract(base.CenterY, 0.0, this.innerHalfHeight);
			ShapeAdjustment adjustment;
			double num;
			// Only a build that finds no handles creates one. Later builds move the existing
			// handle, so repeated rebuilds never add a second one.
			if (this.TargetShape.Adjustments.Handles.Count == 0)
			{
				// Starts the handle at the current AdjustValue when Values holds an "adj" key,
				// otherwise at 37500.
				num = ((this.TargetShape.Adjustments.Values != null && this.TargetShape.Adjustments.Values.ContainsKey("adj")) ? base.AdjustValue : 37500.0);
				// Both branches divide by 12700 so the anchor is placed on the same scale. The
				// handle's 0..50000 range matches the clamp above.
				adjustment = new AngleAdjustHandle(new ShapePoint(base.CenterX / 12700.0, this.yAdjust / 12700.0, false), "Adj", 0.0, 50000.0, num, this.TargetShape, true);
				adjustment.SetDefaultValue(37500.0);
				this.TargetShape.Adjustments.Handles.Add(adjustment);
			}
			else
			{
				// Count is nonzero here, so index 0 exists; only the anchor position changes, not
				// the handle's value.
				this.TargetShape.Adjustments.Handles[0].Handle.Anchor.SetLocation(new ShapePoint(base.CenterX / 12700.0, this.yAdjust / 12700.0, false));
			}
			// Because Values is cleared here, a later rebuild that has to recreate the handle
			// finds no "adj" key and starts it at 37500.
			this.TargetShape.Adjustments.Values = null;
			PathFigure figure;
			PathSegmentGroup segmentGroup;
			PathSegmentGroup[] array = new PathSegmentGroup[1];
			PathGeometry pathGeometry = new PathGeometry();
			figure = PathBuilder.NewFigure();
			figure = PathBuilder.NewFigure();
			segmentGroup = new PathSegmentGroup(true, SegmentKind.Freeform);
			// Starts at the left middle and alternates inner point and outer tip, passing top
			// centre, right middle and bottom centre, then closing back to the start.
			PathBuilder.MoveTo(figure, base.Left, base.CenterY, pathGeometry, out figure);
			PathBuilder.LineTo(figure, this.sx1, this.sy4);
			PathBuilder.LineTo(figure, this.x1, this.y3);
			PathBuilder.LineTo(figure, this.sx2, this.sy3);
			PathBuilder.LineTo(figure, this.x2, this.y2);
			PathBuilder.LineTo(figure, this.sx3, this.sy2);
			PathBuilder.LineTo(figure, this.x3, this.y1);
			PathBuilder.LineTo(figure, this.sx4, this.sy1);
			PathBuilder.LineTo(figure, base.CenterX, base.Top);
			PathBuilder.LineTo(figure, this.sx5, this.sy1);
			PathBuilder.LineTo(figure, this.x4, this.y1);
			PathBuilder.LineTo(figure, this.sx6, this.sy2);
			PathBuilder.LineTo(figure, this.x5, this.y2);
			PathBuilder.LineTo(figure, this.sx7, this.sy3);
			PathBuilder.LineTo(figure, this.x6, this.y3);
			PathBuilder.LineTo(figure, this.sx8, this.sy4);
			PathBuilder.LineTo(figure, base.Right, base.CenterY);
			PathBuilder.LineTo(figure, this.sx8, this.sy5);
			PathBuilder.LineTo(figure, this.x6, this.y4);
			PathBuilder.LineTo(figure, this.sx7, this.sy6);
			PathBuilder.LineTo(figure, this.x5, this.y5);
			PathBuilder.LineTo(figure, this.sx6, this.sy7);
			PathBuilder.LineTo(figure, this.x4, this.y6);
			PathBuilder.LineTo(figure, this.sx5, this.sy8);
			PathBuilder.LineTo(figure, base.CenterX, base.Bottom);
			PathBuilder.LineTo(figure, this.sx4, this.sy8);
			PathBuilder.LineTo(figure, this.x3, this.y6);
			PathBuilder.LineTo(figure, this.sx3, this.sy7);
			PathBuilder.LineTo(figure, this.x2, this.y5);
			PathBuilder.LineTo(figure, this.sx2, this.sy6);
			PathBuilder.LineTo(figure, this.x1, this.y4);
			PathBuilder.LineTo(figure, this.sx1, this.sy5);
			// Close joins sx1/sy5 back to the left middle. The figure goes into one geometry
			// inside one freeform group, and SetPaths replaces the shape's paths with that
			// one-element array.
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
		private double dy1;
		private double dy2;
		private double dy3;

		private double x1;
		private double x2;
		private double x3;
		private double x4;
		private double x5;
		private double x6;
		private double y1;
		private double y2;
		private double y3;
		private double y4;
		private double y5;
		private double y6;
		private double innerHalfWidth;
		private double innerHalfHeight;
		private double sdx1;
		private double sdx2;
		private double sdx3;
		private double sdx4;
		private double sdy1;
		private double sdy2;
		private double sdy3;
		private double sdy4;
		private double sx1;
		private double sx2;
		private double sx3;
		private double sx4;
		private double sx5;
		private double sx6;
		private double sx7;
		private double sx8;
		private double sy1;
		private double sy2;
		private double sy3;
		private double sy4;
		private double sy5;
		private double sy6;
		private double sy7;
		private double sy8;
		private double idx;
		private double idy;
		private double ix1;
		private double iy1;
		private double ix2;
		private double iy2;
		private double yAdjust;
	}
}
