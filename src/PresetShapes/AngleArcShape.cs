/*
 * Builds the outline of an ellipse with a pointed tail, whose tip is placed by two adjust values
 * taken as fractions of the width and height from the centre. CreateGraphicsPaths first runs a
 * fixed chain of guide formulas from the base bounding-box variables, then creates or moves the
 * two drag handles, and finally emits one closed figure: tip, line to the ellipse, arc around the
 * ellipse, close. Angles use 60000ths of a degree, so 21600000 is a full turn, and coordinates are
 * divided by 12700 to turn EMUs into points for the handles.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	internal class AngleArcShape : NorvoZo.Drawing.ShapeObject
	{
		private double gdDxPos;
		private double gdDyPos;
		private double gdXPos;
		private double gdYPos;
		private double gdSdx;
		private double gdSdy;
		private double gdPang;
		private double gdStAng;
		private double gdEnAng;
		private double gdDx1;
		private double gdDy1;
		private double gdX1;
		private double gdY1;
		private double gdDx2;
		private double gdDy2;
		private double gdX2;
		private double gdY2;
		private double gdStAng1;
		private double gdEnAng1;
		private double gdSwAng1;
		private double gdSwAng2;
		private double gdSwAng;
		private double gdIdx;
		private double gdIdy;
		private double gdIl;
		private double gdIr;
		private double gdIt;
		private double gdIb;

		public AngleArcShape(Shape shApplicationShape)
		{
			// Clearing the handles here guarantees that the first CreateGraphicsPaths call finds a
			// count of zero and builds fresh handles.
			this.m_shShape = shApplicationShape;
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

			// Defaults put the tip 20.833% of the width left of centre and 62.5% of the height
			// below it; SetLoadedAvLstValues is called only after these are assigned.
			this.adj1 = Helper.FmlaLiteralValue(-20833);
			this.adj2 = Helper.FmlaLiteralValue(62500);

			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			// add standard variables
			base.CreateBaseVariables(this.m_shShape);

			// Tip offset from the centre, e.g. w = h = 100000 with the defaults gives dx = -20833
			// and dy = 62500, so the tip lies below the bounding box.
			gdDxPos = Helper.FmlaMultiplyDivide(w, adj1, 100000);
			gdDyPos = Helper.FmlaMultiplyDivide(h, adj2, 100000);
			gdXPos = Helper.FmlaAddSubtract(hc, gdDxPos, 0);
			gdYPos = Helper.FmlaAddSubtract(vc, gdDyPos, 0);
			// Multiplying dx by h and dy by w scales both by w·h, so the arctangent gives the
			// tip's direction as if the ellipse were a circle.
			gdSdx = Helper.FmlaMultiplyDivide(gdDxPos, h, 1);
			gdSdy = Helper.FmlaMultiplyDivide(gdDyPos, w, 1);
			gdPang = Helper.FmlaArcTan(gdSdx, gdSdy);
			// The base of the tail spans 660000 (11°) on each side of the tip direction; with the
			// example the tip direction is about 108°, giving about 119° and 97°.
			gdStAng = Helper.FmlaAddSubtract(gdPang, 660000, 0);
			gdEnAng = Helper.FmlaAddSubtract(gdPang, 0, 660000);
			gdDx1 = Helper.FmlaCosine(wd2, gdStAng);
			gdDy1 = Helper.FmlaSine(hd2, gdStAng);
			gdX1 = Helper.FmlaAddSubtract(hc, gdDx1, 0);
			gdY1 = Helper.FmlaAddSubtract(vc, gdDy1, 0);
			gdDx2 = Helper.FmlaCosine(wd2, gdEnAng);
			gdDy2 = Helper.FmlaSine(hd2, gdEnAng);
			gdX2 = Helper.FmlaAddSubtract(hc, gdDx2, 0);
			gdY2 = Helper.FmlaAddSubtract(vc, gdDy2, 0);
			// These are the actual angles of the two base points on the stretched ellipse, which
			// the arc needs as its start and end rather than the parametric angles used to place
			// them.
			gdStAng1 = Helper.FmlaArcTan(gdDx1, gdDy1);
			gdEnAng1 = Helper.FmlaArcTan(gdDx2, gdDy2);
			// A positive difference is used as is, otherwise a full turn is added; since the end
			// lies 22° before the start, the example sweeps about 338°, going the long way round
			// and leaving the gap toward the tip.
			gdSwAng1 = Helper.FmlaAddSubtract(gdEnAng1, 0, gdStAng1);
			gdSwAng2 = Helper.FmlaAddSubtract(gdSwAng1, 21600000, 0);
			gdSwAng = Helper.FmlaIfElse(gdSwAng1, gdSwAng1, gdSwAng2);
			// Points at 45° on the ellipse give a rectangle inscribed in it, centred on hc and vc.
			gdIdx = Helper.FmlaCosine(wd2, 2700000);
			gdIdy = Helper.FmlaSine(hd2, 2700000);
			gdIl = Helper.FmlaAddSubtract(hc, 0, gdIdx);
			gdIr = Helper.FmlaAddSubtract(hc, gdIdx, 0);
			gdIt = Helper.FmlaAddSubtract(vc, 0, gdIdy);
			gdIb = Helper.FmlaAddSubtract(vc, gdIdy, 0);

			ShapeGeometry.AdjustPoint ptLast;
			PathFigure pxPathFigure;
			ShapeGeometry.ShapePath pxPath;
			ShapeGeometry.ShapePath[] paths;
			PathGeometry pathGeometry;

			// AdjustObjects
			if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				AdjustObject adjObject;
				// A stored value for the key means the loaded adj1 is used; with no stored values
				// the handle starts at the literal default even if adj1 differs.
				double dValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : -20833;
				adjObject = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(gdXPos / 12700, gdYPos / 12700, false), "Adj1", -2147483647, 2147483647, dValue, this.m_shShape, false);
				adjObject.DefaultValue = -20833;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObject);

				dValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : 62500;
				// Both handles start at the same point, the tip, one per adjust value.
				adjObject = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(gdXPos / 12700, gdYPos / 12700, false), "Adj2", -2147483647, 2147483647, dValue, this.m_shShape, false);
				adjObject.DefaultValue = 62500;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObject);
			}
			else
			{
				// Later calls only move the existing handles to the recomputed tip, keeping
				// whatever state they hold.
				this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(gdXPos / 12700, gdYPos / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(gdXPos / 12700, gdYPos / 12700, false));
			}

			// Clearing the stored values means the key checks above find nothing on any later
			// call.
			this.m_shShape.GetGeometry().SetAdjustValues(null);

			// graphics paths
			paths = new ShapeGeometry.ShapePath[1];

			// generate path
			pathGeometry = new PathGeometry();
			pxPathFigure = DrawHelper.PathBegin();
			pxPathFigure = DrawHelper.PathBegin();
			pxPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

			// Start at the tip, run to the first base point, sweep the arc to the second base
			// point, and close back to the tip to form the tail's second side.
			ptLast = DrawHelper.MoveTo(pxPathFigure, gdXPos, gdYPos, pathGeometry, out pxPathFigure);
			ptLast = DrawHelper.LnTo(pxPathFigure, gdX1, gdY1);
			ptLast = DrawHelper.ArcTo(pxPathFigure, wd2, hd2, gdStAng1, gdSwAng, ptLast);
			DrawHelper.Close(pxPathFigure);

			// add figures
			pathGeometry.Figures.Add(pxPathFigure);
			pxPath.PathManager.Add(pathGeometry);
			paths[0] = pxPath;
			pathGeometry = new PathGeometry();

			// set paths
			this.m_shShape.GetGeometry().SetPaths(paths);
		}
	}
}
