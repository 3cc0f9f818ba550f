/*
 * Computes and draws a curved band that follows an elliptical arc across the shape and ends in an
 * arrowhead whose tip lies on the right edge, steered by three adjust values. The constructor sets
 * the defaults and lets the base class apply loaded values. CreateGraphicsPaths then derives every
 * guide field from those values in dependency order. It creates the three drag handles on its
 * first run, only moves them on later runs, and passes three paths to the geometry. Handle
 * positions and path points read the same guide fields, so they agree after each run.
 */
namespace PresetShapes {
    
    internal class ArcRingShape : NorvoZo.Drawing.ShapeObject {
        
        /// <summary>
        /// Every private field here is an intermediate guide that only CreateGraphicsPaths writes
        /// or reads; it recomputes all of them on each call, each from values computed earlier in
        /// the same call.
        /// </summary>
        private double maxAdj2;

        private double adjusted2;

        private double adjusted1;

        private double thickness;

        private double arrowWidth;

        private double quarterSum;

        private double radiusY;

        private double diameter;

        private double diameterSquared;

        private double thicknessSquared;

        private double diameterDifference;

        private double diameterRoot;

        private double innerOffsetX;

        private double maxAdj3;

        private double adjusted3;

        private double arrowHeadLength;

        private double innerY;

        private double widthSquared;

        private double headSquared;

        private double widthDifference;

        private double widthRoot;

        private double deltaY;

        private double outerArrowY;

        private double innerArrowY;

        private double widthGap;

        private double halfGap;

        private double arrowTopY;

        private double arrowBottomY;

        private double halfArrowWidth;

        private double arrowTipY;

        private double arrowBaseX;

        private double sweepAngle;

        private double startAngle;

        private double negativeSweepAngle;

        private double innerPointX;

        private double innerPointY;

        private double halfThickness;

        private double innerAngle;

        private double innerSweep;

        private double outerSweep;

        private double innerStartAngle;

        /// <summary>
        /// The defaults 25000, 50000 and 25000 are assigned before SetLoadedAvLstValues, so values
        /// that call loads into adj1 to adj3 take precedence instead of being overwritten by the
        /// defaults.
        /// </summary>
        public ArcRingShape(NorvoZo.Drawing.Shape sh) {
            this.m_shShape = sh;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.adj1 = NorvoZo.Drawing.Helper.FmlaLiteralValue(25000);
            this.adj2 = NorvoZo.Drawing.Helper.FmlaLiteralValue(50000);
            this.adj3 = NorvoZo.Drawing.Helper.FmlaLiteralValue(25000);
            base.SetLoadedAvLstValues(this.m_shShape);
        }
        
