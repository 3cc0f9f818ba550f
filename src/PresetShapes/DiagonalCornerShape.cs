/*
 * Builds a shape's geometry as a closed rectangle plus a separate open segment whose two end
 * points are set by four adjust values. The constructor seeds adj1–adj4 and empties the handle
 * list. CreateGraphicsPaths then scales those values against w and h, creates or moves four adjust
 * handles, and stores both paths through SetPaths. The handle list persists between calls: the
 * first call fills it, and later calls only move its entries by index.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using System.Windows.Media;

namespace PresetShapes
{
    internal class DiagonalCornerShape : ShapeObject
	{
		/// <summary>
		/// Segment end points: (x1, y1) is the start and (x2, y2) the end. They are recomputed from
		/// w, h and adj1–adj4 at the start of every CreateGraphicsPaths call.
		/// </summary>
		double y1;
		double x1;
		double y2;
		double x2;
		public DiagonalCornerShape(NorvoZo.Drawing.Shape shp) 
		{
			this.m_shShape = shp;
			// An empty list sends the first CreateGraphicsPaths call into the branch that creates
			// the handles.
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = Helper.FmlaLiteralValue((double)18750);
			adj2 = Helper.FmlaLiteralValue((double)-8333);
			adj3 = Helper.FmlaLiteralValue((double)112500);
			adj4 = Helper.FmlaLiteralValue((double)-38333);
			SetLoadedAvLstValues(shp);
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			// Each coordinate is the dimension times the adj value divided by 100000, so h = 200
			// with adj1 = 18750 gives y1 = 37.5. Negative values, or values above 100000 such as
			// the defaults -8333 and 112500, place the point beyond 0..w or 0..h.
			y1 = Helper.FmlaMultiplyDivide(h, adj1, 100000);
			x1 = Helper.FmlaMultiplyDivide(w, adj2, 100000);
			y2 = Helper.FmlaMultiplyDivide(h, adj3, 100000);
			x2 = Helper.FmlaMultiplyDivide(w, adj4, 100000);
			PathFigure path;
			ShapeGeometry.AdjustPoint p2;
			//NOTE: Adjust values.
			if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				//NOTE: If Adj values is not loaded for the adjustmening control and default value (based on specification) should be used.
				double x;
				// The adj field is used only when the shape's loaded adjust values contain this
				// key; otherwise the handle starts at the default.
				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : (double)-8333;
				// Each point gets two handles at the same spot. AdjustHandle2 carries the value
				// that drives x (adj2), and AdjustHandle3 carries the one that drives y (adj1).
				AdjustObject org = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x1) / 12700, (y1) / 12700, false), "Adj2", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)-8333;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);

				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : (double)18750;
				org = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x1) / 12700, (y1) / 12700, false), "Adj1", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)18750;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);

				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? adj4 : (double)-38333;
				org = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x2) / 12700, (y2) / 12700, false), "Adj4", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = -38333;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);

				x = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? adj3 : (double)112500;
				org = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x2) / 12700, (y2) / 12700, false), "Adj3", (double)-int.MaxValue, int.MaxValue, x, this.m_shShape, false);
				org.DefaultValue = (double)112500;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(org);
			}
			else
			{
				// Assumes the list still holds the handles in the order they were added: Adj2,
				// Adj1, Adj4, Adj3.
				this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x1) / 12700, (y1) / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x1) / 12700, (y1) / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x2) / 12700, (y2) / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x2) / 12700, (y2) / 12700, false));
			}
			this.m_shShape.GetGeometry().SetAdjustValues(null);
			ShapeGeometry.ShapePath[] dp = new ShapeGeometry.ShapePath[2];
			PathGeometry pg = new PathGeometry();
			path = DrawHelper.PathBegin();
			path = DrawHelper.PathBegin();
			ShapeGeometry.ShapePath p1 = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
			// Closed rectangle l,t → r,t → r,b → l,b.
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
            // A single open segment that is never closed, built with different ShapePath flags
            // from the rectangle.
            p2 = DrawHelper.MoveTo(path, x1, y1, pg2, out path);
            p2 = DrawHelper.LnTo(path, x2, y2);
           
            pg2.Figures.Add(path);
            p3.PathManager.Add(pg2);
            dp[1] = p3;


			m_shShape.GetGeometry().SetPaths(dp);
		}
	}
}
