/*
 * Builds a closed outline whose top and bottom edges are each two cubic Bézier curves and whose
 * sides are straight lines, shaped by two adjust values with a drag handle for each. The
 * constructor clears the handles, seeds m_adj1 = 6250 and m_adj2 = 0 through PixelsToUnits, and
 * calls ApplyAdjustValues. BuildGeometry pins both values, derives the y levels from a1 and the x
 * breakpoints from a2, and creates or repositions the two handles. It then appends one path
 * geometry holding the figure to the shape.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal partial class FrameShape : PresetShapeBase
    {
        public FrameShape(NorvoZo.Drawing.Shape shape)
        {
            this.m_shape = shape;
            this.m_shape.AdjustValues.Clear();

            this.m_adj1 = GeometryMath.PixelsToUnits(6250);
            this.m_adj2 = GeometryMath.PixelsToUnits(0);
            base.ApplyAdjustValues(this.m_shape);
        }

        internal override void BuildGeometry()
        {
            base.CalcValues(this.m_shape);

            // a1 is held to 0..12500 and a2 to -10000..10000, the same bounds the two handles
            // receive below.
            this.m_a1 = GeometryMath.Pin(0, this.m_adj1, 12500);
            this.m_a2 = GeometryMath.Pin(-10000, this.m_adj2, 10000);
            // Example: m_h = 4800 and a1 = 6250 give y1 = 300 and dy2 = 1000. The top curve's
            // control levels are then y2 = -700 and y3 = 1300, and y4, y5 and y6 repeat that
            // spacing measured up from m_b.
            this.m_y1 = GeometryMath.MulDiv(base.m_h, this.m_a1, 100000);
            this.m_dy2 = GeometryMath.MulDiv(this.m_y1, 10, 3);
            this.m_y2 = GeometryMath.AddSub(this.m_y1, 0, this.m_dy2);
            this.m_y3 = GeometryMath.AddSub(this.m_y1, this.m_dy2, 0);
            this.m_y4 = GeometryMath.AddSub(base.m_b, 0, this.m_y1);
            this.m_y5 = GeometryMath.AddSub(this.m_y4, 0, this.m_dy2);
            this.m_y6 = GeometryMath.AddSub(this.m_y4, this.m_dy2, 0);
            // dx1 is m_w*a2/100000 and of2 is twice that. With a2 = 0 both are 0.
            this.m_dx1 = GeometryMath.MulDiv(base.m_w, this.m_a2, 100000);
            this.m_of2 = GeometryMath.MulDiv(base.m_w, this.m_a2, 50000);
            this.m_x1 = GeometryMath.Abs(this.m_dx1);
            // The two IfElse calls share the test of2 with their branches swapped, so one of dx2
            // and dx8 receives of2 and the other receives 0. With a2 = 0 this leaves x2 = x9 = m_l
            // and x8 = x15 = m_r.
            this.m_dx2 = GeometryMath.IfElse(this.m_of2, 0, this.m_of2);
            this.m_x2 = GeometryMath.AddSub(m_l, 0, this.m_dx2);
            this.m_dx8 = GeometryMath.IfElse(this.m_of2, this.m_of2, 0);
            this.m_x8 = GeometryMath.AddSub(m_r, 0, this.m_dx8);
            // Example with m_l = 0, m_r = 1200 and a2 = 0: dx3 = 200 and dx4 = 400, so x3 = 200,
            // x4 = 400, x5 = 600, x6 = 800 and x7 = 1000. This splits the top edge into two equal
            // curves, and x10 to x14 do the same for the bottom.
            this.m_dx3 = GeometryMath.AddDiv(this.m_dx2, this.m_x8, 6);
            this.m_x3 = GeometryMath.AddSub(this.m_x2, this.m_dx3, 0);
            this.m_dx4 = GeometryMath.AddDiv(this.m_dx2, this.m_x8, 3);
            this.m_x4 = GeometryMath.AddSub(this.m_x2, this.m_dx4, 0);
            this.m_x5 = GeometryMath.AddDiv(this.m_x2, this.m_x8, 2);
            this.m_x6 = GeometryMath.AddSub(this.m_x5, this.m_dx3, 0);
            this.m_x7 = GeometryMath.AddDiv(this.m_x6, this.m_x8, 2);
            this.m_x9 = GeometryMath.AddSub(m_l, this.m_dx8, 0);
            this.m_x15 = GeometryMath.AddSub(m_r, this.m_dx2, 0);
            this.m_x10 = GeometryMath.AddSub(this.m_x9, this.m_dx3, 0);
            this.m_x11 = GeometryMath.AddSub(this.m_x9, this.m_dx4, 0);
            this.m_x12 = GeometryMath.AddDiv(this.m_x9, this.m_x15, 2);
            this.m_x13 = GeometryMath.AddSub(this.m_x12, this.m_dx3, 0);
            this.m_x14 = GeometryMath.AddDiv(this.m_x13, this.m_x15, 2);
            this.m_x16 = GeometryMath.AddSub(m_r, 0, this.m_x1);
            // xAdj places the Adj2 handle on the bottom edge, shifted from m_hc by dx1, so the
            // handle follows a2.
            this.m_xAdj = GeometryMath.AddSub(base.m_hc, this.m_dx1, 0);
            this.m_il = GeometryMath.Max(this.m_x2, this.m_x9);
            this.m_ir = GeometryMath.Min(this.m_x8, this.m_x15);
            this.m_it = GeometryMath.MulDiv(base.m_h, this.m_a1, 50000);
            this.m_ib = GeometryMath.AddSub(base.m_b, 0, this.m_it);

            ShapeAdjustment obj;
            double val;

            // The first build creates the handles in the order Adj1, Adj2. Later builds move
            // AdjustValues[0] and [1] relying on that order.
            if (m_shape.AdjustValues.Count == 0)
            {
                val = ((m_shape.JSAdjustValues != null) && (m_shape.JSAdjustValues.ContainsKey("adj1"))) ? m_adj1 : 6250;
                // Adj1 sits on the left edge at height y1 with range 0..12500. It takes its start
                // value from m_adj1 only when JSAdjustValues has an adj1 key.
                obj = new AngleAdjustHandle(new ShapePoint(m_l / 12700, this.m_y1 / 12700, false), "Adj1", 0, 12500, val, m_shape, false);
                obj.ChangeValue(6250);

                m_shape.AdjustValues.Add(obj);

                val = ((m_shape.JSAdjustValues != null) && (m_shape.JSAdjustValues.ContainsKey("adj2"))) ? m_adj2 : 0;
                // Adj2 sits at (xAdj, b) with range -10000..10000. Its start value comes from
                // m_adj2 only when JSAdjustValues has an adj2 key.
                obj = new AdjustHandle2(new ShapePoint(this.m_xAdj / 12700, base.m_b / 12700, false), "Adj2", -10000, 10000, val, m_shape, false);
                obj.ChangeValue(0);

                m_shape.AdjustValues.Add(obj);
            }
            else
            {
                m_shape.AdjustValues[0].Position.SetPoint(new ShapePoint(m_l / 12700, this.m_y1 / 12700, false));
                m_shape.AdjustValues[1].Position.SetPoint(new ShapePoint(this.m_xAdj / 12700, base.m_b / 12700, false));
            }
            // This is reset so that JSAdjustValues is read on one build only.
            m_shape.JSAdjustValues = null;

            PathFigure figure;
            PathSegmentGroup subpathes;
            PathSegmentGroup[] subpathArray = new PathSegmentGroup[1];

            PathGeometry geometry = new PathGeometry();

            figure = PathBuilder.CreatePathFigure();

            subpathes = new PathSegmentGroup(true, SegmentKind.PM | SegmentKind.LT);

            PathBuilder.AppendMoveToPathFigure(figure, this.m_x2, this.m_y1, geometry, out figure); //'-- M --

            // The top edge is two curves, x2 to x5 and x5 to x8, each with its first control point
            // at y2 and its second at y3. With the example numbers the controls sit 1000 above and
            // below y1.
            m_controlPoint1 = new ShapePoint(this.m_x3, this.m_y2, true);
            m_controlPoint2 = new ShapePoint(this.m_x4, this.m_y3, true);
            m_endPoint = new ShapePoint(this.m_x5, this.m_y1, true);
            PathBuilder.AppendCubicBezierToPathFigure(figure, m_controlPoint1, m_controlPoint2, m_endPoint);

            m_controlPoint1 = new ShapePoint(this.m_x6, this.m_y2, true);
            m_controlPoint2 = new ShapePoint(this.m_x7, this.m_y3, true);
            m_endPoint = new ShapePoint(this.m_x8, this.m_y1, true);
            PathBuilder.AppendCubicBezierToPathFigure(figure, m_controlPoint1, m_controlPoint2, m_endPoint);

            // The right side is a straight line from (x8, y1) down to (x15, y4).
            PathBuilder.AppendLineToPathFigure(figure, this.m_x15, this.m_y4); //'-- L --

            // The bottom edge runs right to left, mirroring the top, with y6 and then y5 as
            // control levels around y4.
            m_controlPoint1 = new ShapePoint(this.m_x14, this.m_y6, true);
            m_controlPoint2 = new ShapePoint(this.m_x13, this.m_y5, true);
            m_endPoint = new ShapePoint(this.m_x12, this.m_y4, true);
            PathBuilder.AppendCubicBezierToPathFigure(figure, m_controlPoint1, m_controlPoint2, m_endPoint);

            m_controlPoint1 = new ShapePoint(this.m_x11, this.m_y6, true);
            m_controlPoint2 = new ShapePoint(this.m_x10, this.m_y5, true);
            m_endPoint = new ShapePoint(this.m_x9, this.m_y4, true);
            PathBuilder.AppendCubicBezierToPathFigure(figure, m_controlPoint1, m_controlPoint2, m_endPoint);

            // Closing draws the straight left side from (x9, y4) back to (x2, y1).
            PathBuilder.AppendClosingToPathFigure(figure); //'-- X --

            geometry.Figures.Add(figure);

            ((List<object>)subpathes.Geometries).Add(geometry);
            subpathArray[0] = subpathes;
            // Each call appends one more array to PathGeometries.
            this.m_shape.PathGeometries.Add(subpathArray);
        }
    }
}
