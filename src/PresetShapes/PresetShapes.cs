/*
 * Builds the drawing geometry for five preset shapes. Each is a ShapeObject subclass whose
 * constructor binds a Shape and empties its adjust-handle list, and whose CreateGraphicsPaths
 * override does the drawing. Each override calls CreateBaseVariables, derives coordinates through
 * the Helper formula methods, traces figures with DrawHelper into PathGeometry objects wrapped in
 * ShapeGeometry.ShapePath entries, and hands the array to SetPaths. The adjustable shapes seed adj
 * values in the constructor before SetLoadedAvLstValues. They create their handles on the first
 * CreateGraphicsPaths call, while the list is still empty, and only reposition them on later
 * calls. The constructor therefore has to run first, and the handle order in the list must match
 * the indexes used when repositioning.
 */
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;

using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Draws four closed corner triangles whose leg length comes from one value derived from w and
    /// h; it has no adj values and no handles.
    /// </summary>
    internal class CornerBracketsShape : NorvoZo.Drawing.ShapeObject
        {
            /// <summary>
            /// These hold the leg length and the two offsets measured back from b and r, recomputed
            /// on every CreateGraphicsPaths call.
            /// </summary>
            private double modDodd24;
            private double adj1Dodd24;
            private double d10dodd24;
            private double d4dodd24;

            public CornerBracketsShape(Shape shShape)
            {
                // The handles are cleared only here, so each new preset object starts with none.
                m_shShape = shShape;
                m_shShape.GetGeometry().GetAdjustHandles().Clear();
            }

            /// <summary>
            /// CreateBaseVariables is called ahead of every read of w, h, l, t, r and b below.
            /// </summary>
            internal override void CreateGraphicsPaths()
            {
                base.CreateBaseVariables(m_shShape);

                modDodd24 = Helper.FmlaModulo(w, h, 0);
                // Reading FmlaMultiplyDivide(a, b, c) as a*b/c, the leg is one twentieth of the
                // FmlaModulo result: a result of 500 gives 25.
                adj1Dodd24 = Helper.FmlaMultiplyDivide(1, modDodd24, 20);
                // Reading FmlaAddSubtract(a, b, c) as a+b-c, these are b minus the leg and r minus
                // the leg; with b = 400 and a leg of 25, d10dodd24 is 375.
                d10dodd24 = Helper.FmlaAddSubtract(0, b, adj1Dodd24);
                d4dodd24 = Helper.FmlaAddSubtract(0, r, adj1Dodd24);

                PathFigure pthFig;
                ShapeGeometry.ShapePath pthSg;
                // There are four slots, one per corner triangle, filled in order before the whole
                // array goes to SetPaths.
                ShapeGeometry.ShapePath[] shShapes = new ShapeGeometry.ShapePath[4];
                PathGeometry pthGeom = new PathGeometry();


                pthFig = DrawHelper.PathBegin();

                pthFig = DrawHelper.PathBegin();
                pthSg = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

                // Top-left triangle: the leg value is used directly as the end x and y, not added
                // to l or t.
                DrawHelper.MoveTo(pthFig, l, t, pthGeom, out pthFig);
                DrawHelper.LnTo(pthFig, adj1Dodd24, t);
                DrawHelper.LnTo(pthFig, l, adj1Dodd24);
                DrawHelper.Close(pthFig);
                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[0] = pthSg;


                pthGeom = new PathGeometry();

                pthFig = DrawHelper.PathBegin();
                pthSg = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

                // Bottom-left triangle, running from (l, d10dodd24) to the b edge.
                DrawHelper.MoveTo(pthFig, l, d10dodd24, pthGeom, out pthFig);
                DrawHelper.LnTo(pthFig, adj1Dodd24, b);
                DrawHelper.LnTo(pthFig, l, b);
                DrawHelper.Close(pthFig);
                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[1] = pthSg;


                pthGeom = new PathGeometry();

                pthFig = DrawHelper.PathBegin();
                pthSg = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

                // Top-right triangle, running from (d4dodd24, t) to the r edge.
                DrawHelper.MoveTo(pthFig, d4dodd24, t, pthGeom, out pthFig);
                DrawHelper.LnTo(pthFig, r, t);
                DrawHelper.LnTo(pthFig, r, adj1Dodd24);
                DrawHelper.Close(pthFig);
                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[2] = pthSg;

                pthGeom = new PathGeometry();

                pthFig = DrawHelper.PathBegin();
                pthSg = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

                // Bottom-right triangle, mirroring the top-right one against b.
                DrawHelper.MoveTo(pthFig, r, d10dodd24, pthGeom, out pthFig);
                DrawHelper.LnTo(pthFig, r, b);
                DrawHelper.LnTo(pthFig, d4dodd24, b);
                DrawHelper.Close(pthFig);
                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[3] = pthSg;

                pthGeom = new PathGeometry();

                m_shShape.GetGeometry().SetPaths(shShapes);
            }
        };


    /// <summary>
    /// Draws a front rectangle, a right face and a top face offset by one depth value taken from
    /// adj, plus an outline path with the inner edges; a single handle, Adj, tracks adj.
    /// </summary>
    internal class BevelShape2 : NorvoZo.Drawing.ShapeObject
        {
            private double pinTo0adj1Ss100;
            private double maddg121visc;
            private double subb0maddg121visc;
            private double idivsubb0maddg1211visc;
            private double aadvg121viscb2;
            private double subr0maddg121visc;
            private double idivsubr0maddg1211visc;
            private double aadvg121viscr2;

            /// <summary>
            /// The default is written before SetLoadedAvLstValues, so that call is the last one in
            /// the constructor to touch adj.
            /// </summary>
            public BevelShape2(Shape shShape)
            {
                m_shShape = shShape;
                m_shShape.GetGeometry().GetAdjustHandles().Clear();

                adj = Helper.FmlaLiteralValue(25000);

                base.SetLoadedAvLstValues(m_shShape);
            }

            /// <summary>
            /// The order matters: base values, then formulas, then the handle (which reads the
            /// depth), then the paths.
            /// </summary>
            internal override void CreateGraphicsPaths()
            {
                base.CreateBaseVariables(m_shShape);


                // Reading FmlaPinTo(lo, x, hi) as a clamp, adj is held in 0..100000, the same
                // range the Adj handle gets; 120000 becomes 100000 and -5 becomes 0.
                pinTo0adj1Ss100 = Helper.FmlaPinTo(0, adj, 100000);

                // The depth is ss * clamped / 100000; with ss at 80000 and adj at 25000, the depth
                // is 20000.
                maddg121visc = Helper.FmlaMultiplyDivide(ss, pinTo0adj1Ss100, 100000);


                // This is b minus the depth, where the right face's edge along r ends; with b =
                // 60000 and a depth of 20000, it is 40000.
                subb0maddg121visc = Helper.FmlaAddSubtract(b, 0, maddg121visc);
                idivsubb0maddg1211visc = Helper.FmlaMultiplyDivide(subb0maddg121visc, 1, 2);
                aadvg121viscb2 = Helper.FmlaAddDivide(maddg121visc, b, 2);
                
                
                // This is r minus the depth: the x of the front face's right edge and of the inner
                // corner that all three faces share.
                subr0maddg121visc = Helper.FmlaAddSubtract(r, 0, maddg121visc);
                idivsubr0maddg1211visc = Helper.FmlaMultiplyDivide(subr0maddg121visc, 1, 2);
                aadvg121viscr2 = Helper.FmlaAddDivide(maddg121visc, r, 2);


                // Adjust values
                if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
                {
                    // The current adj becomes the handle's value only when the shape's adjust
                    // values exist and contain the key adj; otherwise the value falls back to
                    // 25000.
                    double dAdjustUpperValue = m_shShape.GetGeometry().GetAdjustValues() != null
                        && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")
                        ? adj
                        : 25000d;
                    // The handle sits at (l, depth) divided by 12700, where the front and top
                    // faces meet on the l side, and is bounded to 0..100000.
                    AdjustObject oAdjust = new ShapeGeometry.AdjustHandle3
                        (new ShapeGeometry.AdjustPoint(
                            (l / 12700d),
                            (maddg121visc / 12700d),
                            false),
                        "Adj",
                        0,
                        100000,
                        dAdjustUpperValue,
                        m_shShape,
                        false);

                    // This repeats the constructor's literal default, so the two must change
                    // together.
                    oAdjust.DefaultValue = 25000;

                    m_shShape.GetGeometry().GetAdjustHandles().Add(oAdjust);
                    
                } else {
                    // Later calls only move the existing handle at index 0 to the recomputed
                    // point.
                    m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((l / 12700d), (maddg121visc / 12700d), false));
                }
                // This runs after the handle step because the ContainsKey test above reads these
                // values.
                m_shShape.GetGeometry().SetAdjustValues(null);

                PathFigure pthFig;
                ShapeGeometry.ShapePath pthSg;
                ShapeGeometry.ShapePath[] shShapes = new ShapeGeometry.ShapePath[4];
                PathGeometry pthGeom = new PathGeometry();


                pthGeom = new PathGeometry();

                pthFig = DrawHelper.PathBegin();

                pthFig = DrawHelper.PathBegin();
                // The three face paths pass false and differ only in kind: Normal for the front,
                // DarkenLess for the right and LightenLess for the top; only the outline path
                // passes true.
                pthSg = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
                // Front face: (l, depth) to (r - depth, depth) to (r - depth, b) to (l, b); with l
                // = 0, r = 100000 and a depth of 20000, it spans x from 0 to 80000.
                DrawHelper.MoveTo(pthFig, l, maddg121visc, pthGeom, out pthFig);
                DrawHelper.LnTo(pthFig, subr0maddg121visc, maddg121visc);
                DrawHelper.LnTo(pthFig, subr0maddg121visc, b);
                DrawHelper.LnTo(pthFig, l, b);
                DrawHelper.Close(pthFig);
                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[0] = pthSg;


                // path 2
                pthGeom = new PathGeometry();

                pthFig = DrawHelper.PathBegin();
                pthSg = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);
                // Right face: from the inner corner up to (r, t), down r to b - depth, and back to
                // (r - depth, b).
                DrawHelper.MoveTo(pthFig, subr0maddg121visc, maddg121visc, pthGeom, out pthFig);
                DrawHelper.LnTo(pthFig, r, t);
                DrawHelper.LnTo(pthFig, r, subb0maddg121visc);
                DrawHelper.LnTo(pthFig, subr0maddg121visc, b);
                DrawHelper.Close(pthFig);
                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[1] = pthSg;


                // path 3
                pthGeom = new PathGeometry();

                pthFig = DrawHelper.PathBegin();
                pthSg = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.LightenLess);
                // Top face: the upper-left x is the depth value itself, not l plus the depth.
                DrawHelper.MoveTo(pthFig, l, maddg121visc, pthGeom, out pthFig);
                DrawHelper.LnTo(pthFig, maddg121visc, t);
                DrawHelper.LnTo(pthFig, r, t);
                DrawHelper.LnTo(pthFig, subr0maddg121visc, maddg121visc);
                DrawHelper.Close(pthFig);
                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[2] = pthSg;

                // path 4
                pthGeom = new PathGeometry();

                pthFig = DrawHelper.PathBegin();
                // Outline: the six-sided border is closed first, then two open runs add the inner
                // edges, one via the inner corner to (r, t) and one from the inner corner down to
                // b.
                pthSg = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
                DrawHelper.MoveTo(pthFig, l, maddg121visc, pthGeom, out pthFig);
                DrawHelper.LnTo(pthFig, maddg121visc, t);
                DrawHelper.LnTo(pthFig, r, t);
                DrawHelper.LnTo(pthFig, r, subb0maddg121visc);
                DrawHelper.LnTo(pthFig, subr0maddg121visc, b);
                DrawHelper.LnTo(pthFig, l, b);
                DrawHelper.Close(pthFig);
                DrawHelper.MoveTo(pthFig, l, maddg121visc, pthGeom, out pthFig);
                DrawHelper.LnTo(pthFig, subr0maddg121visc, maddg121visc);
                DrawHelper.LnTo(pthFig, r, t);
                DrawHelper.MoveTo(pthFig, subr0maddg121visc, maddg121visc, pthGeom, out pthFig);
                DrawHelper.LnTo(pthFig, subr0maddg121visc, b);
                // Only the figure that is current after the last MoveTo is added here; each MoveTo
                // is also handed pthGeom.
                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[3] = pthSg;

                pthGeom = new PathGeometry();

                m_shShape.GetGeometry().SetPaths(shShapes);
            }
        };




    /// <summary>
    /// Draws one open cubic curve from (l, t) to (r, b) with controls at (wd2, t) and (r, hd2); it
    /// has no adj values or handles.
    /// </summary>
    internal class QuarterArcShape : NorvoZo.Drawing.ShapeObject
        {
            public QuarterArcShape(Shape shShape)
            {
                m_shShape = shShape;
                m_shShape.GetGeometry().GetAdjustHandles().Clear();
            }

            internal override void CreateGraphicsPaths()
            {
                base.CreateBaseVariables(m_shShape);


                PathFigure pthFig;
                ShapeGeometry.ShapePath pthSg;
                ShapeGeometry.ShapePath[] shShapes = new ShapeGeometry.ShapePath[1];
                PathGeometry pthGeom = new PathGeometry();

                pthGeom = new PathGeometry();

                pthFig = DrawHelper.PathBegin();

                pthFig = DrawHelper.PathBegin();
                pthSg = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);

                DrawHelper.MoveTo(pthFig, l, t, pthGeom, out pthFig);

                // ipt2 and ipt3 are the two control points and ipt4 is the end point, each built
                // with the true flag.
                ipt2 = new ShapeGeometry.AdjustPoint(wd2, t, true);
                ipt3 = new ShapeGeometry.AdjustPoint(r, hd2, true);
                ipt4 = new ShapeGeometry.AdjustPoint(r, b, true);
                // The single segment is never closed, so the curve stays open.
                DrawHelper.CubicBezTo(pthFig, ipt2, ipt3, ipt4);

                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[0] = pthSg;

                pthGeom = new PathGeometry();

                m_shShape.GetGeometry().SetPaths(shShapes);
            }
        };

    /// <summary>
    /// Draws an open run of two cubics from (l, t) to (r, b) that meet at x = w * adj1 / 100000; a
    /// single handle, Adj1, sits on that joint.
    /// </summary>
    internal class RoundedTabShape : NorvoZo.Drawing.ShapeObject
        {
            private double mul3612LWd100000adj1;
            private double aadv1x23mul3612;
            private double adv1By23mul3612;
            private double idivh34;

            public RoundedTabShape(Shape shShape)
            {
                m_shShape = shShape;
                m_shShape.GetGeometry().GetAdjustHandles().Clear();

                // The default is set before SetLoadedAvLstValues, so that call is the last one
                // here to touch adj1.
                adj1 = Helper.FmlaLiteralValue(50000);

                base.SetLoadedAvLstValues(m_shShape);
            }

            internal override void CreateGraphicsPaths()
            {
                base.CreateBaseVariables(m_shShape);


                // This is the joint x; with w = 200000 and adj1 at its 50000 default, it is
                // 100000.
                mul3612LWd100000adj1 = Helper.FmlaMultiplyDivide(w, adj1, 100000);


                // Reading FmlaAddDivide(a, b, c) as (a+b)/c, these are the midpoints between the
                // joint x and l or r; with l = 0, r = 200000 and a joint at 100000, they are 50000
                // and 150000.
                aadv1x23mul3612 = Helper.FmlaAddDivide(l, mul3612LWd100000adj1, 2);

                adv1By23mul3612 = Helper.FmlaAddDivide(r, mul3612LWd100000adj1, 2);

                // Three quarters of h, used as the y of the second curve's first control; h =
                // 80000 gives 60000.
                idivh34 = Helper.FmlaMultiplyDivide(h, 3, 4);


                // Adjust values
                if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
                {
                    // The value falls back to 50000 when the adjust values are null or lack the
                    // key adj1.
                    double dAdjustUpperValue = m_shShape.GetGeometry().GetAdjustValues() != null
                        && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")
                        ? adj1
                        : 50000d;
                    // The handle sits on the joint (joint x, vc) divided by 12700 with a range of
                    // ±2147483647; nothing in this method clamps adj1, so a value above 100000
                    // puts the joint x beyond w.
                    AdjustObject oAdjust = new ShapeGeometry.AdjustHandle2(
                        new ShapeGeometry.AdjustPoint(
                            (mul3612LWd100000adj1 / 12700d),
                            (vc / 12700d),
                            false),
                        "Adj1",
                        -2147483647,
                        2147483647,
                        dAdjustUpperValue,
                        m_shShape,
                        false);

                    oAdjust.DefaultValue = 50000;

                    m_shShape.GetGeometry().GetAdjustHandles().Add(oAdjust);

                } else {
                    // The position must stay identical to the one used at creation, or the handle
                    // drifts off the joint.
                    m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(
                        (mul3612LWd100000adj1 / 12700d), 
                        (vc / 12700d), false));
                }
                m_shShape.GetGeometry().SetAdjustValues(null);

                PathFigure pthFig;
                ShapeGeometry.ShapePath pthSg;
                ShapeGeometry.ShapePath[] shShapes = new ShapeGeometry.ShapePath[1];
                PathGeometry pthGeom = new PathGeometry();

                pthGeom = new PathGeometry();

                pthFig = DrawHelper.PathBegin();

                pthFig = DrawHelper.PathBegin();
                pthSg = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);

                DrawHelper.MoveTo(pthFig, l, t, pthGeom, out pthFig);

                ipt2 = new ShapeGeometry.AdjustPoint(aadv1x23mul3612, t, true);
                ipt3 = new ShapeGeometry.AdjustPoint(mul3612LWd100000adj1, hd4, true);
                ipt4 = new ShapeGeometry.AdjustPoint(mul3612LWd100000adj1, vc, true);
                // The first curve ends at the joint, pulled through ((l + joint)/2, t) and (joint
                // x, hd4).
                DrawHelper.CubicBezTo(pthFig, ipt2, ipt3, ipt4);

                ipt2 = new ShapeGeometry.AdjustPoint(mul3612LWd100000adj1, idivh34, true);
                ipt3 = new ShapeGeometry.AdjustPoint(adv1By23mul3612, b, true);
                ipt4 = new ShapeGeometry.AdjustPoint(r, b, true);
                // The second curve leaves the joint toward (joint x, 3h/4) and eases into (r, b)
                // through ((r + joint)/2, b); the path is left open.
                DrawHelper.CubicBezTo(pthFig, ipt2, ipt3, ipt4);

                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[0] = pthSg;

                pthGeom = new PathGeometry();

                m_shShape.GetGeometry().SetPaths(shShapes);
            }
        };

    /// <summary>
    /// Draws one open chain of four cubics from (l, t) to (r, b) whose three joints are set by
    /// adj1, adj2 and adj3, with one handle placed on each joint.
    /// </summary>
    internal class CurvedRibbonShape : NorvoZo.Drawing.ShapeObject
        {
            private double w1jadj1;
            private double wadj3;
            private double x2j;
            private double x1j;
            private double x2jdiv2;
            private double x22jdiv2;
            private double x3jdiv2;
            private double hadj2;
            private double y1j;
            private double y2j;
            private double yjDiv2;
            private double yAjdDiv2;
            private double yAdjDiv22;
            private double y3jdiv2;

            public CurvedRibbonShape(Shape shShape)
            {
                m_shShape = shShape;
                m_shShape.GetGeometry().GetAdjustHandles().Clear();

                // All three default to 50000, which makes w1jadj1, wadj3 and x2j equal, so the
                // three joints share one x until an adj value changes.
                adj1 = Helper.FmlaLiteralValue(50000);
                adj2 = Helper.FmlaLiteralValue(50000);
                adj3 = Helper.FmlaLiteralValue(50000);

                base.SetLoadedAvLstValues(m_shShape);
            }

            /// <summary>
            /// The handles are placed from the formula results, so the formulas have to run before
            /// the handle step.
            /// </summary>
            internal override void CreateGraphicsPaths()
            {
                base.CreateBaseVariables(m_shShape);



                // Example: with l = t = 0, w = h = r = b = 100000, adj1 = 20000 and adj3 = 80000,
                // w1jadj1 is 20000 and wadj3 is 80000. That gives x2j = 50000, x1j = 10000,
                // x2jdiv2 = 35000, x22jdiv2 = 65000 and x3jdiv2 = 90000.
                w1jadj1 = Helper.FmlaMultiplyDivide(w, adj1, 100000);
                wadj3 = Helper.FmlaMultiplyDivide(w, adj3, 100000);

                x2j = Helper.FmlaAddDivide(w1jadj1, wadj3, 2);
                x1j = Helper.FmlaAddDivide(l, w1jadj1, 2);
                x2jdiv2 = Helper.FmlaAddDivide(w1jadj1, x2j, 2);
                x22jdiv2 = Helper.FmlaAddDivide(wadj3, x2j, 2);
                x3jdiv2 = Helper.FmlaAddDivide(wadj3, r, 2);
                // Continuing with adj2 = 60000: hadj2 = 60000, y1j = 30000, y2j = 15000, yjDiv2 =
                // 45000, yAjdDiv2 = 80000, yAdjDiv22 = 70000 and y3jdiv2 = 90000, so the joints
                // fall at (20000, 30000), (50000, 60000) and (80000, 80000).
                hadj2 = Helper.FmlaMultiplyDivide(h, adj2, 100000);
                y1j = Helper.FmlaAddDivide(t, hadj2, 2);
                y2j = Helper.FmlaAddDivide(t, y1j, 2);
                yjDiv2 = Helper.FmlaAddDivide(y1j, hadj2, 2);
                yAjdDiv2 = Helper.FmlaAddDivide(b, hadj2, 2);
                yAdjDiv22 = Helper.FmlaAddDivide(yAjdDiv2, hadj2, 2);
                y3jdiv2 = Helper.FmlaAddDivide(yAjdDiv2, b, 2);


                // Adjust values
                if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
                {
                    // Each handle's value is looked up by its own key and falls back to 50000 when
                    // that key is absent; dAdjustUpperValue is reused for all three handles.
                    double dAdjustUpperValue = m_shShape.GetGeometry().GetAdjustValues() != null
                        && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")
                        ? adj1
                        : 50000d;
                    // Adj1 sits on the first joint, (w1jadj1, y1j).
                    AdjustObject oAdjust = new ShapeGeometry.AdjustHandle2(
                        new ShapeGeometry.AdjustPoint(
                            (w1jadj1 / 12700d),
                            (y1j / 12700d),
                            false),
                        "Adj1",
                        -2147483647,
                        2147483647,
                        dAdjustUpperValue,
                        m_shShape,
                        false);

                    oAdjust.DefaultValue = 50000;

                    m_shShape.GetGeometry().GetAdjustHandles().Add(oAdjust);

                    dAdjustUpperValue = m_shShape.GetGeometry().GetAdjustValues() != null
                        && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")
                        ? adj2
                        : 50000d;
                    // Adj2 is an AdjustHandle3, unlike the other two, and sits on the middle
                    // joint, (x2j, hadj2).
                    oAdjust = new ShapeGeometry.AdjustHandle3
                            (new ShapeGeometry.AdjustPoint(
                                (x2j / 12700d),
                                (hadj2 / 12700d),
                                false),
                                "Adj2",
                                -2147483647,
                                2147483647,
                                dAdjustUpperValue,
                                m_shShape,
                                false);

                    oAdjust.DefaultValue = 50000;

                    m_shShape.GetGeometry().GetAdjustHandles().Add(oAdjust);

                    dAdjustUpperValue = m_shShape.GetGeometry().GetAdjustValues() != null
                        && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")
                        ? adj3
                        : 50000d;
                    // Adj3 sits on the last joint, (wadj3, yAjdDiv2).
                    oAdjust = new ShapeGeometry.AdjustHandle2(
                            new ShapeGeometry.AdjustPoint(
                                (wadj3 / 12700d),
                                (yAjdDiv2 / 12700d),
                                false),
                            "Adj3",
                            -2147483647,
                            2147483647,
                            dAdjustUpperValue,
                            m_shShape,
                            false);

                    oAdjust.DefaultValue = 50000;

                    m_shShape.GetGeometry().GetAdjustHandles().Add(oAdjust);

                } else {
                    // Indexes 0, 1 and 2 rely on Adj1, Adj2 and Adj3 having been added in that
                    // order, and each point must match the one used at creation.
                    m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((w1jadj1 / 12700d), (y1j / 12700d), false));

                    m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x2j / 12700d), (hadj2 / 12700d), false));

                    m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((wadj3 / 12700d), (yAjdDiv2 / 12700d), false));
                }
                // This runs only after all three ContainsKey lookups above have read the values.
                m_shShape.GetGeometry().SetAdjustValues(null);

                PathFigure pthFig;
                ShapeGeometry.ShapePath pthSg;
                ShapeGeometry.ShapePath[] shShapes = new ShapeGeometry.ShapePath[1];
                PathGeometry pthGeom;

                pthGeom = new PathGeometry();

                pthFig = DrawHelper.PathBegin();

                pthFig = DrawHelper.PathBegin();
                pthSg = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);

                DrawHelper.MoveTo(pthFig, l, t, pthGeom, out pthFig);

                ipt2 = new ShapeGeometry.AdjustPoint(x1j, t, true);
                ipt3 = new ShapeGeometry.AdjustPoint(w1jadj1, y2j, true);
                ipt4 = new ShapeGeometry.AdjustPoint(w1jadj1, y1j, true);
                // In the example, the first curve goes from (0, 0) to (20000, 30000) via (10000,
                // 0) and (20000, 15000).
                DrawHelper.CubicBezTo(pthFig, ipt2, ipt3, ipt4);

                ipt2 = new ShapeGeometry.AdjustPoint(w1jadj1, yjDiv2, true);
                ipt3 = new ShapeGeometry.AdjustPoint(x2jdiv2, hadj2, true);
                ipt4 = new ShapeGeometry.AdjustPoint(x2j, hadj2, true);
                // The second curve reaches (50000, 60000) via (20000, 45000) and (35000, 60000).
                DrawHelper.CubicBezTo(pthFig, ipt2, ipt3, ipt4);

                ipt2 = new ShapeGeometry.AdjustPoint(x22jdiv2, hadj2, true);
                ipt3 = new ShapeGeometry.AdjustPoint(wadj3, yAdjDiv22, true);
                ipt4 = new ShapeGeometry.AdjustPoint(wadj3, yAjdDiv2, true);
                // The third curve reaches (80000, 80000) via (65000, 60000) and (80000, 70000).
                DrawHelper.CubicBezTo(pthFig, ipt2, ipt3, ipt4);

                ipt2 = new ShapeGeometry.AdjustPoint(wadj3, y3jdiv2, true);
                ipt3 = new ShapeGeometry.AdjustPoint(x3jdiv2, b, true);
                ipt4 = new ShapeGeometry.AdjustPoint(r, b, true);
                // The last curve reaches (100000, 100000) via (80000, 90000) and (90000, 100000);
                // the chain is not closed.
                DrawHelper.CubicBezTo(pthFig, ipt2, ipt3, ipt4);

                pthGeom.Figures.Add(pthFig);
                pthSg.PathManager.Add(pthGeom);

                shShapes[0] = pthSg;

                pthGeom = new PathGeometry();

                m_shShape.GetGeometry().SetPaths(shShapes);
            }
        };
}
