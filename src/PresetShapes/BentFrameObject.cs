/*
 * Builds the drawing paths and two drag handles for a bent-frame preset shape whose folded flaps
 * sit along the top edge. The constructor clears any existing handles, seeds adj1 and adj2 with
 * defaults, and then applies the shape's loaded values. CreateGraphicsPaths derives guide
 * coordinates from those values and the inherited base variables. On its first call it creates
 * handles, and on later calls it moves them. It then replaces the geometry's paths with three: a
 * filled outline, the darkened flap interiors, and a stroke-only outline with fold lines.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace PresetShapes
{
	internal class BentFrameObject : ShapeObject
	{
		internal override void CreateGraphicsPaths()
		{
			// This runs before any inherited value (l, t, r, b, w, h, hc, wd8, wd32, cd4, cd2,
			// _3cd4) is read below.
			base.CreateBaseVariables(m_shShape);
			// The pin ranges 0..33333 and 25000..75000 match the limits given to the two handles,
			// so an out-of-range adj2 of 90000 is drawn as 75000.
			double pinnedAdj1 = Helper.FmlaPinTo(0.0, adj1, 33333.0);
			double pinnedAdj2 = Helper.FmlaPinTo(25000.0, adj2, 75000.0);
			double x10 = Helper.FmlaAddSubtract(r, 0.0, wd8);
			// For example, with w = 1200000, hc = 600000 and adj2 = 50000, halfWidth is 300000, so
			// x2 = 300000 and x9 = 900000 lie symmetric about hc.
			double halfWidth = Helper.FmlaMultiplyDivide(w, pinnedAdj2, 200000.0);
			double x2 = Helper.FmlaAddSubtract(hc, 0.0, halfWidth);
			double x9 = Helper.FmlaAddSubtract(hc, halfWidth, 0.0);
			// The x3..x8 pairs step inward from x2 and x9 by wd32 and wd8, giving the flap edges
			// and arc starts on each side.
			double x3 = Helper.FmlaAddSubtract(x2, wd32, 0.0);
			double x8 = Helper.FmlaAddSubtract(x9, 0.0, wd32);
			double x5 = Helper.FmlaAddSubtract(x2, wd8, 0.0);
			double x6 = Helper.FmlaAddSubtract(x9, 0.0, wd8);
			double x4 = Helper.FmlaAddSubtract(x5, 0.0, wd32);
			double x7 = Helper.FmlaAddSubtract(x6, wd32, 0.0);
			// With h = 1200000 and adj1 = 16667, y1 = 100002, y2 = 200004 and arcRadius = 50001.
			double y1 = Helper.FmlaMultiplyDivide(h, pinnedAdj1, 200000.0);
			double y2 = Helper.FmlaMultiplyDivide(h, pinnedAdj1, 100000.0);
			double y4 = Helper.FmlaAddSubtract(b, 0.0, y2);
			// y3 is half of y4 measured from zero rather than from t, and it marks the tip height
			// of the side notches.
			double y3 = Helper.FmlaMultiplyDivide(y4, 1.0, 2.0);
			double arcRadius = Helper.FmlaMultiplyDivide(h, pinnedAdj1, 400000.0);
			double y5 = Helper.FmlaAddSubtract(b, 0.0, arcRadius);
			double y6 = Helper.FmlaAddSubtract(y2, 0.0, arcRadius);
			// The constructor empties the handle list, so handles are built on the first call
			// only; afterwards only their positions follow the new guides.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				// adj1 is used only when the loaded adjust values contain "adj1"; otherwise the
				// handle starts at the default 16667.
				double adjustValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : 16667.0;
				AdjustObject adjustObject = new AdjustHandle3(new AdjustPoint(hc / 12700.0, y2 / 12700.0, false), "Adj1", 0.0, 33333.0, adjustValue, m_shShape, false);
				adjustObject.DefaultValue = 16667.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObject);
				adjustValue = ((m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : 50000.0);
				adjustObject = new AdjustHandle2(new AdjustPoint(x2 / 12700.0, t / 12700.0, false), "Adj2", 25000.0, 75000.0, adjustValue, m_shShape, true);
				adjustObject.DefaultValue = 50000.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObject);
			}
			else
			{
				// Indexes 0 and 1 rely on the creation order above: Adj1 first, then Adj2.
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(hc / 12700.0, y2 / 12700.0, false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(x2 / 12700.0, t / 12700.0, false));
			}
			// Clearing the loaded values means any later rebuild of the handles falls back to the
			// literal defaults.
			m_shShape.GetGeometry().SetAdjustValues(null);
			ShapePath[] shapePaths = new ShapePath[3];
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure pathFigure = DrawHelper.PathBegin();
			pathFigure = DrawHelper.PathBegin();
			ShapePath pathElements = new ShapePath(false, PathSegmentKind.Normal);
			// MoveTo hands back the figure to draw on through its out parameter, and every later
			// call uses that figure.
			AdjustPoint point = DrawHelper.MoveTo(pathFigure, l, t, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x4, t);
			// Each ArcTo starts from the point returned by the previous call, so reordering these
			// steps shifts every arc after it.
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, cd2, point);
			point = DrawHelper.LnTo(pathFigure, x3, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, -10800000.0, point);
			point = DrawHelper.LnTo(pathFigure, x8, y2);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, -10800000.0, point);
			point = DrawHelper.LnTo(pathFigure, x7, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, cd2, point);
			point = DrawHelper.LnTo(pathFigure, r, t);
			point = DrawHelper.LnTo(pathFigure, x10, y3);
			point = DrawHelper.LnTo(pathFigure, r, y4);
			point = DrawHelper.LnTo(pathFigure, x9, y4);
			point = DrawHelper.LnTo(pathFigure, x9, y5);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, 0.0, cd4, point);
			point = DrawHelper.LnTo(pathFigure, x3, b);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, cd4, point);
			point = DrawHelper.LnTo(pathFigure, x2, y4);
			point = DrawHelper.LnTo(pathFigure, l, y4);
			point = DrawHelper.LnTo(pathFigure, wd8, y3);
			DrawHelper.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			pathElements.PathManager.Add(pathGeometry);
			shapePaths[0] = pathElements;
			pathGeometry = new PathGeometry();
			pathFigure = DrawHelper.PathBegin();
			pathElements = new ShapePath(false, PathSegmentKind.DarkenLess);
			// This second path holds two closed figures, one per flap, drawn with
			// PathSegmentKind.DarkenLess.
			point = DrawHelper.MoveTo(pathFigure, x5, arcRadius, pathGeometry, out pathFigure);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, 0.0, cd4, point);
			point = DrawHelper.LnTo(pathFigure, x3, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, -10800000.0, point);
			point = DrawHelper.LnTo(pathFigure, x5, y2);
			DrawHelper.Close(pathFigure);
			point = DrawHelper.MoveTo(pathFigure, x6, arcRadius, pathGeometry, out pathFigure);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd2, -5400000.0, point);
			point = DrawHelper.LnTo(pathFigure, x8, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, cd2, point);
			point = DrawHelper.LnTo(pathFigure, x6, y2);
			DrawHelper.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			pathElements.PathManager.Add(pathGeometry);
			shapePaths[1] = pathElements;
			pathGeometry = new PathGeometry();
			pathFigure = DrawHelper.PathBegin();
			// This path repeats the outline of path 0, then adds four open strokes: x5 and x6 from
			// arcRadius to y2, and x2 and x9 from y4 up to y6.
			pathElements = new ShapePath(true, PathSegmentKind.None);
			point = DrawHelper.MoveTo(pathFigure, l, t, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x4, t);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, cd2, point);
			point = DrawHelper.LnTo(pathFigure, x3, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, -10800000.0, point);
			point = DrawHelper.LnTo(pathFigure, x8, y2);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, -10800000.0, point);
			point = DrawHelper.LnTo(pathFigure, x7, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, cd2, point);
			point = DrawHelper.LnTo(pathFigure, r, t);
			point = DrawHelper.LnTo(pathFigure, x10, y3);
			point = DrawHelper.LnTo(pathFigure, r, y4);
			point = DrawHelper.LnTo(pathFigure, x9, y4);
			point = DrawHelper.LnTo(pathFigure, x9, y5);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, 0.0, cd4, point);
			point = DrawHelper.LnTo(pathFigure, x3, b);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, cd4, point);
			point = DrawHelper.LnTo(pathFigure, x2, y4);
			point = DrawHelper.LnTo(pathFigure, l, y4);
			point = DrawHelper.LnTo(pathFigure, wd8, y3);
			DrawHelper.Close(pathFigure);
			point = DrawHelper.MoveTo(pathFigure, x5, arcRadius, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x5, y2);
			point = DrawHelper.MoveTo(pathFigure, x6, y2, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x6, arcRadius);
			point = DrawHelper.MoveTo(pathFigure, x2, y4, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x2, y6);
			point = DrawHelper.MoveTo(pathFigure, x9, y6, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x9, y4);
			pathGeometry.Figures.Add(pathFigure);
			pathElements.PathManager.Add(pathGeometry);
			shapePaths[2] = pathElements;
			pathGeometry = new PathGeometry();
			// The three-path array replaces the geometry's paths as a whole.
			m_shShape.GetGeometry().SetPaths(shapePaths);
		}

		/// <summary>
		/// The defaults are set before SetLoadedAvLstValues, so any value it assigns to adj1 or
		/// adj2 takes precedence.
		/// </summary>
		public BentFrameObject(Shape e)
		{
			m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = Helper.FmlaLiteralValue(16667.0);
			adj2 = Helper.FmlaLiteralValue(50000.0);
			SetLoadedAvLstValues(m_shShape);
		}
	}
}