        internal override void CreateGraphicsPaths() {
            // Has to run before the guides, which read w, h, ss, hd2, r, b and the cd angles that
            // this class never assigns itself.
            base.CreateBaseVariables(this.m_shShape);
            // maxAdj2 = 50000*h/ss caps the arrow width at half the height: with h = 100000 and ss
            // = 50000 it is 100000, and arrowWidth = 50000*100000/100000 = 50000.
            this.maxAdj2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(50000, this.h, this.ss);
            this.adjusted2 = NorvoZo.Drawing.Helper.FmlaPinTo(0, this.adj2, this.maxAdj2);
            // adjusted1 is pinned to adjusted2 rather than a fixed bound, so thickness never
            // exceeds arrowWidth and widthGap further down is never negative.
            this.adjusted1 = NorvoZo.Drawing.Helper.FmlaPinTo(0, this.adj1, this.adjusted2);
            this.thickness = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.ss, this.adjusted1, 100000);
            this.arrowWidth = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.ss, this.adjusted2, 100000);
            this.quarterSum = NorvoZo.Drawing.Helper.FmlaAddDivide(this.thickness, this.arrowWidth, 4);
            // Worked case used below: w = h = ss = r = b = 100000, hd2 = 50000, default adjusts,
            // giving thickness 25000, arrowWidth 50000, quarterSum 18750, radiusY 31250 and
            // diameter 62500.
            this.radiusY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.hd2, 0, this.quarterSum);
            this.diameter = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.radiusY, 2, 1);
            this.diameterSquared = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.diameter, this.diameter, 1);
            this.thicknessSquared = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.thickness, this.thickness, 1);
            // diameterDifference is at most diameterSquared, so diameterRoot is at most diameter
            // and innerOffsetX = diameterRoot*w/diameter is at most w; in the worked case the root
            // is about 57282 and innerOffsetX about 91652.
            this.diameterDifference = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.diameterSquared, 0, this.thicknessSquared);
            this.diameterRoot = NorvoZo.Drawing.Helper.FmlaSquareRoot(this.diameterDifference);
            this.innerOffsetX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.diameterRoot, this.w, this.diameter);
            // maxAdj3 restates innerOffsetX in adjust units, so arrowHeadLength =
            // ss*adjusted3/100000 is at most innerOffsetX and hence at most w, which keeps
            // widthDifference from going negative; worked case: maxAdj3 about 91652,
            // arrowHeadLength 25000.
            this.maxAdj3 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(100000, this.innerOffsetX, this.ss);
            this.adjusted3 = NorvoZo.Drawing.Helper.FmlaPinTo(0, this.adj3, this.maxAdj3);
            this.arrowHeadLength = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.ss, this.adjusted3, 100000);
            // The band lies between two congruent ellipses with radii w and radiusY, the inner one
            // being the outer one moved down by thickness, hence innerY = radiusY + thickness
            // (56250 in the worked case).
            this.innerY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.radiusY, this.thickness, 0);
            this.widthSquared = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.w, this.w, 1);
            this.headSquared = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.arrowHeadLength, this.arrowHeadLength, 1);
            this.widthDifference = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.widthSquared, 0, this.headSquared);
            this.widthRoot = NorvoZo.Drawing.Helper.FmlaSquareRoot(this.widthDifference);
            // deltaY = radiusY*sqrt(w² − arrowHeadLength²)/w is how far below its centre line each
            // ellipse's lower edge lies at a horizontal distance arrowHeadLength from its centre;
            // worked case: the root is about 96825 and deltaY about 30258.
            this.deltaY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.widthRoot, this.radiusY, this.w);
            // outerArrowY and innerArrowY are where the two arcs meet x = arrowBaseX: about 61508
            // and 86508 in the worked case.
            this.outerArrowY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.radiusY, this.deltaY, 0);
            this.innerArrowY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.innerY, this.deltaY, 0);
            this.widthGap = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.arrowWidth, 0, this.thickness);
            this.halfGap = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.widthGap, 1, 2);
            // The head reaches halfGap beyond the band on each side: arrowTopY = 61508 − 12500 =
            // 49008 and arrowBottomY = 86508 + 12500 = 99008, a span of exactly arrowWidth.
            this.arrowTopY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.outerArrowY, 0, this.halfGap);
            this.arrowBottomY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.innerArrowY, this.halfGap, 0);
            this.halfArrowWidth = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.arrowWidth, 1, 2);
            // The tip sits half an arrow width above the bottom edge and the head's base line
            // arrowHeadLength left of the right edge, 75000 and 75000 in the worked case.
            this.arrowTipY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.b, 0, this.halfArrowWidth);
            this.arrowBaseX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.r, 0, this.arrowHeadLength);
            // Both band arcs span sweepAngle: path 0 runs the outer arc from cd2 by
            // negativeSweepAngle, then the inner arc from startAngle = cd2 − sweepAngle by
            // +sweepAngle, covering the same angular range in the opposite direction.
            this.sweepAngle = NorvoZo.Drawing.Helper.FmlaArcTan(this.arrowHeadLength, this.deltaY);
            this.startAngle = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.cd2, 0, this.sweepAngle);
            this.negativeSweepAngle = NorvoZo.Drawing.Helper.FmlaAddSubtract(0, 0, this.sweepAngle);
            this.innerPointX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.r, 0, this.innerOffsetX);
            this.innerPointY = NorvoZo.Drawing.Helper.FmlaAddDivide(this.radiusY, this.innerY, 2);
            this.halfThickness = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.thickness, 1, 2);
            // innerAngle and the three values after it feed only the second path and the last arc
            // of the third.
            this.innerAngle = NorvoZo.Drawing.Helper.FmlaArcTan(this.innerOffsetX, this.halfThickness);
            this.innerSweep = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.innerAngle, 0, this.cd4);
            this.outerSweep = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.cd4, this.innerAngle, 0);
            this.innerStartAngle = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.cd2, 0, this.innerAngle);
            ShapeGeometry.AdjustPoint point = default(ShapeGeometry.AdjustPoint);
            ShapeGeometry.ShapePath p = default(ShapeGeometry.ShapePath);
            System.Windows.Media.PathFigure path = default(System.Windows.Media.PathFigure);
            ShapeGeometry.ShapePath[] graphicsPathObject = default(ShapeGeometry.ShapePath[]);
            System.Windows.Media.PathGeometry myPathGeometry = default(System.Windows.Media.PathGeometry);
            // Handles are created only once; the constructor clears them, so a new instance always
            // creates them. Afterwards only their positions are refreshed.
            if ((this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)) {
                NorvoZo.Drawing.AdjustObject adj = default(NorvoZo.Drawing.AdjustObject);
                // m_adj1 holds each handle's starting value in turn: the current adj value when
                // the loaded value list has that key, otherwise that handle's default.
                double m_adj1;
                if (((this.m_shShape.GetGeometry().GetAdjustValues() != null) 
                            && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1"))) {
                    m_adj1 = this.adj1;
                }
                else {
                    m_adj1 = 25000;
                }
                // Handle coordinates are the guide values divided by 12700, and the repositioning
                // branch below uses the same points and divisor, so both must change together;
                // Adj1 ranges from 0 to adjusted2, the bound adjusted1 is pinned to.
                adj = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((this.arrowBaseX / 12700), (this.outerArrowY / 12700), false), "Adj1", 0, this.adjusted2, m_adj1, this.m_shShape, true);
                adj.DefaultValue = 25000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adj);
                if (((this.m_shShape.GetGeometry().GetAdjustValues() != null) 
                            && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2"))) {
                    m_adj1 = this.adj2;
                }
                else {
                    m_adj1 = 50000;
                }
                // Adj2 sits on the right edge at the top of the arrowhead and ranges up to
                // maxAdj2.
                adj = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((this.r / 12700), (this.arrowTopY / 12700), false), "Adj2", 0, this.maxAdj2, m_adj1, this.m_shShape, true);
                adj.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adj);
                if (((this.m_shShape.GetGeometry().GetAdjustValues() != null) 
                            && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3"))) {
                    m_adj1 = this.adj3;
                }
                else {
                    m_adj1 = 25000;
                }
                // Adj3 sits on the bottom edge below the head's base line and ranges up to
                // maxAdj3.
                adj = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((this.arrowBaseX / 12700), (this.b / 12700), false), "Adj3", 0, this.maxAdj3, m_adj1, this.m_shShape, true);
                adj.DefaultValue = 25000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adj);
            }
            else {
                // Indexes 0, 1 and 2 depend on the Add order above; reordering those Adds would
                // move each handle to another handle's point.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((this.arrowBaseX / 12700), (this.outerArrowY / 12700), false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((this.r / 12700), (this.arrowTopY / 12700), false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((this.arrowBaseX / 12700), (this.b / 12700), false));
            }
            // Drops the loaded values after the handles have read them; if the handle list were
            // emptied again, the next run would start each handle from its default rather than
            // from adj.
            this.m_shShape.GetGeometry().SetAdjustValues(null);
            graphicsPathObject = new ShapeGeometry.ShapePath[3];
            myPathGeometry = new System.Windows.Media.PathGeometry();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            // Path 0: from the left end of the outer arc, sweep to the head's base, go round the
            // head via the tip at (r, arrowTipY), step up to innerArrowY and sweep the inner arc
            // back before Close.
            p = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            // path is both the input and the out argument, so later segments go onto the figure
            // that MoveTo hands back.
            point = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path, this.l, this.radiusY, myPathGeometry, out path);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.w, this.radiusY, this.cd2, this.negativeSweepAngle, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowBaseX, this.arrowTopY);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.r, this.arrowTipY);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowBaseX, this.arrowBottomY);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowBaseX, this.innerArrowY);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.w, this.radiusY, this.startAngle, this.sweepAngle, point);
            NorvoZo.WPF.Drawing.DrawHelper.Close(path);
            myPathGeometry.Figures.Add(path);
            p.PathManager.Add(myPathGeometry);
            graphicsPathObject[0] = p;
            myPathGeometry = new System.Windows.Media.PathGeometry();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            // Path 1, of kind DarkenLess, is closed and built from two arcs starting at (r,
            // thickness), the top point of the inner ellipse.
            p = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);
            point = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path, this.r, this.thickness, myPathGeometry, out path);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.w, this.radiusY, this._3cd4, this.innerSweep, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.w, this.radiusY, this.innerStartAngle, this.outerSweep, point);
            NorvoZo.WPF.Drawing.DrawHelper.Close(path);
            myPathGeometry.Figures.Add(path);
            p.PathManager.Add(myPathGeometry);
            graphicsPathObject[1] = p;
            myPathGeometry = new System.Windows.Media.PathGeometry();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            // Path 2 repeats path 0, returns to (l, radiusY), adds a cd4 sweep of the outer arc
            // and the first arc of path 1, and is left open without Close.
            p = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            point = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path, this.l, this.radiusY, myPathGeometry, out path);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.w, this.radiusY, this.cd2, this.negativeSweepAngle, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowBaseX, this.arrowTopY);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.r, this.arrowTipY);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowBaseX, this.arrowBottomY);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowBaseX, this.innerArrowY);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.w, this.radiusY, this.startAngle, this.sweepAngle, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.l, this.radiusY);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.w, this.radiusY, this.cd2, this.cd4, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.r, this.thickness);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.w, this.radiusY, this._3cd4, this.innerSweep, point);
            myPathGeometry.Figures.Add(path);
            p.PathManager.Add(myPathGeometry);
            graphicsPathObject[2] = p;
            myPathGeometry = new System.Windows.Media.PathGeometry();
            // All three paths reach the geometry together, once each has been built.
            this.m_shShape.GetGeometry().SetPaths(graphicsPathObject);
        }
    }
}
