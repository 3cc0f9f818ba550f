/*
 * Builds a rectangular frame whose lower edge steps in to a body and ends in a downward arrow
 * point at (hc, b), driven by four adjust values. The constructor empties the handle list, loads
 * literal defaults for adj1 to adj4, then calls SetLoadedAvLstValues. CreateGraphicsPaths pins
 * each value against limits derived from the others. It then creates four handles on the first
 * run, or only moves the existing ones on later runs, clears the stored adjust values, and emits
 * one closed eleven-point path.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Text;
using global::System.Windows;
using global::System.Windows.Media;

using global::NorvoZo.Drawing;
using global::NorvoZo.WPF.Drawing;

using AdjustPoint = global::ShapeGeometry.AdjustPoint;
using AdjustHandle2 = global::ShapeGeometry.AdjustHandle2;
using AdjustHandle3 = global::ShapeGeometry.AdjustHandle3;
using ShapePath = global::ShapeGeometry.ShapePath;
using PathSegmentKind = global::ShapeGeometry.PathSegmentKind;

namespace PresetShapes
{
	/// <summary>
	/// Represents the down arrow callout shape.
	/// </summary>
	internal class CornerFrameShape : ShapeObject
	{
		double wd6x;
		double xArrow;
		double xClockValue;
		double xClock;

		double vert;
		double vertPinned;
		double vertRatio;

		double maxAdj4;
		double adj4Pinned;

		double dxArrow;
		double dxBody;

		double xArrowLeft;
		double xBodyLeft;
		double xBodyRight;
		double xArrowRight;

		double dyArrow;
		double yArrow;
		double yBody;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shape">The shape.</param>
		public CornerFrameShape(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;

			// clear the adjust values
			m_shShape.GetGeometry().GetAdjustHandles().Clear();

			// load adjust values
			adj1 = Helper.FmlaLiteralValue(25000.0);
			adj2 = Helper.FmlaLiteralValue(25000.0);
			adj3 = Helper.FmlaLiteralValue(25000.0);
			adj4 = Helper.FmlaLiteralValue(64977.0);

			SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);

			// define basic variables

			wd6x = Helper.FmlaMultiplyDivide(50000.0, w, ss);

			xArrow = Helper.FmlaPinTo(0.0, adj2, wd6x);

			// Doubling the pinned adj2 to cap adj1, while dxBody divides by 200000 instead of
			// 100000, keeps dxBody at most dxArrow, so the body is never wider than the arrow
			// base.
			xClockValue = Helper.FmlaMultiplyDivide(xArrow, 2, 1);

			xClock = Helper.FmlaPinTo(0.0, adj1, xClockValue);

			// vert caps adj3 so dyArrow is at most h; vertRatio converts that height back to parts
			// of 100000 of h, and maxAdj4 keeps yBody above the arrow base. Example ss = h = 100,
			// adj3 = 25000: dyArrow = 25, maxAdj4 = 75000, so yBody is at most 75, which equals
			// yArrow when b = 100.
			vert = Helper.FmlaMultiplyDivide(100000.0, h, ss);

			vertPinned = Helper.FmlaPinTo(0.0, adj3, vert);

			vertRatio = Helper.FmlaMultiplyDivide(vertPinned, ss, h);

			maxAdj4 = Helper.FmlaAddSubtract(100000.0, 0.0, vertRatio);

			adj4Pinned = Helper.FmlaPinTo(0.0, adj4, maxAdj4);

			dxArrow = Helper.FmlaMultiplyDivide(ss, xArrow, 100000.0);

			dxBody = Helper.FmlaMultiplyDivide(ss, xClock, 200000.0);

			xArrowLeft = Helper.FmlaAddSubtract(hc, 0.0, dxArrow);

			xBodyLeft = Helper.FmlaAddSubtract(hc, 0.0, dxBody);

			xBodyRight = Helper.FmlaAddSubtract(hc, dxBody, 0.0);

			xArrowRight = Helper.FmlaAddSubtract(hc, dxArrow, 0.0);

			dyArrow = Helper.FmlaMultiplyDivide(ss, vertPinned, 100000.0);

			yArrow = Helper.FmlaAddSubtract(b, 0.0, dyArrow);

			yBody = Helper.FmlaMultiplyDivide(h, adj4Pinned, 100000.0);

			ShapePath graphicsPath = null;

			ShapePath[] graphicsPaths;

			PathGeometry pathGeometry;

			// Handles are made only while the list is empty; later runs move them by index, so the
			// creation order 0 to 3 must match the else branch.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				AdjustObject o = null;

				// The start value is the loaded adj value only when the stored adjust values
				// contain that key; otherwise the literal default is used.
				double adjDefaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000.0);

				// Each handle's range repeats the limit used to pin its value: adj1 up to
				// xClockValue, adj2 up to wd6x, adj3 up to vert, adj4 up to maxAdj4.
				o = new AdjustHandle2(new AdjustPoint(xBodyLeft / 12700.0, yArrow / 12700.0, false),
					"Adj1", 0.0, xClockValue, adjDefaultValue, m_shShape, true);

				o.DefaultValue = 25000.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(o);

				adjDefaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000.0);

				o = new AdjustHandle2(new AdjustPoint(xArrowLeft / 12700.0, b / 12700.0, false),
					"Adj2", 0.0, wd6x, adjDefaultValue, m_shShape, true);

				o.DefaultValue = 25000.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(o);

				adjDefaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 25000.0);

				o = new AdjustHandle3(new AdjustPoint(r / 12700.0, yArrow / 12700.0, false),
					"Adj3", 0.0, vert, adjDefaultValue, m_shShape, true);

				o.DefaultValue = 25000.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(o);

				adjDefaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4") ? adj4 : 64977.0);

				o = new AdjustHandle3(new AdjustPoint(l / 12700.0, yBody / 12700.0, false),
					"Adj4", 0.0, maxAdj4, adjDefaultValue, m_shShape, false);

				o.DefaultValue = 64977.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(o);
			}
			else
			{
				// Positions use the same divisor as at creation, so moved handles land where new
				// ones would.
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(xBodyLeft / 12700.0, yArrow / 12700.0, false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(xArrowLeft / 12700.0, b / 12700.0, false));
				m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new AdjustPoint(r / 12700.0, yArrow / 12700.0, false));
				m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new AdjustPoint(l / 12700.0, yBody / 12700.0, false));
			}

			// clear the reset parameter property
			m_shShape.GetGeometry().SetAdjustValues(null);

			graphicsPaths = new ShapePath[1];

			pathGeometry = new PathGeometry();

			// define the figures
			PathFigure figure = DrawHelper.PathBegin();

			figure = DrawHelper.PathBegin();

			graphicsPath = new ShapePath(true, PathSegmentKind.Normal);

			// Traces clockwise from the top-left corner: top edge, right side down to yBody, in to
			// the body, down to yArrow, out to the arrow's right point, then the tip at (hc, b),
			// and the mirror of those steps back up the left side.
			DrawHelper.MoveTo(figure, l, t, pathGeometry, out figure);
			DrawHelper.LnTo(figure, r, t);
			DrawHelper.LnTo(figure, r, yBody);

			DrawHelper.LnTo(figure, xBodyRight, yBody);
			DrawHelper.LnTo(figure, xBodyRight, yArrow);
			DrawHelper.LnTo(figure, xArrowRight, yArrow);

			DrawHelper.LnTo(figure, hc, b);
			DrawHelper.LnTo(figure, xArrowLeft, yArrow);
			DrawHelper.LnTo(figure, xBodyLeft, yArrow);
			DrawHelper.LnTo(figure, xBodyLeft, yBody);
			DrawHelper.LnTo(figure, l, yBody);

			DrawHelper.Close(figure);

			pathGeometry.Figures.Add(figure);
			graphicsPath.PathManager.Add(pathGeometry);

			graphicsPaths[0] = graphicsPath;

			m_shShape.GetGeometry().SetPaths(graphicsPaths);
		}
	}
}
