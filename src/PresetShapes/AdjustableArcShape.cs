/*
 * Builds the outline of a six-toothed ring from two adjustment values and the shape's size, using
 * DrawingML-style guide formulas. The constructor resets the adjust handles and sets adj1 and
 * adj2; CreateGraphicsPaths then recomputes every guide field in order, each from earlier ones, so
 * the fields are shared scratch state that is valid only after that call. It creates or
 * repositions the two adjust handles, then traces one closed figure of six teeth joined by
 * elliptical arcs and stores it on the shape's geometry. Only two teeth are computed directly; the
 * other four reuse their coordinates mirrored across the centre lines as h − y and w − x.
 */
namespace PresetShapes
{
	using global::System.Collections.Generic;
	using global::System.Windows.Media;
	using global::NorvoZo.WPF.Drawing;
    
    /// <summary>
    /// Depends on base guide values (w, h, ss, hc, vc, wd2, hd2, r, b, cd4, _3cd4) that
    /// CreateBaseVariables fills from m_shShape on every path rebuild.
    /// </summary>
    internal class AdjustableArcShape : NorvoZo.Drawing.ShapeObject
    {
        #region Geometry guide variables

        /// <summary>
        /// Holds the pinned adj1 only until thickness is derived; later in CreateGraphicsPaths it
        /// is overwritten with the direction of the A1–D1 chord.
        /// </summary>
        private double angle1;
        private double pinnedAdj2;
        private double thickness;
        private double toothWidth;
        private double halfThickness;
        private double halfToothWidth;
        private double toothHalfSpan;
        private double radiusY;
        private double radiusX;
        private double radiusDelta;
        /// <summary>
        /// FmlaIfElse picks radiusY when radiusDelta is positive and radiusX otherwise, so this
        /// holds the smaller of the two radii, not the larger.
        /// </summary>
        private double maxRadius;
        /// <summary>
        /// Angular half-width of a tooth seen from the centre; every tooth edge angle is a fixed
        /// direction plus or minus this value.
        /// </summary>
        private double halfAngle;
        private double angleA1;
        private double angleD1;
        private double cosA1;
        private double sinA1;
        private double baseAngleA1;
        private double cosBaseA1;
        private double sinBaseA1;
        private double modA1;
        private double radiusA1;
        private double dxA1;
        private double dyA1;
        private double xA1;
        private double yA1;
        private double cosD1;
        private double sinD1;
        private double baseAngleD1;
        private double cosBaseD1;
        private double sinBaseD1;
        private double modD1;
        private double radiusD1;
        private double dxD1;
        private double dyD1;
        private double xD1;
        private double yD1;
        private double xAD1;
        private double yAD1;
        private double lengthAD1;
        private double dxF1;
        private double dyF1;
        private double xF1;
        private double yF1;
        private double xE1;
        private double yE1;
        private double yC1Offset;
        private double xC1Offset;
        private double yC1;
        private double xC1;
        private double yB1;
        private double xB1;
        private double angleD6;
        private double cosD6;
        private double sinD6;
        private double baseAngleD6;
        private double cosBaseD6;
        private double sinBaseD6;
        private double modD6;
        private double radiusD6;
        private double dxD6;
        private double dyD6;
        private double xD6;
        private double yD6;
        private double xA6;
        private double xF6;
        private double xE6;
        private double yC6;
        private double sweepAngle1;
        private double angleA2;
        private double angleD2;
        private double cosA2;
        private double sinA2;
        private double baseAngleA2;
        private double yA2;
        private double cosD2;
        private double sinD2;
        private double baseAngleD2;
        private double yD2;
        private double yC2;
        private double yB2;
        private double xB2;
        private double sweepAngle2;
        private double angleD3;
        private double cosD3;
        private double sinD3;
        private double baseAngleD3;
        private double yD3;
        private double yB3;
        private double angleD4;
        private double cosD4;
        private double sinD4;
        private double baseAngleD4;
        private double xD4;
        private double xC4;
        private double xB4;
        private double angleD5;
        private double cosD5;
        private double sinD5;
        private double baseAngleD5;
        private double xD5;
        private double xC5;
        private double xB5;
        private double xConnection1;
        private double yConnection1;
        private double yConnection4;
        private double xConnection4;
        #endregion
        
