using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
	/// <summary>
	/// Four separate corner pieces, each a small quarter-circle wedge. The radius is one twentieth
	/// of the smaller side and there are no adjustments.
	/// </summary>
	internal class FourPathShape : PresetShapeBase
	{
		private double minSide;
		private double radius;
		private double bottomInset;
		private double rightInset;

		public FourPathShape(NorvoZo.Drawing.Shape shape)
		{
			ownerShape = shape;

			ownerShape.GetPresetGeometry().GetAdjustments().Clear();
		}

		internal override void BuildGeometry()
		{
			base.CalculateBaseGuides(ownerShape);

			// This is the smaller of width and height. The third argument does not enter the
			// result here.
			minSide = GeometryMath.Min(width, height, 0);
			this.radius = GeometryMath.MultiplyDivide(1, minSide, 20);
			// bottom - radius and right - radius, written as 0 + bottom - radius.
			this.bottomInset = GeometryMath.AddSubtract(0, this.bottom, this.radius);
			this.rightInset = GeometryMath.AddSubtract(0, right, this.radius);

			ShapePoint pointF;
			System.Windows.Media.PathFigure pathFigure;
			PathSegmentGroup shapeArc;
			// Each corner is its own path group, so the four pieces are filled independently.
			PathSegmentGroup[] arcs = new PathSegmentGroup[4];
			System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();

			pathFigure = PathBuilder.CreateFigure();

			pathFigure = PathBuilder.CreateFigure();

			shapeArc = new PathSegmentGroup(true, SegmentKind.Path);
			pointF = PathBuilder.MoveTo(pathFigure, left, top, path, out pathFigure);
			pointF = PathBuilder.LineTo(pathFigure, this.radius, top);
			pointF = PathBuilder.ArcTo(pathFigure, this.radius, this.radius, 0, this.angle90, pointF);
			PathBuilder.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.GetGeometries().Add(path);
			arcs[0] = shapeArc;

			path = new PathGeometry();

			pathFigure = PathBuilder.CreateFigure();
			shapeArc = new PathSegmentGroup(true, SegmentKind.Path);
			pointF = PathBuilder.MoveTo(pathFigure, left, this.bottomInset, path, out pathFigure);
			pointF = PathBuilder.ArcTo(pathFigure, this.radius, this.radius, angle270, this.angle90, pointF);
			pointF = PathBuilder.LineTo(pathFigure, left, this.bottom);
			PathBuilder.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.GetGeometries().Add(path);
			arcs[1] = shapeArc;

			path = new PathGeometry();

			pathFigure = PathBuilder.CreateFigure();
			shapeArc = new PathSegmentGroup(true, SegmentKind.Path);
			pointF = PathBuilder.MoveTo(pathFigure, right, top, path, out pathFigure);
			pointF = PathBuilder.LineTo(pathFigure, right, this.radius);
			pointF = PathBuilder.ArcTo(pathFigure, this.radius, this.radius, this.angle90, this.angle90, pointF);
			PathBuilder.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.GetGeometries().Add(path);
			arcs[2] = shapeArc;

			path = new PathGeometry();

			pathFigure = PathBuilder.CreateFigure();
			shapeArc = new PathSegmentGroup(true, SegmentKind.Path);
			pointF = PathBuilder.MoveTo(pathFigure, this.rightInset, this.bottom, path, out pathFigure);
			pointF = PathBuilder.ArcTo(pathFigure, this.radius, this.radius, this.angle180, this.angle90, pointF);
			pointF = PathBuilder.LineTo(pathFigure, right, this.bottom);
			PathBuilder.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.GetGeometries().Add(path);
			arcs[3] = shapeArc;

			path = new PathGeometry();

			ownerShape.GetPresetGeometry().SetPathGroups(arcs);
		}
	}
}
