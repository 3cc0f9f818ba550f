/*
 * Builds a ribbon whose top and bottom edges follow one parabola of height dyBand. It has a center
 * band whose width is set by adj2, fold edges wd8 inside that band, and notched tails at both
 * ends. adj1 sets the total drop dyTotal, adj2 the center width and adj3 the band thickness, each
 * pinned before use. CreateGraphicsPaths creates or repositions three handles and clears the
 * stored adjust values. It then fills three paths: the ribbon body, a DarkenLess region behind the
 * center, and a None-kind path holding the contour plus four edge lines.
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
	/// Represents the ribbon shape.
	/// </summary>
	internal class RibbonShape : ShapeObject
	{
		double adjPinned1;
		double adjPinned2;
		double adjRemainder;
		double adjRemainderHalf;
		double adjDifference;
		double minAdj3;
		double adjPinned3;

		double dxCenter;
		double xCenterLeft;
		double xFoldLeft;
		double xFoldRight;
		double xCenterRight;
		double xTailRight;

		double dyBand;
		double curveFactor;

		double foldSquare;
		double foldRest;
		double yFoldCurve;

		double xOuterMid;
		double yOuterMid;
		double xOuterMidRight;

		double dyTotal;
		double dyGap;

		double centerSquare;
		double centerRest;
		double yCenterCurve;
		double yCenterCurveLow;

		double centerBase;
		double centerTop;
		double yCenterCtrl;

		double yBottomBase;
		double dyTail;
		double yTail;

		double yCenterBottom;
		double yCenterBottomLow;

		double xInnerMid;
		double yInnerMid;
		double yInnerMidBottom;
		double xInnerMidRight;

		double yCenterCtrlBottom;

		double yFoldTop;
		double yFoldCtrl;

		double yBandBottom;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shape">The shape.</param>
		public RibbonShape(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;

			// clear the adjust values
			m_shShape.GetGeometry().GetAdjustHandles().Clear();

			// load adjust values
			adj1 = Helper.FmlaLiteralValue(25000.0);
			adj2 = Helper.FmlaLiteralValue(50000.0);
			adj3 = Helper.FmlaLiteralValue(12500.0);

			SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			CreateBaseVariables(m_shShape);

			// formula values

			adjPinned1 = Helper.FmlaPinTo(0.0, adj1, 100000.0);

			adjPinned2 = Helper.FmlaPinTo(25000.0, adj2, 75000.0);

			adjRemainder = Helper.FmlaAddSubtract(100000.0, 0.0, adjPinned1);

			adjRemainderHalf = Helper.FmlaMultiplyDivide(adjRemainder, 1.0, 2.0);

			adjDifference = Helper.FmlaAddSubtract(adjPinned1, 0.0, adjRemainderHalf);

			minAdj3 = Helper.FmlaMaximumValue(0.0, adjDifference);

			adjPinned3 = Helper.FmlaPinTo(minAdj3, adj3, adjPinned1);

			// dxCenter is half the center width, w*adj2/200000; with w = 800 and adj2 = 50000 it
			// is 200, so the band spans hc - 200 to hc + 200. Right-side x values below are r
			// minus their left counterparts.
			dxCenter = Helper.FmlaMultiplyDivide(w, adjPinned2, 200000.0);

			xCenterLeft = Helper.FmlaAddSubtract(hc, 0.0, dxCenter);

			xFoldLeft = Helper.FmlaAddSubtract(xCenterLeft, wd8, 0.0);

			xFoldRight = Helper.FmlaAddSubtract(r, 0.0, xFoldLeft);

			xCenterRight = Helper.FmlaAddSubtract(r, 0.0, xCenterLeft);

			xTailRight = Helper.FmlaAddSubtract(r, 0.0, wd8);

			dyBand = Helper.FmlaMultiplyDivide(h, adjPinned3, 100000.0);

			// curveFactor*(x - x*x/w) equals 4*dyBand*x*(w - x)/w², a parabola that is 0 at x = 0
			// and x = w and reaches dyBand at x = w/2. yFoldCurve and yCenterCurve are its values
			// at the fold and center edges.
			curveFactor = Helper.FmlaMultiplyDivide(4.0, dyBand, w);

			foldSquare = Helper.FmlaMultiplyDivide(xFoldLeft, xFoldLeft, w);

			foldRest = Helper.FmlaAddSubtract(xFoldLeft, 0.0, foldSquare);

			yFoldCurve = Helper.FmlaMultiplyDivide(curveFactor, foldRest, 1.0);

			// A quadratic Bézier from (0, 0) to (x, p(x)) with control (x/2, curveFactor*x/2) sits
			// at the meeting point of the parabola's two end tangents, so the curves using
			// xOuterMid and xInnerMid follow it exactly.
			xOuterMid = Helper.FmlaMultiplyDivide(xFoldLeft, 1.0, 2.0);

			yOuterMid = Helper.FmlaMultiplyDivide(curveFactor, xOuterMid, 1.0);

			xOuterMidRight = Helper.FmlaAddSubtract(r, 0.0, xOuterMid);

			// dyTotal is the drop set by adj1, and dyGap is its part beyond the band thickness;
			// adding dyGap shifts parabola points down to the lowered center band.
			dyTotal = Helper.FmlaMultiplyDivide(h, adjPinned1, 100000.0);

			dyGap = Helper.FmlaAddSubtract(dyTotal, 0.0, dyBand);

			centerSquare = Helper.FmlaMultiplyDivide(xCenterLeft, xCenterLeft, w);

			centerRest = Helper.FmlaAddSubtract(xCenterLeft, 0.0, centerSquare);

			yCenterCurve = Helper.FmlaMultiplyDivide(curveFactor, centerRest, 1.0);

			yCenterCurveLow = Helper.FmlaAddSubtract(yCenterCurve, dyGap, 0.0);

			// These steps give yCenterCtrl = 2*dyBand + dyGap - yCenterCurve, so the center Bézier
			// between the two yCenterCurveLow points passes through (hc, dyTotal) at its midpoint,
			// where the Adj1 handle sits.
			centerBase = Helper.FmlaAddSubtract(dyBand, dyGap, yCenterCurveLow);

			centerTop = Helper.FmlaAddSubtract(centerBase, dyBand, 0.0);

			yCenterCtrl = Helper.FmlaAddSubtract(centerTop, dyGap, 0.0);

			// Adding yBottomBase to the top-edge values yields the bottom edge, a copy of the top
			// shifted down by b - dyTotal.
			yBottomBase = Helper.FmlaAddSubtract(b, 0.0, dyTotal);

			// dyTail is seven eighths of dyBand and is combined with yBottomBase to place the tail
			// notch points at (wd8, yTail) and (xTailRight, yTail).
			dyTail = Helper.FmlaMultiplyDivide(dyBand, 14.0, 16.0);

			yTail = Helper.FmlaAddDivide(dyTail, yBottomBase, 2.0);

			yCenterBottom = Helper.FmlaAddSubtract(yCenterCurve, yBottomBase, 0.0);

			yCenterBottomLow = Helper.FmlaAddSubtract(yCenterCurveLow, yBottomBase, 0.0);

			xInnerMid = Helper.FmlaMultiplyDivide(xCenterLeft, 1.0, 2.0);

			yInnerMid = Helper.FmlaMultiplyDivide(curveFactor, xInnerMid, 1.0);

			yInnerMidBottom = Helper.FmlaAddSubtract(yInnerMid, yBottomBase, 0.0);

			xInnerMidRight = Helper.FmlaAddSubtract(r, 0.0, xInnerMid);

			yCenterCtrlBottom = Helper.FmlaAddSubtract(yCenterCtrl, yBottomBase, 0.0);

			// yFoldCtrl = 2*dyTotal - yFoldTop, so the Bézier between the two yFoldTop points also
			// passes through (hc, dyTotal) at its midpoint.
			yFoldTop = Helper.FmlaAddSubtract(yFoldCurve, dyGap, 0.0);

			yFoldCtrl = Helper.FmlaAddSubtract(dyTotal, dyTotal, yFoldTop);

			// Places the Adj3 handle one band thickness above b on the left edge.
			yBandBottom = Helper.FmlaAddSubtract(b, 0.0, dyBand);

			// adjustment values

			ShapePath graphicsPath = null;

			// Handles are made only while the list is empty and moved by index otherwise; the Adj3
			// range minAdj3..adjPinned1 is passed only at creation, and the else branch updates
			// positions only.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				AdjustObject o = null;

				// Loaded values serve as start values only when the stored adjust values contain
				// the key; otherwise the literal defaults apply.
				double adjDefaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000.0);

				o = new AdjustHandle3(new AdjustPoint(hc / 12700.0, dyTotal / 12700.0, false),
					"Adj1", 0.0, 100000.0, adjDefaultValue, m_shShape, false);

				o.DefaultValue = 25000.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(o);

				adjDefaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 50000.0);

				o = new AdjustHandle2(new AdjustPoint(xCenterLeft / 12700.0, b / 12700.0, false),
					"Adj2", 25000.0, 75000.0, adjDefaultValue, m_shShape, true);

				o.DefaultValue = 50000.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(o);

				adjDefaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 12500.0);

				o = new AdjustHandle3(new AdjustPoint(l / 12700.0, yBandBottom / 12700.0, false),
					"Adj3", minAdj3, adjPinned1, adjDefaultValue, m_shShape, true);

				o.DefaultValue = 12500.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(o);
			}
			else
			{
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(hc / 12700.0, dyTotal / 12700.0, false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(xCenterLeft / 12700.0, b / 12700.0, false));
				m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new AdjustPoint(l / 12700.0, yBandBottom / 12700.0, false));
			}

			// clear the reset parameter property
			m_shShape.GetGeometry().SetAdjustValues(null);

			// Slot 0 holds the ribbon body, slot 1 the DarkenLess region, slot 2 the outline with
			// edge lines.
			ShapePath[] graphicsPaths = new ShapePath[3];

			PathGeometry pathGeometry = new PathGeometry();

			// define the figures
			PathFigure figure = DrawHelper.PathBegin();

			figure = DrawHelper.PathBegin();

			graphicsPath = new ShapePath(false, PathSegmentKind.Normal);

			// Clockwise trace: curve to the left fold, out to the center edge lowered by dyGap,
			// across the center curve, back to the right fold, curve to the top-right corner, in
			// to the right notch, down to yBottomBase, then the bottom curves mirrored back to the
			// left notch.
			DrawHelper.MoveTo(figure, l, t, pathGeometry, out figure);

			AdjustPoint iPt2 = new AdjustPoint(xOuterMid, yOuterMid, true);
			AdjustPoint iPt3 = new AdjustPoint(xFoldLeft, yFoldCurve, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xCenterLeft, yCenterCurveLow);

			iPt2 = new AdjustPoint(hc, yCenterCtrl, true);
			iPt3 = new AdjustPoint(xCenterRight, yCenterCurveLow, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xFoldRight, yFoldCurve);

			iPt2 = new AdjustPoint(xOuterMidRight, yOuterMid, true);
			iPt3 = new AdjustPoint(r, t, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xTailRight, yTail);

			DrawHelper.LnTo(figure, r, yBottomBase);

			iPt2 = new AdjustPoint(xInnerMidRight, yInnerMidBottom, true);
			iPt3 = new AdjustPoint(xCenterRight, yCenterBottom, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xCenterRight, yCenterBottomLow);

			iPt2 = new AdjustPoint(hc, yCenterCtrlBottom, true);
			iPt3 = new AdjustPoint(xCenterLeft, yCenterBottomLow, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xCenterLeft, yCenterBottom);

			iPt2 = new AdjustPoint(xInnerMid, yInnerMidBottom, true);
			iPt3 = new AdjustPoint(l, yBottomBase, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, wd8, yTail);

			DrawHelper.Close(figure);

			pathGeometry.Figures.Add(figure);

			graphicsPath.PathManager.Add(pathGeometry);

			graphicsPaths[0] = graphicsPath;

			// define the second path
			pathGeometry = new PathGeometry();

			figure = DrawHelper.PathBegin();

			// Region from the left fold top down its edge, along the lowered center curve, up the
			// right fold, and back across the arc controlled by yFoldCtrl.
			graphicsPath = new ShapePath(false, PathSegmentKind.DarkenLess);

			DrawHelper.MoveTo(figure, xFoldLeft, yFoldTop, pathGeometry, out figure);

			DrawHelper.LnTo(figure, xFoldLeft, yFoldCurve);
			DrawHelper.LnTo(figure, xCenterLeft, yCenterCurveLow);

			iPt2 = new AdjustPoint(hc, yCenterCtrl, true);
			iPt3 = new AdjustPoint(xCenterRight, yCenterCurveLow, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xFoldRight, yFoldCurve);
			DrawHelper.LnTo(figure, xFoldRight, yFoldTop);

			iPt2 = new AdjustPoint(hc, yFoldCtrl, true);
			iPt3 = new AdjustPoint(xFoldLeft, yFoldTop, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.Close(figure);

			pathGeometry.Figures.Add(figure);

			graphicsPath.PathManager.Add(pathGeometry);

			graphicsPaths[1] = graphicsPath;

			// define the outline path
			pathGeometry = new PathGeometry();

			figure = DrawHelper.PathBegin();

			// Repeats the body contour, then adds four separate two-point lines for the left and
			// right center edges and the two fold edges, each started by its own MoveTo.
			graphicsPath = new ShapePath(true, PathSegmentKind.None);

			DrawHelper.MoveTo(figure, l, t, pathGeometry, out figure);

			iPt2 = new AdjustPoint(xOuterMid, yOuterMid, true);
			iPt3 = new AdjustPoint(xFoldLeft, yFoldCurve, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xCenterLeft, yCenterCurveLow);

			iPt2 = new AdjustPoint(hc, yCenterCtrl, true);
			iPt3 = new AdjustPoint(xCenterRight, yCenterCurveLow, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xFoldRight, yFoldCurve);

			iPt2 = new AdjustPoint(xOuterMidRight, yOuterMid, true);
			iPt3 = new AdjustPoint(r, t, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xTailRight, yTail);

			DrawHelper.LnTo(figure, r, yBottomBase);

			iPt2 = new AdjustPoint(xInnerMidRight, yInnerMidBottom, true);
			iPt3 = new AdjustPoint(xCenterRight, yCenterBottom, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xCenterRight, yCenterBottomLow);

			iPt2 = new AdjustPoint(hc, yCenterCtrlBottom, true);
			iPt3 = new AdjustPoint(xCenterLeft, yCenterBottomLow, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, xCenterLeft, yCenterBottom);

			iPt2 = new AdjustPoint(xInnerMid, yInnerMidBottom, true);
			iPt3 = new AdjustPoint(l, yBottomBase, true);

			DrawHelper.QuadBezTo(figure, iPt2, iPt3);

			DrawHelper.LnTo(figure, wd8, yTail);

			DrawHelper.Close(figure);

			DrawHelper.MoveTo(figure, xCenterLeft, yCenterBottom, pathGeometry, out figure);
			DrawHelper.LnTo(figure, xCenterLeft, yCenterCurveLow);

			DrawHelper.MoveTo(figure, xCenterRight, yCenterCurveLow, pathGeometry, out figure);
			DrawHelper.LnTo(figure, xCenterRight, yCenterBottom);

			DrawHelper.MoveTo(figure, xFoldLeft, yFoldCurve, pathGeometry, out figure);
			DrawHelper.LnTo(figure, xFoldLeft, yFoldTop);

			DrawHelper.MoveTo(figure, xFoldRight, yFoldTop, pathGeometry, out figure);
			DrawHelper.LnTo(figure, xFoldRight, yFoldCurve);

			pathGeometry.Figures.Add(figure);

			graphicsPath.PathManager.Add(pathGeometry);

			graphicsPaths[2] = graphicsPath;

			m_shShape.GetGeometry().SetPaths(graphicsPaths);
		}
	}
}
