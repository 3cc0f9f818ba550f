/*
 * Builds a block arc, a ring segment bounded by an outer ellipse and an inner ellipse shrunk by a
 * thickness, running between a start angle and an end angle. adj1 gives the start angle (default
 * 10800000) and adj2 the end angle (default 0), in DrawingML angle units where 21600000 is a full
 * turn. adj3 gives the thickness as a fraction of ss in 1/100000 units (default 25000).
 * CreateGraphicsPaths evaluates the guides in order, because each one reads earlier results. It
 * then creates or moves three adjust handles, clears the loaded adjust values and publishes one
 * closed path.
 */
using System.Windows.Media;
using ShapeGeometry;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    internal class BlockArcShape2 : ShapeObject
    {
        /// <summary>
        /// adj1 pinned to 0..21599999; the outer arc starts here.
        /// </summary>
        private double stAng;
        private double istAng;
        private double a3;
        private double sw11;
        private double sw12;
        /// <summary>
        /// The sweep from stAng to istAng, kept positive so the outer arc always runs in the same
        /// direction.
        /// </summary>
        private double swAng;
        /// <summary>
        /// The negated sweep, used to trace the inner arc back from istAng to stAng.
        /// </summary>
        private double iswAng;
        private double wt1;
        private double ht1;
        private double wt3;
        private double ht3;
        private double dx1;
        private double dy1;
        private double dx3;
        private double dy3;
        private double x1;
        private double y1;
        private double x3;
        private double y3;
        /// <summary>
        /// Ring thickness, ss*a3/100000.
        /// </summary>
        private double dr;
        /// <summary>
        /// Inner radii: the outer radii wd2 and hd2 minus dr.
        /// </summary>
        private double iwd2;
        private double ihd2;
        private double wt2;
        private double ht2;
        private double wt4;
        private double ht4;
        private double dx2;
        private double dy2;
        private double dx4;
        private double dy4;
        private double x2;
        private double y2;
        private double x4;
        private double y4;
        private double sw0;
        private double da1;
        private double g1;
        private double g2;
        private double g3;
        private double textRight;
        private double sw1;
        private double sw2;
        private double sw3;
        private double da2;
        private double g5;
        private double g6;
        private double g7;
        private double textBottom;
        private double sw4;
        private double sw5;
        private double sw6;
        private double da3;
        private double g9;
        private double g10;
        private double g11;
        private double textLeft;
        private double sw7;
        private double sw8;
        private double sw9;
        private double da4;
        private double g13;
        private double g14;
        private double g15;
        private double textTop;
        private double x5;
        private double y5;
        private double x6;
        private double y6;
        private double cang;
        private double iang;
        private double cang2;

        /// <summary>
        /// Clearing the handles makes the next CreateGraphicsPaths build them fresh. The three
        /// literals are defaults that SetLoadedAvLstValues may overwrite, so they must be assigned
        /// first.
        /// </summary>
        public BlockArcShape2(Shape sh)
        {
            m_shShape = sh;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            this.adj1 = Helper.FmlaLiteralValue(10800000);
            this.adj2 = Helper.FmlaLiteralValue(0);
            this.adj3 = Helper.FmlaLiteralValue(25000);

            this.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(m_shShape);

            // Angles are clamped at 21599999 rather than wrapped, so both stay below one full
            // turn.
            this.stAng = Helper.FmlaPinTo(0, this.adj1, 21599999);
            this.istAng = Helper.FmlaPinTo(0, this.adj2, 21599999);
            this.a3 = Helper.FmlaPinTo(0, this.adj3, 50000);
            // Example: with the defaults stAng = 10800000 and istAng = 0, sw11 = -10800000 is not
            // positive, so the ?: guide picks sw12 = 10800000, a half turn. With stAng = 0 and
            // istAng = 5400000, sw11 is positive and is used as it is. Equal angles give sw11 = 0
            // and so a full 21600000 sweep.
            this.sw11 = Helper.FmlaAddSubtract(this.istAng, 0, this.stAng);
            this.sw12 = Helper.FmlaAddSubtract(this.sw11, 21600000, 0);
            this.swAng = Helper.FmlaIfElse(this.sw11, this.sw11, this.sw12);
            this.iswAng = Helper.FmlaAddSubtract(0, 0, this.swAng);
            // Sine and cosine are scaled by the opposite radius, so the cat2/sat2 guides below
            // (radius times the cos/sin of their atan2) fall on the ellipse itself. This puts
            // x1,y1 at the outer point for stAng and x3,y3 at the outer point for istAng.
            this.wt1 = Helper.FmlaSine(wd2, this.stAng);
            this.ht1 = Helper.FmlaCosine(hd2, this.stAng);
            this.wt3 = Helper.FmlaSine(wd2, this.istAng);
            this.ht3 = Helper.FmlaCosine(hd2, this.istAng);
            this.dx1 = Helper.FmlaCosineArcTan(wd2, this.ht1, this.wt1);
            this.dy1 = Helper.FmlaSineArcTan(hd2, this.ht1, this.wt1);
            this.dx3 = Helper.FmlaCosineArcTan(wd2, this.ht3, this.wt3);
            this.dy3 = Helper.FmlaSineArcTan(hd2, this.ht3, this.wt3);
            this.x1 = Helper.FmlaAddSubtract(hc, this.dx1, 0);
            this.y1 = Helper.FmlaAddSubtract(vc, this.dy1, 0);
            this.x3 = Helper.FmlaAddSubtract(hc, this.dx3, 0);
            this.y3 = Helper.FmlaAddSubtract(vc, this.dy3, 0);
            // Example: ss = 100000 and a3 = 25000 give dr = 25000, so the inner radii are wd2 -
            // 25000 and hd2 - 25000. Because a3 is pinned to 50000, dr never exceeds half of ss.
            this.dr = Helper.FmlaMultiplyDivide(ss, this.a3, 100000);
            this.iwd2 = Helper.FmlaAddSubtract(wd2, 0, this.dr);
            this.ihd2 = Helper.FmlaAddSubtract(hd2, 0, this.dr);
            // The same construction on the inner ellipse gives x2,y2 at istAng and x4,y4 at stAng.
            this.wt2 = Helper.FmlaSine(this.iwd2, this.istAng);
            this.ht2 = Helper.FmlaCosine(this.ihd2, this.istAng);
            this.wt4 = Helper.FmlaSine(this.iwd2, this.stAng);
            this.ht4 = Helper.FmlaCosine(this.ihd2, this.stAng);
            this.dx2 = Helper.FmlaCosineArcTan(this.iwd2, this.ht2, this.wt2);
            this.dy2 = Helper.FmlaSineArcTan(this.ihd2, this.ht2, this.wt2);
            this.dx4 = Helper.FmlaCosineArcTan(this.iwd2, this.ht4, this.wt4);
            this.dy4 = Helper.FmlaSineArcTan(this.ihd2, this.ht4, this.wt4);
            this.x2 = Helper.FmlaAddSubtract(hc, this.dx2, 0);
            this.y2 = Helper.FmlaAddSubtract(vc, this.dy2, 0);
            this.x4 = Helper.FmlaAddSubtract(hc, this.dx4, 0);
            this.y4 = Helper.FmlaAddSubtract(vc, this.dy4, 0);
            this.sw0 = Helper.FmlaAddSubtract(21600000, 0, this.stAng);
            this.da1 = Helper.FmlaAddSubtract(this.swAng, 0, this.sw0);
            this.g1 = Helper.FmlaMaximumValue(this.x1, this.x2);
            this.g2 = Helper.FmlaMaximumValue(this.x3, this.x4);
            this.g3 = Helper.FmlaMaximumValue(this.g1, this.g2);
            this.textRight = Helper.FmlaIfElse(this.da1, r, this.g3);
            this.sw1 = Helper.FmlaAddSubtract(cd4, 0, this.stAng);
            this.sw2 = Helper.FmlaAddSubtract(27000000, 0, this.stAng);
            this.sw3 = Helper.FmlaIfElse(this.sw1, this.sw1, this.sw2);
            this.da2 = Helper.FmlaAddSubtract(this.swAng, 0, this.sw3);
            this.g5 = Helper.FmlaMaximumValue(this.y1, this.y2);
            this.g6 = Helper.FmlaMaximumValue(this.y3, this.y4);
            this.g7 = Helper.FmlaMaximumValue(this.g5, this.g6);
            this.textBottom = Helper.FmlaIfElse(this.da2, b, this.g7);
            this.sw4 = Helper.FmlaAddSubtract(cd2, 0, this.stAng);
            this.sw5 = Helper.FmlaAddSubtract(32400000, 0, this.stAng);
            this.sw6 = Helper.FmlaIfElse(this.sw4, this.sw4, this.sw5);
            this.da3 = Helper.FmlaAddSubtract(this.swAng, 0, this.sw6);
            this.g9 = Helper.FmlaMinimumValue(this.x1, this.x2);
            this.g10 = Helper.FmlaMinimumValue(this.x3, this.x4);
            this.g11 = Helper.FmlaMinimumValue(this.g9, this.g10);
            this.textLeft = Helper.FmlaIfElse(this.da3, l, this.g11);
            this.sw7 = Helper.FmlaAddSubtract(_3cd4, 0, this.stAng);
            this.sw8 = Helper.FmlaAddSubtract(37800000, 0, this.stAng);
            this.sw9 = Helper.FmlaIfElse(this.sw7, this.sw7, this.sw8);
            this.da4 = Helper.FmlaAddSubtract(this.swAng, 0, this.sw9);
            this.g13 = Helper.FmlaMinimumValue(this.y1, this.y2);
            this.g14 = Helper.FmlaMinimumValue(this.y3, this.y4);
            this.g15 = Helper.FmlaMinimumValue(this.g13, this.g14);
            this.textTop = Helper.FmlaIfElse(this.da4, t, this.g15);
            this.x5 = Helper.FmlaAddDivide(this.x1, this.x4, 2);
            this.y5 = Helper.FmlaAddDivide(this.y1, this.y4, 2);
            this.x6 = Helper.FmlaAddDivide(this.x3, this.x2, 2);
            this.y6 = Helper.FmlaAddDivide(this.y3, this.y2, 2);
            this.cang = Helper.FmlaAddSubtract(this.stAng, 0, cd4);
            this.iang = Helper.FmlaAddSubtract(this.istAng, cd4, 0);
            this.cang2 = Helper.FmlaAddDivide(this.cang, this.iang, 2);


            // The list is empty only right after construction; otherwise the existing handles are
            // just moved to the points computed for the current size.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // create adjustments
                // adj1
                AdjustObject s;
                // Uses the loaded adj1 only when the shape supplied one; otherwise the fallback
                // 10800000 is used, and the same pattern repeats for adj3 and adj2.
                double defAdjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null &&
                    this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ?
                    this.adj1 : 10800000;

                // The Adj1 handle sits on the outer start point x1,y1, with a range that matches
                // the pin on stAng.
                s = new AdjustHandle(new AdjustPoint(this.x1 / 12700, this.y1 / 12700, false),
                    "Adj1", 0, 21599999, defAdjValue, this.m_shShape, false);
                s.DefaultValue = 10800000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(s);

                // adj3
                defAdjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null &&
                    this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ?
                    this.adj3 : 25000;

                // Adj3 is added second as an AdjustAngle, with true as its last argument, at the
                // inner end point x2,y2. Adj2 follows at the same point, so the else branch
                // depends on this order: index 1 is Adj3 and index 2 is Adj2.
                s = new AdjustAngle(new AdjustPoint(this.x2 / 12700, this.y2 / 12700, false),
                    "Adj3", 0, 50000, defAdjValue, this.m_shShape, true);
                s.DefaultValue = 25000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(s);

                // adj2
                defAdjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null &&
                    this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ?
                    this.adj2 : 0;

                s = new AdjustHandle(new AdjustPoint(this.x2 / 12700, this.y2 / 12700, false),
                    "Adj2", 0, 21599999, defAdjValue, this.m_shShape, false);
                s.DefaultValue = 0;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(s);
            }
            else
            {
                // adjust adjustments if size changed
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(this.x1 / 12700, this.y1 / 12700, false));
                // These indexes must follow the add order above; both inner handles go back to
                // x2,y2.
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(this.x2 / 12700, this.y2 / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(this.x2 / 12700, this.y2 / 12700, false));
            }

            // This must come after the ContainsKey checks above, since those checks read the
            // loaded values being cleared here.
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            ShapePath[] collection = new ShapePath[1];

            PathGeometry pgg = new PathGeometry();

            PathFigure pg = DrawHelper.PathBegin();
            pg = DrawHelper.PathBegin();
            ShapePath g = new ShapePath(true,
                PathSegmentKind.Normal);

            /* main path */
            var xtmp = DrawHelper.MoveTo(pg, this.x1, this.y1, pgg, out pg);
            // Path: move to the outer start, arc by swAng along the outer ellipse, draw a line
            // across to the inner end x2,y2, then arc by the negative iswAng along the inner
            // ellipse and close. The point each call returns is passed to the next ArcTo as its
            // start.
            xtmp = DrawHelper.ArcTo(pg, wd2, hd2, this.stAng, this.swAng, xtmp);
            xtmp = DrawHelper.LnTo(pg, this.x2, this.y2);
            xtmp = DrawHelper.ArcTo(pg, this.iwd2, this.ihd2, this.istAng, this.iswAng, xtmp);
            DrawHelper.Close(pg);

            pgg.Figures.Add(pg);
            g.PathManager.Add(pgg);
            collection[0] = g;

            pgg = new PathGeometry();
            // One closed ShapePath with the Normal kind carries the whole ring segment.
            this.m_shShape.GetGeometry().SetPaths(collection);
        }
    }
}
