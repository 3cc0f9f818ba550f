/*
 * Builds shape outlines from adjust values, one preset per class. Each constructor stores the
 * shape, clears its adjust handles and, for the adjustable classes, seeds adj1–adj3 before
 * SetLoadedAvLstValues runs. CreateGraphicsPaths first calls CreateBaseVariables for the box
 * measures (l, t, r, b, w, h, hc, vc, ss and the others). It then derives guide values from those
 * measures and the pinned adjust values. On the first call it creates the handles; on later calls
 * it moves the existing ones. Finally it clears the loaded adjust values, draws PathGeometry
 * figures through DrawHelper into ShapePath groups and hands them to SetPaths. FixedOutlineShape
 * has no handles and draws a single closed outline from literal coordinates.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    /// <summary>
    /// Draws a three-layer shape: a filled outline, a DarkenLess fill for the fold between the two
    /// arcs, and a third path that repeats the outline and adds two open fold lines.
    /// </summary>
    internal class ThreePathAdjustableShape : ShapeObject
    {
        /// <summary>
        /// Guide values recomputed on every CreateGraphicsPaths call. They are fields so each one
        /// can feed later formulas and the handle positions within the same call.
        /// </summary>
        private double a3, maxAdj1, a1, w1, maxAdj2, a2, x1, x4, dy1, dy2, ly1, ry4, ly2, ry3, ly4, ry1, ly3, ry2, hR, x2, x3, y1, y2;
        public ThreePathAdjustableShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            // Clearing the handles here makes the first CreateGraphicsPaths take the Count == 0
            // branch and build exactly three handles in order adj1, adj2, adj3.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Helper.FmlaLiteralValue(50000.0);
            adj2 = Helper.FmlaLiteralValue(25000.0);
            adj3 = Helper.FmlaLiteralValue(16667.0);
            // The defaults are assigned before this call, so any adjust value it sets replaces
            // them before the first CreateGraphicsPaths.
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            // Must run before the guides below, since every one of them reads box measures that it
            // fills.
            base.CreateBaseVariables(m_shShape);
            a3 = Helper.FmlaPinTo(0.0, adj3, 33333.0);
            // Limiting adj1 to 100000 − a3 keeps a1 + a3 at or below 100000. With the default a3 =
            // 16667, maxAdj1 is 83333, so the default adj1 of 50000 passes unchanged.
            maxAdj1 = Helper.FmlaAddSubtract(100000.0, 0.0, a3);
            a1 = Helper.FmlaPinTo(0.0, adj1, maxAdj1);
            w1 = Helper.FmlaAddSubtract(wd2, 0.0, wd32);
            // Expresses the room left of the centre strip (wd2 − wd32) as a fraction of ss in
            // 100000ths. With w = ss = 320, wd2 = 160 and wd32 = 10 give w1 = 150 and maxAdj2 =
            // 46875, so x1 can never pass x2.
            maxAdj2 = Helper.FmlaMultiplyDivide(100000.0, w1, ss);
            a2 = Helper.FmlaPinTo(0.0, adj2, maxAdj2);
            x1 = Helper.FmlaMultiplyDivide(ss, a2, 100000.0);
            x4 = Helper.FmlaAddSubtract(r, 0.0, x1);
            dy1 = Helper.FmlaMultiplyDivide(base.h, a1, 200000.0);
            // The negative divisor makes dy2 zero or negative. In ly1 and ry4 below, subtracting
            // it therefore adds a3's share and adding it takes that share away.
            dy2 = Helper.FmlaMultiplyDivide(base.h, a3, (-200000.0));
            // ly1 works out to vc − h·(a1 + a3)/200000. With h = 100, vc = 50 and the defaults,
            // dy1 = 25 and dy2 ≈ −8.33, so ly1 ≈ 16.67. The a1 + a3 limit keeps it at or below h/2
            // from vc.
            ly1 = Helper.FmlaAddSubtract(vc, dy2, dy1);
            ry4 = Helper.FmlaAddSubtract(vc, dy1, dy2);
            // With the same numbers: ly2 ≈ 41.67, ry3 ≈ 58.33, ly4 ≈ 83.33, ry1 ≈ 16.67, ly3 ≈
            // 66.67, ry2 ≈ 33.33 and ry4 ≈ 83.33. The right end mirrors the left, since ry1 equals
            // ly1 and ry4 equals ly4.
            ly2 = Helper.FmlaAddSubtract(ly1, dy1, 0.0);
            ry3 = Helper.FmlaAddSubtract(base.b, 0.0, ly2);
            ly4 = Helper.FmlaMultiplyDivide(ly2, 2.0, 1.0);
            ry1 = Helper.FmlaAddSubtract(base.b, 0.0, ly4);
            ly3 = Helper.FmlaAddSubtract(ly4, 0.0, ly1);
            ry2 = Helper.FmlaAddSubtract(base.b, 0.0, ly3);
            // Vertical radius of every arc, a3·ss/400000. With ss = 100 and a3 = 16667 it is about
            // 4.17, while the horizontal radius is wd32.
            hR = Helper.FmlaMultiplyDivide(a3, ss, 400000.0);
            x2 = Helper.FmlaAddSubtract(base.hc, 0.0, wd32);
            x3 = Helper.FmlaAddSubtract(base.hc, wd32, 0.0);
            y1 = Helper.FmlaAddSubtract(ly1, hR, 0.0);
            y2 = Helper.FmlaAddSubtract(ry2, 0.0, hR);

            // Handles are created only once; afterwards only their positions follow the recomputed
            // guides.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // A value loaded for adj1 seeds the handle; otherwise the literal default is used.
                // The same lookup repeats for adj2 and adj3.
                double extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 50000;
                // Handle coordinates are divided by 12700, the number of EMUs in a point, while
                // the guide values stay in the units CreateBaseVariables produced.
                AdjustObject handle1 = new AdjustHandle3(new AdjustPoint(x4 / 12700.0, ry2 / 12700.0, false), "Adj1",
                    0, maxAdj1, extrusion, m_shShape, true);
                handle1.DefaultValue = 50000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle1);

                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000;
                AdjustObject handle2 = new AdjustHandle2(new AdjustPoint(x1 / 12700.0, t / 12700.0, false), "Adj2",
                    0, maxAdj2, extrusion, m_shShape, false);
                handle2.DefaultValue = 25000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle2);

                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 16667;
                // The adj3 handle range, 0 to 33333, matches the FmlaPinTo limit on a3 above.
                AdjustObject handle3 = new AdjustHandle3(new AdjustPoint(x3 / 12700.0, ry2 / 12700.0, false), "Adj3",
                    0, 33333.0, extrusion, m_shShape, false);
                handle3.DefaultValue = 16667.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle3);

            }
            else
            {
                // Relies on the handle list holding the three handles at indices 0, 1 and 2 in the
                // order the first branch added them. Each gets the same position formula it was
                // created with.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x4 / 12700.0, ry2 / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x1 / 12700.0, t / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x3 / 12700.0, ry2 / 12700.0, false));
            }
            // Runs after both branches. A later rebuild of the handles would therefore find no
            // loaded values and fall back to the literal defaults.
            m_shShape.GetGeometry().SetAdjustValues(null);

            // Holds exactly three groups, filled by index in drawing order: outline fill, fold
            // shading, stroke overlay.
            AdjustPoint point; PathFigure figure; ShapePath group; ShapePath[] groups = new ShapePath[3];
            PathGeometry geometry = new PathGeometry();

            // GEOMETRIE 1

            figure = DrawHelper.PathBegin(); figure = DrawHelper.PathBegin();
            group = new ShapePath(false, PathSegmentKind.Normal);
            // MoveTo hands back through its out parameter the figure that the following LnTo and
            // ArcTo calls extend. Each ArcTo takes the returned point as its start.
            point = DrawHelper.MoveTo(figure, l, ly2, geometry, out figure);
            point = DrawHelper.LnTo(figure, x1, t);
            point = DrawHelper.LnTo(figure, x1, ly1);
            point = DrawHelper.LnTo(figure, base.hc, ly1);
            // Two arcs with radii wd32 by hR. The second has a negative sweep, so it turns back
            // the opposite way to form the curl at the top of the centre strip.
            point = DrawHelper.ArcTo(figure, wd32, hR, base._3cd4, base.cd2, point);
            point = DrawHelper.ArcTo(figure, wd32, hR, base._3cd4, -10800000.0, point);
            point = DrawHelper.LnTo(figure, x4, ry2);
            point = DrawHelper.LnTo(figure, x4, ry1);
            // Tip of the right-hand point, at the full right edge, midway in depth between ry1 and
            // b.
            point = DrawHelper.LnTo(figure, r, ry3);
            point = DrawHelper.LnTo(figure, x4, base.b);
            point = DrawHelper.LnTo(figure, x4, ry4);
            point = DrawHelper.LnTo(figure, base.hc, ry4);
            point = DrawHelper.ArcTo(figure, wd32, hR, base.cd4, base.cd4, point);
            point = DrawHelper.LnTo(figure, x2, ly3);
            point = DrawHelper.LnTo(figure, x1, ly3);
            point = DrawHelper.LnTo(figure, x1, ly4);
            DrawHelper.Close(figure); geometry.Figures.Add(figure);
            group.PathManager.Add(geometry); groups[0] = group;

            // GEOMETRIE 2
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();

            // Only the fold region between x3, y1 and ry2 gets the DarkenLess kind, so it renders
            // apart from the main fill.
            group = new ShapePath(false, PathSegmentKind.DarkenLess);
            point = DrawHelper.MoveTo(figure, x3, y1, geometry, out figure);
            point = DrawHelper.ArcTo(figure, wd32, hR, 0.0, base.cd4, point);
            point = DrawHelper.ArcTo(figure, wd32, hR, base._3cd4, -10800000.0, point);
            point = DrawHelper.LnTo(figure, x3, ry2);
            DrawHelper.Close(figure); geometry.Figures.Add(figure);
            group.PathManager.Add(geometry); groups[1] = group;

            // GEOMETRIE 3
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();

            // The only group created with the flag true and kind None. It repeats the outline of
            // GEOMETRIE 1 vertex for vertex, so changing either path means changing both.
            group = new ShapePath(true, PathSegmentKind.None);
            point = DrawHelper.MoveTo(figure, l, ly2, geometry, out figure);
            point = DrawHelper.LnTo(figure, x1, t);
            point = DrawHelper.LnTo(figure, x1, ly1);
            point = DrawHelper.LnTo(figure, base.hc, ly1);
            point = DrawHelper.ArcTo(figure, wd32, hR, base._3cd4, base.cd2, point);
            point = DrawHelper.ArcTo(figure, wd32, hR, base._3cd4, -10800000.0, point);
            point = DrawHelper.LnTo(figure, x4, ry2);
            point = DrawHelper.LnTo(figure, x4, ry1);
            point = DrawHelper.LnTo(figure, r, ry3);
            point = DrawHelper.LnTo(figure, x4, base.b);
            point = DrawHelper.LnTo(figure, x4, ry4);
            point = DrawHelper.LnTo(figure, base.hc, ry4);
            point = DrawHelper.ArcTo(figure, wd32, hR, base.cd4, base.cd4, point);
            point = DrawHelper.LnTo(figure, x2, ly3);
            point = DrawHelper.LnTo(figure, x1, ly3);
            point = DrawHelper.LnTo(figure, x1, ly4);
            DrawHelper.Close(figure);
            // Two open segments at x3 and x2 trace the fold edges. They are not closed, so they
            // add lines without adding area.
            point = DrawHelper.MoveTo(figure, x3, y1, geometry, out figure);
            point = DrawHelper.LnTo(figure, x3, ry2);
            point = DrawHelper.MoveTo(figure, x2, y2, geometry, out figure);
            point = DrawHelper.LnTo(figure, x2, ly3);
            geometry.Figures.Add(figure); group.PathManager.Add(geometry); groups[2] = group;

            // FINALISIEREN
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }

    /// <summary>
    /// Draws one closed polygon with arrowheads at the left, top and right, joined by strips that
    /// meet at the centre column.
    /// </summary>
    internal class OneFigureAdjustableShape : ShapeObject
    {
        /// <summary>
        /// Guide values for the polygon. il and ir are computed along with them on each call.
        /// </summary>
        private double a2, maxAdj1, a1, q1, maxAdj3, a3, x1, dx2, x2, x5, dx3, x3, x4, x6, dy2, y2, y4, y3, y5, il, ir;
        public OneFigureAdjustableShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Helper.FmlaLiteralValue(25000.0);
            adj2 = Helper.FmlaLiteralValue(25000.0);
            adj3 = Helper.FmlaLiteralValue(25000.0);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // The pins are chained. a2 is held to 0–50000; a1 to 0–2·a2, so the strip width
            // ss·a1/100000 never exceeds the head width 2·dx2; and a3 to half of what 2·a2 leaves
            // of 100000.
            a2 = Helper.FmlaPinTo(0.0, adj2, 50000.0);
            maxAdj1 = Helper.FmlaMultiplyDivide(a2, 2.0, 1.0);
            a1 = Helper.FmlaPinTo(0.0, adj1, maxAdj1);
            q1 = Helper.FmlaAddSubtract(100000.0, 0.0, maxAdj1);
            maxAdj3 = Helper.FmlaMultiplyDivide(q1, 1.0, 2.0);
            a3 = Helper.FmlaPinTo(0.0, adj3, maxAdj3);
            // With ss = w = h = 100 and all defaults: x1 = 25, dx2 = 25, x2 = 25, x5 = 75, dx3 =
            // 12.5, x3 = 37.5 and x4 = 62.5.
            x1 = Helper.FmlaMultiplyDivide(ss, a3, 100000.0);
            dx2 = Helper.FmlaMultiplyDivide(ss, a2, 100000.0);
            x2 = Helper.FmlaAddSubtract(base.hc, 0.0, dx2);
            x5 = Helper.FmlaAddSubtract(base.hc, dx2, 0.0);
            dx3 = Helper.FmlaMultiplyDivide(ss, a1, 200000.0);
            x3 = Helper.FmlaAddSubtract(base.hc, 0.0, dx3);
            x4 = Helper.FmlaAddSubtract(base.hc, dx3, 0.0);
            x6 = Helper.FmlaAddSubtract(r, 0.0, x1);
            // dy2 is twice dx2, so with the same numbers y2 = 50, y4 = 75, y3 = 62.5 and y5 =
            // 87.5. The left and right heads span y2 to b around y4.
            dy2 = Helper.FmlaMultiplyDivide(ss, a2, 50000.0);
            y2 = Helper.FmlaAddSubtract(base.b, 0.0, dy2);
            y4 = Helper.FmlaAddSubtract(base.b, 0.0, dx2);
            y3 = Helper.FmlaAddSubtract(y4, 0.0, dx3);
            y5 = Helper.FmlaAddSubtract(y4, dx3, 0.0);
            il = Helper.FmlaMultiplyDivide(dx3, x1, dx2);
            ir = Helper.FmlaAddSubtract(r, 0.0, il);

            // Same create-once or reposition pattern as above. The handle list must again hold
            // three handles in creation order.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                double extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000;
                // x1 serves as a y coordinate here, the depth of the top head, since head lengths
                // are taken from ss on both axes.
                AdjustObject handle1 = new AdjustHandle2(new AdjustPoint(x3 / 12700.0, x1 / 12700.0, false), "Adj1",
                    0, maxAdj1, extrusion, m_shShape, true);
                handle1.DefaultValue = 25000; m_shShape.GetGeometry().GetAdjustHandles().Add(handle1);
                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000;
                AdjustObject handle2 = new AdjustHandle2(new AdjustPoint(x2 / 12700.0, t / 12700.0, false), "Adj2",
                    0, 50000.0, extrusion, m_shShape, true);
                handle2.DefaultValue = 25000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle2);
                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 25000;
                AdjustObject handle3 = new AdjustHandle3(new AdjustPoint(r / 12700.0, x1 / 12700.0, false), "Adj3",
                    0, maxAdj3, extrusion, m_shShape, false);
                handle3.DefaultValue = 25000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle3);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x3 / 12700.0, x1 / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x2 / 12700.0, t / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(r / 12700.0, x1 / 12700.0, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);

            PathFigure figure; PathGeometry geometry; ShapePath group;
            ShapePath[] groups = new ShapePath[1];

            // GEOMETRIE 1
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin(); figure = DrawHelper.PathBegin();
            // The single group carries the whole shape, with the flag true and kind Normal.
            group = new ShapePath(true, PathSegmentKind.Normal);
            // With the example numbers the path runs (0,75), (25,50), (25,62.5), (37.5,62.5),
            // (37.5,25), (25,25), (50,0), and then mirrors down the right side before the bottom
            // strip edge y5 at 87.5.
            DrawHelper.MoveTo(figure, l, y4, geometry, out figure);
            DrawHelper.LnTo(figure, x1, y2);
            DrawHelper.LnTo(figure, x1, y3);
            DrawHelper.LnTo(figure, x3, y3);
            DrawHelper.LnTo(figure, x3, x1);
            DrawHelper.LnTo(figure, x2, x1);
            // Apex of the top head, at the horizontal centre on the top edge.
            DrawHelper.LnTo(figure, base.hc, t);
            DrawHelper.LnTo(figure, x5, x1);
            DrawHelper.LnTo(figure, x4, x1);
            DrawHelper.LnTo(figure, x4, y3);
            DrawHelper.LnTo(figure, x6, y3);
            DrawHelper.LnTo(figure, x6, y2);
            // Apex of the right head. It sits at y4, level with the left apex where the path
            // began.
            DrawHelper.LnTo(figure, r, y4);
            DrawHelper.LnTo(figure, x6, base.b);
            DrawHelper.LnTo(figure, x6, y5);
            DrawHelper.LnTo(figure, x1, y5);
            DrawHelper.LnTo(figure, x1, base.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry); groups[0] = group;

            // FINALISIEREN
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }


    /// <summary>
    /// Draws one closed polygon with heads at the left and at the top right, joined by strips that
    /// meet in a corner near the bottom right.
    /// </summary>
    internal class MirroredOneFigureShape : ShapeObject
    {
        /// <summary>
        /// Guide values for the polygon. il, cx1 and cy1 are computed on each call along with the
        /// path coordinates.
        /// </summary>
        private double a2, maxAdj1, a1, maxAdj3, a3, x1, dx2, x2, y2, dx4, x4, y4, dx3, x3, x5, y3, y5, il, cx1, cy1;
        public MirroredOneFigureShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Helper.FmlaLiteralValue(25000.0);
            adj2 = Helper.FmlaLiteralValue(25000.0);
            adj3 = Helper.FmlaLiteralValue(25000.0);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            a2 = Helper.FmlaPinTo(0.0, adj2, 50000.0);
            maxAdj1 = Helper.FmlaMultiplyDivide(a2, 2.0, 1.0);
            a1 = Helper.FmlaPinTo(0.0, adj1, maxAdj1);
            // Unlike OneFigureAdjustableShape, a3 may use all of 100000 − 2·a2 instead of half of
            // it. With a2 = 25000, maxAdj3 is 50000.
            maxAdj3 = Helper.FmlaAddSubtract(100000.0, 0.0, maxAdj1);
            a3 = Helper.FmlaPinTo(0.0, adj3, maxAdj3);
            x1 = Helper.FmlaMultiplyDivide(ss, a3, 100000.0);
            // dx2 is the full head width ss·a2/50000 and dx4 is half of it. With ss = 100 and the
            // defaults: x2 = y2 = 50 and x4 = y4 = 75.
            dx2 = Helper.FmlaMultiplyDivide(ss, a2, 50000.0);
            x2 = Helper.FmlaAddSubtract(r, 0.0, dx2);
            y2 = Helper.FmlaAddSubtract(base.b, 0.0, dx2);
            dx4 = Helper.FmlaMultiplyDivide(ss, a2, 100000.0);
            x4 = Helper.FmlaAddSubtract(r, 0.0, dx4);
            y4 = Helper.FmlaAddSubtract(base.b, 0.0, dx4);
            // Strip half-width ss·a1/200000. With the defaults it is 12.5, giving x3 = 62.5, x5 =
            // 87.5, y3 = 62.5 and y5 = 87.5.
            dx3 = Helper.FmlaMultiplyDivide(ss, a1, 200000.0);
            x3 = Helper.FmlaAddSubtract(x4, 0.0, dx3);
            x5 = Helper.FmlaAddSubtract(x4, dx3, 0.0);
            y3 = Helper.FmlaAddSubtract(y4, 0.0, dx3);
            y5 = Helper.FmlaAddSubtract(y4, dx3, 0.0);
            il = Helper.FmlaMultiplyDivide(dx3, x1, dx4);
            // Midpoints, by FmlaAddDivide: (x1 + x5)/2 and (x1 + y5)/2. With the example numbers
            // both are 56.25.
            cx1 = Helper.FmlaAddDivide(x1, x5, 2.0);
            cy1 = Helper.FmlaAddDivide(x1, y5, 2.0);

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                double extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000;
                // The adj1 handle sits at the inner corner (x3, y3) where the two strips meet.
                AdjustObject handle1 = new AdjustHandle3(new AdjustPoint(x3 / 12700.0, y3 / 12700.0, false), "Adj1",
                    0, maxAdj1, extrusion, m_shShape, true);
                handle1.DefaultValue = 25000; m_shShape.GetGeometry().GetAdjustHandles().Add(handle1);
                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000;
                AdjustObject handle2 = new AdjustHandle2(new AdjustPoint(x2 / 12700.0, t / 12700.0, false), "Adj2",
                    0, 50000.0, extrusion, m_shShape, true);
                handle2.DefaultValue = 25000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle2);
                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 25000;
                AdjustObject handle3 = new AdjustHandle3(new AdjustPoint(x3 / 12700.0, x1 / 12700.0, false), "Adj3",
                    0, maxAdj3, extrusion, m_shShape, false);
                handle3.DefaultValue = 25000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle3);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x3 / 12700.0, y3 / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x2 / 12700.0, t / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x3 / 12700.0, x1 / 12700.0, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);

            PathFigure figure; PathGeometry geometry; ShapePath group;
            ShapePath[] groups = new ShapePath[1];

            // GEOMETRIE 1
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin(); figure = DrawHelper.PathBegin();
            group = new ShapePath(true, PathSegmentKind.Normal);
            // With the example numbers the path runs (0,75), (25,50), (25,62.5), (62.5,62.5),
            // (62.5,25), (50,25), (75,0), (100,25), (87.5,25), (87.5,87.5), (25,87.5), (25,100)
            // and closes.
            DrawHelper.MoveTo(figure, l, y4, geometry, out figure);
            DrawHelper.LnTo(figure, x1, y2);
            DrawHelper.LnTo(figure, x1, y3);
            DrawHelper.LnTo(figure, x3, y3);
            DrawHelper.LnTo(figure, x3, x1);
            DrawHelper.LnTo(figure, x2, x1);
            // Apex of the upper head, at x4, centred on the vertical strip.
            DrawHelper.LnTo(figure, x4, t);
            DrawHelper.LnTo(figure, r, x1);
            DrawHelper.LnTo(figure, x5, x1);
            DrawHelper.LnTo(figure, x5, y5);
            DrawHelper.LnTo(figure, x1, y5);
            DrawHelper.LnTo(figure, x1, base.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry); groups[0] = group;

            // FINALISIEREN
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }

    /// <summary>
    /// Draws one fixed closed polygon with no adjust values or handles.
    /// </summary>
    internal class FixedOutlineShape : ShapeObject
    {
        /// <summary>
        /// Each field scales a path literal from the 21600 grid to the width or height. For
        /// example, x3 = w·8472/21600, which is 8472 when w = 21600 and 392 when w = 1000.
        /// </summary>
        private double x1, x3, x4, x5, x8, x9, x11, y1, y2, y4, y6, y7, y10, y11;
        public FixedOutlineShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            // No handles are added afterwards, so the list stays empty for this shape.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // Only w and h feed these values; CreateBaseVariables must still run first to set
            // them.
            x1 = Helper.FmlaMultiplyDivide(w, 5022.0, 21600.0);
            x3 = Helper.FmlaMultiplyDivide(w, 8472.0, 21600.0);
            x4 = Helper.FmlaMultiplyDivide(w, 8757.0, 21600.0);
            x5 = Helper.FmlaMultiplyDivide(w, 10012.0, 21600.0);
            x8 = Helper.FmlaMultiplyDivide(w, 12860.0, 21600.0);
            x9 = Helper.FmlaMultiplyDivide(w, 13917.0, 21600.0);
            x11 = Helper.FmlaMultiplyDivide(w, 16577.0, 21600.0);
            y1 = Helper.FmlaMultiplyDivide(base.h, 3890.0, 21600.0);
            y2 = Helper.FmlaMultiplyDivide(base.h, 6080.0, 21600.0);
            y4 = Helper.FmlaMultiplyDivide(base.h, 7437.0, 21600.0);
            y6 = Helper.FmlaMultiplyDivide(base.h, 9705.0, 21600.0);
            y7 = Helper.FmlaMultiplyDivide(base.h, 12007.0, 21600.0);
            y10 = Helper.FmlaMultiplyDivide(base.h, 14277.0, 21600.0);
            y11 = Helper.FmlaMultiplyDivide(base.h, 14915.0, 21600.0);

            PathFigure figure; PathGeometry geometry; ShapePath group;
            ShapePath[] groups = new ShapePath[1];

            // GEOMETRIE 1
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin(); figure = DrawHelper.PathBegin();
            group = new ShapePath(true, PathSegmentKind.Normal);
            // Vertices are literals on a 0–21600 grid, starting on the top edge at 8472.
            DrawHelper.MoveTo(figure, 8472.0, 0.0, geometry, out figure);
            DrawHelper.LnTo(figure, 12860.0, 6080.0);
            DrawHelper.LnTo(figure, 11050.0, 6797.0);
            DrawHelper.LnTo(figure, 16577.0, 12007.0);
            DrawHelper.LnTo(figure, 14767.0, 12877.0);
            // The one vertex at the far corner (21600, 21600). From there the path returns along
            // the inner vertices to (0, 3890) and closes.
            DrawHelper.LnTo(figure, 21600.0, 21600.0);
            DrawHelper.LnTo(figure, 10012.0, 14915.0);
            DrawHelper.LnTo(figure, 12222.0, 13987.0);
            DrawHelper.LnTo(figure, 5022.0, 9705.0);
            DrawHelper.LnTo(figure, 7602.0, 8382.0);
            DrawHelper.LnTo(figure, 0.0, 3890.0);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry); groups[0] = group;

            // FINALISIEREN
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }
}
