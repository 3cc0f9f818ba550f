/*
 * Builds a seven-vertex closed outline driven by two adjust values, and keeps two drag handles on
 * the shape in step with it. The constructor clears the handles, seeds m_adj1 and m_adj2 at 50000
 * and then calls ApplyAdjustValues. BuildGeometry pins both values into ranges and derives the x
 * and y breakpoints. On the first build it creates the handles; on later builds it moves them. It
 * then appends one path geometry to the shape.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal partial class CurvedBandShape : PresetShapeBase
    {
        public CurvedBandShape(NorvoZo.Drawing.Shape shape)
        {
            this.m_shape = shape;
            this.m_shape.AdjustValues.Clear();

            this.m_adj1 = GeometryMath.PixelsToUnits(50000);
            this.m_adj2 = GeometryMath.PixelsToUnits(50000);
            base.ApplyAdjustValues(this.m_shape);
        }

        internal override void BuildGeometry()
        {
            base.CalcValues(this.m_shape);

            // The upper bound for adj2 scales with m_h over m_ss. With m_h = m_ss = 1000 it is
            // 100000, and it shrinks when m_h is smaller than m_ss.
            this.m_maxAdj2 = GeometryMath.MulDiv(100000, base.m_h, m_ss);
            this.m_a1 = GeometryMath.Pin(0, this.m_adj1, 100000);
            this.m_a2 = GeometryMath.Pin(0, this.m_adj2, this.m_maxAdj2);
            // Example: m_ss = 1000 and a2 = 50000 give dy1 = 500, so y1 sits 500 above m_b. Then
            // m_w = 1000 and a1 = 50000 give dx1 = 250, so x1 and x2 lie 250 on either side of
            // m_hc.
            this.m_dy1 = GeometryMath.MulDiv(m_ss, this.m_a2, 100000);
            this.m_y1 = GeometryMath.AddSub(base.m_b, 0, this.m_dy1);
            this.m_dx1 = GeometryMath.MulDiv(this.m_w, this.m_a1, 200000);
            this.m_x1 = GeometryMath.AddSub(base.m_hc, 0, this.m_dx1);
            this.m_x2 = GeometryMath.AddSub(base.m_hc, this.m_dx1, 0);
            this.m_dy2 = GeometryMath.MulDiv(this.m_x1, this.m_dy1, this.m_wd2);
            this.m_y2 = GeometryMath.AddSub(this.m_y1, this.m_dy2, 0);

            #region "Callout Coordinate Adjustment"

            ShapeAdjustment obj;
            double val;

            // The constructor leaves the list empty, so the first build creates both handles and
            // later builds take the else branch, which only moves them.
            if (this.m_shape.AdjustValues.Count == 0)
            {
                // The handle starts from m_adj1 only when JSAdjustValues holds an adj1 key;
                // otherwise it starts at 50000. Handle positions are the path coordinates divided
                // by 12700.
                val = ((m_shape.JSAdjustValues != null) && (m_shape.JSAdjustValues.ContainsKey("adj1"))) ? m_adj1 : 50000;
                obj = new AdjustHandle2(new ShapePoint(this.m_x1 / 12700, m_t / 12700, false), "Adj1", 0, 100000, val, m_shape, true);
                obj.ChangeValue(50000);

                m_shape.AdjustValues.Add(obj);

                val = ((m_shape.JSAdjustValues != null) && (m_shape.JSAdjustValues.ContainsKey("adj2"))) ? m_adj2 : 50000;
                // Adj2's range tops out at m_maxAdj2, so it follows the same m_h to m_ss ratio as
                // the pin above.
                obj = new AngleAdjustHandle(new ShapePoint(m_l / 12700, this.m_y1 / 12700, false), "Adj2", 0, this.m_maxAdj2, val, m_shape, true);
                obj.ChangeValue(50000);

                m_shape.AdjustValues.Add(obj);
            }
            else
            {
                // Entry 0 is the Adj1 handle at (x1, t) and entry 1 is the Adj2 handle at (l, y1),
                // matching the order in which they were added.
                m_shape.AdjustValues[0].Position.SetPoint(new ShapePoint(this.m_x1 / 12700, m_t / 12700, false));
                m_shape.AdjustValues[1].Position.SetPoint(new ShapePoint(m_l / 12700, this.m_y1 / 12700, false));
            }
            // This is cleared after every build, so any later build that recreates handles falls
            // back to the defaults.
            m_shape.JSAdjustValues = null;

            #endregion

            PathFigure figure;
            PathSegmentGroup subpathes;
            PathSegmentGroup[] subpathArray = new PathSegmentGroup[1];

            PathGeometry geometry = new PathGeometry();

            figure = PathBuilder.CreatePathFigure();

            subpathes = new PathSegmentGroup(true, SegmentKind.PM | SegmentKind.LT);

            // The path runs from (l, y1) to x1, rises to the top between x1 and x2, drops back to
            // y1, goes out to r, then slants to (hc, b) before closing at the start.
            PathBuilder.AppendMoveToPathFigure(figure, m_l, this.m_y1, geometry, out figure); //'-- M --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x1, this.m_y1); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x1, m_t); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x2, m_t); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x2, this.m_y1); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, m_r, this.m_y1); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, base.m_hc, base.m_b); //'-- L --
            PathBuilder.AppendClosingToPathFigure(figure); //'-- X --

            geometry.Figures.Add(figure);

            ((List<object>)subpathes.Geometries).Add(geometry);
            subpathArray[0] = subpathes;
            this.m_shape.PathGeometries.Add(subpathArray);
        }
    }
}
