/*
 * Draws a right-pointing block arrow. A shaft runs from the left edge to x1 between y1 and y2, and
 * a head runs from x1 to the tip at (r, vc) across the full height. adj1 sets the shaft thickness
 * as a share of the height, and adj2 sets the head length as a share of ss. CreateGraphicsPaths
 * derives these guides, creates or moves two handles, and stores one closed path.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Windows.Media;

namespace PresetShapes
{
	internal class RightArrowShape2 : ShapeObject
	{
		private double maxAdj2;
		private double a1;
		private double a2;
		private double dx1;
		private double x1;
		private double dy1;
		private double y1;
		private double y2;
		private double dx2;
		private double x2;
		public RightArrowShape2(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = Helper.FmlaLiteralValue(50000);
			adj2 = Helper.FmlaLiteralValue(50000);
			SetLoadedAvLstValues(m_shShape);
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			// adj2 may reach w/ss times 100000, so the head can take the whole width. For example,
			// w=200, h=100 and ss=100 give maxAdj2 200000, and the default 50000 gives dx1=50 and
			// x1=150 when r=200.
			maxAdj2 = Helper.FmlaMultiplyDivide(100000, w, ss);
			a1 = Helper.FmlaPinTo(0, adj1, 100000);
			a2 = Helper.FmlaPinTo(0, adj2, maxAdj2);
			dx1 = Helper.FmlaMultiplyDivide(ss, a2, 100000);
			x1 = Helper.FmlaAddSubtract(r, 0, dx1);
			// Dividing by 200000 splits the thickness evenly around vc: a1=50000 with h=100 gives
			// dy1=25, so y1=25 and y2=75 when vc is 50.
			dy1 = Helper.FmlaMultiplyDivide(h, a1, 200000);
			y1 = Helper.FmlaAddSubtract(vc, 0, dy1);
			y2 = Helper.FmlaAddSubtract(vc, dy1, 0);
			dx2 = Helper.FmlaMultiplyDivide(y1, dx1, hd2);
			x2 = Helper.FmlaAddSubtract(x1, dx2, 0);
			PathFigure figure;
			ShapePath segment;
			ShapePath[] segments;
			PathGeometry geometry;
			// Both handles are created on the first pass. Later passes move index 0 to (l, y1) and
			// index 1 to (x1, t), matching the order of Add.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				AdjustObject adjust;
				// A loaded value is used only if the shape's adjust values contain that key;
				// otherwise the value is 50000.
				double adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 50000;
				adjust = new AdjustHandle3(new AdjustPoint((l /12700), (y1 /12700), false), "Adj1", 0, 100000, adjustValue, m_shShape, true);
				adjust.DefaultValue = 50000;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjust);
				adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 50000;
				adjust = new AdjustHandle2(new AdjustPoint((x1 /12700), (t /12700), false), "Adj2", 0, maxAdj2, adjustValue, m_shShape, true);
				adjust.DefaultValue = 50000;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjust);
			}
			else
			{
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint((l /12700), (y1 /12700), false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint((x1 /12700), (t /12700), false));
			}
			// After this the loaded values are gone, so they affect only the pass that builds the
			// handles.
			m_shShape.GetGeometry().SetAdjustValues(null);
			segments = new ShapePath[1];
			geometry = new PathGeometry();
			figure = DrawHelper.PathBegin();
			figure = DrawHelper.PathBegin();
			segment = new ShapePath(true, PathSegmentKind.Normal);
			DrawHelper.MoveTo(figure, l, y1, geometry, out figure);
			DrawHelper.LnTo(figure, x1, y1);
			DrawHelper.LnTo(figure, x1, t);
			DrawHelper.LnTo(figure, r, vc);
			DrawHelper.LnTo(figure, x1, b);
			DrawHelper.LnTo(figure, x1, y2);
			DrawHelper.LnTo(figure, l, y2);
			DrawHelper.Close(figure);
			geometry.Figures.Add(figure);
			segment.PathManager.Add(geometry);
			segments[0] = segment;
			m_shShape.GetGeometry().SetPaths(segments);
		}
	}
}
