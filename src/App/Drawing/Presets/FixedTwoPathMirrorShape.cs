using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal class FixedTwoPathMirrorShape : PresetShapeBase
    {
        /// <summary>
        /// Fixed shape with no adjust values: a box with both diagonals, in a 127000 by 127000
        /// space.
        /// </summary>
        public FixedTwoPathMirrorShape(Shape e)
        {
            TargetShape = e;
            TargetShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void BuildGeometry()
        {
            ComputeGuides(TargetShape);
            PathGeometry geometry = new PathGeometry();
            PathFigure figure = PathBuilder.CreateFigure();
            // The two diagonals form an unfilled stroke group, and the second MoveTo starts a
            // separate stroke.
            PathSegmentGroup group = new PathSegmentGroup(true, SegmentKind.None);
            PathBuilder.MoveTo(figure, 0.0, 0.0, geometry, out figure);
            PathBuilder.LineTo(figure, 127000.0, 127000.0);
            PathBuilder.MoveTo(figure, 0.0, 127000.0, geometry, out figure);
            PathBuilder.LineTo(figure, 127000.0, 0.0);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            PathSegmentGroup[] groups = new PathSegmentGroup[2];
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            // The filled box lies in its own group, so the diagonals stay unfilled lines.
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
