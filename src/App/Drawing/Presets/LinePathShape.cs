using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
	/// <summary>
	/// Quarter ellipse from the left-bottom corner up and around to the right-bottom corner, closed
	/// along the bottom edge.
	/// </summary>
	internal class LinePathShape : PresetShapeBase
	{
		private double arcDx;
		private double arcDy;
		private double arcX;
		private double arcY;

		public LinePathShape(NorvoZo.Drawing.Shape shape)
		{
			ownerShape = shape;

			ownerShape.GetPresetGeometry().GetAdjustments().Clear();
		}

		internal override void BuildGeometry()
		{
			base.CalculateBaseGuides(ownerShape);

			// 13500000 is 225 degrees. arcX/arcY mark that point on an ellipse of full width and
			// height centered on the bottom-right corner.
			arcDx = GeometryMath.Cos(width, 13500000);
			this.arcDy = GeometryMath.Sin(height, 13500000);
			this.arcX = GeometryMath.AddSubtract(right, arcDx, 0);
			this.arcY = GeometryMath.AddSubtract(this.bottom, this.arcDy, 0);

			ShapePoint pointF;
			System.Windows.Media.PathFigure pathFigure;
			PathSegmentGroup shapeArc;
			PathSegmentGroup[] arcs = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();

			pathFigure = PathBuilder.CreateFigure();

			pathFigure = PathBuilder.CreateFigure();

			shapeArc = new PathSegmentGroup(true, SegmentKind.Path);
			pointF = PathBuilder.MoveTo(pathFigure, left, this.bottom, path, out pathFigure);
			// The full width and height are used as radii, so the 90-degree sweep from 180 degrees
			// spans the whole frame.
			pointF = PathBuilder.ArcTo(pathFigure, width, height, this.angle180, this.angle90, pointF);
			pointF = PathBuilder.LineTo(pathFigure, right, this.bottom);
			PathBuilder.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.GetGeometries().Add(path);
			arcs[0] = shapeArc;

			path = new PathGeometry();

			ownerShape.GetPresetGeometry().SetPathGroups(arcs);
		}
	}
}
