/*
 * Draws a curved band along elliptical arcs with horizontal radius radiusX and vertical radius h,
 * ending in an arrowhead whose tip touches the top edge at arrowTipX, half an arrow width left of
 * the right edge. It follows the same flow as ArcRingShape with x and y exchanged. The constructor
 * sets defaults and applies loaded values, and CreateGraphicsPaths derives all guides in order.
 * That method creates three handles on its first run, only moves them afterwards, and then passes
 * three paths to the geometry. The arrowhead's base lies on the horizontal line arrowBaseY,
 * arrowHeadLength below the top.
 */
namespace PresetShapes {
    
    internal class MirroredArcRingShape : NorvoZo.Drawing.ShapeObject {
        
        /// <summary>
        /// These fields are guides private to CreateGraphicsPaths, which recomputes every one of
        /// them on each call before drawing; nothing else in the class uses them.
        /// </summary>
        private double maxAdj2;

        private double adjusted2;

        private double adjusted1;

        private double thickness;

        private double arrowWidth;

        private double quarterSum;

        private double radiusX;

        private double diameter;

        private double diameterSquared;

        private double thicknessSquared;

        private double diameterDifference;

        private double diameterRoot;

        private double innerOffsetY;

        private double maxAdj3;

        private double adjusted3;

        private double arrowHeadLength;

        private double innerX;

        private double heightSquared;

        private double headSquared;

        private double heightDifference;

        private double heightRoot;

        private double deltaX;

        private double outerArrowX;

        private double innerArrowX;

        private double widthGap;

        private double halfGap;

        private double arrowLeftX;

        private double arrowRightX;

        private double halfArrowWidth;

        private double arrowTipX;

        private double arrowBaseY;

        private double sweepAngle;

        private double negativeSweepAngle;

        private double innerPointY;

        private double innerPointX;

        private double halfThickness;

        private double innerAngle;

        private double innerSweep;

        private double negativeInnerSweep;

        private double outerStartAngle;

        private double outerSweep;

        private double innerStartAngle;

        /// <summary>
        /// Before loading, adj1 to adj3 receive 25000, 50000 and 25000, and the handle list is
        /// emptied so the next CreateGraphicsPaths builds fresh handles instead of moving stale
        /// ones.
        /// </summary>
        public MirroredArcRingShape(NorvoZo.Drawing.Shape sh) {
            this.m_shShape = sh;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.adj1 = NorvoZo.Drawing.Helper.FmlaLiteralValue(25000);
            this.adj2 = NorvoZo.Drawing.Helper.FmlaLiteralValue(50000);
            this.adj3 = NorvoZo.Drawing.Helper.FmlaLiteralValue(25000);
            base.SetLoadedAvLstValues(this.m_shShape);
        }
        
