/*
 * Draws a fixed box split by a plus sign, laid out in a 127000-unit square and scaled to w by h.
 * Path group 0 holds the vertical and horizontal strokes and group 1 the closed square, and no
 * adjust handles are kept.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace App.Drawing.Presets
{
    internal class FixedTwoPathShape : ShapeObject
    {
        public FixedTwoPathShape(Shape e)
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
            // 63500 is half of 127000, so this vertical stroke and the horizontal one below cross
            // at the centre of the square.
            DrawHelper.MoveTo(figure, 63500.0, 0.0, geometry, out figure);
            DrawHelper.LnTo(figure, 63500.0, 127000.0);
            DrawHelper.MoveTo(figure, 0.0, 63500.0, geometry, out figure);
            DrawHelper.LnTo(figure, 127000.0, 63500.0);
            geometry.Figures.Add(figure);
            // With w = 254000 the X factor is 2, so the vertical stroke at 63500 ends up at x =
            // 127000.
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
