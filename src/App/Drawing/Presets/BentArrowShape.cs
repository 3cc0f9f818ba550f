/*
 * Builds one closed twelve-vertex polygon for the shape from fixed fractions of its width and
 * height, and gives it no adjust handles. The constructor binds the shape and empties its handle
 * list. BuildGeometry derives four x offsets and four y offsets and walks them into one path
 * figure. It wraps that figure in a PathGeometry inside a one-element PathSegmentGroup array and
 * appends the array to the shape's PathGeometries.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal partial class BentArrowShape : PresetShapeBase
    {
        public BentArrowShape(NorvoZo.Drawing.Shape shape)
        {
            this.m_shape = shape;
            this.m_shape.AdjustValues.Clear();
        }

        internal override void BuildGeometry()
        {
            // This runs before any inherited measure (m_w, m_h, m_l, m_t, m_r, m_b) is read below.
            base.CalcValues(this.m_shape);

            // The offsets are 2894, 7906, 13694 and 18706 parts of 21600 of m_w. The pairs sum to
            // 21600, so with m_w = 21600, x1 and x4 sit 2894 in from either end, and x2 and x3 sit
            // 7906 in.
            this.m_x1 = GeometryMath.MulDiv(this.m_w, 2894, 21600);
            this.m_x2 = GeometryMath.MulDiv(this.m_w, 7906, 21600);
            this.m_x3 = GeometryMath.MulDiv(this.m_w, 13694, 21600);
            this.m_x4 = GeometryMath.MulDiv(this.m_w, 18706, 21600);

            // The same four fractions are applied to m_h, so the outline is symmetric vertically
            // as well as horizontally.
            this.m_y1 = GeometryMath.MulDiv(this.m_h, 2894, 21600);
            this.m_y2 = GeometryMath.MulDiv(this.m_h, 7906, 21600);
            this.m_y3 = GeometryMath.MulDiv(this.m_h, 13694, 21600);
            this.m_y4 = GeometryMath.MulDiv(this.m_h, 18706, 21600);

            System.Windows.Media.PathFigure figure;
            PathSegmentGroup subpathes;
            PathSegmentGroup[] subpathArray = new PathSegmentGroup[1];

            PathGeometry geometry = new PathGeometry();

            figure = PathBuilder.CreatePathFigure();

            subpathes = new PathSegmentGroup(true, SegmentKind.PM | SegmentKind.LT);

            // Starting on the left edge at y2, the path crosses the top first. Each corner is cut
            // by a slanted side, which gives twelve vertices before the close.
            PathBuilder.AppendMoveToPathFigure(figure, m_l, this.m_y2, geometry, out figure); //'-- M --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x1, this.m_y1); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x2, m_t); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x3, m_t); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x4, this.m_y1); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, m_r, this.m_y2); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, m_r, this.m_y3); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x4, this.m_y4); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x3, base.m_b); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x2, base.m_b); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, this.m_x1, this.m_y4); //'-- L --
            PathBuilder.AppendLineToPathFigure(figure, m_l, this.m_y3); //'-- L --
            PathBuilder.AppendClosingToPathFigure(figure); //'-- X --

            geometry.Figures.Add(figure);

            ((List<object>)subpathes.Geometries).Add(geometry);
            subpathArray[0] = subpathes;
            // This appends rather than replaces. Nothing in this method removes earlier entries,
            // so each call adds one more array.
            this.m_shape.PathGeometries.Add(subpathArray);
        }
    }
}
