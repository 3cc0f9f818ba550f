/*
 * Builds a rectangle with its bottom-right corner cut off diagonally and a small triangle on the
 * cut, as three separate paths. The constructor clears the handles and sets adj to 16667 before
 * loading stored values. CreateGraphicsPaths derives the cut size dy2 from adj and creates or
 * moves the one handle. It then fills the path array in index order: the cut outline, the triangle
 * with kind DarkenLess, and an unclosed line with kind None that retraces both.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App.Drawing.Presets
{
	internal partial class AdjustableTripleShape
		: ShapeObject
	{
		private double a, dy2, dy1, x1, x2, y2, y1;
		
		
		public AdjustableTripleShape(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;



			m_shShape.GetGeometry().GetAdjustHandles().Clear();



			this.adj = Helper.FmlaLiteralValue(16667.0);

			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			base.CreateBaseVariables(m_shShape);



			// adj is pinned to 0..50000 and scaled against ss over 100000, and dy1 is a fifth of
			// dy2. With ss = 120000 and the default 16667, dy2 is about 20000 and dy1 about 4000.
			a = Helper.FmlaPinTo(0.0, this.adj, 50000.0);

			this.dy2 = Helper.FmlaMultiplyDivide(ss, a, 100000.0);

			this.dy1 = Helper.FmlaMultiplyDivide(this.dy2, 1.0, 5.0);

			// x1 on the bottom edge and y2 on the right edge are the two ends of the cut. x2 and
			// y1 place the triangle's third point dy1 right of x1 and dy1 below y2.
			this.x1 = Helper.FmlaAddSubtract(r, 0.0, this.dy2);

			this.x2 = Helper.FmlaAddSubtract(this.x1, this.dy1, 0.0);

			this.y2 = Helper.FmlaAddSubtract(base.b, 0.0, this.dy2);

			this.y1 = Helper.FmlaAddSubtract(this.y2, this.dy1, 0.0);



			AdjustObject adjustment;
			double value;

			// The handle sits where the cut meets the bottom edge, (x1, b), and later builds move
			// it back there as dy2 changes.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				value = (m_shShape.GetGeometry().GetAdjustValues() != null &&
					m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? this.adj : 16667.0);
				adjustment = new AdjustHandle2(
					new AdjustPoint(this.x1 / 12700.0, base.b / 12700.0, false),
					"Adj", 0.0, 50000.0, value, m_shShape, true);
				adjustment.DefaultValue = 16667.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
			}
			else
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.x1 / 12700.0, base.b / 12700.0, false));

            

			m_shShape.GetGeometry().SetAdjustValues(null);

			PathFigure geometries;



			
			ShapePath[] gds = new ShapePath[3];
			var geometry = new PathGeometry();

			geometries = DrawHelper.PathBegin();

			geometries = DrawHelper.PathBegin();

			ShapePath gd = new ShapePath(false, PathSegmentKind.Normal);

			DrawHelper.MoveTo(geometries, l, t, geometry, out geometries);

			DrawHelper.LnTo(geometries, r, t);

			DrawHelper.LnTo(geometries, r, this.y2);

			DrawHelper.LnTo(geometries, this.x1, base.b);

			DrawHelper.LnTo(geometries, l, base.b);

			DrawHelper.Close(geometries);

			geometry.Figures.Add(geometries);

			gd.PathManager.Add(geometry);

			gds[0] = gd;

			
			geometry = new PathGeometry();

			geometries = DrawHelper.PathBegin();

			gd = new ShapePath(false, PathSegmentKind.DarkenLess);

			DrawHelper.MoveTo(geometries, this.x1, base.b, geometry, out geometries);

			DrawHelper.LnTo(geometries, this.x2, this.y1);

			DrawHelper.LnTo(geometries, r, this.y2);

			DrawHelper.Close(geometries);

			geometry.Figures.Add(geometries);

			gd.PathManager.Add(geometry);

			gds[1] = gd;

			
			geometry = new PathGeometry();

			geometries = DrawHelper.PathBegin();

			// This path is never closed. It retraces the triangle, then the outer outline, and
			// ends at (r, y2), where the cut begins.
			gd = new ShapePath(true, PathSegmentKind.None);

			DrawHelper.MoveTo(geometries, this.x1, base.b, geometry, out geometries);

			DrawHelper.LnTo(geometries, this.x2, this.y1);

			DrawHelper.LnTo(geometries, r, this.y2);

			DrawHelper.LnTo(geometries, this.x1, base.b);

			DrawHelper.LnTo(geometries, l, base.b);

			DrawHelper.LnTo(geometries, l, t);

			DrawHelper.LnTo(geometries, r, t);

			DrawHelper.LnTo(geometries, r, this.y2);

			geometry.Figures.Add(geometries);

			gd.PathManager.Add(geometry);

			gds[2] = gd;
			
			
			m_shShape.GetGeometry().SetPaths(gds);

		}
	}
}
