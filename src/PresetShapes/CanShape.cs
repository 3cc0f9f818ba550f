/*
 * Builds the outline of a shape whose top and bottom edges are waves. The constructor sets default
 * values for adj1 and adj2 and loads any stored ones. CreateGraphicsPaths then derives coordinates
 * from the base variables, creates or moves two drag handles, and stores one closed path on the
 * shape's geometry. adj1 sets how far the top wave sits below the top and how deep the waves are,
 * and adj2 shifts the top and bottom edges sideways in opposite directions. The constructor clears
 * the handle list so that the first CreateGraphicsPaths call builds the handles, and later calls
 * only move them.
 */
using System.Windows;
using System.Windows.Media;

using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

using AdjustPoint = ShapeGeometry.AdjustPoint;
using AdjustHandle2 = ShapeGeometry.AdjustHandle2;
using AdjustHandle3 = ShapeGeometry.AdjustHandle3;
using ShapePath = ShapeGeometry.ShapePath;
using PathSegmentKind = ShapeGeometry.PathSegmentKind;

namespace PresetShapes
{
    internal class CanShape : ShapeObject
    {
        public CanShape(Shape shShape)
        {
            this.m_shShape = shShape;
            // Emptying the list here is what makes the next CreateGraphicsPaths take its
            // handle-creation branch.
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // --- init default adj value
            this.adj1 = Helper.FmlaLiteralValue(6250);
            // Defaults are assigned before SetLoadedAvLstValues runs, so that call sees them and
            // may replace them with values loaded for the shape.
            this.adj2 = Helper.FmlaLiteralValue(0);
            this.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            // This runs before any base value (w, h, l, r, b, hc) is read below.
            CreateBaseVariables(this.m_shShape);
            // --- position calculation
            double adj1_ = Helper.FmlaPinTo(0, adj1, 12500);
            // These pin limits match the Min and Max given to each handle below: 0 to 12500 for
            // Adj1 and -10000 to 10000 for Adj2.
            double adj2_ = Helper.FmlaPinTo(-10000, adj2, 10000);
            double ah = Helper.FmlaMultiplyDivide(h, adj1_, 100000);
            // Reading FmlaMultiplyDivide(a, b, c) as a*b/c: with h = 100000 and adj1_ = 6250, ah =
            // 6250 and x2ah is about 20833. The control points sit x2ah above and below the wave
            // line, so the wave depth grows with adj1.
            double x2ah = Helper.FmlaMultiplyDivide(ah, 10, 3);
            double y2 = Helper.FmlaAddSubtract(ah, 0, x2ah);
            double y3 = Helper.FmlaAddSubtract(ah, x2ah, 0);
            double y5 = Helper.FmlaAddSubtract(b, 0, ah);
            double y4 = Helper.FmlaAddSubtract(y5, 0, x2ah);
            double y6 = Helper.FmlaAddSubtract(y5, x2ah, 0);
            double am = Helper.FmlaMultiplyDivide(w, adj2_, 100000);
            double x4am = Helper.FmlaMultiplyDivide(w, adj2_, 50000);
            double am_cor = Helper.FmlaAbsoluteValue(am);
            // xl2 and xr2 split x4am by sign, with one of them 0. One narrows the top edge and
            // widens the bottom edge on the left, and the other does the same on the right. This
            // skews the shape in opposite directions at top and bottom.
            double xl2 = Helper.FmlaIfElse(x4am, 0, x4am);
            double xl = Helper.FmlaAddSubtract(l, 0, xl2);
            double xr2 = Helper.FmlaIfElse(x4am, x4am, 0);
            double x1r = Helper.FmlaAddSubtract(r, 0, xr2);
            // dx and dx3 are a sixth and a third of xl2 + x1r. With adj2 = 0 and l = 0 they are
            // r/6 and r/3, which spaces each half-wave's control points evenly.
            double dx = Helper.FmlaAddDivide(xl2, x1r, 6);
            double q1 = Helper.FmlaAddSubtract(xl, dx, 0);
            double dx3 = Helper.FmlaAddDivide(xl2, x1r, 3);
            double q2 = Helper.FmlaAddSubtract(xl, dx3, 0);
            double q3 = Helper.FmlaAddDivide(xl, x1r, 2);
            double q4 = Helper.FmlaAddSubtract(q3, dx, 0);
            double q5 = Helper.FmlaAddDivide(q4, x1r, 2);
            double q6 = Helper.FmlaAddSubtract(l, xr2, 0);
            double q7 = Helper.FmlaAddSubtract(r, xl2, 0);
            double q8 = Helper.FmlaAddSubtract(q6, dx, 0);
            double q9 = Helper.FmlaAddSubtract(q6, dx3, 0);
            double q10 = Helper.FmlaAddDivide(q6, q7, 2);
            double q11 = Helper.FmlaAddSubtract(q10, dx, 0);
            double q12 = Helper.FmlaAddDivide(q11, q7, 2);
            double q13 = Helper.FmlaAddSubtract(r, 0, am_cor);
            double xAdj = Helper.FmlaAddSubtract(hc, am, 0);
            double il = Helper.FmlaMaximumValue(xl, q6);
            double ir = Helper.FmlaMinimumValue(x1r, q7);
            double hc5 = Helper.FmlaMultiplyDivide(h, adj1_, 50000);
            double q15 = Helper.FmlaAddSubtract(b, 0, hc5);

            // --- calculate adjustment
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The loaded adj1 is used only when the geometry's adjust values exist and contain
                // that key. Otherwise the handle starts at 6250.
                double ad = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : 6250);
                AdjustObject AdjVal = new AdjustHandle3(new AdjustPoint(l / 12700, ah / 12700, false), "Adj1", 0, 12500, ad, m_shShape,false);
                AdjVal.DefaultValue = 6250;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(AdjVal);

