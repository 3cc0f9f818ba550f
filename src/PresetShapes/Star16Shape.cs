/*
 * Builds a sixteen-pointed star preset. Outer tips come from fixed fractions of the half-size, and
 * inner vertices come from the same kind of fractions of an inner radius scaled by adj.
 * CreateGraphicsPaths then creates or repositions one adjust handle and stores a single closed
 * polygon as the geometry's path. The handle logic matches the twelve-point star: a new handle is
 * built on the first call, and later calls only move it.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	internal class Star16Shape : ShapeObject
	{
		private double adjPinned;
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
		private double innerWd2;
		private double innerHd2;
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
		private double innerDx;
		private double innerDy;
		private double innerLeft;
		private double innerTop;
		private double innerRight;
		private double innerBottom;
		private double yAdj;

		public Star16Shape(Shape shShape)
		{
			m_shShape = shShape;
			// Handles are cleared so the first CreateGraphicsPaths call creates the adj handle
			// afresh.
			m_shShape.GetGeometry().GetAdjustHandles().Clear();

			// adj starts at 37500 before SetLoadedAvLstValues is applied to the shape.
			adj = Helper.FmlaLiteralValue(37500);
			SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			// adj is pinned to 0..50000. At 50000 the inner radius reaches the outer one.
			adjPinned = Helper.FmlaPinTo(0, adj, 50000);
			// The outer offsets are fixed fractions of the half-size. With wd2 = 100, dx1 =
			// 92.388, dx2 = 70.711 and dx3 = 38.268.
			dx1 = Helper.FmlaMultiplyDivide(wd2, 92388, 100000);
			dx2 = Helper.FmlaMultiplyDivide(wd2, 70711, 100000);
			dx3 = Helper.FmlaMultiplyDivide(wd2, 38268, 100000);
			dy1 = Helper.FmlaMultiplyDivide(hd2, 92388, 100000);
			dy2 = Helper.FmlaMultiplyDivide(hd2, 70711, 100000);
			dy3 = Helper.FmlaMultiplyDivide(hd2, 38268, 100000);
			// x1..x3 lie left of hc and x4..x6 mirror them to the right. Likewise y1..y3 lie above
			// vc and y4..y6 below it, so x1 and y1 are the outermost.
			x1 = Helper.FmlaAddSubtract(hc, 0, dx1);
			x2 = Helper.FmlaAddSubtract(hc, 0, dx2);
			x3 = Helper.FmlaAddSubtract(hc, 0, dx3);
			x4 = Helper.FmlaAddSubtract(hc, dx3, 0);
			x5 = Helper.FmlaAddSubtract(hc, dx2, 0);
			x6 = Helper.FmlaAddSubtract(hc, dx1, 0);
			y1 = Helper.FmlaAddSubtract(vc, 0, dy1);
			y2 = Helper.FmlaAddSubtract(vc, 0, dy2);
			y3 = Helper.FmlaAddSubtract(vc, 0, dy3);
			y4 = Helper.FmlaAddSubtract(vc, dy3, 0);
			y5 = Helper.FmlaAddSubtract(vc, dy2, 0);
			y6 = Helper.FmlaAddSubtract(vc, dy1, 0);
			// The inner half-sizes are the outer ones times adjPinned/50000. For example, hd2 = 80
			// with adj 37500 gives innerHd2 = 60.
			innerWd2 = Helper.FmlaMultiplyDivide(wd2, adjPinned, 50000);
			innerHd2 = Helper.FmlaMultiplyDivide(hd2, adjPinned, 50000);
			// The inner offsets use four fractions. With innerWd2 = 75, sdx1 is about 73.56 and
			// sdx4 is about 14.63.
			sdx1 = Helper.FmlaMultiplyDivide(innerWd2, 98079, 100000);
			sdx2 = Helper.FmlaMultiplyDivide(innerWd2, 83147, 100000);
			sdx3 = Helper.FmlaMultiplyDivide(innerWd2, 55557, 100000);
			sdx4 = Helper.FmlaMultiplyDivide(innerWd2, 19509, 100000);
			sdy1 = Helper.FmlaMultiplyDivide(innerHd2, 98079, 100000);
			sdy2 = Helper.FmlaMultiplyDivide(innerHd2, 83147, 100000);
			sdy3 = Helper.FmlaMultiplyDivide(innerHd2, 55557, 100000);
			sdy4 = Helper.FmlaMultiplyDivide(innerHd2, 19509, 100000);
			// sx1..sx4 run from far left toward hc, and sx5..sx8 mirror them. The path pairs sx1
			// with sy4 and sx4 with sy1, so the largest x offset goes with the smallest y offset.
			sx1 = Helper.FmlaAddSubtract(hc, 0, sdx1);
			sx2 = Helper.FmlaAddSubtract(hc, 0, sdx2);
			sx3 = Helper.FmlaAddSubtract(hc, 0, sdx3);
			sx4 = Helper.FmlaAddSubtract(hc, 0, sdx4);
			sx5 = Helper.FmlaAddSubtract(hc, sdx4, 0);
			sx6 = Helper.FmlaAddSubtract(hc, sdx3, 0);
			sx7 = Helper.FmlaAddSubtract(hc, sdx2, 0);
			sx8 = Helper.FmlaAddSubtract(hc, sdx1, 0);
			sy1 = Helper.FmlaAddSubtract(vc, 0, sdy1);
			sy2 = Helper.FmlaAddSubtract(vc, 0, sdy2);
			sy3 = Helper.FmlaAddSubtract(vc, 0, sdy3);
			sy4 = Helper.FmlaAddSubtract(vc, 0, sdy4);
			sy5 = Helper.FmlaAddSubtract(vc, sdy4, 0);
			sy6 = Helper.FmlaAddSubtract(vc, sdy3, 0);
			sy7 = Helper.FmlaAddSubtract(vc, sdy2, 0);
			sy8 = Helper.FmlaAddSubtract(vc, sdy1, 0);
			innerDx = Helper.FmlaCosine(innerWd2, 2700000);
			innerDy = Helper.FmlaSine(innerHd2, 2700000);
			innerLeft = Helper.FmlaAddSubtract(hc, 0, innerDx);
			innerTop = Helper.FmlaAddSubtract(vc, 0, innerDy);
			innerRight = Helper.FmlaAddSubtract(hc, innerDx, 0);
			innerBottom = Helper.FmlaAddSubtract(vc, innerDy, 0);
			// The handle anchor sits on the inner ellipse directly above the centre, so it moves
			// as adj changes.
			yAdj = Helper.FmlaAddSubtract(vc, 0, innerHd2);
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				// The handle value is adj only if the loaded adjust values contain "adj", and
				// 37500 otherwise. It must be read before SetAdjustValues(null) clears them.
				double adVal = ((m_shShape.GetGeometry().GetAdjustValues() != null) && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ? adj : 37500;
				var adAdj = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((hc / 12700), (yAdj / 12700), false), "Adj", 0.0, 50000, adVal, m_shShape, true);
				adAdj.DefaultValue = 37500;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adAdj);
			}
			else
			{
				// With a handle already present, only its position at index 0 is refreshed.
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((hc / 12700), (yAdj / 12700), false));
			}

			// The adjust values are cleared once consumed. Later calls rely on the existing handle
			// instead.
			m_shShape.GetGeometry().SetAdjustValues(null);
			ShapeGeometry.ShapePath[] goPath = new ShapeGeometry.ShapePath[1];
			var pgGeom = new PathGeometry();
			var pfPath = DrawHelper.PathBegin();
			pfPath = DrawHelper.PathBegin();
			var geoPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			// The path begins at the left-middle tip and alternates inner vertices and outer tips
			// through top, right and bottom. That gives 16 tips and 16 inner points, 32 in all,
			// before closing.
			DrawHelper.MoveTo(pfPath, l, vc, pgGeom, out pfPath);
			DrawHelper.LnTo(pfPath, sx1, sy4);
			DrawHelper.LnTo(pfPath, x1, y3);
			DrawHelper.LnTo(pfPath, sx2, sy3);
			DrawHelper.LnTo(pfPath, x2, y2);
			DrawHelper.LnTo(pfPath, sx3, sy2);
			DrawHelper.LnTo(pfPath, x3, y1);
			DrawHelper.LnTo(pfPath, sx4, sy1);
			DrawHelper.LnTo(pfPath, hc, t);
			DrawHelper.LnTo(pfPath, sx5, sy1);
			DrawHelper.LnTo(pfPath, x4, y1);
			DrawHelper.LnTo(pfPath, sx6, sy2);
			DrawHelper.LnTo(pfPath, x5, y2);
			DrawHelper.LnTo(pfPath, sx7, sy3);
			DrawHelper.LnTo(pfPath, x6, y3);
			DrawHelper.LnTo(pfPath, sx8, sy4);
			// (r, vc) is the right-middle tip, half-way round the outline.
			DrawHelper.LnTo(pfPath, r, vc);
			DrawHelper.LnTo(pfPath, sx8, sy5);
			DrawHelper.LnTo(pfPath, x6, y4);
			DrawHelper.LnTo(pfPath, sx7, sy6);
			DrawHelper.LnTo(pfPath, x5, y5);
			DrawHelper.LnTo(pfPath, sx6, sy7);
			DrawHelper.LnTo(pfPath, x4, y6);
			DrawHelper.LnTo(pfPath, sx5, sy8);
			DrawHelper.LnTo(pfPath, hc, b);
			DrawHelper.LnTo(pfPath, sx4, sy8);
			DrawHelper.LnTo(pfPath, x3, y6);
			DrawHelper.LnTo(pfPath, sx3, sy7);
			DrawHelper.LnTo(pfPath, x2, y5);
			DrawHelper.LnTo(pfPath, sx2, sy6);
			DrawHelper.LnTo(pfPath, x1, y4);
			DrawHelper.LnTo(pfPath, sx1, sy5);
			// Closing joins (sx1, sy5) back to the starting tip at (l, vc).
			DrawHelper.Close(pfPath);
			pgGeom.Figures.Add(pfPath);
			geoPath.PathManager.Add(pgGeom);
			goPath[0] = geoPath;
			pgGeom = new PathGeometry();
			m_shShape.GetGeometry().SetPaths(goPath);
		}
	}
}
