/*
 * Builds the fixed paths of the same scalloped outline, with no tail or circles. These are one
 * closed path of eleven chained arcs and one path of eleven separate open arcs, both laid out on a
 * 43200 grid and scaled to the shape's width and height. The constructor only clears adjust
 * handles, so CreateGraphicsPaths depends on nothing but the base size variables. It hands the two
 * paths to the shape geometry.
 */
using System.Windows.Media;

using NorvoZo.WPF.Drawing;
using NorvoZo.Drawing;

namespace PresetShapes
{
    class ArcOutlineShape : ShapeObject
    {
        /// <summary>
        /// Text rectangle and connection points as fractions of width and height on a 21600 grid.
        /// For example, w = 21600 gives textLeft = 2977.
        /// </summary>
        private double textLeft;
        private double textTop;
        private double textRight;
        private double textBottom;
        private double connectX1;
        private double connectY1;
        private double connectX2;
        private double connectY2;

        /// <summary>
        /// Clears handles already on the shape; this shape adds none.
        /// </summary>
        public ArcOutlineShape(NorvoZo.Drawing.Shape shape)
        {
            this.m_shShape = shape;

            // clear lists
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            // Called first because the formulas and scale transforms below read the base variables
            // w and h.
            base.CreateBaseVariables(this.m_shShape);

            // text rectangle
            // w * 2977 / 21600
            this.textLeft = Helper.FmlaMultiplyDivide(w, 2977, 21600);
            // h * 3262 / 21600
            this.textTop = Helper.FmlaMultiplyDivide(h, 3262, 21600);
            // w * 17087 / 21600
            this.textRight = Helper.FmlaMultiplyDivide(w, 17087, 21600);
            // h * 17337 / 21600
            this.textBottom = Helper.FmlaMultiplyDivide(h, 17337, 21600);

            // connection points
            // w * 67 / 21600
            this.connectX1 = Helper.FmlaMultiplyDivide(w, 67, 21600);
            // h * 21577 / 21600
            this.connectY1 = Helper.FmlaMultiplyDivide(h, 21577, 21600);
            // w * 21582 / 21600
            this.connectX2 = Helper.FmlaMultiplyDivide(w, 21582, 21600);
            // h * 1235 / 21600
            this.connectY2 = Helper.FmlaMultiplyDivide(h, 1235, 21600);

            ShapeGeometry.AdjustPoint sp;
            PathFigure pf;
            ShapeGeometry.ShapePath gp;
            // Two paths: the closed outline and the inner arcs.
            ShapeGeometry.ShapePath[] gps = new ShapeGeometry.ShapePath[2];

            // path 0
            PathGeometry pg = new PathGeometry();

            pf = DrawHelper.PathBegin();
            gp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // Each ArcTo continues from the point returned by the call before it. Close then joins
            // the last arc back to (3900, 14370).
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
            // With w = 432 and h = 216 the scales are 0.01 and 0.005, so the start point lands at
            // (39, 71.85).
            pg.Transform = new ScaleTransform(w / 43200, h / 43200);
            gp.PathManager.Add(pg);

            gps[0] = gp;

            // path 1
            pg = new PathGeometry();

            pf = DrawHelper.PathBegin();
            // PathSegmentKind.None, with a MoveTo before every arc and no Close, so each of the
            // eleven arcs stays a separate open stroke.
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
            // Same scaling as the outline so the inner arcs stay aligned with it at any size.
            pg.Transform = new ScaleTransform(w / 43200, h / 43200);
            gp.PathManager.Add(pg);

            gps[1] = gp;

            // write all paths
            this.m_shShape.GetGeometry().SetPaths(gps);
        }
    }
}
