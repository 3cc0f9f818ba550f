/*
 * Draws an adjustable elliptical arc inside the shape's box. adj1 and adj2 are start and end
 * angles in 60000ths of a degree. CreateGraphicsPaths converts them to endpoints on the ellipse,
 * places one adjust handle on each endpoint and sets two paths. The first path (false, Normal)
 * closes the arc back to the centre as a wedge; the second (true, None) is the open arc alone. The
 * constructor empties the handle list, so the first CreateGraphicsPaths call creates the handles
 * and later calls only move them.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    class RoundedArcShape : ShapeObject
    {
        /// <summary>
        /// Formula results held as fields, reassigned on every CreateGraphicsPaths call.
        /// </summary>
        private double stAng;
        private double enAng;
        private double sw11;
        private double sw12;
        private double swAng;
        private double wt1;
        private double ht1;
        private double dx1;
        private double dy1;
        private double wt2;
        private double ht2;
        private double dx2;
        private double dy2;
        private double x1;
        private double y1;
        private double x2;
        private double y2;
        private double q1;
        private double q2;
        private double q3;
        private double xr;
        private double q4;
        private double q5;
        private double q6;
        private double q7;
        private double q8;
        private double yb;
        private double q9;
        private double q10;
        private double q11;
        private double q12;
        private double q13;
        private double xl;
        private double q14;
        private double q15;
        private double q16;
        private double q17;
        private double q18;
        private double yt;
        private double cw1;
        private double cw2;
        private double cang;

        public RoundedArcShape(Shape shape)
        {
            this.m_shShape = shape;

            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // Defaults are adj1 16200000 (270°) and adj2 0. They are assigned before
            // SetLoadedAvLstValues runs, so anything that call sets comes after them.
            adj1 = Helper.FmlaLiteralValue(16200000);
            adj2 = Helper.FmlaLiteralValue(0);

            base.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            #region REQUIRED VARIABLES

            base.CreateBaseVariables(this.m_shShape);

            #endregion REQUIRED VARIABLES

            #region COMMANDS

            // Both angles are pinned into 0..21599999, just short of the full turn of 21600000.
            this.stAng = Helper.FmlaPinTo(0, adj1, 21599999);
            this.enAng = Helper.FmlaPinTo(0, adj2, 21599999);
            // FmlaIfElse(x, y, z) picks y when x > 0, otherwise z, so the sweep runs clockwise
            // from stAng to enAng and wraps. With the defaults, sw11 = −16200000 and swAng = sw12
            // = 5400000, a quarter turn. Equal angles give sw11 = 0 and therefore a full 21600000
            // sweep.
            this.sw11 = Helper.FmlaAddSubtract(this.enAng, 0, this.stAng);
            this.sw12 = Helper.FmlaAddSubtract(this.sw11, 21600000, 0);
            this.swAng = Helper.FmlaIfElse(this.sw11, this.sw11, this.sw12);
            // (dx1, dy1) is the point on the ellipse with half-axes wd2 and hd2 that lies in
            // direction stAng from the centre. The arctangent of wt1 against ht1 corrects for
            // unequal axes. For 270°, wt1 = −wd2 and ht1 = 0, so dx1 = 0 and dy1 = −hd2, putting
            // (x1, y1) at top centre.
            this.wt1 = Helper.FmlaSine(wd2, this.stAng);
            this.ht1 = Helper.FmlaCosine(hd2, this.stAng);
            this.dx1 = Helper.FmlaCosineArcTan(wd2, this.ht1, this.wt1);
            this.dy1 = Helper.FmlaSineArcTan(hd2, this.ht1, this.wt1);
            // Same for the end angle: enAng 0 gives wt2 = 0, so (x2, y2) = (hc + wd2, vc).
            this.wt2 = Helper.FmlaSine(wd2, this.enAng);
            this.ht2 = Helper.FmlaCosine(hd2, this.enAng);
            this.dx2 = Helper.FmlaCosineArcTan(wd2, this.ht2, this.wt2);
            this.dy2 = Helper.FmlaSineArcTan(hd2, this.ht2, this.wt2);
            this.x1 = Helper.FmlaAddSubtract(hc, this.dx1, 0);
            this.y1 = Helper.FmlaAddSubtract(vc, this.dy1, 0);
            this.x2 = Helper.FmlaAddSubtract(hc, this.dx2, 0);
            this.y2 = Helper.FmlaAddSubtract(vc, this.dy2, 0);
            // Arc extents. Each q1/q6/q11/q16 is the clockwise distance from stAng to 0, cd4, cd2
            // or _3cd4, kept positive by adding a full turn. If swAng exceeds it, the arc passes
            // that extreme and the box edge is used; otherwise the outer endpoint is used. With
            // the defaults, q2 = 5400000 − 5400000 = 0, so xr = max(x1, x2).
            this.q1 = Helper.FmlaAddSubtract(21600000, 0, this.stAng);
            this.q2 = Helper.FmlaAddSubtract(this.swAng, 0, this.q1);
            this.q3 = Helper.FmlaMaximumValue(this.x1, this.x2);
            this.xr = Helper.FmlaIfElse(this.q2, r, this.q3);
            this.q4 = Helper.FmlaAddSubtract(cd4, 0, this.stAng);
            this.q5 = Helper.FmlaAddSubtract(27000000, 0, this.stAng);
            this.q6 = Helper.FmlaIfElse(this.q4, this.q4, this.q5);
            this.q7 = Helper.FmlaAddSubtract(this.swAng, 0, this.q6);
            this.q8 = Helper.FmlaMaximumValue(this.y1, this.y2);
            this.yb = Helper.FmlaIfElse(this.q7, b, this.q8);
            this.q9 = Helper.FmlaAddSubtract(cd2, 0, this.stAng);
            this.q10 = Helper.FmlaAddSubtract(32400000, 0, this.stAng);
            this.q11 = Helper.FmlaIfElse(this.q9, this.q9, this.q10);
            this.q12 = Helper.FmlaAddSubtract(this.swAng, 0, this.q11);
            this.q13 = Helper.FmlaMinimumValue(this.x1, this.x2);
            this.xl = Helper.FmlaIfElse(this.q12, l, this.q13);
            // With the defaults q14 is 0, not positive, so q16 = q15 = 21600000, q17 is negative
            // and yt = min(y1, y2) = vc − hd2.
            this.q14 = Helper.FmlaAddSubtract(_3cd4, 0, this.stAng);
            this.q15 = Helper.FmlaAddSubtract(37800000, 0, this.stAng);
            this.q16 = Helper.FmlaIfElse(this.q14, this.q14, this.q15);
            this.q17 = Helper.FmlaAddSubtract(this.swAng, 0, this.q16);
            this.q18 = Helper.FmlaMinimumValue(this.y1, this.y2);
            this.yt = Helper.FmlaIfElse(this.q17, t, this.q18);
            // FmlaAddDivide(a, b, c) is (a + b) ÷ c; with the defaults cang = (10800000 + 5400000)
            // / 2 = 8100000.
            this.cw1 = Helper.FmlaAddSubtract(this.stAng, 0, cd4);
            this.cw2 = Helper.FmlaAddSubtract(this.enAng, cd4, 0);
            this.cang = Helper.FmlaAddDivide(this.cw1, this.cw2, 2);

            #endregion COMMANDS

            // Handles are created only when the list is empty, which after the constructor means
            // the first call. Index 0 is adj1's handle and index 1 is adj2's, an order the else
            // branch relies on.
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject avObject;
                // The current adj1 is used only when the adjust-value table exists and contains
                // it; otherwise the handle starts at 16200000. The 0..21599999 limits match the
                // pin on stAng.
                double value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 16200000;
                // Handle positions are the ellipse endpoints divided by 12700, the number of EMUs
                // in a point.
                avObject = new ShapeGeometry.AdjustHandle(
                    new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, this.y1 / 12700.0, false), "Adj1", 0, 21599999,
                    value, this.m_shShape, false);
                avObject.DefaultValue = 16200000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(avObject);

                value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 0;
                avObject = new ShapeGeometry.AdjustHandle(
                    new ShapeGeometry.AdjustPoint(this.x2 / 12700.0, this.y2 / 12700.0, false), "Adj2", 0, 21599999,
                    value, this.m_shShape, false);
                avObject.DefaultValue = 0;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(avObject);
            }
            else
            {
                // Existing handles are only moved to the recomputed endpoints; their values are
                // left untouched.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, this.y1 / 12700.0, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x2 / 12700.0, this.y2 / 12700.0, false));
            }

            // Cleared once the handles exist, so any later call that reaches the ContainsKey
            // checks finds no table and uses the literal defaults.
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            #region PATH

            ShapeGeometry.AdjustPoint point;
            PathFigure path;
            ShapeGeometry.ShapePath adjPath;
            ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[2];
            PathGeometry path1 = new PathGeometry();

            path = DrawHelper.PathBegin();
            adjPath = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            // MoveTo returns the start point that ArcTo needs; the arc has radii wd2 and hd2 and
            // runs from stAng through swAng.
            point = DrawHelper.MoveTo(path, this.x1, this.y1, path1, out path);
            point = DrawHelper.ArcTo(path, wd2, hd2, this.stAng, this.swAng, point);
            // Closing through the centre turns the arc into a wedge for the filled layer.
            point = DrawHelper.LnTo(path, hc, vc);
            DrawHelper.Close(path);

            path1.Figures.Add(path);
            adjPath.PathManager.Add(path1);

            paths[0] = adjPath;

            path1 = new PathGeometry();
            path = DrawHelper.PathBegin();
            // Arc-only layer: the same MoveTo and ArcTo, with no line to the centre and no Close,
            // so the figure stays open.
            adjPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            point = DrawHelper.MoveTo(path, this.x1, this.y1, path1, out path);
            point = DrawHelper.ArcTo(path, wd2, hd2, this.stAng, this.swAng, point);

            path1.Figures.Add(path);
            adjPath.PathManager.Add(path1);

            paths[1] = adjPath;

            // Two layers only: the wedge first, then the open arc.
            this.m_shShape.GetGeometry().SetPaths(paths);

            #endregion PATH
        }
    }
}