        #region Constructors & Destructors

        /// <summary>
        /// Starts with no adjust handles, so the first CreateGraphicsPaths call builds them fresh
        /// rather than repositioning stale ones.
        /// </summary>
        public AdjustableArcShape(global::NorvoZo.Drawing.Shape shape)
        {
            this.m_shShape = shape;
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
			// Defaults are assigned before base.SetLoadedAvLstValues runs against the shape; the
			// same numbers reappear below as handle defaults and fallbacks and must stay in step.
			adj1 = NorvoZo.Drawing.Helper.FmlaLiteralValue(15000d);
			adj2 = NorvoZo.Drawing.Helper.FmlaLiteralValue(3526d);
			base.SetLoadedAvLstValues(this.m_shShape);
        }
        #endregion
		
		#region Methods
		
		internal override void CreateGraphicsPaths()
		{
			// Must run first: every guide below reads w, h, ss, hc, vc and the other base values
			// it refreshes.
			base.CreateBaseVariables(this.m_shShape);
			
			// Clamps adj1 to 0..20000 and adj2 to 0..5358, matching the ranges given to the two
			// handles below; an out-of-range loaded value is pinned rather than rejected.
			this.angle1 = NorvoZo.Drawing.Helper.FmlaPinTo(0d, adj1, 20000d);
			this.pinnedAdj2 = NorvoZo.Drawing.Helper.FmlaPinTo(0d, adj2, 5358d);
			// Scales both adjustments by ss/100000. For a 1,000,000 × 1,000,000 shape with default
			// values: thickness = 150,000, toothWidth = 35,260, so toothHalfSpan = 75,000 + 17,630
			// = 92,630.
			this.thickness = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, this.angle1, 100000d);
			this.toothWidth = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, this.pinnedAdj2, 100000d);
			this.halfThickness = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.thickness, 1d, 2d);
			this.halfToothWidth = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.toothWidth, 1d, 2d);
			this.toothHalfSpan = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.halfThickness, this.halfToothWidth, 0d);
			// Inner ellipse radii: half the size minus the full thickness, e.g. 500,000 − 150,000
			// = 350,000 on each axis in the example.
			this.radiusY = NorvoZo.Drawing.Helper.FmlaAddSubtract(hd2, 0d, this.thickness);
			this.radiusX = NorvoZo.Drawing.Helper.FmlaAddSubtract(wd2, 0d, this.thickness);
			this.radiusDelta = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.radiusX, 0d, this.radiusY);
			this.maxRadius = NorvoZo.Drawing.Helper.FmlaIfElse(this.radiusDelta, this.radiusY, this.radiusX);
			// The tangent of this angle is toothHalfSpan / maxRadius, 92,630 / 350,000 ≈ 0.265 in
			// the example.
			this.halfAngle = NorvoZo.Drawing.Helper.FmlaArcTan(this.maxRadius, this.toothHalfSpan);
			// A1 and D1 are the two base corners of one tooth, placed at a fixed direction minus
			// and plus halfAngle.
			this.angleA1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(1.98e+07d, 0d, this.halfAngle);
			this.angleD1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(1.98e+07d, this.halfAngle, 0d);
			// Converts the angle into the polar angle of the matching point on the ellipse, then
			// finds the ellipse's polar radius at that angle as rx·ry / √((ry·cos)² + (rx·sin)²).
			// On a circle (rx = ry = 350,000) the angle is unchanged and the radius stays 350,000.
			this.cosA1 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusX, this.angleA1);
			this.sinA1 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusY, this.angleA1);
			this.baseAngleA1 = NorvoZo.Drawing.Helper.FmlaArcTan(this.cosA1, this.sinA1);
			this.cosBaseA1 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusY, this.baseAngleA1);
			this.sinBaseA1 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusX, this.baseAngleA1);
			this.modA1 = NorvoZo.Drawing.Helper.FmlaModulo(this.cosBaseA1, this.sinBaseA1, 0d);
			this.radiusA1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.radiusX, this.radiusY, this.modA1);
			this.dxA1 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusA1, this.baseAngleA1);
			this.dyA1 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusA1, this.baseAngleA1);
			// Offsets from the centre (hc, vc) give A1 in shape coordinates; D1, D6 and the other
			// directions below repeat the same four-step ellipse sequence.
			this.xA1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.dxA1, 0d);
			this.yA1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, this.dyA1, 0d);
			this.cosD1 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusX, this.angleD1);
			this.sinD1 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusY, this.angleD1);
			this.baseAngleD1 = NorvoZo.Drawing.Helper.FmlaArcTan(this.cosD1, this.sinD1);
			this.cosBaseD1 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusY, this.baseAngleD1);
			this.sinBaseD1 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusX, this.baseAngleD1);
			this.modD1 = NorvoZo.Drawing.Helper.FmlaModulo(this.cosBaseD1, this.sinBaseD1, 0d);
			this.radiusD1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.radiusX, this.radiusY, this.modD1);
			this.dxD1 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusD1, this.baseAngleD1);
			this.dyD1 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusD1, this.baseAngleD1);
			this.xD1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.dxD1, 0d);
			this.yD1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, this.dyD1, 0d);
			// The A1–D1 chord vector and its direction set the tilt of this tooth, whose flank is
			// not axis-aligned.
			this.xAD1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.xA1, 0d, this.xD1);
			this.yAD1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.yA1, 0d, this.yD1);
			this.lengthAD1 = NorvoZo.Drawing.Helper.FmlaModulo(this.xAD1, this.yAD1, 0d);
			this.angle1 = NorvoZo.Drawing.Helper.FmlaArcTan(this.yAD1, this.xAD1);
			// E1 and F1 step inward from A1 and D1 by toothWidth along the chord-derived
			// direction, narrowing the tooth toward its tip.
			this.dxF1 = NorvoZo.Drawing.Helper.FmlaSine(this.toothWidth, this.angle1);
			this.dyF1 = NorvoZo.Drawing.Helper.FmlaCosine(this.toothWidth, this.angle1);
			this.xF1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.xD1, this.dxF1, 0d);
			this.yF1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.yD1, this.dyF1, 0d);
			this.xE1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.xA1, 0d, this.dxF1);
			this.yE1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.yA1, 0d, this.dyF1);
			// B1 and C1 push E1 and F1 outward by thickness in the rotated frame, giving the outer
			// corners of the tooth; the path runs A1 → B1 → C1 → D1.
			this.yC1Offset = NorvoZo.Drawing.Helper.FmlaSine(this.thickness, this.angle1);
			this.xC1Offset = NorvoZo.Drawing.Helper.FmlaCosine(this.thickness, this.angle1);
			this.yC1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.yF1, this.yC1Offset, 0d);
			this.xC1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.xF1, 0d, this.xC1Offset);
			this.yB1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.yE1, this.yC1Offset, 0d);
			this.xB1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.xE1, 0d, this.xC1Offset);
			// The tooth on the vertical axis needs no rotation: A6 mirrors D6 across hc, E6 and F6
			// are toothWidth in from them, and C6 sits thickness beyond yD6.
			this.angleD6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(_3cd4, this.halfAngle, 0d);
			this.cosD6 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusX, this.angleD6);
			this.sinD6 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusY, this.angleD6);
			this.baseAngleD6 = NorvoZo.Drawing.Helper.FmlaArcTan(this.cosD6, this.sinD6);
			this.cosBaseD6 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusY, this.baseAngleD6);
			this.sinBaseD6 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusX, this.baseAngleD6);
			this.modD6 = NorvoZo.Drawing.Helper.FmlaModulo(this.cosBaseD6, this.sinBaseD6, 0d);
			this.radiusD6 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.radiusX, this.radiusY, this.modD6);
			this.dxD6 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusD6, this.baseAngleD6);
			this.dyD6 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusD6, this.baseAngleD6);
			this.xD6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.dxD6, 0d);
			this.yD6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, this.dyD6, 0d);
			this.xA6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0d, this.dxD6);
			this.xF6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.xD6, 0d, this.toothWidth);
			this.xE6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.xA6, this.toothWidth, 0d);
			this.yC6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.yD6, 0d, this.thickness);
			// Arc length between adjacent teeth, from D6 to A1; sweepAngle2 below does the same
			// from D1 to A2. The path uses sweepAngle1 for four of its six arcs.
			this.sweepAngle1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.baseAngleA1, 0d, this.baseAngleD6);
			// Only the polar angles are needed for these directions; their coordinates come from
			// mirroring tooth 1 instead of a fresh ellipse calculation.
			this.angleA2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(1.8e+06d, 0d, this.halfAngle);
			this.angleD2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(1.8e+06d, this.halfAngle, 0d);
			this.cosA2 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusX, this.angleA2);
			this.sinA2 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusY, this.angleA2);
			this.baseAngleA2 = NorvoZo.Drawing.Helper.FmlaArcTan(this.cosA2, this.sinA2);
			// Reflects tooth-1 y values across the horizontal centre line (h − y), swapping A with
			// D and B with C so the mirrored tooth is traced in the same rotational order.
			this.yA2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(h, 0d, this.yD1);
			this.cosD2 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusX, this.angleD2);
			this.sinD2 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusY, this.angleD2);
			this.baseAngleD2 = NorvoZo.Drawing.Helper.FmlaArcTan(this.cosD2, this.sinD2);
			this.yD2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(h, 0d, this.yA1);
			this.yC2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(h, 0d, this.yB1);
			this.yB2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(h, 0d, this.yC1);
			// The mirrored tooth shares tooth 1's x values, so only the y values change.
			this.xB2 = NorvoZo.Drawing.Helper.FmlaLiteralValue(this.xC1);
			this.sweepAngle2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.baseAngleA2, 0d, this.baseAngleD1);
			// Start angles for the remaining arcs; the x-mirrored teeth reuse tooth-1 values as w
			// − x, with the same A/D and B/C swap.
			this.angleD3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(cd4, this.halfAngle, 0d);
			this.cosD3 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusX, this.angleD3);
			this.sinD3 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusY, this.angleD3);
			this.baseAngleD3 = NorvoZo.Drawing.Helper.FmlaArcTan(this.cosD3, this.sinD3);
			this.yD3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(h, 0d, this.yD6);
			this.yB3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(h, 0d, this.yC6);
			this.angleD4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(9e+06d, this.halfAngle, 0d);
			this.cosD4 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusX, this.angleD4);
			this.sinD4 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusY, this.angleD4);
			this.baseAngleD4 = NorvoZo.Drawing.Helper.FmlaArcTan(this.cosD4, this.sinD4);
			this.xD4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(w, 0d, this.xD1);
			this.xC4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(w, 0d, this.xC1);
			this.xB4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(w, 0d, this.xB1);
			this.angleD5 = NorvoZo.Drawing.Helper.FmlaAddSubtract(1.26e+07d, this.halfAngle, 0d);
			this.cosD5 = NorvoZo.Drawing.Helper.FmlaCosine(this.radiusX, this.angleD5);
			this.sinD5 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusY, this.angleD5);
			this.baseAngleD5 = NorvoZo.Drawing.Helper.FmlaArcTan(this.cosD5, this.sinD5);
			this.xD5 = NorvoZo.Drawing.Helper.FmlaAddSubtract(w, 0d, this.xA1);
			this.xC5 = NorvoZo.Drawing.Helper.FmlaAddSubtract(w, 0d, this.xB1);
			this.xB5 = NorvoZo.Drawing.Helper.FmlaAddSubtract(w, 0d, this.xC1);
			// Midpoint of B1 and C1, the outer edge of tooth 1.
			this.xConnection1 = NorvoZo.Drawing.Helper.FmlaAddDivide(this.xB1, this.xC1, 2d);
			this.yConnection1 = NorvoZo.Drawing.Helper.FmlaAddDivide(this.yB1, this.yC1, 2d);
			this.yConnection4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(b, 0d, this.yConnection1);
			this.xConnection4 = NorvoZo.Drawing.Helper.FmlaAddDivide(r, 0d, this.xConnection1);
			// Handles are built once, Adj1 at index 0 and Adj2 at index 1; the else branch relies
			// on that order when it only moves them.
			if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				// Uses the current adj value only when the shape carried an explicit entry for
				// that key; otherwise the handle starts at the default.
				double value = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : 15000d;
				// Adj1 sits at D6, the outer base corner of the vertical tooth, with coordinates
				// scaled down by 12700 into the handle's units.
				NorvoZo.Drawing.AdjustObject adjustObject = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(this.xD6 / 12700d, this.yD6 / 12700d, false), "Adj1", 0d, 20000d, value, this.m_shShape, false);
				adjustObject.DefaultValue = 15000d;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObject);
				value = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : 3526d;
				// Adj2 sits at A6 on the same y as Adj1, so the two handles straddle that tooth's
				// base.
				adjustObject = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.xA6 / 12700d, this.yD6 / 12700d, false), "Adj2", 0d, 5358d, value, this.m_shShape, true);
				adjustObject.DefaultValue = 3526d;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObject);
			}
			else
			{
				// Later rebuilds only move the existing handles to the recomputed guide points so
				// they track the new size and adjustments.
				this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.xD6 / 12700d, this.yD6 / 12700d, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.xA6 / 12700d, this.yD6 / 12700d, false));
			}
			// Clears the stored adjust values once the handles have been built or moved.
			this.m_shShape.GetGeometry().SetAdjustValues(null);
			// A single ShapePath holding one figure; the whole outline is one closed loop.
			ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[1];
			PathGeometry mWPathGeometry = new PathGeometry();
			PathFigure mWPathFigure = DrawHelper.PathBegin();
			PathFigure mWPathFigure2 = DrawHelper.PathBegin();
			ShapeGeometry.ShapePath shapePath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			// Traces the outline tooth by tooth: three line segments up one side, across and down
			// the other, then an arc along the inner ellipse to the next tooth's base.
			ShapeGeometry.AdjustPoint prPathLine = DrawHelper.MoveTo(mWPathFigure2, this.xA1, this.yA1, mWPathGeometry, out mWPathFigure2);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xB1, this.yB1);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xC1, this.yC1);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xD1, this.yD1);
			// Each ArcTo starts from the previous end point, so the order of calls must follow the
			// outline, and each start angle must match where the preceding line ended.
			prPathLine = DrawHelper.ArcTo(mWPathFigure2, this.radiusX, this.radiusY, this.baseAngleD1, this.sweepAngle2, prPathLine);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xC1, this.yB2);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xB1, this.yC2);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xA1, this.yD2);
			prPathLine = DrawHelper.ArcTo(mWPathFigure2, this.radiusX, this.radiusY, this.baseAngleD2, this.sweepAngle1, prPathLine);
			// The tooth opposite the vertical tooth uses the mirrored y values yB3 and yD3 with
			// the same E6/F6 x values.
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xF6, this.yB3);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xE6, this.yB3);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xA6, this.yD3);
			prPathLine = DrawHelper.ArcTo(mWPathFigure2, this.radiusX, this.radiusY, this.baseAngleD3, this.sweepAngle1, prPathLine);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xB4, this.yC2);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xC4, this.yB2);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xD4, this.yA2);
			prPathLine = DrawHelper.ArcTo(mWPathFigure2, this.radiusX, this.radiusY, this.baseAngleD4, this.sweepAngle2, prPathLine);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xB5, this.yC1);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xC5, this.yB1);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xD5, this.yA1);
			prPathLine = DrawHelper.ArcTo(mWPathFigure2, this.radiusX, this.radiusY, this.baseAngleD5, this.sweepAngle1, prPathLine);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xE6, this.yC6);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xF6, this.yC6);
			prPathLine = DrawHelper.LnTo(mWPathFigure2, this.xD6, this.yD6);
			prPathLine = DrawHelper.ArcTo(mWPathFigure2, this.radiusX, this.radiusY, this.baseAngleD6, this.sweepAngle1, prPathLine);
			// Closing the figure joins the last arc's end back to A1; the final arc ends there by
			// symmetry.
			DrawHelper.Close(mWPathFigure2);
			mWPathGeometry.Figures.Add(mWPathFigure2);
			shapePath.PathManager.Add(mWPathGeometry);
			paths[0] = shapePath;
			mWPathGeometry = new PathGeometry();
			// Replaces the geometry's paths with the rebuilt array.
			this.m_shShape.GetGeometry().SetPaths(paths);
		}
		#endregion
    }
}
