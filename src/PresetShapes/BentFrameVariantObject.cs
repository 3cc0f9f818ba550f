/*
 * Builds the paths and two handles for the variant of the bent-frame preset shape that is mirrored
 * vertically, with its folded flaps along the bottom edge and the band rising to the top. The
 * constructor clears handles, seeds adj1 and adj2 with defaults, and applies the loaded values.
 * CreateGraphicsPaths computes guides measured up from b, then creates or repositions the handles.
 * Finally, it stores three paths on the geometry: a filled outline, darkened flap interiors, and a
 * stroked outline with fold lines.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace PresetShapes
{
	internal class BentFrameVariantObject : ShapeObject
	{
		internal override void CreateGraphicsPaths()
		{
			// Every inherited value used below (l, t, r, b, w, h, hc, wd8, wd32 and the angle
			// constants) is read only after this call.
			base.CreateBaseVariables(m_shShape);
			// Both values are pinned into the same ranges the handles allow, so the drawing cannot
			// exceed what dragging permits.
			double pinnedAdj1 = Helper.FmlaPinTo(0.0, adj1, 33333.0);
			double pinnedAdj2 = Helper.FmlaPinTo(25000.0, adj2, 75000.0);
			double x10 = Helper.FmlaAddSubtract(r, 0.0, wd8);
			double halfWidth = Helper.FmlaMultiplyDivide(w, pinnedAdj2, 200000.0);
			double x2 = Helper.FmlaAddSubtract(hc, 0.0, halfWidth);
			double x9 = Helper.FmlaAddSubtract(hc, halfWidth, 0.0);
			double x3 = Helper.FmlaAddSubtract(x2, wd32, 0.0);
			double x8 = Helper.FmlaAddSubtract(x9, 0.0, wd32);
			double x5 = Helper.FmlaAddSubtract(x2, wd8, 0.0);
			double x6 = Helper.FmlaAddSubtract(x9, 0.0, wd8);
			double x4 = Helper.FmlaAddSubtract(x5, 0.0, wd32);
			double x7 = Helper.FmlaAddSubtract(x6, wd32, 0.0);
			// The vertical guides here are offsets subtracted from b, unlike the top-edge shape,
			// which measures them from zero.
			double dy1 = Helper.FmlaMultiplyDivide(h, pinnedAdj1, 200000.0);
			double y1 = Helper.FmlaAddSubtract(b, 0.0, dy1);
			double dy2 = Helper.FmlaMultiplyDivide(h, pinnedAdj1, 100000.0);
			// With t = 0, b = h = 1200000 and adj1 = 16667: dy2 = 200004, so y2 = 999996, y4 =
			// 200004 and y3 = (200004 + 1200000) / 2 = 700002.
			double y2 = Helper.FmlaAddSubtract(b, 0.0, dy2);
			double y4 = Helper.FmlaAddSubtract(t, dy2, 0.0);
			// y3 is the true midpoint between y4 and b, and it is the tip height of the side
			// notches.
			double y3 = Helper.FmlaAddDivide(y4, b, 2.0);
			// With the same numbers, arcRadius = 50001, y6 = 1149999 and y7 = y1 - 50001 =
			// 1049997.
			double arcRadius = Helper.FmlaMultiplyDivide(h, pinnedAdj1, 400000.0);
			double y6 = Helper.FmlaAddSubtract(b, 0.0, arcRadius);
			double y7 = Helper.FmlaAddSubtract(y1, 0.0, arcRadius);
			// Handles are created once after construction; later calls only move them to the
			// recomputed guide points.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				double adjustValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : 16667.0;
				// Unlike the top-edge shape, this Adj1 handle is constructed with true as its last
				// argument.
				AdjustObject adjustObject = new AdjustHandle3(new AdjustPoint(hc / 12700.0, y2 / 12700.0, false), "Adj1", 0.0, 33333.0, adjustValue, m_shShape, true);
				adjustObject.DefaultValue = 16667.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObject);
				adjustValue = ((m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : 50000.0);
				// The Adj2 handle sits on the bottom edge b at x2, mirroring the top-edge
				// placement.
				adjustObject = new AdjustHandle2(new AdjustPoint(x2 / 12700.0, b / 12700.0, false), "Adj2", 25000.0, 75000.0, adjustValue, m_shShape, true);
				adjustObject.DefaultValue = 50000.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObject);
			}
			else
			{
				// These indexes assume the creation order above: Adj1 first, then Adj2.
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(hc / 12700.0, y2 / 12700.0, false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(x2 / 12700.0, b / 12700.0, false));
			}
			// Clearing the loaded values makes any later re-creation of the handles use the 16667
			// and 50000 defaults.
			m_shShape.GetGeometry().SetAdjustValues(null);
			ShapePath[] shapePaths = new ShapePath[3];
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure pathFigure = DrawHelper.PathBegin();
			pathFigure = DrawHelper.PathBegin();
			ShapePath pathElements = new ShapePath(false, PathSegmentKind.Normal);
			// The outline starts at the bottom-left corner and follows the flaps along b before
			// going up to y4 and across the top band.
			AdjustPoint point = DrawHelper.MoveTo(pathFigure, l, b, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x4, b);
			// ArcTo takes the point returned by the previous step as its start, so each arc
			// depends on the segment before it.
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, -10800000.0, point);
			point = DrawHelper.LnTo(pathFigure, x3, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, cd2, point);
			point = DrawHelper.LnTo(pathFigure, x8, y2);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, cd2, point);
			point = DrawHelper.LnTo(pathFigure, x7, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, -10800000.0, point);
			point = DrawHelper.LnTo(pathFigure, r, b);
			point = DrawHelper.LnTo(pathFigure, x10, y3);
			point = DrawHelper.LnTo(pathFigure, r, y4);
			point = DrawHelper.LnTo(pathFigure, x9, y4);
			point = DrawHelper.LnTo(pathFigure, x9, arcRadius);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, 0.0, -5400000.0, point);
			point = DrawHelper.LnTo(pathFigure, x3, t);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, -5400000.0, point);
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
			// These are the two flap interiors, each closed separately, drawn with
			// PathSegmentKind.DarkenLess.
			point = DrawHelper.MoveTo(pathFigure, x5, y6, pathGeometry, out pathFigure);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, 0.0, -5400000.0, point);
			point = DrawHelper.LnTo(pathFigure, x3, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, cd2, point);
			point = DrawHelper.LnTo(pathFigure, x5, y2);
			DrawHelper.Close(pathFigure);
			point = DrawHelper.MoveTo(pathFigure, x6, y6, pathGeometry, out pathFigure);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd2, cd4, point);
			point = DrawHelper.LnTo(pathFigure, x8, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, -10800000.0, point);
			point = DrawHelper.LnTo(pathFigure, x6, y2);
			DrawHelper.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			pathElements.PathManager.Add(pathGeometry);
			shapePaths[1] = pathElements;
			pathGeometry = new PathGeometry();
			pathFigure = DrawHelper.PathBegin();
			// This stroke-only path traces the outline in a different order than path 0.
			pathElements = new ShapePath(true, PathSegmentKind.None);
			point = DrawHelper.MoveTo(pathFigure, l, b, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, wd8, y3);
			point = DrawHelper.LnTo(pathFigure, l, y4);
			point = DrawHelper.LnTo(pathFigure, x2, y4);
			point = DrawHelper.LnTo(pathFigure, x2, arcRadius);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd2, cd4, point);
			point = DrawHelper.LnTo(pathFigure, x8, t);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, cd4, point);
			point = DrawHelper.LnTo(pathFigure, x9, y4);
			point = DrawHelper.LnTo(pathFigure, x9, y4);
			point = DrawHelper.LnTo(pathFigure, r, y4);
			point = DrawHelper.LnTo(pathFigure, x10, y3);
			point = DrawHelper.LnTo(pathFigure, r, b);
			point = DrawHelper.LnTo(pathFigure, x7, b);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, cd2, point);
			point = DrawHelper.LnTo(pathFigure, x8, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, cd4, -10800000.0, point);
			point = DrawHelper.LnTo(pathFigure, x3, y2);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, -10800000.0, point);
			point = DrawHelper.LnTo(pathFigure, x4, y1);
			point = DrawHelper.ArcTo(pathFigure, wd32, arcRadius, _3cd4, cd2, point);
			DrawHelper.Close(pathFigure);
			// The four open strokes are the flap fold lines: x5 and x6 between y2 and y6, and x2
			// and x9 between y4 and y7.
			point = DrawHelper.MoveTo(pathFigure, x5, y2, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x5, y6);
			point = DrawHelper.MoveTo(pathFigure, x6, y6, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x6, y2);
			point = DrawHelper.MoveTo(pathFigure, x2, y7, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x2, y4);
			point = DrawHelper.MoveTo(pathFigure, x9, y4, pathGeometry, out pathFigure);
			point = DrawHelper.LnTo(pathFigure, x9, y7);
			pathGeometry.Figures.Add(pathFigure);
			pathElements.PathManager.Add(pathGeometry);
			shapePaths[2] = pathElements;
			pathGeometry = new PathGeometry();
			// This assignment replaces the geometry's whole path set.
			m_shShape.GetGeometry().SetPaths(shapePaths);
		}

		/// <summary>
		/// SetLoadedAvLstValues runs after the defaults are assigned, so loaded values override
		/// them.
		/// </summary>
		public BentFrameVariantObject(Shape e)
		{
			m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = Helper.FmlaLiteralValue(16667.0);
			adj2 = Helper.FmlaLiteralValue(50000.0);
			SetLoadedAvLstValues(m_shShape);
		}
	}
}
