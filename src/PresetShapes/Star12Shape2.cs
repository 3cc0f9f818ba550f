/*
 * Builds a twelve-pointed star preset. The constructor seeds the adj value. CreateGraphicsPaths
 * then derives the outer-tip and inner-vertex coordinates, creates or moves a single adjust
 * handle, and stores one closed polygon as the shape's only path. adj sets the inner radius as a
 * fraction of the outer one, and the outer tips do not depend on it. CreateBaseVariables is called
 * before any base value is read.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	internal class Star12Shape2 : ShapeObject
	{
		private double adjPinned;
		private double dx1;
		private double dy1;
		private double x1;
		private double x3;
		private double x4;
		private double y1;
		private double y3;
		private double y4;
		private double innerWd2;
		private double innerHd2;
		private double sdx1;
		private double sdx2;
		private double sdx3;
		private double sdy1;
		private double sdy2;
		private double sdy3;
		private double sx1;
		private double sx2;
		private double sx3;
		private double sx4;
		private double sx5;
		private double sx6;
		private double sy1;
		private double sy2;
		private double sy3;
		private double sy4;
		private double sy5;
		private double sy6;
		private double yAdj;

		public Star12Shape2(Shape shShape)
		{
			m_shShape = shShape;
			// Handles already on the geometry are dropped, so the first CreateGraphicsPaths call
			// takes the branch that builds a new handle.
			m_shShape.GetGeometry().GetAdjustHandles().Clear();

			// adj starts at 37500 before SetLoadedAvLstValues is applied to the shape.
			adj = Helper.FmlaLiteralValue(37500);
			SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			// adj is clamped to 0..50000, so 60000 becomes 50000, which makes the inner radius
			// equal to the outer one.
			adjPinned = Helper.FmlaPinTo(0, adj, 50000);
			dx1 = Helper.FmlaCosine(wd2, 1800000);
			dy1 = Helper.FmlaSine(hd2, 3600000);
			x1 = Helper.FmlaAddSubtract(hc, 0, dx1);
			x3 = Helper.FmlaMultiplyDivide(w, 3, 4);
			x4 = Helper.FmlaAddSubtract(hc, dx1, 0);
			y1 = Helper.FmlaAddSubtract(vc, 0, dy1);
			y3 = Helper.FmlaMultiplyDivide(h, 3, 4);
			y4 = Helper.FmlaAddSubtract(vc, dy1, 0);
			// The inner radii scale the half-sizes by adjPinned/50000. For example, wd2 = 100 with
			// adj 37500 gives innerWd2 = 75.
			innerWd2 = Helper.FmlaMultiplyDivide(wd2, adjPinned, 50000);
			innerHd2 = Helper.FmlaMultiplyDivide(hd2, adjPinned, 50000);
			// Each inner vertex pairs a cosine and a sine at the same angle constant: sdx1 with
			// sdy3, sdx2 with sdy2, and sdx3 with sdy1.
			sdx1 = Helper.FmlaCosine(innerWd2, 900000);
			sdx2 = Helper.FmlaCosine(innerWd2, 2700000);
			sdx3 = Helper.FmlaCosine(innerWd2, 4500000);
			sdy1 = Helper.FmlaSine(innerHd2, 4500000);
			sdy2 = Helper.FmlaSine(innerHd2, 2700000);
			sdy3 = Helper.FmlaSine(innerHd2, 900000);
			sx1 = Helper.FmlaAddSubtract(hc, 0, sdx1);
			sx2 = Helper.FmlaAddSubtract(hc, 0, sdx2);
			sx3 = Helper.FmlaAddSubtract(hc, 0, sdx3);
			sx4 = Helper.FmlaAddSubtract(hc, sdx3, 0);
			sx5 = Helper.FmlaAddSubtract(hc, sdx2, 0);
			sx6 = Helper.FmlaAddSubtract(hc, sdx1, 0);
			sy1 = Helper.FmlaAddSubtract(vc, 0, sdy1);
			sy2 = Helper.FmlaAddSubtract(vc, 0, sdy2);
			sy3 = Helper.FmlaAddSubtract(vc, 0, sdy3);
			sy4 = Helper.FmlaAddSubtract(vc, sdy3, 0);
			sy5 = Helper.FmlaAddSubtract(vc, sdy2, 0);
			sy6 = Helper.FmlaAddSubtract(vc, sdy1, 0);
			// yAdj lies on the inner ellipse straight above the centre, so the handle position
			// follows the inner radius.
			yAdj = Helper.FmlaAddSubtract(vc, 0, innerHd2);
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				// The handle takes adj only when the loaded adjust values hold an "adj" key, and
				// 37500 otherwise. This check must run before SetAdjustValues(null) below.
				double adVal = ((m_shShape.GetGeometry().GetAdjustValues() != null) && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ? adj : 37500;
				var adAdj = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((hc / 12700), (yAdj / 12700), false), "Adj", 0.0, 50000, adVal, m_shShape, true);
				adAdj.DefaultValue = 37500;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adAdj);
			}
			else
			{
				// Later calls keep the existing handle at index 0 and only move it to the new (hc,
				// yAdj).
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((hc / 12700), (yAdj / 12700), false));
			}

			m_shShape.GetGeometry().SetAdjustValues(null);
			ShapeGeometry.ShapePath[] goPath = new ShapeGeometry.ShapePath[1];
			var pgGeom = new PathGeometry();
			var pfPath = DrawHelper.PathBegin();
			pfPath = DrawHelper.PathBegin();
			var geoPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			// The outline starts at the left-middle tip and goes round through top, right and
			// bottom. It alternates inner vertices and outer tips, giving 24 points, and closes
			// back at the start.
			DrawHelper.MoveTo(pfPath, l, vc, pgGeom, out pfPath);
			DrawHelper.LnTo(pfPath, sx1, sy3);
			DrawHelper.LnTo(pfPath, x1, hd4);
			DrawHelper.LnTo(pfPath, sx2, sy2);
			DrawHelper.LnTo(pfPath, wd4, y1);
			DrawHelper.LnTo(pfPath, sx3, sy1);
			DrawHelper.LnTo(pfPath, hc, t);
			DrawHelper.LnTo(pfPath, sx4, sy1);
			DrawHelper.LnTo(pfPath, x3, y1);
			DrawHelper.LnTo(pfPath, sx5, sy2);
			DrawHelper.LnTo(pfPath, x4, hd4);
			DrawHelper.LnTo(pfPath, sx6, sy3);
			DrawHelper.LnTo(pfPath, r, vc);
			DrawHelper.LnTo(pfPath, sx6, sy4);
			DrawHelper.LnTo(pfPath, x4, y3);
			DrawHelper.LnTo(pfPath, sx5, sy5);
			DrawHelper.LnTo(pfPath, x3, y4);
			DrawHelper.LnTo(pfPath, sx4, sy6);
			DrawHelper.LnTo(pfPath, hc, b);
			DrawHelper.LnTo(pfPath, sx3, sy6);
			DrawHelper.LnTo(pfPath, wd4, y4);
			DrawHelper.LnTo(pfPath, sx2, sy5);
			DrawHelper.LnTo(pfPath, x1, y3);
			DrawHelper.LnTo(pfPath, sx1, sy4);
			DrawHelper.Close(pfPath);
			pgGeom.Figures.Add(pfPath);
			geoPath.PathManager.Add(pgGeom);
			goPath[0] = geoPath;
			pgGeom = new PathGeometry();
			m_shShape.GetGeometry().SetPaths(goPath);
		}
	}
}
