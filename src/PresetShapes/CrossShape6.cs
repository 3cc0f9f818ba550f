/*
 * Draws a rectangle on the left joined to a right-pointing arrow. The box spans l to x2, the shaft
 * runs between y2 and y3 from x2 to x3, and the head spans y1 to y4 and ends at (r, vc). Four
 * adjust values drive the shape, and each is pinned against a limit derived from an earlier one,
 * so a2 must be resolved before a1 and a3 before a4. CreateGraphicsPaths computes these guides,
 * creates or repositions four handles, and stores one closed path.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Windows.Media;

namespace PresetShapes
{
	internal class CrossShape6 : ShapeObject
	{
		private double maxAdj2;
		private double a2;
		private double maxAdj1;
		private double a1;
		private double maxAdj3;
		private double a3;
		private double q2;
		private double maxAdj4;
		private double a4;
		private double dy1;
		private double dy2;
		private double y1;
		private double y2;
		private double y3;
		private double y4;
		private double dx3;
		private double x3;
		private double x2;
		private double x1;
		public CrossShape6(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = Helper.FmlaLiteralValue(25000);
			adj2 = Helper.FmlaLiteralValue(25000);
			adj3 = Helper.FmlaLiteralValue(25000);
			adj4 = Helper.FmlaLiteralValue(64977);
			SetLoadedAvLstValues(m_shShape);
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			// With w=200, h=100 and ss=100, maxAdj2 is 50000, and a2=25000 gives dy1=25, so y1=25
			// and y4=75 when vc is 50.
			maxAdj2 = Helper.FmlaMultiplyDivide(50000, h, ss);
			a2 = Helper.FmlaPinTo(0, adj2, maxAdj2);
			// adj1 is limited to twice a2, which keeps dy2 at most dy1 so the shaft is never
			// taller than the head. With a1=25000, dy2=12.5, y2=37.5 and y3=62.5.
			maxAdj1 = Helper.FmlaMultiplyDivide(a2, 2, 1);
			a1 = Helper.FmlaPinTo(0, adj1, maxAdj1);
			maxAdj3 = Helper.FmlaMultiplyDivide(100000, w, ss);
			a3 = Helper.FmlaPinTo(0, adj3, maxAdj3);
			q2 = Helper.FmlaMultiplyDivide(a3, ss, w);
			// maxAdj4 subtracts the head length (q2, which is a3 rescaled from ss to w) from the
			// full width, so x2 cannot pass x3. In the example, a3=25000 gives dx3=25, x3=175 with
			// r=200, q2=12500 and maxAdj4=87500, and a4=64977 gives x2 about 129.95.
			maxAdj4 = Helper.FmlaAddSubtract(100000, 0, q2);
			a4 = Helper.FmlaPinTo(0, adj4, maxAdj4);
			dy1 = Helper.FmlaMultiplyDivide(ss, a2, 100000);
			dy2 = Helper.FmlaMultiplyDivide(ss, a1, 200000);
			y1 = Helper.FmlaAddSubtract(vc, 0, dy1);
			y2 = Helper.FmlaAddSubtract(vc, 0, dy2);
			y3 = Helper.FmlaAddSubtract(vc, dy2, 0);
			y4 = Helper.FmlaAddSubtract(vc, dy1, 0);
			dx3 = Helper.FmlaMultiplyDivide(ss, a3, 100000);
			x3 = Helper.FmlaAddSubtract(r, 0, dx3);
			x2 = Helper.FmlaMultiplyDivide(w, a4, 100000);
			x1 = Helper.FmlaMultiplyDivide(x2, 1, 2);
			PathFigure figure;
			ShapePath segment;
			ShapePath[] segments;
			PathGeometry geometry;
			// Handles are added once, in the order Adj1 to Adj4. The else branch relies on that
			// order, moving index 0 to (x3, y2), 1 to (r, y1), 2 to (x3, t) and 3 to (x2, b).
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				AdjustObject adjust;
				// Each handle takes the loaded value only if its key exists in the shape's adjust
				// values; otherwise it falls back to the same default the constructor set.
				double adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000;
				adjust = new AdjustHandle3(new AdjustPoint((x3 /12700), (y2 /12700), false), "Adj1", 0, maxAdj1, adjustValue, m_shShape, true);
				adjust.DefaultValue = 25000;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjust);
				adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000;
				adjust = new AdjustHandle3(new AdjustPoint((r /12700), (y1 /12700), false), "Adj2", 0, maxAdj2, adjustValue, m_shShape, true);
				adjust.DefaultValue = 25000;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjust);
				adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 25000;
				adjust = new AdjustHandle2(new AdjustPoint((x3 /12700), (t /12700), false), "Adj3", 0, maxAdj3, adjustValue, m_shShape, true);
				adjust.DefaultValue = 25000;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjust);
				adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4") ? adj4 : 64977;
				adjust = new AdjustHandle2(new AdjustPoint((x2 /12700), (b /12700), false), "Adj4", 0, maxAdj4, adjustValue, m_shShape, false);
				adjust.DefaultValue = 64977;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjust);
			}
			else
			{
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint((x3 /12700), (y2 /12700), false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint((r /12700), (y1 /12700), false));
				m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new AdjustPoint((x3 /12700), (t /12700), false));
				m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new AdjustPoint((x2 /12700), (b /12700), false));
			}
			// Discarding the loaded values here means later passes never read them again, so they
			// matter only while the handles are being created.
			m_shShape.GetGeometry().SetAdjustValues(null);
			segments = new ShapePath[1];
			geometry = new PathGeometry();
			figure = DrawHelper.PathBegin();
			figure = DrawHelper.PathBegin();
			segment = new ShapePath(true, PathSegmentKind.Normal);
			// The outline runs from the top-left along the box top, down to the shaft top, out to
			// the head, on to the tip, then back the mirrored way to the bottom-left.
			DrawHelper.MoveTo(figure, l, t, geometry, out figure);
			DrawHelper.LnTo(figure, x2, t);
			DrawHelper.LnTo(figure, x2, y2);
			DrawHelper.LnTo(figure, x3, y2);
			DrawHelper.LnTo(figure, x3, y1);
			DrawHelper.LnTo(figure, r, vc);
			DrawHelper.LnTo(figure, x3, y4);
			DrawHelper.LnTo(figure, x3, y3);
			DrawHelper.LnTo(figure, x2, y3);
			DrawHelper.LnTo(figure, x2, b);
			DrawHelper.LnTo(figure, l, b);
			DrawHelper.Close(figure);
			geometry.Figures.Add(figure);
			segment.PathManager.Add(geometry);
			segments[0] = segment;
			m_shShape.GetGeometry().SetPaths(segments);
		}
	}
}
