/*
 * Draws a fixed box with both diagonals, all laid out in a 127000-unit square and scaled to w by
 * h. Path group 0 holds the two crossing strokes and group 1 the closed square, and no adjust
 * handles are kept.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace App.Drawing.Presets
{
    internal class FixedTwoPathMirrorShape : ShapeObject
    {
        public FixedTwoPathMirrorShape(Shape e)
        {
            m_shShape = e;
            // Clearing the handle list leaves nothing to drag, and CreateGraphicsPaths adds no
            // handles back.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            CreateBaseVariables(m_shShape);
            PathGeometry geometry = new PathGeometry();
            PathFigure figure = DrawHelper.PathBegin();
            ShapePath group = new ShapePath(true, PathSegmentKind.None);
            DrawHelper.MoveTo(figure, 0.0, 0.0, geometry, out figure);
            DrawHelper.LnTo(figure, 127000.0, 127000.0);
            // MoveTo replaces figure through its out parameter, so the second diagonal starts
            // fresh at (0, 127000) instead of continuing from the first stroke's end.
            DrawHelper.MoveTo(figure, 0.0, 127000.0, geometry, out figure);
            DrawHelper.LnTo(figure, 127000.0, 0.0);
            geometry.Figures.Add(figure);
            // Maps the design square onto the shape: with w = 254000 the X factor is 2, so 127000
            // lands at 254000.
            geometry.Transform = new ScaleTransform(w / 127000, h / 127000);
            group.PathManager.Add(geometry);
            ShapePath[] groups = new ShapePath[2];
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapePath(false, PathSegmentKind.Normal);
            DrawHelper.MoveTo(figure, 0.0, 0.0, geometry, out figure);
            DrawHelper.LnTo(figure, 0.0, 127000.0);
            DrawHelper.LnTo(figure, 127000.0, 127000.0);
            DrawHelper.LnTo(figure, 127000.0, 0.0);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            geometry.Transform = new ScaleTransform(w / 127000, h / 127000);
            group.PathManager.Add(geometry);
            groups[1] = group;
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }
}
