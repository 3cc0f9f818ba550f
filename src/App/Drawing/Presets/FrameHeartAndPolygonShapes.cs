/*
 * Five preset outlines built on ShapeObject, each turning a NorvoZo shape's size and adjustment
 * values into one closed WPF path. A constructor binds the shape and empties its adjust-handle
 * collection. Four of the five classes then seed literal defaults and call
 * base.SetLoadedAvLstValues. CreateGraphicsPaths calls base.CreateBaseVariables, derives guide
 * values through Helper calls, and, in the three classes with an adjustment, creates handles when
 * the collection is empty or moves them otherwise, then clears the loaded adjust values. Each
 * class ends by placing one PathFigure in a PathGeometry inside a single ShapePath passed to
 * SetPaths.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Collections;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
    /// <summary>
    /// Two adjustments, both defaulting to 33333 on a 100000 scale, shape a six-point outline whose
    /// inner corner is (x1, y1). adj2 is pinned first, and the x offset it yields lowers the
    /// ceiling on adj1, so reordering the guide steps would change which value limits the other.
    /// </summary>
    class DoubleCornerRoundRect : ShapeObject
    {
        private double a2, x1, g1, g2, maxAdj1, a1, y1, dx2, x2, dy2, y2, cx1, cy1, cx2, cy2, maxAdj2;
        public DoubleCornerRoundRect(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            this.adj1 = Helper.FmlaLiteralValue(33333d);
            this.adj2 = Helper.FmlaLiteralValue(33333d);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // Worked example, taking ss as the shorter side and l and t as 0: for w = 300000 and h
            // = 150000, maxAdj2 = 100000 * 300000 / 150000 = 200000, so adj2 may pass 100000 on a
            // wide shape. The pinned 33333 gives x1 = 150000 * 33333 / 100000 = 49999.5.
            maxAdj2 = Helper.FmlaMultiplyDivide(100000d, this.w, ss);

            this.a2 = Helper.FmlaPinTo(0d, this.adj2, maxAdj2);
            this.x1 = Helper.FmlaMultiplyDivide(ss, this.a2, 100000d);
            // g1 is x1 rescaled by h/w and g2 is the height left after it, so maxAdj1 falls as
            // adj2 grows. In the example g1 = 24999.75, g2 = 125000.25 and maxAdj1 = 83333.5; with
            // adj2 at 0 the ceiling is 100000 * h / ss.
            this.g1 = Helper.FmlaMultiplyDivide(base.h, this.x1, this.w);
            this.g2 = Helper.FmlaAddSubtract(base.h, 0d, this.g1);
            this.maxAdj1 = Helper.FmlaMultiplyDivide(100000d, this.g2, ss);
            this.a1 = Helper.FmlaPinTo(0d, this.adj1, this.maxAdj1);
            this.y1 = Helper.FmlaMultiplyDivide(ss, this.a1, 100000d);
            // dx2 = y1 * w / h gives the edge from (r, t) to (x2, y1) a slope of h over w, and dy2
            // does the same for the edge ending at (l, b). In the example x2 = 200001 and y2 =
            // 125000.25.
            this.dx2 = Helper.FmlaMultiplyDivide(this.y1, this.w, base.h);
            this.x2 = Helper.FmlaAddSubtract(r, 0d, this.dx2);
            this.dy2 = Helper.FmlaMultiplyDivide(this.x1, base.h, this.w);
            this.y2 = Helper.FmlaAddSubtract(base.b, 0d, this.dy2);
            this.cx1 = Helper.FmlaMultiplyDivide(this.x1, 1d, 2d);
            this.cy1 = Helper.FmlaAddDivide(this.y2, base.b, 2d);
            this.cx2 = Helper.FmlaAddDivide(this.x2, r, 2d);
            this.cy2 = Helper.FmlaMultiplyDivide(this.y1, 1d, 2d);

            /*adjust handle*/

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {

                // The current adj1 reaches the handle only when the loaded values contain "adj1";
                // otherwise the literal default is used. This check depends on running before
                // SetAdjustValues(null) below.
                var adjustValue =m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey(
                "adj1") ? adj1 : 33333;
                // Handle positions are divided by 12700, the EMU-per-point factor, while the
                // limits 0 and maxAdj1 stay on the 100000 scale. Adj1 sits at the left edge, at
                // height y1.
                var handle = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(l / 12700d, this.y1 / 12700d, false), "Adj1", 0d,
                   this.maxAdj1, adjustValue, m_shShape, false);

                handle.DefaultValue = 33333d;
                m_shShape.GetGeometry().GetAdjustHandles().Add(handle);

                adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey(
               "adj2") ? adj2 : 33333;
                var handle2 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.x1 / 12700d,t / 12700d, false), "Adj2", 0d,
                   maxAdj2, adjustValue, m_shShape, false);
                handle2.DefaultValue = 33333d;
                // Adj2 lands at index 1, matching GetAdjustHandles()[1] in the update branch.
                m_shShape.GetGeometry().GetAdjustHandles().Add(handle2);
            }
            else
            {
                // Later calls only move the existing handles to the recomputed y1 and x1, relying
                // on Adj1 at index 0 and Adj2 at index 1.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(
                    l / 12700d, this.y1 / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(
               this.x1 / 12700d,t / 12700d, false));
            }
            // The loaded values are cleared after both branches have read them.
            m_shShape.GetGeometry().SetAdjustValues(null);

            /*geometry*/
   
            PathFigure pathFigure;
            var segmentGroup = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            var pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();

            // MoveTo receives pathGeometry and hands back the figure to draw on through its out
            // parameter. Every later LnTo and Close uses that returned figure.
            DrawHelper.MoveTo(pathFigure, l, t, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, r, t);
            DrawHelper.LnTo(pathFigure, this.x2, this.y1);
            DrawHelper.LnTo(pathFigure, this.x1, this.y1);
            DrawHelper.LnTo(pathFigure, this.x1, this.y2);
            DrawHelper.LnTo(pathFigure, l, base.b);

            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            segmentGroup.PathManager.Add(pathGeometry);
            var segmentGroups = new ShapeGeometry.ShapePath[] { segmentGroup };

            m_shShape.GetGeometry().SetPaths(segmentGroups);
        
        }
    }

    /// <summary>
    /// Takes no adjustment values and creates no handles; the outline comes from fixed ratios of
    /// this.w (49/48, 10/48, 1/6, 5/6) and base.h (2/3).
    /// </summary>
    class QuadrantPathShape : ShapeObject
    {
        private double dx2, x1, x2, x3, x4, y1, il, ir, ib, dx1;
        public QuadrantPathShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();

        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // dx1 is 49/48 of w, so x1 and x4 fall just outside the edges. For w = 480 and hc =
            // 240, dx1 = 490 and dx2 = 100, giving x1 = -250, x2 = 140, x3 = 340 and x4 = 730.
            dx1 = Helper.FmlaMultiplyDivide(this.w, 49d, 48d);
            this.dx2 = Helper.FmlaMultiplyDivide(this.w, 10d, 48d);
            // The same two offsets, dx1 and this.dx2, are passed in both argument orders, giving
            // pairs of values around base.hc.
            this.x1 = Helper.FmlaAddSubtract(base.hc, 0d, dx1);
            this.x2 = Helper.FmlaAddSubtract(base.hc, 0d, this.dx2);
            this.x3 = Helper.FmlaAddSubtract(base.hc, this.dx2, 0d);
            this.x4 = Helper.FmlaAddSubtract(base.hc, dx1, 0d);
            // y1 lies hd3 above t, so the control points at y1 sit above the top of the bounds
            // while the curve end points stay at hd4 and b.
            this.y1 = Helper.FmlaAddSubtract(t, 0d, this.hd3);
            this.il = Helper.FmlaMultiplyDivide(this.w, 1d, 6d);
            this.ir = Helper.FmlaMultiplyDivide(this.w, 5d, 6d);
            this.ib = Helper.FmlaMultiplyDivide(base.h, 2d, 3d);

            PathFigure pathFigure;
            var segmentGroup = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            var pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();            
            // Two cubic curves: from (hc, hd4) down to (hc, b) through the right-hand controls
            // (x3, y1) and (x4, hd4), then back through the mirrored (x1, hd4) and (x2, y1). The
            // end point equals the start, so Close adds no visible edge.
            DrawHelper.MoveTo(pathFigure, base.hc, this.hd4, pathGeometry, out pathFigure);            
            // ipt2, ipt3 and ipt4 are not declared in this class and are overwritten for each
            // curve, so each set is built just before its CubicBezTo. These coordinates are not
            // divided by 12700.
            ipt2 = new ShapeGeometry.AdjustPoint(this.x3, this.y1, true);
            ipt3 = new ShapeGeometry.AdjustPoint(this.x4, this.hd4, true);
            ipt4 = new ShapeGeometry.AdjustPoint(base.hc, base.b, true);
            DrawHelper.CubicBezTo(pathFigure, ipt2, ipt3, ipt4);
            
            ipt2 = new ShapeGeometry.AdjustPoint(this.x1, this.hd4, true);
            ipt3 = new ShapeGeometry.AdjustPoint(this.x2, this.y1, true);
            ipt4 = new ShapeGeometry.AdjustPoint(base.hc, this.hd4, true);
            DrawHelper.CubicBezTo(pathFigure, ipt2,ipt3, ipt4);

            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            segmentGroup.PathManager.Add(pathGeometry);
            var segmentGroups = new ShapeGeometry.ShapePath[] { segmentGroup };

            m_shShape.GetGeometry().SetPaths(segmentGroups);

        }
    }

    /// <summary>
    /// Outline from fixed ratios; no handles are created, and its two constructor values are set
    /// before base.SetLoadedAvLstValues runs.
    /// </summary>
    class ArcSegmentShape : ShapeObject
    {
        private double shd2, svc, dx1, dx2, dx3, dy1, dy2, dy3, x1, x2, x3, x4, x5, x6, y1, y2, y3, swd2, ib;
        public ArcSegmentShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            
            // hf and vf are seeded as literals, with SaveHF and SaveVF raised, before
            // base.SetLoadedAvLstValues runs. CreateGraphicsPaths uses them to scale the half
            // width and half height.
            hf = Helper.FmlaLiteralValue(102572d);

            SaveHF = true;
            vf = Helper.FmlaLiteralValue(105210d);

            SaveVF = true;
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // Both factors use the 100000 scale. With wd2 = 100000, swd2 = 100000 * 102572 /
            // 100000 = 102572. shd2 and svc scale hd2 and vc by vf / 100000 in the same way, so
            // the outline is centred on svc rather than vc.
            swd2 = Helper.FmlaMultiplyDivide(this.wd2, hf, 100000d);
            this.shd2 = Helper.FmlaMultiplyDivide(base.hd2, vf, 100000d);
            this.svc = Helper.FmlaMultiplyDivide(vc, vf, 100000d);
            // Three ratios of swd2 and three of this.shd2, each over 100000; the x values come in
            // pairs that pass the same offset in both argument orders around base.hc.
            this.dx1 = Helper.FmlaMultiplyDivide(swd2, 97493d, 100000d);
            this.dx2 = Helper.FmlaMultiplyDivide(swd2, 78183d, 100000d);
            this.dx3 = Helper.FmlaMultiplyDivide(swd2, 43388d, 100000d);
            this.dy1 = Helper.FmlaMultiplyDivide(this.shd2, 62349d, 100000d);
            this.dy2 = Helper.FmlaMultiplyDivide(this.shd2, 22252d, 100000d);
            this.dy3 = Helper.FmlaMultiplyDivide(this.shd2, 90097d, 100000d);

            this.x1 = Helper.FmlaAddSubtract(base.hc, 0d, this.dx1);
            this.x2 = Helper.FmlaAddSubtract(base.hc, 0d, this.dx2);
            this.x3 = Helper.FmlaAddSubtract(base.hc, 0d, this.dx3);
            this.x4 = Helper.FmlaAddSubtract(base.hc, this.dx3, 0d);
            this.x5 = Helper.FmlaAddSubtract(base.hc, this.dx2, 0d);
            this.x6 = Helper.FmlaAddSubtract(base.hc, this.dx1, 0d);

            this.y1 = Helper.FmlaAddSubtract(this.svc, 0d, this.dy1);
            this.y2 = Helper.FmlaAddSubtract(this.svc, this.dy2, 0d);
            this.y3 = Helper.FmlaAddSubtract(this.svc, this.dy3, 0d);
            ib = Helper.FmlaAddSubtract(base.b, 0d, this.y1);

            PathFigure pathFigure;
            var segmentGroup = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            var pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();

            // Seven vertices, from the left: (x1, y2), (x2, y1), the top (hc, t), the mirrored
            // (x5, y1) and (x6, y2), then the bottom pair (x4, y3) and (x3, y3). Each x pair uses
            // one offset around hc, so the outline is symmetric left to right.
            DrawHelper.MoveTo(pathFigure, this.x1, this.y2, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, this.x2, this.y1);
            DrawHelper.LnTo(pathFigure, base.hc, t);
            DrawHelper.LnTo(pathFigure, this.x5, this.y1);
            DrawHelper.LnTo(pathFigure, this.x6, this.y2);
            DrawHelper.LnTo(pathFigure, this.x4, this.y3);
            DrawHelper.LnTo(pathFigure, this.x3, this.y3);

            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            segmentGroup.PathManager.Add(pathGeometry);
            var segmentGroups = new ShapeGeometry.ShapePath[] { segmentGroup };

            m_shShape.GetGeometry().SetPaths(segmentGroups);

        }
    }
    /// <summary>
    /// One adjustment, default 25000, sets x1, how far the slanted ends reach in from the tips at l
    /// and r. vf scales the half height that places the top and bottom edges.
    /// </summary>
    class SingleAdjustmentShape : ShapeObject
    {
        private double a, shd2, x1, x2, dy1, y1, y2, q1, q2, q3, q4, q5, q6, q7, q8, il, it, maxAdj, ir, ib;


        public SingleAdjustmentShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            
            
            this.adj = Helper.FmlaLiteralValue(25000d);
            // Set before base.SetLoadedAvLstValues, which therefore sees both values.
            vf = Helper.FmlaLiteralValue(115470d);

            SaveVF = true;
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            
            // maxAdj is computed before the handle block because the handle is created with it as one
            // of its arguments.
            maxAdj = Helper.FmlaMultiplyDivide(50000d, this.w, ss);
            // For w = 200000 and h = 100000, maxAdj = 50000 * 200000 / 100000 = 100000, so the
            // default 25000 survives the pin and x1 = 25000. At a = maxAdj, x1 = w / 2, and with l
            // at 0 both top points meet at hc.
            this.a = Helper.FmlaPinTo(0d, this.adj, maxAdj);
            // dy1 is derived from shd2, so vf, and not h alone, fixes how far y1 and y2 lie from
            // vc.
            this.shd2 = Helper.FmlaMultiplyDivide(base.hd2, vf, 100000d);
            this.x1 = Helper.FmlaMultiplyDivide(ss, this.a, 100000d);
            this.x2 = Helper.FmlaAddSubtract(r, 0d, this.x1);
            // dy1 is used with both argument orders on vc, giving the two y
            // values of the outline.
            this.dy1 = Helper.FmlaSine(this.shd2, 3600000);
            this.y1 = Helper.FmlaAddSubtract(vc, 0d, this.dy1);
            this.y2 = Helper.FmlaAddSubtract(vc, this.dy1, 0d);
            // Later steps reuse q1 in several places, so its -1/2 factor affects q2, q5 and q6
            // together.
            this.q1 = Helper.FmlaMultiplyDivide(maxAdj, -1d, 2d);
            this.q2 = Helper.FmlaAddSubtract(this.a, this.q1, 0d);
            this.q3 = Helper.FmlaIfElse(this.q2, 4d, 2d);
            this.q4 = Helper.FmlaIfElse(this.q2, 3d, 2d);
            this.q5 = Helper.FmlaIfElse(this.q2, this.q1, 0d);
            this.q6 = Helper.FmlaAddDivide(this.a, this.q5, this.q1);
            this.q7 = Helper.FmlaMultiplyDivide(this.q6, this.q4, -1d);
            this.q8 = Helper.FmlaAddSubtract(this.q3, this.q7, 0d);
            this.il = Helper.FmlaMultiplyDivide(this.w, this.q8, 24d);
            this.it = Helper.FmlaMultiplyDivide(base.h, this.q8, 24d);

            ir = Helper.FmlaAddSubtract(r, 0d, this.il);
            ib = Helper.FmlaAddSubtract(base.b, 0d, this.it);

            /*adjust handle*/

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {

                // The handle falls back to the literal 25000 when no "adj" entry was loaded. It
                // sits at (x1, t) in points and is limited to 0 through maxAdj.
                var adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey(
                "adj") ? adj : 25000;
                var handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.x1 / 12700d,t / 12700d, false), "Adj", 0d,
                   maxAdj, adjustValue, m_shShape, false);

                handle.DefaultValue = 25000d;
                m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x1 / 12700d,t / 12700d, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);

            /*geometry*/

            PathFigure pathFigure;
            var segmentGroup = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            var pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();

            // Starting at the left tip (l, vc), the path runs along y1 from x1 to x2, out to the
            // right tip (r, vc) and back along y2. Close then draws the last slanted edge from
            // (x1, y2) to (l, vc).
            DrawHelper.MoveTo(pathFigure, l, vc, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, this.x1, this.y1);
            DrawHelper.LnTo(pathFigure, this.x2, this.y1);
            DrawHelper.LnTo(pathFigure, r, vc);
            DrawHelper.LnTo(pathFigure, this.x2, this.y2);
            DrawHelper.LnTo(pathFigure, this.x1, this.y2);

            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            segmentGroup.PathManager.Add(pathGeometry);
            var segmentGroups = new ShapeGeometry.ShapePath[] { segmentGroup };

            m_shShape.GetGeometry().SetPaths(segmentGroups);

        }
    }
    /// <summary>
    /// One adjustment, default 50000, moves x1 inward from the right edge. The five-point outline
    /// comes to a point at (r, vc).
    /// </summary>
    class CornerAdjustShape : ShapeObject
    {
        private double a, dx1, x1, ir, x2, maxAdj;
        public CornerAdjustShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            
            this.adj = Helper.FmlaLiteralValue(50000);

            base.SetLoadedAvLstValues(m_shShape);



        }

        

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // With w = 300000 and h = 150000, maxAdj = 200000. The default 50000 gives dx1 =
            // 150000 * 50000 / 100000 = 75000 and x1 = 225000, with l at 0.
            maxAdj = Helper.FmlaMultiplyDivide(100000d, this.w, ss);
            this.a = Helper.FmlaPinTo(0d, this.adj, maxAdj);
            this.dx1 = Helper.FmlaMultiplyDivide(ss, this.a, 100000d);
            this.x1 = Helper.FmlaAddSubtract(r, 0d, this.dx1);
            this.ir = Helper.FmlaAddDivide(this.x1, r, 2d);
            this.x2 = Helper.FmlaMultiplyDivide(this.x1, 1d, 2d);

            /*adjust handle*/
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                var adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey(
                "adj") ? adj : 50000;
                // The handle follows x1 along the top and is limited to 0 through maxAdj. Its last
                // constructor argument is true here, where the other handles in this file pass
                // false.
                var handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.x1 / 12700d, t / 12700d, false), "Adj", 0d,
                   maxAdj, adjustValue, m_shShape, true);

                handle.DefaultValue = 50000d;
                m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(
                    this.x1 / 12700d, t / 12700d, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);
          
            /*geometry*/
            PathFigure pathFigure;
            var segmentGroup = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            var pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();

            // Five points in order, with the side point at r between the
            // two uses of x1.
            DrawHelper.MoveTo(pathFigure, l, t, pathGeometry, out pathFigure);
            // At a = 0, x1 equals r and the outline is the full rectangle with an extra vertex at
            // (r, vc). At a = maxAdj, x1 reaches l, so the shape becomes a triangle from the left
            // edge to (r, vc).
            DrawHelper.LnTo(pathFigure, this.x1, t);
            DrawHelper.LnTo(pathFigure, r, vc);
            DrawHelper.LnTo(pathFigure, this.x1, base.b);
            DrawHelper.LnTo(pathFigure, l, base.b);

            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            segmentGroup.PathManager.Add(pathGeometry);
            var segmentGroups = new ShapeGeometry.ShapePath[] { segmentGroup };

            m_shShape.GetGeometry().SetPaths(segmentGroups);

        }
    }

}
