/*
 * Builds a shape's geometry as a closed rectangle plus an open three-segment polyline through four
 * points, each point placed by a pair of adjust values. The constructor seeds adj1–adj8 and clears
 * the handle list. CreateGraphicsPaths scales the values by w and h, then on the first call
 * creates eight handles, two per point. On later calls it only moves the existing handles by
 * index, so their order is fixed by the creation branch. The result is two ShapePath entries
 * stored through SetPaths.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using System.Windows.Media;

namespace PresetShapes
{
    internal class MultiCornerShape : ShapeObject
	{
		/// <summary>
		/// Polyline vertices in drawing order, (x1, y1) through (x4, y4). All eight fields are
		/// recomputed at the start of each CreateGraphicsPaths call.
		/// </summary>
		double y1;
		double x1;
		double y2;
		double x2;
		double y3;
		double x3;
		double y4;
		double x4;
		public MultiCornerShape(NorvoZo.Drawing.Shape shp) 
		{
			this.m_shShape = shp;
			// With an empty list, the first CreateGraphicsPaths call builds the handles instead of
			// indexing into entries that do not exist.
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = Helper.FmlaLiteralValue((double)18750);
			adj2 = Helper.FmlaLiteralValue((double)-8333);
			adj3 = Helper.FmlaLiteralValue((double)18750);
			adj4 = Helper.FmlaLiteralValue((double)-16667);
			adj5 = Helper.FmlaLiteralValue((double)100000);
			adj6 = Helper.FmlaLiteralValue((double)-16667);
			adj7 = Helper.FmlaLiteralValue((double)112963);
			adj8 = Helper.FmlaLiteralValue((double)-8333);
			// This runs after the literal defaults, so any adj field it assigns replaces the
			// default.
			SetLoadedAvLstValues(shp);
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			// Odd-numbered adj values scale h and even-numbered ones scale w, each divided by
			// 100000. With w = 120 and h = 100, the defaults give (-10, 18.75), (-20, 18.75),
			// (-20, 100) and (-10, 112.963) to three decimals. The first two vertices therefore
			// sit left of x = 0, and the last one below h.
			y1 = Helper.FmlaMultiplyDivide(h, adj1, 100000);
			x1 = Helper.FmlaMultiplyDivide(w, adj2, 100000);
			y2 = Helper.FmlaMultiplyDivide(h, adj3, 100000);
			x2 = Helper.FmlaMultiplyDivide(w, adj4, 100000);
			y3 = Helper.FmlaMultiplyDivide(h, adj5, 100000);
			x3 = Helper.FmlaMultiplyDivide(w, adj6, 100000);
			y4 = Helper.FmlaMultiplyDivide(h, adj7, 100000);
			x4 = Helper.FmlaMultiplyDivide(w, adj8, 100000);
			PathFigure path;
			ShapeGeometry.AdjustPoint p2;
			//NOTE: Adjust values.
			if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				//NOTE: If Adj values is not loaded for the adjustmening control and default value (based on specification) should be used.
				double x;
				// Falls back to the default whenever the loaded adjust values are null or lack the
				// key, regardless of the adj field's current value.
				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : (double)-8333;
				// Handles are added in pairs per vertex: an AdjustHandle2 holding the x-driving
				// value, then an AdjustHandle3 holding the y-driving value. The ±int.MaxValue
				// limits put no practical bound on either one.
				AdjustObject org = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x1) / 12700, (y1) / 12700, false), "Adj2", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)-8333;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);

				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : (double)18750;
				org = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x1) / 12700, (y1) / 12700, false), "Adj1", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)18750;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);

				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? adj4 : (double)-16667;
				org = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x2) / 12700, (y2) / 12700, false), "Adj4", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)-16667;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);

				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? adj3 : (double)18750;
				org = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x2) / 12700, (y2) / 12700, false), "Adj3", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)18750;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);

				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj6")) ? adj6 : (double)-16667;
				// Third vertex: with the default adj5 = 100000, y3 equals h exactly.
				org = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x3) / 12700, (y3) / 12700, false), "Adj6", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)-16667;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);

				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj5")) ? adj5 : (double)100000;
				org = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x3) / 12700, (y3) / 12700, false), "Adj5", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)100000;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);

				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj8")) ? adj8 : (double)-8333;
				org = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x4) / 12700, (y4) / 12700, false), "Adj8", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)-8333;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);

				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj7")) ? adj7 : (double)112963;
				org = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x4) / 12700, (y4) / 12700, false), "Adj7", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)112963;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);
			}
			else
			{
				// Indices 0–7 follow the creation order Adj2, Adj1, Adj4, Adj3, Adj6, Adj5, Adj8,
				// Adj7, so each pair is moved to its own vertex. Adding or reordering handles
				// above requires the same change here.
				this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x1) / 12700, (y1) / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x1) / 12700, (y1) / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x2) / 12700, (y2) / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x2) / 12700, (y2) / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[4].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x3) / 12700, (y3) / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[5].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x3) / 12700, (y3) / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[6].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x4) / 12700, (y4) / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[7].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x4) / 12700, (y4) / 12700, false));
			}
			// Drops the loaded adjust values once the handles have been seeded from them.
			this.m_shShape.GetGeometry().SetAdjustValues(null);
			ShapeGeometry.ShapePath[] dp = new ShapeGeometry.ShapePath[2];
			PathGeometry pg = new PathGeometry();
			path = DrawHelper.PathBegin();
			path = DrawHelper.PathBegin();
			ShapeGeometry.ShapePath p1 = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
			// The first path is a closed rectangle over the shape's bounds.
			p2 = DrawHelper.MoveTo(path, l, t, pg, out path);
			p2 = DrawHelper.LnTo(path, r, t);
			p2 = DrawHelper.LnTo(path, r, b);
			p2 = DrawHelper.LnTo(path, l, b);
			DrawHelper.Close(path);
			pg.Figures.Add(path);
			p1.PathManager.Add(pg);
			dp[0] = p1;


           


            PathGeometry pg2 = new PathGeometry();
            path = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath p3 = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // The polyline runs x1,y1 → x2,y2 → x3,y3 → x4,y4 and is left open, with no Close
            // call.
            p2 = DrawHelper.MoveTo(path, x1, y1, pg2, out path);
            p2 = DrawHelper.LnTo(path, x2, y2);
            p2 = DrawHelper.LnTo(path, x3, y3);
            p2 = DrawHelper.LnTo(path, x4, y4);
            pg2.Figures.Add(path);
            p3.PathManager.Add(pg2);
            dp[1] = p3;


			m_shShape.GetGeometry().SetPaths(dp);
		}
	}
}
