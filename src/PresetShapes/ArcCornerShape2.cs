/*
 * Draws a rolled-scroll outline whose curl size is one adjust value pinned to 0–25000 and scaled
 * by the shorter side. CreateGraphicsPaths derives the curl radii and corner offsets, creates or
 * moves the single handle, then builds three paths from the same points: a body path with Normal
 * kind, a DarkenLess path holding only the two curl interiors, and a path with kind None that
 * redraws the outline plus open detail strokes. The handle value is read from loaded values only
 * when the key is present, and stored values are cleared after each run.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	internal class ArcCornerShape2 : NorvoZo.Drawing.ShapeObject
	{
		private double gdAdj;
		private double gdCh;
		private double gdCh2;
		private double gdCh4;
		private double gdX3;
		private double gdX4;
		private double gdX6;
		private double gdX7;
		private double gdX5;
		private double gdY3;
		private double gdY4;

		public ArcCornerShape2(Shape shApplicationShape)
		{
			this.m_shShape = shApplicationShape;
			// Emptying the handle list forces the first CreateGraphicsPaths call into the branch
			// that creates the handle.
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

			this.adj = Helper.FmlaLiteralValue(12500);

			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			// add standard variables
			base.CreateBaseVariables(this.m_shShape);

			// Pinning keeps the curl at most a quarter of the shorter side, the same range the
			// handle gets below.
			gdAdj = Helper.FmlaPinTo(0, adj, 25000);
			// Example with ss = 100000 and the default 12500: ch = 12500, ch2 = 6250, ch4 = 3125,
			// so the curl at each end has outer radius ch2 and inner radius ch4.
			gdCh = Helper.FmlaMultiplyDivide(ss, gdAdj, 100000);
			gdCh2 = Helper.FmlaMultiplyDivide(gdCh, 1, 2);
			gdCh4 = Helper.FmlaMultiplyDivide(gdCh, 1, 4);
			// With the example, x3 = 18750 and x4 = 25000 on the left, while on the right x6 = r −
			// 12500, x7 = r − 6250 and x5 = r − 18750; y3 and y4 sit ch and ch2 above the bottom.
			gdX3 = Helper.FmlaAddSubtract(gdCh, gdCh2, 0);
			gdX4 = Helper.FmlaAddSubtract(gdCh, gdCh, 0);
			gdX6 = Helper.FmlaAddSubtract(r, 0, gdCh);
			gdX7 = Helper.FmlaAddSubtract(r, 0, gdCh2);
			gdX5 = Helper.FmlaAddSubtract(gdX6, 0, gdCh2);
			gdY3 = Helper.FmlaAddSubtract(b, 0, gdCh);
			gdY4 = Helper.FmlaAddSubtract(b, 0, gdCh2);

			ShapeGeometry.AdjustPoint ptLast;
			PathFigure pxPathFigure;
			ShapeGeometry.ShapePath pxPath;
			ShapeGeometry.ShapePath[] paths;
			PathGeometry pathGeometry;

			// AdjustObjects
			if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				AdjustObject adjObject;
				double dValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ? adj : 12500;
				// The handle sits on the left edge at height ch, so dragging it vertically changes
				// the curl size.
				adjObject = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(l / 12700, gdCh / 12700, false), "Adj", 0, 25000, dValue, this.m_shShape, false);
				adjObject.DefaultValue = 12500;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObject);
			}
			else
			{
				this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(l / 12700, gdCh / 12700, false));
			}

			// Clearing the loaded values makes later calls skip the key lookups and only
			// reposition the handle.
			this.m_shShape.GetGeometry().SetAdjustValues(null);

			// graphics paths
			paths = new ShapeGeometry.ShapePath[3];

			// Path 1
			pathGeometry = new PathGeometry();
			pxPathFigure = DrawHelper.PathBegin();
			pxPathFigure = DrawHelper.PathBegin();
			pxPath = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);

			// The first figure traces the whole outline: bottom-left curl, up the left side, the
			// top-left roll, across the top to the top-right roll, down the right side and round
			// the bottom-right corner.
			ptLast = DrawHelper.MoveTo(pxPathFigure, gdCh2, b, pathGeometry, out pxPathFigure);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, cd4, -5400000, ptLast);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdCh2, gdY4);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh4, gdCh4, cd4, -10800000, ptLast);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdCh, gdY3);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdCh, gdCh2);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, cd2, cd4, ptLast);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdX7, t);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, _3cd4, cd2, ptLast);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdX6, gdCh);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdX6, gdY4);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, 0, cd4, ptLast);
			DrawHelper.Close(pxPathFigure);
			// The second figure in the body path is the same small top-left curl that path 2
			// darkens.
			ptLast = DrawHelper.MoveTo(pxPathFigure, gdX4, gdCh2, pathGeometry, out pxPathFigure);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, 0, cd4, ptLast);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh4, gdCh4, cd4, cd2, ptLast);
			DrawHelper.Close(pxPathFigure);

			pathGeometry.Figures.Add(pxPathFigure);
			pxPath.PathManager.Add(pathGeometry);
			paths[0] = pxPath;
			pathGeometry = new PathGeometry();

			// Path 2
			pxPathFigure = DrawHelper.PathBegin();
			// Path 2 holds only the two curl interiors, top-left at x4 and bottom-left at height
			// y4, shaded with the DarkenLess kind.
			pxPath = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);

			ptLast = DrawHelper.MoveTo(pxPathFigure, gdX4, gdCh2, pathGeometry, out pxPathFigure);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, 0, cd4, ptLast);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh4, gdCh4, cd4, cd2, ptLast);
			DrawHelper.Close(pxPathFigure);
			ptLast = DrawHelper.MoveTo(pxPathFigure, gdCh, gdY4, pathGeometry, out pxPathFigure);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, 0, _3cd4, ptLast);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh4, gdCh4, _3cd4, cd2, ptLast);
			DrawHelper.Close(pxPathFigure);

			pathGeometry.Figures.Add(pxPathFigure);
			pxPath.PathManager.Add(pathGeometry);
			paths[1] = pxPath;
			pathGeometry = new PathGeometry();

			// Path 3
			pxPathFigure = DrawHelper.PathBegin();
			// Path 3 repeats the outer outline for stroking, then adds open subpaths; figures
			// started with MoveTo and not closed are the roll edges and fold lines.
			pxPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);

			ptLast = DrawHelper.MoveTo(pxPathFigure, gdCh, gdY3, pathGeometry, out pxPathFigure);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdCh, gdCh2);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, cd2, cd4, ptLast);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdX7, t);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, _3cd4, cd2, ptLast);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdX6, gdCh);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdX6, gdY4);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, 0, cd4, ptLast);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdCh2, b);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, cd4, cd2, ptLast);
			DrawHelper.Close(pxPathFigure);
			// Open stroke around the top-left roll, ending at x4, ch2.
			ptLast = DrawHelper.MoveTo(pxPathFigure, gdX3, t, pathGeometry, out pxPathFigure);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, _3cd4, cd2, ptLast);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh4, gdCh4, cd4, cd2, ptLast);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdX4, gdCh2);
			// Horizontal line under the top roll from x6 across to x3 at height ch.
			ptLast = DrawHelper.MoveTo(pxPathFigure, gdX6, gdCh, pathGeometry, out pxPathFigure);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdX3, gdCh);
			// Inner turn of the bottom-left curl, then the left edge of the outer curl from the
			// bottom back up to y3.
			ptLast = DrawHelper.MoveTo(pxPathFigure, gdCh2, gdY3, pathGeometry, out pxPathFigure);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh4, gdCh4, _3cd4, cd2, ptLast);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdCh, gdY4);
			ptLast = DrawHelper.MoveTo(pxPathFigure, gdCh2, b, pathGeometry, out pxPathFigure);
			ptLast = DrawHelper.ArcTo(pxPathFigure, gdCh2, gdCh2, cd4, -5400000, ptLast);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdCh, gdY3);

			pathGeometry.Figures.Add(pxPathFigure);
			pxPath.PathManager.Add(pathGeometry);
			paths[2] = pxPath;
			pathGeometry = new PathGeometry();

			// set paths
			this.m_shShape.GetGeometry().SetPaths(paths);
		}
	}
}
