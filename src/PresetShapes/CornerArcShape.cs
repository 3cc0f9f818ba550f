/*
 * Builds a closed curved-arrow outline from four adjustment values: a band rises from the
 * bottom-left, turns through a quarter-circle and ends in an arrowhead pointing at the right edge.
 * The constructor clears the handle list and seeds defaults. CreateGraphicsPaths pins the values,
 * derives every coordinate from the frame (l, t, r, b, ss), then builds or moves the four drag
 * handles. It finishes by storing one closed figure in the shape's geometry. Handles are built
 * only when the list is empty, so their order must stay fixed across later passes.
 */
namespace PresetShapes
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using NorvoZo.Drawing;
    using NorvoZo.WPF.Drawing;
    internal class CornerArcShape : ShapeObject
    {

        /// <summary>
        /// Each guide field is overwritten in dependency order at the start of every
        /// CreateGraphicsPaths call, so none carries meaning from a previous call.
        /// </summary>
        private double a2;

        private double maxAdj1;

        private double a1;

        private double a3;

        private double th;

        private double aw2;

        private double th2;

        private double dh2;

        private double ah;

        private double bw;

        private double bh;

        private double bs;

        private double maxAdj4;

        private double a4;

        private double bd;

        private double bd3;

        private double bd2;

        private double x3;
        private double x4;
        private double y3;
        private double y4;
        private double y5;
        private double y6;

        public CornerArcShape(Shape e)
        {
            m_shShape = e;
            // An empty list sends the first CreateGraphicsPaths call into the branch that builds
            // the four handles.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Helper.FmlaLiteralValue(25000d);
            adj2 = Helper.FmlaLiteralValue(25000d);
            adj3 = Helper.FmlaLiteralValue(25000d);
            adj4 = Helper.FmlaLiteralValue(43750d);
            // The defaults are assigned before this call, so anything it assigns to adj1–adj4
            // replaces them.
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            ShapeGeometry.AdjustPoint pThreePartPath;
            base.CreateBaseVariables(m_shShape);
            // a2 is pinned first because it bounds a1: maxAdj1 is twice a2, which keeps the band
            // thickness th no larger than the head's full height 2·aw2, so dh2 below never goes
            // negative.
            a2 = Helper.FmlaPinTo(0d, adj2, 50000d);
            maxAdj1 = Helper.FmlaMultiplyDivide(a2, 2d, 1d);
            a1 = Helper.FmlaPinTo(0d, adj1, maxAdj1);
            a3 = Helper.FmlaPinTo(0d, adj3, 50000d);
            // With ss = 1000, l = t = 0, r = b = 1000 and the defaults: th = 250, aw2 = 250, th2 =
            // 125, dh2 = 125 (the gap between the head's edge and the band), ah = 250.
            th = Helper.FmlaMultiplyDivide(ss, a1, 100000d);
            aw2 = Helper.FmlaMultiplyDivide(ss, a2, 100000d);
            th2 = Helper.FmlaMultiplyDivide(th, 1d, 2d);
            dh2 = Helper.FmlaAddSubtract(aw2, 0d, th2);
            ah = Helper.FmlaMultiplyDivide(ss, a3, 100000d);
            // The outer radius must fit both left of the head (bw = 750 in the example) and
            // between the band's top edge and the bottom (bh = 875). The smaller, 750, is rescaled
            // to maxAdj4 = 75000, so the default 43750 passes unchanged and gives bd = 437.5.
            bw = Helper.FmlaAddSubtract(r, 0d, ah);
            bh = Helper.FmlaAddSubtract(b, 0d, dh2);
            bs = Helper.FmlaMinimumValue(bw, bh);
            maxAdj4 = Helper.FmlaMultiplyDivide(100000d, bs, ss);
            a4 = Helper.FmlaPinTo(0d, adj4, maxAdj4);
            bd = Helper.FmlaMultiplyDivide(ss, a4, 100000d);
            // The inner radius is the outer radius minus the thickness, floored at zero: 437.5 −
            // 250 = 187.5 here. When bd < th the inner turn becomes a sharp corner instead of a
            // negative radius.
            bd3 = Helper.FmlaAddSubtract(bd, 0d, th);
            bd2 = Helper.FmlaMaximumValue(bd3, 0d);
            // Example values: x3 = 437.5, x4 = 750, y3 = 375, y4 = 500, y5 = 562.5.
            x3 = Helper.FmlaAddSubtract(th, bd2, 0d);
            x4 = Helper.FmlaAddSubtract(r, 0d, ah);
            y3 = Helper.FmlaAddSubtract(dh2, th, 0d);
            y4 = Helper.FmlaAddSubtract(y3, dh2, 0d);
            y5 = Helper.FmlaAddSubtract(dh2, bd, 0d);
            y6 = Helper.FmlaAddSubtract(y3, bd2, 0d);

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject e;
                // The stored adj1 is used only when the loaded adjust values contain the key;
                // otherwise the handle starts at the default.
                double _aj1 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000;
                // Adj1 sits at (th, b), the inner bottom corner of the band. Its upper limit is
                // maxAdj1 as computed in this pass.
                e = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(th / 12700d, b / 12700d, false), "Adj1", 0d, maxAdj1, _aj1, m_shShape, false);
                e.DefaultValue = 25000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);

                double _aj2 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000;
                // Adj2 sits at (r, y4), the lower back corner of the head.
                e = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(r / 12700d, y4 / 12700d, false), "Adj2", 0d, 50000d, _aj2, m_shShape, false);
                e.DefaultValue = 25000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);

                double _aj3 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 25000;
                e = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(x4 / 12700d, t / 12700d, false), "Adj3", 0d, 50000d, _aj3, m_shShape, true);
                e.DefaultValue = 25000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);

                double _aj4 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4") ? adj4 : 43750;
                // Adj4 sits on the top edge at x = bd, and its limit is maxAdj4 from this pass.
                e = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(bd / 12700d, t / 12700d, false), "Adj4", 0d, maxAdj4, _aj4, m_shShape, false);
                e.DefaultValue = 43750;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);
            }
            else
            {
                // Indices 0–3 rely on the creation order above. Only positions are refreshed; the
                // ranges given at creation stay as they were.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(th / 12700d, b / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(r / 12700d, y4 / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x4 / 12700d, t / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(bd / 12700d, t / 12700d, false));
            }

            // The ContainsKey checks above can see loaded values only until this point.
            m_shShape.GetGeometry().SetAdjustValues(null);

            ShapeGeometry.ShapePath[] cpPoints = new ShapeGeometry.ShapePath[1];
            PathGeometry shapeGeometry2 = new PathGeometry();

            var f0 = DrawHelper.PathBegin();
            var f1 = DrawHelper.PathBegin();

            cpPoints[0] = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // The figure starts at the bottom-left and climbs the outer edge to y5, where the
            // outer arc begins.
            pThreePartPath = DrawHelper.MoveTo(f0, l, b, shapeGeometry2, out f0);
            pThreePartPath = DrawHelper.LnTo(f0, l, y5);
            // ArcTo takes the point returned by the previous call as its start. With radius bd the
            // outer arc ends at (bd, dh2), (437.5, 125) in the example.
            pThreePartPath = DrawHelper.ArcTo(f0, bd, bd, cd2, cd4, pThreePartPath);
            pThreePartPath = DrawHelper.LnTo(f0, x4, dh2);
            pThreePartPath = DrawHelper.LnTo(f0, x4, t);
            // Arrow tip at (r, aw2), (1000, 250) in the example.
            pThreePartPath = DrawHelper.LnTo(f0, r, aw2);
            pThreePartPath = DrawHelper.LnTo(f0, x4, y4);
            pThreePartPath = DrawHelper.LnTo(f0, x4, y3);
            pThreePartPath = DrawHelper.LnTo(f0, x3, y3);
            // The sweep of −5400000 is −90° in DrawingML's 60000ths of a degree. It turns from
            // (x3, y3) down to (th, y3 + bd2) = (250, 562.5), directly above the end point (th,
            // b).
            pThreePartPath = DrawHelper.ArcTo(f0, bd2, bd2, _3cd4, -5400000d, pThreePartPath);
            pThreePartPath = DrawHelper.LnTo(f0, th, b);
            DrawHelper.Close(f0);

            shapeGeometry2.Figures.Add(f0);
            cpPoints[0].PathManager.Add(shapeGeometry2);

            // The one-element array becomes the shape's full path set.
            m_shShape.GetGeometry().SetPaths(cpPoints);

        }


    }

}
