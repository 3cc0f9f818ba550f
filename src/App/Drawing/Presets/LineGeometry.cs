/*
 * Builds a fixed, unfilled path that runs from the top-left corner along the top edge and down the
 * right edge; it has no adjustments and no handles.
 */
using System.Windows.Media;
using App.Drawing;

namespace App.Drawing.Presets
{
    internal class LineGeometry : PresetShapeBase
    {
        public LineGeometry(NorvoZo.Drawing.Shape parent)
        {
            this.parent = parent;
            // The list is only cleared and no adjustments are read, so Apply gives the same path
            // for any given box.
            this.parent.Geometry.Handles.Clear();
        }

        internal override void Apply()
        {
            InitializeShape(parent);

            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.NewFigure();

            // Border
            figure = PathBuilder.NewFigure();
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            // The figure is left open and sits in a NoFill group, so only the two strokes are
            // drawn.
            PathBuilder.MoveTo(figure, l_left, l_top, geometry, out figure);
            PathBuilder.LineTo(figure, l_right, l_top);
            PathBuilder.LineTo(figure, l_right, l_bottom);

            geometry.Figures.Add(figure);
            group.Geometries.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();

            parent.Geometry.Paths = groups;
        }
    }
}
