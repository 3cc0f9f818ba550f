/*
 * Draws an open L-shaped line along the top edge and down the right edge of the frame, with no
 * adjustment values and no drag handles.
 */
namespace PresetShapes
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using NorvoZo.Drawing;
    using NorvoZo.WPF.Drawing;
    internal class CornerBracketShape : ShapeObject
    {

        public CornerBracketShape(Shape e)
        {
            m_shShape = e;
            // Nothing in this class adds handles, so the list stays empty after this.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);

            ShapeGeometry.ShapePath[] cpPoints = new ShapeGeometry.ShapePath[1];
            PathGeometry shapeGeometry2 = new PathGeometry();

            var f0 = DrawHelper.PathBegin();
            var f1 = DrawHelper.PathBegin();

            // The open outlines in these files are tagged None, while the closed arrow figures are
            // tagged Normal.
            cpPoints[0] = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(f0, l, t, shapeGeometry2, out f0);
            DrawHelper.LnTo(f0, r, t);
            DrawHelper.LnTo(f0, r, b);
            shapeGeometry2.Figures.Add(f0);
            cpPoints[0].PathManager.Add(shapeGeometry2);

            m_shShape.GetGeometry().SetPaths(cpPoints);

        }


    }

}
