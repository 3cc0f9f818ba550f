/*
 * Builds the outlines of two star preset shapes, one with thirty-two points and one with four, as
 * WPF path geometry for a shape. Each constructor clears the shape's adjust handles, stores a
 * default adjustment and then loads saved values. CreateGraphicsPaths derives every vertex from
 * the inherited base variables and the single adj value. That value is pinned to 0..50000 and
 * scales the inner half extents against wd2 and hd2, which sets how deep the notches between the
 * points are. Each call either creates the one drag handle or moves the existing one, then stores
 * a single closed path on the geometry.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Thirty-two point star. The outer tips and inner notches use the same multiplier for x and y,
    /// so the outline stretches with the bounding box instead of keeping a fixed aspect.
    /// </summary>
    internal class ThirtyTwoPointStar : ShapeObject
    {
        #region Private Fields

        /// <summary>
        /// Holds adj after pinning. It is used as a ratio over 50000, so 50000 makes the inner
        /// extents equal wd2 and hd2.
        /// </summary>
        private double a;
        /// <summary>
        /// dx1..dx7 and dy1..dy7 are the outer offsets from the center for every tip except the
        /// four on the axes. Each is shared by a left/right or top/bottom mirror pair.
        /// </summary>
        private double dx1;
        private double dx2;
        private double dx3;
        private double dx4;
        private double dx5;
        private double dx6;
        private double dx7;
        private double dy1;
        private double dy2;
        private double dy3;
        private double dy4;
        private double dy5;
        private double dy6;
        private double dy7;
        /// <summary>
        /// x1..x7 lie left of hc (hc minus an offset) and x8..x14 lie right of it in reverse order.
        /// So x8 uses dx7 and x14 uses dx1, which makes x1 and x14 mirror images.
        /// </summary>
        private double x1;
        private double x2;
        private double x3;
        private double x4;
        private double x5;
        private double x6;
        private double x7;
        private double x8;
        private double x9;
        private double x10;
        private double x11;
        private double x12;
        private double x13;
        private double x14;
        /// <summary>
        /// y1..y7 lie above vc and y8..y14 below it, mirrored in the same way as the x values.
        /// </summary>
        private double y1;
        private double y2;
        private double y3;
        private double y4;
        private double y5;
        private double y6;
        private double y7;
        private double y8;
        private double y9;
        private double y10;
        private double y11;
        private double y12;
        private double y13;
        private double y14;
        /// <summary>
        /// Inner half width and half height, scaled from wd2 and hd2 by a over 50000.
        /// </summary>
        private double iwd2;
        private double ihd2;
        /// <summary>
        /// Eight inner offsets per axis. sx1..sx8 and sy1..sy8 subtract them from the center and
        /// sx9..sx16 and sy9..sy16 add them back in reverse, giving 32 notch points in all.
        /// </summary>
        private double sdx1;
        private double sdx2;
        private double sdx3;
        private double sdx4;
        private double sdx5;
        private double sdx6;
        private double sdx7;
        private double sdx8;
        private double sdy1;
        private double sdy2;
        private double sdy3;
        private double sdy4;
        private double sdy5;
        private double sdy6;
        private double sdy7;
        private double sdy8;
        private double sx1;
        private double sx2;
        private double sx3;
        private double sx4;
        private double sx5;
        private double sx6;
        private double sx7;
        private double sx8;
        private double sx9;
        private double sx10;
        private double sx11;
        private double sx12;
        private double sx13;
        private double sx14;
        private double sx15;
        private double sx16;
        private double sy1;
        private double sy2;
        private double sy3;
        private double sy4;
        private double sy5;
        private double sy6;
        private double sy7;
        private double sy8;
        private double sy9;
        private double sy10;
        private double sy11;
        private double sy12;
        private double sy13;
        private double sy14;
        private double sy15;
        private double sy16;
        private double idx;
        private double idy;
        private double il;
        private double it;
        private double ir;
        private double ib;
        /// <summary>
        /// Vertical position of the drag handle, which lies on the vertical center line.
        /// </summary>
        private double yAdj;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Clears the handles so the first CreateGraphicsPaths call takes the branch that creates
        /// the handle. The literal default is stored before SetLoadedAvLstValues runs, so anything
        /// that method assigns takes its place.
        /// </summary>
        public ThirtyTwoPointStar(Shape shape)
        {
            // store the Shape object in a private variable
            this.m_shShape = shape;

            // empty the AdjustEntities collection
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // store the startup adjustment values
            adj = Helper.FmlaLiteralValue(37500);

            // load the avLst setting
            SetLoadedAvLstValues(m_shShape);
        }
        #endregion

        /// <summary>
        /// CreateBaseVariables must run first, because wd2, hd2, hc, vc, l, t, r and b are all read
        /// below. Every vertex is then computed before the handle and the path use them.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            // call base method to create base variables
            CreateBaseVariables(m_shShape);

            // Clamps adj so that out-of-range saved values cannot push the inner points past the
            // outer ones or across the center.
            a = Helper.FmlaPinTo(0, adj, 50000);
            dx1 = Helper.FmlaMultiplyDivide(wd2, 98079, 100000);
            dx2 = Helper.FmlaMultiplyDivide(wd2, 92388, 100000);
            dx3 = Helper.FmlaMultiplyDivide(wd2, 83147, 100000);
            // dx4 and dy4 come from FmlaCosine and FmlaSine with the same angle argument, while
            // the other offsets use fixed multipliers over 100000.
            dx4 = Helper.FmlaCosine(wd2, 2700000);
            dx5 = Helper.FmlaMultiplyDivide(wd2, 55557, 100000);
            dx6 = Helper.FmlaMultiplyDivide(wd2, 38268, 100000);
            dx7 = Helper.FmlaMultiplyDivide(wd2, 19509, 100000);
            dy1 = Helper.FmlaMultiplyDivide(hd2, 98079, 100000);
            dy2 = Helper.FmlaMultiplyDivide(hd2, 92388, 100000);
            dy3 = Helper.FmlaMultiplyDivide(hd2, 83147, 100000);
            dy4 = Helper.FmlaSine(hd2, 2700000);
            dy5 = Helper.FmlaMultiplyDivide(hd2, 55557, 100000);
            dy6 = Helper.FmlaMultiplyDivide(hd2, 38268, 100000);
            dy7 = Helper.FmlaMultiplyDivide(hd2, 19509, 100000);
            // The left-hand points are hc plus 0 minus the offset. For example, hc = 200 and dx1 =
            // 150 give x1 = 50.
            x1 = Helper.FmlaAddSubtract(hc, 0, dx1);
            x2 = Helper.FmlaAddSubtract(hc, 0, dx2);
            x3 = Helper.FmlaAddSubtract(hc, 0, dx3);
            x4 = Helper.FmlaAddSubtract(hc, 0, dx4);
            x5 = Helper.FmlaAddSubtract(hc, 0, dx5);
            x6 = Helper.FmlaAddSubtract(hc, 0, dx6);
            x7 = Helper.FmlaAddSubtract(hc, 0, dx7);
            // The right-hand points add the offset instead, in reverse order, so x8 pairs with x7
            // across hc.
            x8 = Helper.FmlaAddSubtract(hc, dx7, 0);
            x9 = Helper.FmlaAddSubtract(hc, dx6, 0);
            x10 = Helper.FmlaAddSubtract(hc, dx5, 0);
            x11 = Helper.FmlaAddSubtract(hc, dx4, 0);
            x12 = Helper.FmlaAddSubtract(hc, dx3, 0);
            x13 = Helper.FmlaAddSubtract(hc, dx2, 0);
            x14 = Helper.FmlaAddSubtract(hc, dx1, 0);
            y1 = Helper.FmlaAddSubtract(vc, 0, dy1);
            y2 = Helper.FmlaAddSubtract(vc, 0, dy2);
            y3 = Helper.FmlaAddSubtract(vc, 0, dy3);
            y4 = Helper.FmlaAddSubtract(vc, 0, dy4);
            y5 = Helper.FmlaAddSubtract(vc, 0, dy5);
            y6 = Helper.FmlaAddSubtract(vc, 0, dy6);
            y7 = Helper.FmlaAddSubtract(vc, 0, dy7);
            y8 = Helper.FmlaAddSubtract(vc, dy7, 0);
            y9 = Helper.FmlaAddSubtract(vc, dy6, 0);
            y10 = Helper.FmlaAddSubtract(vc, dy5, 0);
            y11 = Helper.FmlaAddSubtract(vc, dy4, 0);
            y12 = Helper.FmlaAddSubtract(vc, dy3, 0);
            y13 = Helper.FmlaAddSubtract(vc, dy2, 0);
            y14 = Helper.FmlaAddSubtract(vc, dy1, 0);
            // For example, at the default adj of 37500 with wd2 = 200, iwd2 = 200 * 37500 / 50000
            // = 150. The notches then sit three quarters of the way out.
            iwd2 = Helper.FmlaMultiplyDivide(wd2, a, 50000);
            ihd2 = Helper.FmlaMultiplyDivide(hd2, a, 50000);
            sdx1 = Helper.FmlaMultiplyDivide(iwd2, 99518, 100000);
            sdx2 = Helper.FmlaMultiplyDivide(iwd2, 95694, 100000);
            sdx3 = Helper.FmlaMultiplyDivide(iwd2, 88192, 100000);
            sdx4 = Helper.FmlaMultiplyDivide(iwd2, 77301, 100000);
            sdx5 = Helper.FmlaMultiplyDivide(iwd2, 63439, 100000);
            sdx6 = Helper.FmlaMultiplyDivide(iwd2, 47140, 100000);
            sdx7 = Helper.FmlaMultiplyDivide(iwd2, 29028, 100000);
            sdx8 = Helper.FmlaMultiplyDivide(iwd2, 9802, 100000);
            sdy1 = Helper.FmlaMultiplyDivide(ihd2, 99518, 100000);
            sdy2 = Helper.FmlaMultiplyDivide(ihd2, 95694, 100000);
            sdy3 = Helper.FmlaMultiplyDivide(ihd2, 88192, 100000);
            sdy4 = Helper.FmlaMultiplyDivide(ihd2, 77301, 100000);
            sdy5 = Helper.FmlaMultiplyDivide(ihd2, 63439, 100000);
            sdy6 = Helper.FmlaMultiplyDivide(ihd2, 47140, 100000);
            sdy7 = Helper.FmlaMultiplyDivide(ihd2, 29028, 100000);
            sdy8 = Helper.FmlaMultiplyDivide(ihd2, 9802, 100000);
            // The inner x positions follow the same subtract-then-add mirroring about hc as the
            // outer ones.
            sx1 = Helper.FmlaAddSubtract(hc, 0, sdx1);
            sx2 = Helper.FmlaAddSubtract(hc, 0, sdx2);
            sx3 = Helper.FmlaAddSubtract(hc, 0, sdx3);
            sx4 = Helper.FmlaAddSubtract(hc, 0, sdx4);
            sx5 = Helper.FmlaAddSubtract(hc, 0, sdx5);
            sx6 = Helper.FmlaAddSubtract(hc, 0, sdx6);
            sx7 = Helper.FmlaAddSubtract(hc, 0, sdx7);
            sx8 = Helper.FmlaAddSubtract(hc, 0, sdx8);
            sx9 = Helper.FmlaAddSubtract(hc, sdx8, 0);
            sx10 = Helper.FmlaAddSubtract(hc, sdx7, 0);
            sx11 = Helper.FmlaAddSubtract(hc, sdx6, 0);
            sx12 = Helper.FmlaAddSubtract(hc, sdx5, 0);
            sx13 = Helper.FmlaAddSubtract(hc, sdx4, 0);
            sx14 = Helper.FmlaAddSubtract(hc, sdx3, 0);
            sx15 = Helper.FmlaAddSubtract(hc, sdx2, 0);
            sx16 = Helper.FmlaAddSubtract(hc, sdx1, 0);
            sy1 = Helper.FmlaAddSubtract(vc, 0, sdy1);
            sy2 = Helper.FmlaAddSubtract(vc, 0, sdy2);
            sy3 = Helper.FmlaAddSubtract(vc, 0, sdy3);
            sy4 = Helper.FmlaAddSubtract(vc, 0, sdy4);
            sy5 = Helper.FmlaAddSubtract(vc, 0, sdy5);
            sy6 = Helper.FmlaAddSubtract(vc, 0, sdy6);
            sy7 = Helper.FmlaAddSubtract(vc, 0, sdy7);
            sy8 = Helper.FmlaAddSubtract(vc, 0, sdy8);
            sy9 = Helper.FmlaAddSubtract(vc, sdy8, 0);
            sy10 = Helper.FmlaAddSubtract(vc, sdy7, 0);
            sy11 = Helper.FmlaAddSubtract(vc, sdy6, 0);
            sy12 = Helper.FmlaAddSubtract(vc, sdy5, 0);
            sy13 = Helper.FmlaAddSubtract(vc, sdy4, 0);
            sy14 = Helper.FmlaAddSubtract(vc, sdy3, 0);
            sy15 = Helper.FmlaAddSubtract(vc, sdy2, 0);
            sy16 = Helper.FmlaAddSubtract(vc, sdy1, 0);
            idx = Helper.FmlaCosine(iwd2, 2700000);
            idy = Helper.FmlaSine(ihd2, 2700000);
            il = Helper.FmlaAddSubtract(hc, 0, idx);
            it = Helper.FmlaAddSubtract(vc, 0, idy);
            ir = Helper.FmlaAddSubtract(hc, idx, 0);
            ib = Helper.FmlaAddSubtract(vc, idy, 0);
            // yAdj is vc minus ihd2. At adj 0 the handle sits on vc, and as adj grows it moves up
            // by the inner half height. With hd2 = 100 and adj 37500 it sits 75 above vc.
            yAdj = Helper.FmlaAddSubtract(vc, 0, ihd2);

            // check if the AdjustEntities collection has been filled
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // create a new Adjust object
                AdjustObject adjust;
                // Uses the current adj only when the geometry holds a loaded entry keyed "adj".
                // Otherwise the handle starts at the literal default.
                double adjValue = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? adj : (long)37500;
                // The handle's range of 0 to 50000 matches the pin applied to adj above. Its
                // position is hc and yAdj, each divided by 1.27e+04.
                adjust = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(
                    this.hc / 1.27e+04,
                    (yAdj) / 1.27e+04,
                    false),
                    "Adj", 0, 50000, adjValue, m_shShape, true);
                // Gives the handle the same default as the constructor's literal.
                adjust.DefaultValue = 37500;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjust);
            }
            else
            {
                // Change the Adjust Point's position
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(
                                this.hc / 1.27e+04,
                                (yAdj) / 1.27e+04, false));
            }
            // Clears the stored adjust values after the handle is set up. If handles are cleared
            // and rebuilt later, the test above then falls back to the literal default.
            m_shShape.GetGeometry().SetAdjustValues(null);

            #region Start Creating Paths

            // The star is a single filled outline, so there is one path slot.
            ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[1];

            PathGeometry pg = new PathGeometry();
            PathFigure pf;
            ShapeGeometry.ShapePath p;

            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();

            p = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

            // Starts at the left tip (l, vc), and MoveTo hands back the figure in pf. The points
            // then run clockwise, alternating an inner notch and an outer tip.
            DrawHelper.MoveTo(pf, this.l, this.vc, pg, out pf);
            // Each pair of lines is one notch (an sx, sy point) followed by one tip (an x, y
            // point). Changing the order would make the edges cross.
            DrawHelper.LnTo(pf, sx1, sy8);
            DrawHelper.LnTo(pf, x1, y7);
            DrawHelper.LnTo(pf, sx2, sy7);
            DrawHelper.LnTo(pf, x2, y6);
            DrawHelper.LnTo(pf, sx3, sy6);
            DrawHelper.LnTo(pf, x3, y5);
            DrawHelper.LnTo(pf, sx4, sy5);
            DrawHelper.LnTo(pf, x4, y4);
            DrawHelper.LnTo(pf, sx5, sy4);
            DrawHelper.LnTo(pf, x5, y3);
            DrawHelper.LnTo(pf, sx6, sy3);
            DrawHelper.LnTo(pf, x6, y2);
            DrawHelper.LnTo(pf, sx7, sy2);
            DrawHelper.LnTo(pf, x7, y1);
            DrawHelper.LnTo(pf, sx8, sy1);
            // Top tip at (hc, t), between the mirrored notches sx8 and sx9 on the same sy1 row.
            DrawHelper.LnTo(pf, this.hc, this.t);
            DrawHelper.LnTo(pf, sx9, sy1);
            DrawHelper.LnTo(pf, x8, y1);
            DrawHelper.LnTo(pf, sx10, sy2);
            DrawHelper.LnTo(pf, x9, y2);
            DrawHelper.LnTo(pf, sx11, sy3);
            DrawHelper.LnTo(pf, x10, y3);
            DrawHelper.LnTo(pf, sx12, sy4);
            DrawHelper.LnTo(pf, x11, y4);
            DrawHelper.LnTo(pf, sx13, sy5);
            DrawHelper.LnTo(pf, x12, y5);
            DrawHelper.LnTo(pf, sx14, sy6);
            DrawHelper.LnTo(pf, x13, y6);
            DrawHelper.LnTo(pf, sx15, sy7);
            DrawHelper.LnTo(pf, x14, y7);
            DrawHelper.LnTo(pf, sx16, sy8);
            // Right tip at (r, vc). From here the lower half reuses the same x values with the y
            // values below vc.
            DrawHelper.LnTo(pf, this.r, this.vc);
            DrawHelper.LnTo(pf, sx16, sy9);
            DrawHelper.LnTo(pf, x14, y8);
            DrawHelper.LnTo(pf, sx15, sy10);
            DrawHelper.LnTo(pf, x13, y9);
            DrawHelper.LnTo(pf, sx14, sy11);
            DrawHelper.LnTo(pf, x12, y10);
            DrawHelper.LnTo(pf, sx13, sy12);
            DrawHelper.LnTo(pf, x11, y11);
            DrawHelper.LnTo(pf, sx12, sy13);
            DrawHelper.LnTo(pf, x10, y12);
            DrawHelper.LnTo(pf, sx11, sy14);
            DrawHelper.LnTo(pf, x9, y13);
            DrawHelper.LnTo(pf, sx10, sy15);
            DrawHelper.LnTo(pf, x8, y14);
            DrawHelper.LnTo(pf, sx9, sy16);
            // Bottom tip at (hc, b). After this the path walks back toward the left through the
            // lower-left points.
            DrawHelper.LnTo(pf, this.hc, this.b);
            DrawHelper.LnTo(pf, sx8, sy16);
            DrawHelper.LnTo(pf, x7, y14);
            DrawHelper.LnTo(pf, sx7, sy15);
            DrawHelper.LnTo(pf, x6, y13);
            DrawHelper.LnTo(pf, sx6, sy14);
            DrawHelper.LnTo(pf, x5, y12);
            DrawHelper.LnTo(pf, sx5, sy13);
            DrawHelper.LnTo(pf, x4, y11);
            DrawHelper.LnTo(pf, sx4, sy12);
            DrawHelper.LnTo(pf, x3, y10);
            DrawHelper.LnTo(pf, sx3, sy11);
            DrawHelper.LnTo(pf, x2, y9);
            DrawHelper.LnTo(pf, sx2, sy10);
            DrawHelper.LnTo(pf, x1, y8);
            DrawHelper.LnTo(pf, sx1, sy9);
            // Closing joins sx1, sy9 back to the left tip, so the notch below (l, vc) matches the
            // one above it.
            DrawHelper.Close(pf);

            // The figure is added to the geometry, which is wrapped in the path and stored in the
            // only slot before the paths are set on the shape.
            pg.Figures.Add(pf);

            p.PathManager.Add(pg);

            paths[0] = p;

            pg = new PathGeometry();

            m_shShape.GetGeometry().SetPaths(paths);
            #endregion
        }
    }

    /// <summary>
    /// Four point star built the same way with a single inner offset per axis. It has tips at the
    /// four edge midpoints and notches on the diagonals.
    /// </summary>
    internal class FourPointStar : ShapeObject
    {
        #region Private Fields

        /// <summary>
        /// Holds adj after pinning to 0..50000, used as a ratio over 50000 for the inner extents.
        /// </summary>
        private double a;
        private double iwd2;
        private double ihd2;
        /// <summary>
        /// sdx and sdy are the diagonal offsets of the notches. sx1 and sx2 and sy1 and sy2 place
        /// them on either side of hc and vc.
        /// </summary>
        private double sdx;
        private double sdy;
        private double sx1;
        private double sx2;
        private double sy1;
        private double sy2;
        private double yAdj;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Same setup as the larger star but with a default of 12500. That default gives inner
        /// extents of a quarter of wd2 and hd2.
        /// </summary>
        public FourPointStar(Shape shape)
        {
            // store the Shape object in a private variable
            this.m_shShape = shape;

            // empty the AdjustEntities collection
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // store the startup adjustment values
            adj = Helper.FmlaLiteralValue(12500);

            // load the avLst setting
            SetLoadedAvLstValues(m_shShape);
        }
        #endregion

        /// <summary>
        /// Base variables must exist before the notch points are derived from wd2, hd2, hc and vc.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            // call base method to create base variables
            CreateBaseVariables(m_shShape);

            // Clamped so that loaded values outside 0..50000 cannot push the notches beyond the
            // tips.
            a = Helper.FmlaPinTo(0, adj, 50000);
            // For example, at adj 12500 with wd2 = 200, iwd2 = 200 * 12500 / 50000 = 50.
            iwd2 = Helper.FmlaMultiplyDivide(wd2, a, 50000);
            ihd2 = Helper.FmlaMultiplyDivide(hd2, a, 50000);
            // Both offsets take the same angle argument, one through FmlaCosine and one through
            // FmlaSine, so the four notches sit symmetrically about the center.
            sdx = Helper.FmlaCosine(iwd2, 2700000);
            sdy = Helper.FmlaSine(ihd2, 2700000);
            sx1 = Helper.FmlaAddSubtract(hc, 0, sdx);
            sx2 = Helper.FmlaAddSubtract(hc, sdx, 0);
            sy1 = Helper.FmlaAddSubtract(vc, 0, sdy);
            sy2 = Helper.FmlaAddSubtract(vc, sdy, 0);
            // The handle rises from vc by ihd2. With hd2 = 100 and the default of 12500 it sits 25
            // above vc.
            yAdj = Helper.FmlaAddSubtract(vc, 0, ihd2);

            // check if the AdjustEntities collection has been filled
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // create a new Adjust object
                AdjustObject adjust;
                // Takes the current adj only if a loaded "adj" entry exists, otherwise the literal
                // default of 12500.
                double adjValue = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? adj : (long)12500;
                // The handle range of 0 to 50000 matches the pin on adj. Its position is hc and
                // yAdj scaled by 1.27e+04.
                adjust = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(
                    this.hc / 1.27e+04,
                    (yAdj) / 1.27e+04,
                    false),
                    "Adj", 0, 50000, adjValue, m_shShape, true);
                adjust.DefaultValue = 12500;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjust);
            }
            else
            {
                // Change the Adjust Point's position
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(
                                this.hc / 1.27e+04,
                                (yAdj) / 1.27e+04, false));
            }
            // Clears the stored values so that a rebuilt handle would start from the literal
            // default.
            m_shShape.GetGeometry().SetAdjustValues(null);

            #region Start Creating Paths

            ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[1];

            PathGeometry pg = new PathGeometry();
            PathFigure pf;
            ShapeGeometry.ShapePath p;

            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();

            p = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

            // Eight points run clockwise from the left tip, alternating notch and tip: left, top,
            // right and bottom tips with a diagonal notch between each pair.
            DrawHelper.MoveTo(pf, this.l, this.vc, pg, out pf);
            DrawHelper.LnTo(pf, sx1, sy1);
            DrawHelper.LnTo(pf, this.hc, this.t);
            DrawHelper.LnTo(pf, sx2, sy1);
            DrawHelper.LnTo(pf, this.r, this.vc);
            DrawHelper.LnTo(pf, sx2, sy2);
            DrawHelper.LnTo(pf, this.hc, this.b);
            DrawHelper.LnTo(pf, sx1, sy2);
            // Closing joins the lower-left notch (sx1, sy2) back to the left tip.
            DrawHelper.Close(pf);

            pg.Figures.Add(pf);

            p.PathManager.Add(pg);

            paths[0] = p;

            pg = new PathGeometry();

            // Stores the single outline as the shape's only path.
            m_shShape.GetGeometry().SetPaths(paths);
            #endregion
        }
    }
}
