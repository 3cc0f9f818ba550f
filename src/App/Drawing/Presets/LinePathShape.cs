/*
 * Draws one closed quarter-ellipse filling the bounds. The arc runs round the bottom-right corner
 * from (l, b) to (r, t), and the line to (r, b) plus Close finish the straight edges.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace App.Drawing.Presets
{
	internal class LinePathShape : ShapeObject
	{
		private double arcDx;
		private double arcDy;
		private double arcX;
		private double arcY;

		public LinePathShape(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;

			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}

		internal override void CreateGraphicsPaths()
		{
			base.CreateBaseVariables(m_shShape);

			// 13500000 is two and a half times cd4. Each offset is the full width or height scaled
			// by that angle's cosine or sine, then added to r or b.
			arcDx = Helper.FmlaCosine(w, 13500000);
			this.arcDy = Helper.FmlaSine(h, 13500000);
			this.arcX = Helper.FmlaAddSubtract(r, arcDx, 0);
			this.arcY = Helper.FmlaAddSubtract(this.b, this.arcDy, 0);

			AdjustPoint pointF;
			System.Windows.Media.PathFigure pathFigure;
			ShapePath shapeArc;
			ShapePath[] arcs = new ShapePath[1];
			System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();

			pathFigure = DrawHelper.PathBegin();

			pathFigure = DrawHelper.PathBegin();

			shapeArc = new ShapePath(true, PathSegmentKind.Normal);
			pointF = DrawHelper.MoveTo(pathFigure, l, this.b, path, out pathFigure);
			pointF = DrawHelper.ArcTo(pathFigure, w, h, this.cd2, this.cd4, pointF);
			pointF = DrawHelper.LnTo(pathFigure, r, this.b);
			DrawHelper.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.PathManager.Add(path);
			arcs[0] = shapeArc;

			path = new PathGeometry();

			m_shShape.GetGeometry().SetPaths(arcs);
		}
	}
}
