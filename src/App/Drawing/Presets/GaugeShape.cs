/*
 * Builds a path with two figures. The outer figure is four elliptical arcs starting at the left
 * edge. The inner figure is four arcs whose radii are reduced by a thickness dr set by one adjust
 * value. The constructor clears the handles, seeds m_adj = 25000 and calls ApplyAdjustValues.
 * BuildGeometry pins the value to 0..50000, derives dr and the inner radii, creates or moves the
 * single handle, then adds the geometry to the shape.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal partial class GaugeShape : PresetShapeBase
    {
        public GaugeShape(NorvoZo.Drawing.Shape shape)
        {
            this.m_shape = shape;
            this.m_shape.AdjustValues.Clear();

            this.m_adj = GeometryMath.PixelsToUnits(25000);
            base.ApplyAdjustValues(this.m_shape);
        }

        internal override void BuildGeometry()
        {
            base.CalcValues(this.m_shape);

            // Example: m_ss = 1000 and a = 25000 give dr = 250, and with m_wd2 = m_hd2 = 500 the
            // inner radii iwd2 and ihd2 are both 250. At a = 50000, dr = 500 and those inner radii
            // fall to 0.
            this.m_a = GeometryMath.Pin(0, this.m_adj, 50000);
            this.m_dr = GeometryMath.MulDiv(m_ss, this.m_a, 100000);
            this.m_iwd2 = GeometryMath.AddSub(this.m_wd2, 0, this.m_dr);
            this.m_ihd2 = GeometryMath.AddSub(this.m_hd2, 0, this.m_dr);
            this.m_idx = GeometryMath.Cos(this.m_wd2, 2700000);
            this.m_idy = GeometryMath.Sin(this.m_hd2, 2700000);
            this.m_x1 = GeometryMath.AddSub(base.m_hc, 0, this.m_idx);
            this.m_x2 = GeometryMath.AddSub(base.m_hc, this.m_idx, 0);
            this.m_y1 = GeometryMath.AddSub(m_vc, 0, this.m_idy);
            this.m_y2 = GeometryMath.AddSub(m_vc, this.m_idy, 0);

            ShapeAdjustment obj;
            double val;

            if (m_shape.AdjustValues.Count == 0)
            {
                val = ((m_shape.JSAdjustValues != null) && (m_shape.JSAdjustValues.ContainsKey("adj"))) ? m_adj : 25000;
                // There is one handle, placed at (dr, vc) scaled down by 12700, with range
                // 0..50000 to match the pin above.
                obj = new AdjustHandleGuide(new ShapePoint(this.m_dr / 12700, m_vc / 12700, false), "Adj", 0, 50000, val, m_shape, false);
                obj.ChangeValue(25000);

                m_shape.AdjustValues.Add(obj);
            }
            else
                m_shape.AdjustValues[0].Position.SetPoint(new ShapePoint(this.m_dr / 12700, m_vc / 12700, false));

            // This is cleared so the adj key in JSAdjustValues affects only the build that creates
            // the handle.
            m_shape.JSAdjustValues = null;

            ShapePoint current;
            PathFigure figure;
            PathSegmentGroup subpathes;
            PathSegmentGroup[] subpathArray = new PathSegmentGroup[1];

            PathGeometry geometry = new PathGeometry();

            figure = PathBuilder.CreatePathFigure();

            subpathes = new PathSegmentGroup(true, SegmentKind.PM | SegmentKind.LT);

            // Each Append call returns the point it ended at. That point is passed to the next arc
            // as its start, so the arcs join end to end.
            current = PathBuilder.AppendMoveToPathFigure(figure, m_l, m_vc, geometry, out figure); //'-- M --
            // The outer arcs use radii wd2 and hd2, each sweeping m_cd4, with start angles m_cd2,
            // m_3cd4, 0 and m_cd4 in turn.
            current = PathBuilder.AppendArcToPathFigure(figure, this.m_wd2, this.m_hd2, base.m_cd2, base.m_cd4, current);
            current = PathBuilder.AppendArcToPathFigure(figure, this.m_wd2, this.m_hd2, base.m_3cd4, base.m_cd4, current);
            current = PathBuilder.AppendArcToPathFigure(figure, this.m_wd2, this.m_hd2, 0, base.m_cd4, current);
            current = PathBuilder.AppendArcToPathFigure(figure, this.m_wd2, this.m_hd2, base.m_cd4, base.m_cd4, current);
            PathBuilder.AppendClosingToPathFigure(figure); //'-- X --

            // A second move starts the inner figure at (dr, vc). The out parameter replaces
            // figure, and only the figure held after this move is added to geometry explicitly
            // below.
            current = PathBuilder.AppendMoveToPathFigure(figure, this.m_dr, m_vc, geometry, out figure); //'-- M --
            // The inner arcs use the reduced radii and a sweep of -5400000, with start angles
            // m_cd2, m_cd4, 0 and m_3cd4 in turn.
            current = PathBuilder.AppendArcToPathFigure(figure, this.m_iwd2, this.m_ihd2, base.m_cd2, -5400000, current);
            current = PathBuilder.AppendArcToPathFigure(figure, this.m_iwd2, this.m_ihd2, base.m_cd4, -5400000, current);
            current = PathBuilder.AppendArcToPathFigure(figure, this.m_iwd2, this.m_ihd2, 0, -5400000, current);
            current = PathBuilder.AppendArcToPathFigure(figure, this.m_iwd2, this.m_ihd2, base.m_3cd4, -5400000, current);
            PathBuilder.AppendClosingToPathFigure(figure); //'-- X --

            geometry.Figures.Add(figure);

            ((List<object>)subpathes.Geometries).Add(geometry);
            subpathArray[0] = subpathes;
            // Each call appends one more array to PathGeometries.
            this.m_shape.PathGeometries.Add(subpathArray);
        }
    }
}
