using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal class FixedTwoPathShape : PresetShapeBase
    {
        /// <summary>
        /// Fixed shape with no adjust values; the coordinates are in a fixed 127000 by 127000
        /// space.
        /// </summary>
        public FixedTwoPathShape(Shape e)
        {
            TargetShape = e;
            TargetShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void BuildGeometry()
        {
            ComputeGuides(TargetShape);
            PathGeometry geometry = new PathGeometry();
            PathFigure figure = PathBuilder.CreateFigure();
            // The cross is drawn as an unfilled group of two separate strokes through the centre,
            // 63500.
            PathSegmentGroup group = new PathSegmentGroup(true, SegmentKind.None);
            PathBuilder.MoveTo(figure, 63500.0, 0.0, geometry, out figure);
            PathBuilder.LineTo(figure, 63500.0, 127000.0);
            PathBuilder.MoveTo(figure, 0.0, 63500.0, geometry, out figure);
            PathBuilder.LineTo(figure, 127000.0, 63500.0);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            PathSegmentGroup[] groups = new PathSegmentGroup[2];
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            // The box is a second filled group and carries the fill, which the stroke-only cross
            // group does not.
            group = new PathSegmentGroup(false, SegmentKind.Norm);
            PathBuilder.MoveTo(figure, 0.0, 0.0, geometry, out figure);
            PathBuilder.LineTo(figure, 0.0, 127000.0);
            PathBuilder.LineTo(figure, 127000.0, 127000.0);
            PathBuilder.LineTo(figure, 127000.0, 0.0);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[1] = group;
            TargetShape.GetGeometry().SetPaths(groups);
        }
    }
}
