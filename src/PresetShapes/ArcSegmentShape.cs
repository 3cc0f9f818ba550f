/*
 * Builds a bracket-like outline inside the shape's bounds. It runs as a curve from the top-left
 * corner out to the right edge at depth y1, straight down the right edge to y2, and as a curve
 * back to the bottom-left corner. The constructor clears the handle list and loads the adjust
 * value. CreateGraphicsPaths then derives the guide values, creates or moves the single handle,
 * and stores a closed path and a matching open path on the geometry.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Windows.Media;

namespace PresetShapes
{
	internal class ArcSegmentShape : ShapeObject
	{
		private double maxAdj;
		private double a;
		private double y1;
		private double y2;
		private double dx1;
		private double dy1;
		private double x1;
		private double y3;
		private double y4;
		public ArcSegmentShape(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj = Helper.FmlaLiteralValue(8333);
			SetLoadedAvLstValues(m_shShape);
		}
		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);
			// maxAdj caps adj so that y1 never exceeds half the height, which keeps y1 at or above
			// y2. For example, h=100 and ss=100 give maxAdj 50000, and the default 8333 gives y1
			// about 8.33 and y2 = b - 8.33.
			maxAdj = Helper.FmlaMultiplyDivide(50000, h, ss);
			a = Helper.FmlaPinTo(0, adj, maxAdj);
			y1 = Helper.FmlaMultiplyDivide(ss, a, 100000);
			y2 = Helper.FmlaAddSubtract(b, 0, y1);
			dx1 = Helper.FmlaCosine(w, 2700000);
			dy1 = Helper.FmlaSine(y1, 2700000);
			x1 = Helper.FmlaAddSubtract(l, dx1, 0);
			y3 = Helper.FmlaAddSubtract(y1, 0, dy1);
			y4 = Helper.FmlaAddSubtract(b, dy1, y1);
			AdjustPoint currentPoint;
			PathFigure figure;
			ShapePath segment;
			ShapePath[] segments;
			PathGeometry geometry;
			// Handles are created only on the first pass after the constructor cleared them. Later
			// passes just move handle 0 to (r, y1), so that index must match the order of Add.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				AdjustObject adjust;
				// The loaded value counts only when the shape's adjust values contain "adj";
				// otherwise the default 8333 is used.
				double adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? adj : 8333;
				adjust = new AdjustHandle3(new AdjustPoint((r /12700), (y1 /12700), false), "Adj", 0, maxAdj, adjustValue, m_shShape, false);
				adjust.DefaultValue = 8333;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjust);
			}
			else
			{
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint((r /12700), (y1 /12700), false));
			}
			// Clearing the loaded values here means they are read only on the pass that creates
			// the handle.
			m_shShape.GetGeometry().SetAdjustValues(null);
			segments = new ShapePath[2];
			geometry = new PathGeometry();
			figure = DrawHelper.PathBegin();
			figure = DrawHelper.PathBegin();
			segment = new ShapePath(false, PathSegmentKind.Normal);
			currentPoint = DrawHelper.MoveTo(figure, l, t, geometry, out figure);
			currentPoint = DrawHelper.ArcTo(figure, w, y1, _3cd4, cd4, currentPoint);
			currentPoint = DrawHelper.LnTo(figure, r, y2);
			currentPoint = DrawHelper.ArcTo(figure, w, y1, 0, cd4, currentPoint);
			DrawHelper.Close(figure);
			geometry.Figures.Add(figure);
			segment.PathManager.Add(geometry);
			segments[0] = segment;
			// The second path repeats the same outline without Close, so the two paths differ in
			// closure and in the flags passed to ShapePath.
			geometry = new PathGeometry();
			figure = DrawHelper.PathBegin();
			segment = new ShapePath(true, PathSegmentKind.None);
			currentPoint = DrawHelper.MoveTo(figure, l, t, geometry, out figure);
			currentPoint = DrawHelper.ArcTo(figure, w, y1, _3cd4, cd4, currentPoint);
			currentPoint = DrawHelper.LnTo(figure, r, y2);
			currentPoint = DrawHelper.ArcTo(figure, w, y1, 0, cd4, currentPoint);
			geometry.Figures.Add(figure);
			segment.PathManager.Add(geometry);
			segments[1] = segment;
			m_shShape.GetGeometry().SetPaths(segments);
		}
	}
}