                ad = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 0);
                // Adj2 sits on the bottom edge at hc + am, so dragging it sideways follows the
                // shift that adj2 applies.
                AdjVal = new AdjustHandle2(new AdjustPoint(xAdj / 12700, b / 12700, false), "Adj2", -10000, 10000, ad, m_shShape,false);
                AdjVal.DefaultValue = 0;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(AdjVal);
            }
            else
            {
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(l / 12700, ah / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(xAdj / 12700, b / 12700, false));
            }


            // The adjust values are cleared once they have been used for the handles.
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            ShapePath[] gps = new ShapePath[1];
            PathGeometry graphicsPath = new PathGeometry();

            PathFigure gp;
           
            gp = DrawHelper.PathBegin();
            ShapePath subPath = new ShapePath(true, PathSegmentKind.Normal);
            // The top wave runs from (xl, ah) to (x1r, ah) as two Beziers. Each Bezier puts its
            // first control point above ah (y2) and its second below (y3).
            DrawHelper.MoveTo(gp, xl, ah, graphicsPath, out gp);
            AdjustPoint ipt2 = new AdjustPoint(q1, y2, true);
            AdjustPoint ipt3 = new AdjustPoint(q2, y3, true);
            AdjustPoint ipt4 = new AdjustPoint(q3, ah, true);
            DrawHelper.CubicBezTo(gp, ipt2, ipt3, ipt4);
            ipt2 = new AdjustPoint(q4, y2, true);
            ipt3 = new AdjustPoint(q5, y3, true);
            ipt4 = new AdjustPoint(x1r, ah, true);
            DrawHelper.CubicBezTo(gp, ipt2, ipt3, ipt4);
            // A straight right side drops to the bottom wave. The bottom wave is then drawn right
            // to left with its controls mirrored: below (y6) first, then above (y4).
            DrawHelper.LnTo(gp, q7, y5);
            ipt2 = new AdjustPoint(q12, y6, true);
            ipt3 = new AdjustPoint(q11, y4, true);
            ipt4 = new AdjustPoint(q10, y5, true);
            DrawHelper.CubicBezTo(gp, ipt2, ipt3, ipt4);
            ipt2 = new AdjustPoint(q9, y6, true);
            ipt3 = new AdjustPoint(q8, y4, true);
            ipt4 = new AdjustPoint(q6, y5, true);
            DrawHelper.CubicBezTo(gp, ipt2, ipt3, ipt4);

            // Closing draws the straight left side from (q6, y5) back to the start point (xl, ah).
            DrawHelper.Close(gp);

            graphicsPath.Figures.Add(gp);
            subPath.PathManager.Add(graphicsPath);

            gps[0] = subPath;

            this.m_shShape.GetGeometry().SetPaths(gps);
        }
    }
}
