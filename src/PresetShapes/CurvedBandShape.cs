/*
 * Draws a band whose top and bottom edges are cubic Bézier waves, with adj1 setting wave depth as
 * a fraction of the height and adj2 shifting the ends of the edges horizontally.
 * CreateGraphicsPaths pins both values, derives control points and end points for both edges,
 * creates or repositions two handles, and emits one closed figure: top curve left to right, a line
 * down the right end, bottom curve right to left, and close. As in the other shapes, handle values
 * come from loaded values only when the key is present, and stored values are cleared afterwards.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	internal class CurvedBandShape : NorvoZo.Drawing.ShapeObject
	{
		private double gdA1;
		private double gdA2;
		private double gdY1;
		private double gdDy2;
		private double gdY2;
		private double gdY3;
		private double gdY4;
		private double gdY5;
		private double gdY6;
		private double gdDx1;
		private double gdOf2;
		private double gdAbsDx1;
		private double gdDx2;
		private double gdX2;
		private double gdDx5;
		private double gdX5;
		private double gdDx3;
		private double gdX3;
		private double gdX4;
		private double gdX6;
		private double gdX10;
		private double gdX7;
		private double gdX8;
		private double gdX9;
		private double gdXAdj;
		private double gdXAdj2;
		private double gdLeft;
		private double gdRight;
		private double gdDoubleY1;
		private double gdBottomInset;

		public CurvedBandShape(Shape shApplicationShape)
		{
			this.m_shShape = shApplicationShape;
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

			this.adj1 = Helper.FmlaLiteralValue(12500);
			this.adj2 = Helper.FmlaLiteralValue(0);

			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			// add standard variables
			base.CreateBaseVariables(this.m_shShape);

			// adj1 is limited to 0–20000 (up to 20% of the height) and adj2 to −10000–10000,
			// matching the handle ranges below.
			gdA1 = Helper.FmlaPinTo(0, adj1, 20000);
			gdA2 = Helper.FmlaPinTo(-10000, adj2, 10000);
			gdY1 = Helper.FmlaMultiplyDivide(h, gdA1, 100000);
			// Control points lie 10/3 of y1 above and below the edge line; with h = 100000 and the
			// default 12500, y1 = 12500, dy2 ≈ 41667, y2 ≈ −29167, y3 ≈ 54167, and the bottom edge
			// at y4 = 87500.
			gdDy2 = Helper.FmlaMultiplyDivide(gdY1, 10, 3);
			gdY2 = Helper.FmlaAddSubtract(gdY1, 0, gdDy2);
			gdY3 = Helper.FmlaAddSubtract(gdY1, gdDy2, 0);
			gdY4 = Helper.FmlaAddSubtract(b, 0, gdY1);
			gdY5 = Helper.FmlaAddSubtract(gdY4, 0, gdDy2);
			gdY6 = Helper.FmlaAddSubtract(gdY4, gdDy2, 0);
			// of2 is twice dx1; with w = 100000 and adj2 = 5000, dx1 = 5000 and of2 = 10000.
			gdDx1 = Helper.FmlaMultiplyDivide(w, gdA2, 100000);
			gdOf2 = Helper.FmlaMultiplyDivide(w, gdA2, 50000);
			gdAbsDx1 = Helper.FmlaAbsoluteValue(gdDx1);
			// A positive of2 goes to dx5, pulling the top edge's right end and the bottom edge's
			// left end inward; a negative one goes to dx2, moving the top's left end and the
			// bottom's right end inward, since subtracting a negative value moves the point right.
			gdDx2 = Helper.FmlaIfElse(gdOf2, 0, gdOf2);
			gdX2 = Helper.FmlaAddSubtract(l, 0, gdDx2);
			gdDx5 = Helper.FmlaIfElse(gdOf2, gdOf2, 0);
			gdX5 = Helper.FmlaAddSubtract(r, 0, gdDx5);
			// dx3 is a third of (dx2 + x5), so x3 and x4 split the top edge into thirds; with adj2
			// = 0 and w = 100000, x3 ≈ 33333 and x4 ≈ 66667.
			gdDx3 = Helper.FmlaAddDivide(gdDx2, gdX5, 3);
			gdX3 = Helper.FmlaAddSubtract(gdX2, gdDx3, 0);
			gdX4 = Helper.FmlaAddDivide(gdX3, gdX5, 2);
			gdX6 = Helper.FmlaAddSubtract(l, gdDx5, 0);
			gdX10 = Helper.FmlaAddSubtract(r, gdDx2, 0);
			gdX7 = Helper.FmlaAddSubtract(gdX6, gdDx3, 0);
			gdX8 = Helper.FmlaAddDivide(gdX7, gdX10, 2);
			gdX9 = Helper.FmlaAddSubtract(r, 0, gdAbsDx1);
			gdXAdj = Helper.FmlaAddSubtract(hc, gdDx1, 0);
			gdXAdj2 = Helper.FmlaAddSubtract(hc, 0, gdDx1);
			// The innermost ends of the two edges bound the horizontal span they share, and the
			// bottom inset sits two wave depths above the bottom.
			gdLeft = Helper.FmlaMaximumValue(gdX2, gdX6);
			gdRight = Helper.FmlaMinimumValue(gdX5, gdX10);
			gdDoubleY1 = Helper.FmlaMultiplyDivide(h, gdA1, 50000);
			gdBottomInset = Helper.FmlaAddSubtract(b, 0, gdDoubleY1);

			PathFigure pxPathFigure;
			ShapeGeometry.ShapePath pxPath;
			ShapeGeometry.ShapePath[] paths;
			PathGeometry pathGeometry;

			// AdjustObjects
			if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				AdjustObject adjObject;
				double dValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : 12500;
				// The first handle sits on the left edge at the top-edge height y1.
				adjObject = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(l / 12700, gdY1 / 12700, false), "Adj1", 0, 20000, dValue, this.m_shShape, false);
				adjObject.DefaultValue = 12500;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObject);

				dValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : 0;
				// The second handle sits on the bottom edge, offset dx1 from the centre, so
				// horizontal drags change adj2.
				adjObject = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(gdXAdj / 12700, b / 12700, false), "Adj2", -10000, 10000, dValue, this.m_shShape, false);
				adjObject.DefaultValue = 0;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObject);
			}
			else
			{
				this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(l / 12700, gdY1 / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(gdXAdj / 12700, b / 12700, false));
			}

			this.m_shShape.GetGeometry().SetAdjustValues(null);

			// graphics paths
			paths = new ShapeGeometry.ShapePath[1];

			// generate path
			pathGeometry = new PathGeometry();
			pxPathFigure = DrawHelper.PathBegin();
			pxPathFigure = DrawHelper.PathBegin();
			pxPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

			// The top edge runs from x2 to x5 with control points above then below it, forming an
			// S-shaped wave.
			DrawHelper.MoveTo(pxPathFigure, gdX2, gdY1, pathGeometry, out pxPathFigure);
			ipt2 = new ShapeGeometry.AdjustPoint(gdX3, gdY2, true);
			ipt3 = new ShapeGeometry.AdjustPoint(gdX4, gdY3, true);
			ipt4 = new ShapeGeometry.AdjustPoint(gdX5, gdY1, true);
			DrawHelper.CubicBezTo(pxPathFigure, ipt2, ipt3, ipt4);
			// The right end drops straight to the bottom edge, whose curve mirrors the top one,
			// running back to x6 with control points below then above.
			DrawHelper.LnTo(pxPathFigure, gdX10, gdY4);
			ipt2 = new ShapeGeometry.AdjustPoint(gdX8, gdY6, true);
			ipt3 = new ShapeGeometry.AdjustPoint(gdX7, gdY5, true);
			ipt4 = new ShapeGeometry.AdjustPoint(gdX6, gdY4, true);
			DrawHelper.CubicBezTo(pxPathFigure, ipt2, ipt3, ipt4);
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
