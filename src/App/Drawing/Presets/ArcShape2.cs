using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
	/// <summary>
	/// Pie-style arc: a wedge from the start angle to the end angle around the center, closed
	/// through the center point. Angles are in 60000ths of a degree, so 21600000 is a full turn.
	/// </summary>
	internal class ArcShape2 : PresetShapeBase
	{
		private double startAngle;
		private double endAngle;
		private double sweep1;
		private double sweep2;
		private double sweepAngle;
		private double startSin;
		private double startCos;
		private double startDx;
		private double startDy;
		private double startX;
		private double startY;
		private double endSin;
		private double endCos;
		private double endDx;
		private double endDy;
		private double endX;
		private double endY;
		private double insetDx;
		private double insetDy;
		private double insetLeft;
		private double insetRight;
		private double insetTop;
		private double insetBottom;

		public ArcShape2(NorvoZo.Drawing.Shape shape)
		{
			ownerShape = shape;

			ownerShape.GetPresetGeometry().GetAdjustments().Clear();

			this.adj1 = GeometryMath.Value(0);
			this.adj2 = GeometryMath.Value(16200000);

			base.ApplyAdjustValues(ownerShape);
		}

		internal override void BuildGeometry()
		{
			base.CalculateBaseGuides(ownerShape);

			// adjustment values
			startAngle = GeometryMath.Pin(0, this.adj1, 21599999);
			this.endAngle = GeometryMath.Pin(0, this.adj2, 21599999);

			// When the end angle is before the start angle, sweep1 is negative. Adding a full turn
			// gives the positive equivalent, e.g. start 16200000, end 0 gives sweep1 -16200000 and
			// sweep2 5400000.
			this.sweep1 = GeometryMath.AddSubtract(this.endAngle, 0, startAngle);
			this.sweep2 = GeometryMath.AddSubtract(this.sweep1, 21600000, 0);
			// A positive sweep1 is used as it is. Otherwise sweep2 is used, so the arc always runs
			// clockwise from start to end.
			this.sweepAngle = GeometryMath.IfElse(this.sweep1, this.sweep1, this.sweep2);

			this.startSin = GeometryMath.Sin(this.halfWidth, startAngle);
			this.startCos = GeometryMath.Cos(halfHeight, startAngle);
			// Cat2/Sat2 give the point on the ellipse at that angle, not on a circle. A plain
			// cos/sin scaled by halfWidth/halfHeight would drift on a non-square frame.
			this.startDx = GeometryMath.Cat2(this.halfWidth, this.startCos, this.startSin);
			this.startDy = GeometryMath.Sat2(halfHeight, this.startCos, this.startSin);

			this.startX = GeometryMath.AddSubtract(centerX, this.startDx, 0);
			this.startY = GeometryMath.AddSubtract(centerY, this.startDy, 0);

			this.endSin = GeometryMath.Sin(this.halfWidth, this.endAngle);
			this.endCos = GeometryMath.Cos(halfHeight, this.endAngle);
			this.endDx = GeometryMath.Cat2(this.halfWidth, this.endCos, this.endSin);
			this.endDy = GeometryMath.Sat2(halfHeight, this.endCos, this.endSin);

			this.endX = GeometryMath.AddSubtract(centerX, this.endDx, 0);
			this.endY = GeometryMath.AddSubtract(centerY, this.endDy, 0);

			// 2700000 is 45 degrees. These insets mark where the diagonals meet the ellipse.
			this.insetDx = GeometryMath.Cos(this.halfWidth, 2700000);
			insetDy = GeometryMath.Sin(halfHeight, 2700000);

			insetLeft = GeometryMath.AddSubtract(centerX, 0, this.insetDx);
			insetRight = GeometryMath.AddSubtract(centerX, this.insetDx, 0);
			
			insetTop = GeometryMath.AddSubtract(centerY, 0, insetDy);
			insetBottom = GeometryMath.AddSubtract(centerY, insetDy, 0);

			// Handles are created once, on the first build after the constructor cleared them.
			// Later builds only move their markers, so handle order (start = 0, end = 1) must
			// match the GetAt indices below.
			if (ownerShape.GetPresetGeometry().GetAdjustments().Count == 0)
			{
				// The stored value is kept only when the shape already carried "adj1". Otherwise
				// the preset default is used.
				var oldValue = (ownerShape.GetPresetGeometry().GetAdjustValues() != null && ownerShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : 0;
				// Handle positions are divided by 12700, which converts EMU coordinates to points.
				ShapeAdjustment adjustmentValue1 = new AdjustHandle(new ShapePoint(this.startX / 12700f, this.startY / 12700f), "Adj1", 0, 21599999, oldValue, ownerShape);
				adjustmentValue1.SetDefaultValue(0);

				ownerShape.GetPresetGeometry().GetAdjustments().Add(adjustmentValue1);

				oldValue = (ownerShape.GetPresetGeometry().GetAdjustValues() != null && ownerShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.adj2 : 16200000;
				ShapeAdjustment adjustmentValue2 = new AdjustHandle(new ShapePoint(this.endX / 12700f, this.endY / 12700f), "Adj2", 0, 21599999, oldValue, ownerShape);
				adjustmentValue2.SetDefaultValue(16200000);

				ownerShape.GetPresetGeometry().GetAdjustments().Add(adjustmentValue2);
			}
			else
			{
				ownerShape.GetPresetGeometry().GetAdjustments().GetAt(0).GetHandle().GetMarker().SetLocation(new ShapePoint(this.startX / 12700f, this.startY / 12700f));
				ownerShape.GetPresetGeometry().GetAdjustments().GetAt(1).GetHandle().GetMarker().SetLocation(new ShapePoint(this.endX / 12700f, this.endY / 12700f));
			}

			ownerShape.GetPresetGeometry().SetHandleData(null);

			ShapePoint pointF;
			System.Windows.Media.PathFigure pathFigure;
			PathSegmentGroup shapeArc;
			PathSegmentGroup[] arcs = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();

			pathFigure = PathBuilder.CreateFigure();

			pathFigure = PathBuilder.CreateFigure();

			shapeArc = new PathSegmentGroup(true, SegmentKind.Path);
			pointF = PathBuilder.MoveTo(pathFigure, this.startX, this.startY, path, out pathFigure);
			pointF = PathBuilder.ArcTo(pathFigure, this.halfWidth, halfHeight, startAngle, this.sweepAngle, pointF);
			pointF = PathBuilder.LineTo(pathFigure, centerX, centerY);
			PathBuilder.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.GetGeometries().Add(path);
			arcs[0] = shapeArc;

			path = new PathGeometry();

			ownerShape.GetPresetGeometry().SetPathGroups(arcs);

		}
	}
}
