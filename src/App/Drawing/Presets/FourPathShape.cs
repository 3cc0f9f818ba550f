/*
 * Draws four independent closed figures, each in its own ShapePath, in the order top-left,
 * bottom-left, top-right, bottom-right, and hands the four-entry array to the geometry.
 * CreateBaseVariables must run first because every size and position comes from w, h, l, t, r and
 * b.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace App.Drawing.Presets
{
	/// <summary>
	/// Four separate corner pieces, each a small quarter-circle wedge. The radius is one twentieth
	/// of the diagonal and there are no adjustments.
	/// </summary>
	internal class FourPathShape : ShapeObject
	{
		private double diagonal;
		private double radius;
		private double bottomInset;
		private double rightInset;

		public FourPathShape(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;

			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}

		internal override void CreateGraphicsPaths()
		{
			base.CreateBaseVariables(m_shShape);

			// This is the diagonal, sqrt(width * width + height * height). The third argument is 0
			// and adds nothing.
			diagonal = Helper.FmlaModulo(w, h, 0);
			// Example: w 300 and h 400 give a diagonal of 500 and a radius of 1 × 500 / 20 = 25,
			// so bottomInset is b − 25 and rightInset is r − 25.
			this.radius = Helper.FmlaMultiplyDivide(1, diagonal, 20);
			this.bottomInset = Helper.FmlaAddSubtract(0, this.b, this.radius);
			this.rightInset = Helper.FmlaAddSubtract(0, r, this.radius);

			AdjustPoint pointF;
			System.Windows.Media.PathFigure pathFigure;
			ShapePath shapeArc;
			ShapePath[] arcs = new ShapePath[4];
			System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();

			pathFigure = DrawHelper.PathBegin();

			pathFigure = DrawHelper.PathBegin();

			shapeArc = new ShapePath(true, PathSegmentKind.Normal);
			pointF = DrawHelper.MoveTo(pathFigure, l, t, path, out pathFigure);
			// Using radius as an x coordinate takes l as 0. The arc from angle 0 through cd4 turns
			// around (l, t) down to the left edge, and Close returns to that corner.
			pointF = DrawHelper.LnTo(pathFigure, this.radius, t);
			pointF = DrawHelper.ArcTo(pathFigure, this.radius, this.radius, 0, this.cd4, pointF);
			DrawHelper.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.PathManager.Add(path);
			arcs[0] = shapeArc;

			path = new PathGeometry();

			pathFigure = DrawHelper.PathBegin();
			shapeArc = new ShapePath(true, PathSegmentKind.Normal);
			pointF = DrawHelper.MoveTo(pathFigure, l, this.bottomInset, path, out pathFigure);
			// Starting at _3cd4 puts this arc's centre on the bottom-left corner. It ends on the
			// bottom edge, and the line runs back to (l, b).
			pointF = DrawHelper.ArcTo(pathFigure, this.radius, this.radius, _3cd4, this.cd4, pointF);
			pointF = DrawHelper.LnTo(pathFigure, l, this.b);
			DrawHelper.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.PathManager.Add(path);
			arcs[1] = shapeArc;

			path = new PathGeometry();

			pathFigure = DrawHelper.PathBegin();
			shapeArc = new ShapePath(true, PathSegmentKind.Normal);
			pointF = DrawHelper.MoveTo(pathFigure, r, t, path, out pathFigure);
			pointF = DrawHelper.LnTo(pathFigure, r, this.radius);
			// Starts a radius below the top-right corner; the arc from cd4 swings round (r, t) to
			// the top edge.
			pointF = DrawHelper.ArcTo(pathFigure, this.radius, this.radius, this.cd4, this.cd4, pointF);
			DrawHelper.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.PathManager.Add(path);
			arcs[2] = shapeArc;

			path = new PathGeometry();

			pathFigure = DrawHelper.PathBegin();
			shapeArc = new ShapePath(true, PathSegmentKind.Normal);
			pointF = DrawHelper.MoveTo(pathFigure, this.rightInset, this.b, path, out pathFigure);
			// From cd2 the arc turns round (r, b) up to the right edge, before the line back to
			// that corner.
			pointF = DrawHelper.ArcTo(pathFigure, this.radius, this.radius, this.cd2, this.cd4, pointF);
			pointF = DrawHelper.LnTo(pathFigure, r, this.b);
			DrawHelper.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.PathManager.Add(path);
			arcs[3] = shapeArc;

			path = new PathGeometry();

			m_shShape.GetGeometry().SetPaths(arcs);
		}
	}
}
