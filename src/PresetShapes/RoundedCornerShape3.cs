/*
 * Draws a rectangle whose top-right corner is rounded by an arc of radius dx1, with the other
 * three corners square. The single adjust value, pinned to 0..50000, sets that radius as a share
 * of ss. CreateGraphicsPaths computes the radius, creates or moves one handle at (x1, t), and
 * stores one closed path.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Windows.Media;

namespace PresetShapes
{
	internal class RoundedCornerShape3 : ShapeObject
	{
		private double a;
		private double dx1;
		private double x1;
		private double idx;
		private double ir;
		public RoundedCornerShape3(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj = Helper.FmlaLiteralValue(16667);
			SetLoadedAvLstValues(m_shShape);
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			a = Helper.FmlaPinTo(0, adj, 50000);
			// Since a is at most 50000, dx1 never exceeds half of ss. For example, ss=100 and the
			// default 16667 give dx1 about 16.67, so the arc starts at x1 = r - 16.67.
			dx1 = Helper.FmlaMultiplyDivide(ss, a, 100000);
			x1 = Helper.FmlaAddSubtract(r, 0, dx1);
			idx = Helper.FmlaMultiplyDivide(dx1, 29289, 100000);
			ir = Helper.FmlaAddSubtract(r, 0, idx);
			AdjustPoint currentPoint;
			PathFigure figure;
			ShapePath segment;
			ShapePath[] segments;
			PathGeometry geometry;
			// The handle is added only once, and afterwards index 0 is moved to (x1, t). The
			// loaded value applies only when the key "adj" is present, and clearing the values
			// right after limits it to that first pass.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				AdjustObject adjust;
				double adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? adj : 16667;
				adjust = new AdjustHandle2(new AdjustPoint((x1 /12700), (t /12700), false), "Adj", 0, 50000, adjustValue, m_shShape, true);
				adjust.DefaultValue = 16667;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjust);
			}
			else
			{
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint((x1 /12700), (t /12700), false));
			}
			m_shShape.GetGeometry().SetAdjustValues(null);
			segments = new ShapePath[1];
			geometry = new PathGeometry();
			figure = DrawHelper.PathBegin();
			figure = DrawHelper.PathBegin();
			segment = new ShapePath(true, PathSegmentKind.Normal);
			currentPoint = DrawHelper.MoveTo(figure, l, t, geometry, out figure);
			currentPoint = DrawHelper.LnTo(figure, x1, t);
			// The arc uses dx1 for both radii and continues from the point returned by the
			// previous LnTo. It carries the outline from the top edge round onto the right edge
			// before the straight run to (r, b).
			currentPoint = DrawHelper.ArcTo(figure, dx1, dx1, _3cd4, cd4, currentPoint);
			currentPoint = DrawHelper.LnTo(figure, r, b);
			currentPoint = DrawHelper.LnTo(figure, l, b);
			DrawHelper.Close(figure);
			geometry.Figures.Add(figure);
			segment.PathManager.Add(geometry);
			segments[0] = segment;
			m_shShape.GetGeometry().SetPaths(segments);
		}
	}
}
