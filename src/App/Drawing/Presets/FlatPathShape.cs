/*
 * Builds a preset whose outline is one straight stroke from (Left, Top) to (Right, Bottom). The
 * constructor clears the adjustment list, and UpdateGeometry adds no handle, so the shape carries
 * no adjustment handles.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
    internal class FlatPathShape : PresetShapeBase
    {
        public FlatPathShape(Shape e)
        {
            Shape = e;
            Shape.GetShapeData().GetAdjustments().Clear();
        }

        internal override void UpdateGeometry()
        {
            CalculateGuides(Shape);
            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            figure = PathBuilder.CreateFigure();
            // The group is marked Stroke rather than FillAndStroke, since a two-point open figure
            // encloses no area to fill.
            group = new PathSegmentGroup(true, SegmentKind.Stroke);
            PathBuilder.MoveTo(figure, Left, Top, geometry, out figure);
            PathBuilder.LineTo(figure, Right, Bottom);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[0] = group;
            Shape.GetShapeData().SetPathGroups(groups);
        }
    }
}
