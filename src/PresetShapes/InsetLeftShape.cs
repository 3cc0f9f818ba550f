/*
 * Draws an open three-segment line: from the top-left corner across to x1, down a vertical to the
 * bottom, then across to the bottom-right corner. A single handle placed midway up the vertical
 * drags it sideways.
 */
namespace PresetShapes
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using NorvoZo.Drawing;
    using NorvoZo.WPF.Drawing;
    internal class InsetLeftShape : ShapeObject
    {

        private double x1;

        public InsetLeftShape(Shape e)
        {
            m_shShape = e;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            adj1 = Helper.FmlaLiteralValue(50000d);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // adj1 is not pinned and the handle range is ±int.MaxValue, so values outside 0–100000
            // put the vertical outside the frame. With w = 1000, the default 50000 gives x1 = 500
            // and 120000 gives 1200.
            x1 = Helper.FmlaMultiplyDivide(w, adj1, 100000d);

            if (((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Count == 0)
            {
                AdjustObject e;
                double _aj1 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 50000;
                // The handle sits at (x1, vc), the middle height of the vertical segment.
                e = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(x1 / 12700d, vc / 12700d, false), "Adj1", -int.MaxValue, int.MaxValue, _aj1, m_shShape, false);
                e.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);
            }
            else
            {
                // Only the position of handle 0 is refreshed; its range stays as created.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x1 / 12700d, vc / 12700d, false));
            }
            // The ContainsKey check above can see loaded values only until this point.
            m_shShape.GetGeometry().SetAdjustValues(null);

            ShapeGeometry.ShapePath[] cpPoints = new ShapeGeometry.ShapePath[1];
            PathGeometry shapeGeometry2 = new PathGeometry();

            var f0 = DrawHelper.PathBegin();
            var f1 = DrawHelper.PathBegin();
            cpPoints[0] = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(f0, l, t, shapeGeometry2, out f0);
            DrawHelper.LnTo(f0, x1, t);
            DrawHelper.LnTo(f0, x1, b);
            DrawHelper.LnTo(f0, r, b);
            shapeGeometry2.Figures.Add(f0);
            cpPoints[0].PathManager.Add(shapeGeometry2);

            m_shShape.GetGeometry().SetPaths(cpPoints);

        }


    }

}