        internal override void CreateGraphicsPaths() {
            // Supplies w, h, ss, wd2, t, r, b and the cd angles that the guides below read, so it
            // has to come first.
            base.CreateBaseVariables(this.m_shShape);
            // maxAdj2 = 50000*w/ss limits arrowWidth = ss*adjusted2/100000 to half the width.
            this.maxAdj2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(50000, this.w, this.ss);
            this.adjusted2 = NorvoZo.Drawing.Helper.FmlaPinTo(0, this.adj2, this.maxAdj2);
            // adjusted1 has a fixed range of 0 to 100000, so thickness = ss*adjusted1/100000 lies
            // between 0 and ss.
            this.adjusted1 = NorvoZo.Drawing.Helper.FmlaPinTo(0, this.adj1, 100000);
            this.thickness = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.ss, this.adjusted1, 100000);
            this.arrowWidth = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.ss, this.adjusted2, 100000);
            this.quarterSum = NorvoZo.Drawing.Helper.FmlaAddDivide(this.thickness, this.arrowWidth, 4);
            // Worked case: w = h = ss = r = 100000, wd2 = 50000, t = 0, default adjusts, giving
            // thickness 25000, arrowWidth 50000, quarterSum 18750, radiusX 31250 and diameter
            // 62500.
            this.radiusX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.wd2, 0, this.quarterSum);
            this.diameter = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.radiusX, 2, 1);
            this.diameterSquared = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.diameter, this.diameter, 1);
            this.thicknessSquared = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.thickness, this.thickness, 1);
            this.diameterDifference = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.diameterSquared, 0, this.thicknessSquared);
            this.diameterRoot = NorvoZo.Drawing.Helper.FmlaSquareRoot(this.diameterDifference);
            // innerOffsetY = diameterRoot*h/diameter, about 57282*100000/62500 ≈ 91652 in the
            // worked case; it feeds maxAdj3 and the third path's start point innerPointY.
            this.innerOffsetY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.diameterRoot, this.h, this.diameter);
            // maxAdj3 is innerOffsetY in adjust units and sets the upper end of both adjusted3 and
            // handle Adj3.
            this.maxAdj3 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(100000, this.innerOffsetY, this.ss);
            this.adjusted3 = NorvoZo.Drawing.Helper.FmlaPinTo(0, this.adj3, this.maxAdj3);
            this.arrowHeadLength = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.ss, this.adj3, 100000);
            // innerX = radiusX + thickness, because the inner arc repeats the outer ellipse moved
            // right by thickness; 56250 in the worked case.
            this.innerX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.radiusX, this.thickness, 0);
            this.heightSquared = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.h, this.h, 1);
            this.headSquared = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.arrowHeadLength, this.arrowHeadLength, 1);
            this.heightDifference = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.heightSquared, 0, this.headSquared);
            this.heightRoot = NorvoZo.Drawing.Helper.FmlaSquareRoot(this.heightDifference);
            // An ellipse centred at x = radiusX with radii radiusX and h lies deltaX =
            // radiusX*sqrt(h² − arrowHeadLength²)/h right of its centre at a vertical distance
            // arrowHeadLength from that centre; worked case: the root is about 96825 and deltaX
            // about 30258.
            this.deltaX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.heightRoot, this.radiusX, this.h);
            // outerArrowX and innerArrowX are where the two arcs meet the line arrowBaseY: about
            // 61508 and 86508 in the worked case.
            this.outerArrowX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.radiusX, this.deltaX, 0);
            this.innerArrowX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.innerX, this.deltaX, 0);
            this.widthGap = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.arrowWidth, 0, this.thickness);
            this.halfGap = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.widthGap, 1, 2);
            // The head's base extends halfGap past the band on each side, giving arrowLeftX ≈
            // 49008 and arrowRightX ≈ 99008 in the worked case.
            this.arrowLeftX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.outerArrowX, 0, this.halfGap);
            this.arrowRightX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.innerArrowX, this.halfGap, 0);
            this.halfArrowWidth = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.arrowWidth, 1, 2);
            // The tip lies half an arrow width left of r (75000 here), and the base line
            // arrowBaseY sits arrowHeadLength below t (25000 here).
            this.arrowTipX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.r, 0, this.halfArrowWidth);
            this.arrowBaseY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.t, this.arrowHeadLength, 0);
            // sweepAngle, from arrowHeadLength and deltaX, is the outer arc's span next to the
            // head; outerStartAngle = cd4 − sweepAngle and outerSweep = sweepAngle + innerAngle
            // both reuse it.
            this.sweepAngle = NorvoZo.Drawing.Helper.FmlaArcTan(this.arrowHeadLength, this.deltaX);
            this.negativeSweepAngle = NorvoZo.Drawing.Helper.FmlaAddSubtract(0, 0, this.sweepAngle);
            this.innerPointY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.t, this.innerOffsetY, 0);
            this.innerPointX = NorvoZo.Drawing.Helper.FmlaAddDivide(this.radiusX, this.innerX, 2);
            this.halfThickness = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.thickness, 1, 2);
            // innerAngle, from innerOffsetY and halfThickness, sets where the two arcs of path 0
            // meet: the inner arc starts at cd4 − innerAngle and spans innerAngle − sweepAngle.
            this.innerAngle = NorvoZo.Drawing.Helper.FmlaArcTan(this.innerOffsetY, this.halfThickness);
            this.innerSweep = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.innerAngle, 0, this.sweepAngle);
            this.negativeInnerSweep = NorvoZo.Drawing.Helper.FmlaAddSubtract(0, 0, this.innerSweep);
            this.outerStartAngle = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.cd4, 0, this.sweepAngle);
            this.outerSweep = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.sweepAngle, this.innerAngle, 0);
            this.innerStartAngle = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.cd4, 0, this.innerAngle);
            ShapeGeometry.AdjustPoint point = default(ShapeGeometry.AdjustPoint);
            ShapeGeometry.ShapePath p = default(ShapeGeometry.ShapePath);
            System.Windows.Media.PathFigure path = default(System.Windows.Media.PathFigure);
            ShapeGeometry.ShapePath[] graphicsPathObject = default(ShapeGeometry.ShapePath[]);
            System.Windows.Media.PathGeometry myPathGeometry = default(System.Windows.Media.PathGeometry);
            // The creation branch runs only while the handle list is empty, and its Add order
            // fixes the indexes that the else branch relies on.
            if ((this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)) {
                NorvoZo.Drawing.AdjustObject adj = default(NorvoZo.Drawing.AdjustObject);
                // Starting value for each handle in turn: adj when the loaded list has that key,
                // otherwise that handle's default.
                double m_adj1;
                if (((this.m_shShape.GetGeometry().GetAdjustValues() != null) 
                            && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1"))) {
                    m_adj1 = this.adj1;
                }
                else {
                    m_adj1 = 25000;
                }
                // Adj1 sits on the base line where it meets the inner arc; coordinates are divided
                // by 12700 here and in the refresh branch alike, so both must change together.
                adj = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((this.innerArrowX / 12700), (this.arrowBaseY / 12700), false), "Adj1", 0, this.adjusted2, m_adj1, this.m_shShape, false);
                adj.DefaultValue = 25000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adj);
                if (((this.m_shShape.GetGeometry().GetAdjustValues() != null) 
                            && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2"))) {
                    m_adj1 = this.adj2;
                }
                else {
                    m_adj1 = 50000;
                }
                // Adj2 sits on the top edge at the x of the head's left base corner and ranges up
                // to maxAdj2.
                adj = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((this.arrowLeftX / 12700), (this.t / 12700), false), "Adj2", 0, this.maxAdj2, m_adj1, this.m_shShape, true);
                adj.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adj);
                if (((this.m_shShape.GetGeometry().GetAdjustValues() != null) 
                            && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3"))) {
                    m_adj1 = this.adj3;
                }
                else {
                    m_adj1 = 25000;
                }
                // Adj3 sits on the right edge at the base line and ranges up to maxAdj3.
                adj = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((this.r / 12700), (this.arrowBaseY / 12700), false), "Adj3", 0, this.maxAdj3, m_adj1, this.m_shShape, false);
                adj.DefaultValue = 25000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adj);
            }
            else {
                // These index positions must match the order of the three Adds above.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((this.innerArrowX / 12700), (this.arrowBaseY / 12700), false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((this.arrowLeftX / 12700), (this.t / 12700), false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((this.r / 12700), (this.arrowBaseY / 12700), false));
            }
            // Drops the loaded values once the handles have consumed them, so a later creation
            // pass would start each handle at its default.
            this.m_shShape.GetGeometry().SetAdjustValues(null);
            graphicsPathObject = new ShapeGeometry.ShapePath[3];
            myPathGeometry = new System.Windows.Media.PathGeometry();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            // Path 0 outlines the head from the tip at (arrowTipX, t) to both base corners,
            // follows two arcs of the band, returns along the base line to (arrowLeftX,
            // arrowBaseY), then closes.
            p = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            // MoveTo's out argument replaces path, so the segments after it attach to the figure
            // MoveTo returns.
            point = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path, this.arrowTipX, this.t, myPathGeometry, out path);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowRightX, this.arrowBaseY);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.innerArrowX, this.arrowBaseY);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.radiusX, this.h, this.outerStartAngle, this.outerSweep, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.radiusX, this.h, this.innerStartAngle, this.innerSweep, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowLeftX, this.arrowBaseY);
            NorvoZo.WPF.Drawing.DrawHelper.Close(path);
            myPathGeometry.Figures.Add(path);
            p.PathManager.Add(myPathGeometry);
            graphicsPathObject[0] = p;
            myPathGeometry = new System.Windows.Media.PathGeometry();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            // Path 1, of kind DarkenLess: from (radiusX, b) an arc of sweep cd4 starting at cd4, a
            // line to (thickness, t), then an arc of fixed sweep −5400000 from cd2, closed.
            p = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);
            point = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path, this.radiusX, this.b, myPathGeometry, out path);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.radiusX, this.h, this.cd4, this.cd4, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.thickness, this.t);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.radiusX, this.h, this.cd2, -5400000, point);
            NorvoZo.WPF.Drawing.DrawHelper.Close(path);
            myPathGeometry.Figures.Add(path);
            p.PathManager.Add(myPathGeometry);
            graphicsPathObject[1] = p;
            myPathGeometry = new System.Windows.Media.PathGeometry();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            // Path 2 starts at (innerPointX, innerPointY), retraces the inner arc, the head and a
            // sweepAngle piece of the outer arc, then repeats the arcs of path 1, and stays open.
            p = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            point = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path, this.innerPointX, this.innerPointY, myPathGeometry, out path);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.radiusX, this.h, this.innerStartAngle, this.innerSweep, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowLeftX, this.arrowBaseY);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowTipX, this.t);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.arrowRightX, this.arrowBaseY);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.innerArrowX, this.arrowBaseY);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.radiusX, this.h, this.outerStartAngle, this.sweepAngle, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.radiusX, this.b);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.radiusX, this.h, this.cd4, this.cd4, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.thickness, this.t);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, this.radiusX, this.h, this.cd2, -5400000, point);
            myPathGeometry.Figures.Add(path);
            p.PathManager.Add(myPathGeometry);
            graphicsPathObject[2] = p;
            myPathGeometry = new System.Windows.Media.PathGeometry();
            // The three paths go to the geometry together once all are built.
            this.m_shShape.GetGeometry().SetPaths(graphicsPathObject);
        }
    }
}
