/*
 * Builds a closed four-point outline through (m_l, m_vc), (m_hc, m_t), (m_r, m_vc) and (m_hc,
 * m_b), with no adjust handles. The constructor binds the shape and clears its handles.
 * BuildGeometry reads the inherited measures and appends one PathGeometry, wrapped in a
 * one-element PathSegmentGroup array, to the shape's PathGeometries.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal partial class ChordShape : PresetShapeBase
    {
        public ChordShape(NorvoZo.Drawing.Shape shape)
        {
            this.m_shape = shape;
            this.m_shape.AdjustValues.Clear();
        }

        internal override void BuildGeometry()
        {
            // This must come before m_w, m_h and the edge values are read below.
            base.CalcValues(this.m_shape);

            this.m_x2 = GeometryMath.MulDiv(this.m_w, 3, 4);
            this.m_y2 = GeometryMath.MulDiv(this.m_h, 3, 4);

            System.Windows.Media.PathFigure figure;
            PathSegmentGroup subpathes;
            PathSegmentGroup[] subpathArray = new PathSegmentGroup[1];

            PathGeometry geometry = new PathGeometry();

            figure = PathBuilder.CreatePathFigure();

            subpathes = new PathSegmentGroup(true, SegmentKind.PM | SegmentKind.LT);

            // The closing segment returns from (m_hc, m_b) to the start, so three LineTo calls are
            // enough for four sides.
            PathBuilder.AppendMoveToPathFigure(figure, m_l, m_vc, geometry, out figure); //'-- M --
            PathBuilder.AppendLineToPathFigure(figure, this.m_hc, m_t); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, m_r, m_vc); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_hc, this.m_b); //'-- L --
            PathBuilder.AppendClosingToPathFigure(figure); //'-- X --

            geometry.Figures.Add(figure);

            ((List<object>)subpathes.Geometries).Add(geometry);
            subpathArray[0] = subpathes;
            // Each call appends one more array to PathGeometries.
            this.m_shape.PathGeometries.Add(subpathArray);
        }
    }
}
