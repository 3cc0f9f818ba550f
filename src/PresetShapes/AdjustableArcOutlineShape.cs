/*
 * Builds the drawing paths for a scalloped outline of eleven joined arcs, plus three circles that
 * step from an adjustable tail point towards that outline. The constructor clears any adjust
 * handles and sets default adj1 and adj2, which loaded values can then replace.
 * CreateGraphicsPaths derives every point from those two values and the base size variables. It
 * then creates or moves two handles at the tail and hands five paths to the shape geometry. The
 * outline and its inner arcs use fixed coordinates on a 43200 grid scaled to the shape, while the
 * circles are placed in shape units from the computed tail.
 */
using System.Windows.Media;

using NorvoZo.WPF.Drawing;
using NorvoZo.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Keeps each intermediate formula result in a private field; CreateGraphicsPaths recomputes
    /// all of them on every call, in the order they depend on each other.
    /// </summary>
    class AdjustableArcOutlineShape : ShapeObject
    {
        /// <summary>
        /// Tail position relative to the shape centre: adj1 and adj2 scaled by width and height out
        /// of 100000.
        /// </summary>
        private double tailOffsetX;
        private double tailOffsetY;
        private double tailX;
        private double tailY;
        /// <summary>
        /// Intermediate terms from which the point on the outline in the tail's direction is
        /// derived.
        /// </summary>
        private double scaledHeight;
        private double scaledWidth;
        private double edgeOffsetX;
        private double edgeOffsetY;
        private double edgeX;
        private double edgeY;
        private double edgeToTailX;
        private double edgeToTailY;
        private double edgeToTailLength;
        /// <summary>
        /// Spacing terms: a fixed share of ss is reserved, and the rest of the outline-to-tail
        /// distance is split into thirds.
        /// </summary>
        private double bubbleReserve;
        private double bubbleSpan;
        private double bubbleStep;
        private double largeRadius;
        private double middleDistance;
        private double middleOffsetX;
        private double middleOffsetY;
        private double middleCenterX;
        private double middleCenterY;
        private double largeBase;
        private double doubleStep;
        private double largeDistance;
        private double largeOffsetX;
        private double largeOffsetY;
        private double largeCenterX;
        private double largeCenterY;
        private double middleRadius;
        private double smallRadius;
        private double smallStartX;
        private double middleStartX;
        private double largeStartX;
        private double textLeft;
        private double textTop;
        private double textRight;
        private double textBottom;
        private double connectX1;
        private double connectY1;
        private double connectX2;
        private double connectY2;
        private double tailAngle;

        /// <summary>
        /// Defaults are assigned before SetLoadedAvLstValues, so any values it assigns to adj1 and
        /// adj2 take precedence. Clearing the handles makes the first CreateGraphicsPaths call
        /// build them fresh.
        /// </summary>
        public AdjustableArcOutlineShape(NorvoZo.Drawing.Shape shape)
        {
            this.m_shShape = shape;

            // clear lists
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // With these defaults the tail sits 20.833% of the width left of centre and 62.5% of
            // the height below it. In a 100 × 100 shape that is (29.17, 112.5), outside the
            // bounds.
            this.adj1 = Helper.FmlaLiteralValue(-20833);
            this.adj2 = Helper.FmlaLiteralValue(62500);

            base.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            // Called first because every formula below reads the base variables w, h, hc, vc, wd2,
            // hd2 and ss.
            base.CreateBaseVariables(this.m_shShape);

            // tail position
            // w * adj1 / 100000
            this.tailOffsetX = Helper.FmlaMultiplyDivide(w, this.adj1, 100000);
            // h * adj2 / 100000
            this.tailOffsetY = Helper.FmlaMultiplyDivide(h, this.adj2, 100000);
            // Absolute tail point: the centre (hc, vc) plus the offsets.
            this.tailX = Helper.FmlaAddSubtract(hc, this.tailOffsetX, 0);
            this.tailY = Helper.FmlaAddSubtract(vc, this.tailOffsetY, 0);

            // point on the outline towards the tail
            this.scaledHeight = Helper.FmlaCosineArcTan(hd2, this.tailOffsetX, this.tailOffsetY);
            this.scaledWidth = Helper.FmlaSineArcTan(wd2, this.tailOffsetX, this.tailOffsetY);
            this.edgeOffsetX = Helper.FmlaCosineArcTan(wd2, this.scaledHeight, this.scaledWidth);
            this.edgeOffsetY = Helper.FmlaSineArcTan(hd2, this.scaledHeight, this.scaledWidth);
            this.edgeX = Helper.FmlaAddSubtract(hc, this.edgeOffsetX, 0);
            this.edgeY = Helper.FmlaAddSubtract(vc, this.edgeOffsetY, 0);
            // Vector from the tail to the outline point, and its length. All three circles are
            // placed along this direction, measured from the tail.
            this.edgeToTailX = Helper.FmlaAddSubtract(this.edgeX, 0, this.tailX);
            this.edgeToTailY = Helper.FmlaAddSubtract(this.edgeY, 0, this.tailY);
            this.edgeToTailLength = Helper.FmlaModulo(this.edgeToTailX, this.edgeToTailY, 0);

            // bubble spacing
            // ss * 6600 / 21600
            this.bubbleReserve = Helper.FmlaMultiplyDivide(ss, 6600, 21600);
            // Example with ss = 100 and a tail-to-outline length of 60: the reserve is 30.56, the
            // span 29.44 and the step 9.81.
            this.bubbleSpan = Helper.FmlaAddSubtract(this.edgeToTailLength, 0, this.bubbleReserve);
            this.bubbleStep = Helper.FmlaMultiplyDivide(this.bubbleSpan, 1, 3);
            // ss * 1800 / 21600
            this.largeRadius = Helper.FmlaMultiplyDivide(ss, 1800, 21600);

            // middle bubble
            this.middleDistance = Helper.FmlaAddSubtract(this.bubbleStep, this.largeRadius, 0);
            // Middle circle centre is the tail plus middleDistance along the unit vector towards
            // the outline. With the numbers above, middleDistance = 9.81 + 4.63 = 14.44.
            this.middleOffsetX = Helper.FmlaMultiplyDivide(this.middleDistance, this.edgeToTailX, this.edgeToTailLength);
            this.middleOffsetY = Helper.FmlaMultiplyDivide(this.middleDistance, this.edgeToTailY, this.edgeToTailLength);
            this.middleCenterX = Helper.FmlaAddSubtract(this.middleOffsetX, this.tailX, 0);
            this.middleCenterY = Helper.FmlaAddSubtract(this.middleOffsetY, this.tailY, 0);

            // large bubble
            // ss * 4800 / 21600
            this.largeBase = Helper.FmlaMultiplyDivide(ss, 4800, 21600);
            this.doubleStep = Helper.FmlaMultiplyDivide(this.bubbleStep, 2, 1);
            this.largeDistance = Helper.FmlaAddSubtract(this.largeBase, this.doubleStep, 0);
            this.largeOffsetX = Helper.FmlaMultiplyDivide(this.largeDistance, this.edgeToTailX, this.edgeToTailLength);
            this.largeOffsetY = Helper.FmlaMultiplyDivide(this.largeDistance, this.edgeToTailY, this.edgeToTailLength);
            this.largeCenterX = Helper.FmlaAddSubtract(this.largeOffsetX, this.tailX, 0);
            this.largeCenterY = Helper.FmlaAddSubtract(this.largeOffsetY, this.tailY, 0);

            // bubble radii
            // ss * 1200 / 21600
            this.middleRadius = Helper.FmlaMultiplyDivide(ss, 1200, 21600);
            // ss * 600 / 21600
            this.smallRadius = Helper.FmlaMultiplyDivide(ss, 600, 21600);

            // Each circle path starts one radius to the right of its centre, at the centre's y.
            // Radii grow away from the tail: small 600, middle 1200, large 1800 parts of ss per
            // 21600.
            this.smallStartX = Helper.FmlaAddSubtract(this.tailX, this.smallRadius, 0);
            this.middleStartX = Helper.FmlaAddSubtract(this.middleCenterX, this.middleRadius, 0);
            this.largeStartX = Helper.FmlaAddSubtract(this.largeCenterX, this.largeRadius, 0);

            // text rectangle
            this.textLeft = Helper.FmlaMultiplyDivide(w, 2977, 21600);
            this.textTop = Helper.FmlaMultiplyDivide(h, 3262, 21600);
            this.textRight = Helper.FmlaMultiplyDivide(w, 17087, 21600);
            this.textBottom = Helper.FmlaMultiplyDivide(h, 17337, 21600);

            // connection points
            this.connectX1 = Helper.FmlaMultiplyDivide(w, 67, 21600);
            this.connectY1 = Helper.FmlaMultiplyDivide(h, 21577, 21600);
            this.connectX2 = Helper.FmlaMultiplyDivide(w, 21582, 21600);
            this.connectY2 = Helper.FmlaMultiplyDivide(h, 1235, 21600);

            this.tailAngle = Helper.FmlaArcTan(this.tailOffsetX, this.tailOffsetY);

            ShapeGeometry.AdjustPoint sp;
            PathFigure pf;
            ShapeGeometry.ShapePath gp;
            ShapeGeometry.ShapePath[] gps;
            PathGeometry pg;

            // adjust handles
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject ao;
                // Uses the current adj1 when the shape's adjust values contain that key, otherwise
                // the default -20833.
                double value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : -20833;
                // Both handles sit on the tail point divided by 12700. Their limits of ±2147483647
                // leave the value effectively unbounded.
                ao = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.tailX / 12700, this.tailY / 12700, false), "Adj1", -2147483647, 2147483647, value, this.m_shShape, false);
                ao.DefaultValue = -20833;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao);

                value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 62500;
                ao = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(this.tailX / 12700, this.tailY / 12700, false), "Adj2", -2147483647, 2147483647, value, this.m_shShape, false);
                ao.DefaultValue = 62500;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
            }
            else
            {
                // Indexes 0 and 1 rely on the Adj1 handle having been added before the Adj2 handle
                // above.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.tailX / 12700, this.tailY / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.tailX / 12700, this.tailY / 12700, false));
            }

            // Clearing the adjust values after use means a later handle rebuild finds no map and
            // falls back to the defaults.
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            // Five paths: the outline, the small, middle and large circles, and the inner arcs.
            gps = new ShapeGeometry.ShapePath[5];

            // path 0
            pg = new PathGeometry();

            pf = DrawHelper.PathBegin();
            gp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // Eleven arcs chained from one start point, each continuing from the point returned by
            // the previous call, then closed into one figure.
            sp = DrawHelper.MoveTo(pf, 3900, 14370, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 6753, 9190, -11429249, 7426832, sp);
            sp = DrawHelper.ArcTo(pf, 5333, 7267, -8646143, 5396714, sp);
            sp = DrawHelper.ArcTo(pf, 4365, 5945, -8748475, 5983381, sp);
            sp = DrawHelper.ArcTo(pf, 4857, 6595, -7859164, 7034504, sp);
            sp = DrawHelper.ArcTo(pf, 5333, 7273, -4722533, 6541615, sp);
            sp = DrawHelper.ArcTo(pf, 6775, 9220, -2776035, 7816140, sp);
            sp = DrawHelper.ArcTo(pf, 5785, 7867, 37501, 6842000, sp);
            sp = DrawHelper.ArcTo(pf, 6752, 9215, 1347096, 6910353, sp);
            sp = DrawHelper.ArcTo(pf, 7720, 10543, 3974558, 4542661, sp);
            sp = DrawHelper.ArcTo(pf, 4360, 5918, -16496525, 8804134, sp);
            sp = DrawHelper.ArcTo(pf, 4345, 5945, -14809710, 9151131, sp);
            DrawHelper.Close(pf);

            pg.Figures.Add(pf);
            // Maps the 43200 grid onto the shape. With w = 216 the x scale is 0.005, so the start
            // x of 3900 lands at 19.5.
            pg.Transform = new ScaleTransform(w / 43200, h / 43200);
            gp.PathManager.Add(pg);

            gps[0] = gp;

            // path 1
            pg = new PathGeometry();

            pf = DrawHelper.PathBegin();
            gp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // Small circle is centred exactly on the tail point.
            sp = DrawHelper.MoveTo(pf, this.smallStartX, this.tailY, pg, out pf);
            sp = DrawHelper.ArcTo(pf, this.smallRadius, this.smallRadius, 0, 21600000, sp);
            DrawHelper.Close(pf);

            pg.Figures.Add(pf);
            gp.PathManager.Add(pg);

            gps[1] = gp;

            // path 2
            pg = new PathGeometry();

            pf = DrawHelper.PathBegin();
            gp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // Middle circle, using the centre computed along the tail-to-outline direction.
            sp = DrawHelper.MoveTo(pf, this.middleStartX, this.middleCenterY, pg, out pf);
            sp = DrawHelper.ArcTo(pf, this.middleRadius, this.middleRadius, 0, 21600000, sp);
            DrawHelper.Close(pf);

            pg.Figures.Add(pf);
            gp.PathManager.Add(pg);

            gps[2] = gp;

            // path 3
            pg = new PathGeometry();

            pf = DrawHelper.PathBegin();
            gp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // Large circle, the one farthest from the tail.
            sp = DrawHelper.MoveTo(pf, this.largeStartX, this.largeCenterY, pg, out pf);
            sp = DrawHelper.ArcTo(pf, this.largeRadius, this.largeRadius, 0, 21600000, sp);
            DrawHelper.Close(pf);

            pg.Figures.Add(pf);
            gp.PathManager.Add(pg);

            gps[3] = gp;

            // path 4
            pg = new PathGeometry();

            pf = DrawHelper.PathBegin();
            // PathSegmentKind.None instead of Normal, and the figure is never closed. Each MoveTo
            // starts a new arc, giving eleven separate arcs, and pf is replaced through the out
            // parameter each time.
            gp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            sp = DrawHelper.MoveTo(pf, 4693, 26177, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 4345, 5945, 5204520, 1585770, sp);
            sp = DrawHelper.MoveTo(pf, 6928, 34899, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 4360, 5918, 4416628, 686848, sp);
            sp = DrawHelper.MoveTo(pf, 16478, 39090, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 6752, 9215, 8257449, 844866, sp);
            sp = DrawHelper.MoveTo(pf, 28827, 34751, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 6752, 9215, 387196, 959901, sp);
            sp = DrawHelper.MoveTo(pf, 34129, 22954, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 5785, 7867, -4217541, 4255042, sp);
            sp = DrawHelper.MoveTo(pf, 41798, 15354, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 5333, 7273, 1819082, 1665090, sp);
            sp = DrawHelper.MoveTo(pf, 38324, 5426, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 4857, 6595, -824660, 891534, sp);
            sp = DrawHelper.MoveTo(pf, 29078, 3952, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 4857, 6595, -8950887, 1091722, sp);
            sp = DrawHelper.MoveTo(pf, 22141, 4720, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 4365, 5945, -9809656, 1061181, sp);
            sp = DrawHelper.MoveTo(pf, 14000, 5192, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 6753, 9190, -4002417, 739161, sp);
            sp = DrawHelper.MoveTo(pf, 4127, 15789, pg, out pf);
            sp = DrawHelper.ArcTo(pf, 6753, 9190, 9459261, 711490, sp);

            pg.Figures.Add(pf);
            // Same scaling as path 0, so these arcs line up with the outline they sit inside.
            pg.Transform = new ScaleTransform(w / 43200, h / 43200);
            gp.PathManager.Add(pg);

            gps[4] = gp;

            // write all paths
            this.m_shShape.GetGeometry().SetPaths(gps);
        }
    }
}
