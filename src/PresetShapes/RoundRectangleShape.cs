/*
 * Builds a shape's geometry as a rectangle whose four corners are rounded by one radius taken from
 * a single adjust value. CreateGraphicsPaths pins that value, derives the radius dx1 from ss,
 * creates or moves one handle, and stores two paths through SetPaths. The first path is the closed
 * outline; the second redraws the corners and side edges with different ShapePath flags.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using System.Windows.Media;

namespace PresetShapes
{
     internal class RoundRectangleShape :ShapeObject
	{
		double maxAdj;
		double dx1;
		double x2;
		double y1;
		double dx2;
		double x3;
		double y2;
		public RoundRectangleShape(NorvoZo.Drawing.Shape shp) 
		{
			this.m_shShape = shp;
			// Clearing the list makes the first CreateGraphicsPaths call create the single handle.
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj = Helper.FmlaLiteralValue((double)16667);
			SetLoadedAvLstValues(shp);
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			// Pinning adj to 0..50000 caps the radius at half of ss: with ss = 100, adj = 16667
			// gives dx1 = 16.667, and adj = 70000 is treated as 50000, giving dx1 = 50.
			maxAdj = Helper.FmlaPinTo(0, adj, 50000);
			dx1 = Helper.FmlaMultiplyDivide(ss, maxAdj, 100000);
			// x2 = r - dx1 and y1 = b - dx1 are where the right and bottom corner arcs begin.
			x2 = Helper.FmlaAddSubtract(r, (double)0, dx1);
			y1 = Helper.FmlaAddSubtract(b, (double)0, dx1);
			dx2 = Helper.FmlaMultiplyDivide(dx1, 29289, 100000);
			x3 = Helper.FmlaAddSubtract(r, (double)0, dx2);
			y2 = Helper.FmlaAddSubtract(b, (double)0, dx2);
			PathFigure path;
			ShapeGeometry.AdjustPoint p2;

			//NOTE: Adjust values.
			if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				//NOTE: If Adj values is not loaded for the adjustmening control and default value (based on specification) should be used.
				double x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ? adj : (double)16667;
				// The handle's 0..50000 limits match the pin applied above.
				AdjustObject org = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((l) / 12700d, (dx1) / 12700d, false), "Adj", 0, (double)50000, x, this.m_shShape, false);
				org.DefaultValue = (double)16667;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);
			}
			else
				this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((l) / 12700d, (dx1) / 12700d, false));
			this.m_shShape.GetGeometry().SetAdjustValues(null);

			ShapeGeometry.ShapePath[] dp = new ShapeGeometry.ShapePath[2];
			PathGeometry pg = new PathGeometry();
			path = DrawHelper.PathBegin();
			path = DrawHelper.PathBegin();
			ShapeGeometry.ShapePath p1 = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
			p2 = DrawHelper.MoveTo(path, l, dx1, pg, out path);
			// Each ArcTo takes the previous call's returned point as its start, so the calls must
			// stay in this order. Every arc sweeps cd4 with radius dx1, starting at cd2, _3cd4, 0
			// and cd4 for the four corners.
			p2 = DrawHelper.ArcTo(path, dx1, dx1, cd2, cd4, p2);
			p2 = DrawHelper.LnTo(path, x2, t);
			p2 = DrawHelper.ArcTo(path, dx1, dx1, _3cd4, cd4, p2);
			p2 = DrawHelper.LnTo(path, r, y1);
			p2 = DrawHelper.ArcTo(path, dx1, dx1, (double)0, cd4, p2);
			p2 = DrawHelper.LnTo(path, dx1, b);
            p2 = DrawHelper.ArcTo(path, dx1, dx1, cd4, cd4, p2);
            
            DrawHelper.Close(path);
			pg.Figures.Add(path);
            p1.PathManager.Add(pg);
			dp[0] = p1;


           

            PathGeometry pg2 = new PathGeometry();
            path = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath p3 = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // Traces the bottom-left arc, the left edge and the top-left arc, then a second MoveTo
            // jumps to (x2, t) for the top-right arc, the right edge and the bottom-right arc. The
            // top and bottom straight edges are not part of this path.
            p2 = DrawHelper.MoveTo(path, dx1, b, pg2, out path);
            p2 = DrawHelper.ArcTo(path, dx1, dx1, cd4, cd4, p2);
            p2 = DrawHelper.LnTo(path, l, dx1);
            p2 = DrawHelper.ArcTo(path, dx1, dx1, cd2, cd4, p2);

            p2 = DrawHelper.MoveTo(path, x2, t, pg2, out path);
            p2 = DrawHelper.ArcTo(path, dx1, dx1, _3cd4, cd4, p2);
            p2 = DrawHelper.LnTo(path, r, y1);
            p2 = DrawHelper.ArcTo(path, dx1, dx1, (double)0, cd4, p2);
            pg2.Figures.Add(path);
            p3.PathManager.Add(pg2);
            dp[1] = p3;


			m_shShape.GetGeometry().SetPaths(dp);

		}
	}
}
