/*
 * Draws an open one-step staircase line: across the top to x1, down to y2, across to the right
 * edge, then down to the bottom-right corner. Two unpinned adjustment values place x1 and y2 as
 * fractions of width and height. The handles sit at the midpoints of the first drop and of the
 * middle horizontal run. They are created on the first pass and only moved afterwards.
 */
namespace PresetShapes
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using NorvoZo.Drawing;
    using NorvoZo.WPF.Drawing;
    internal class StepShape2 : ShapeObject
    {

        private double x1;

        private double x2;

        private double y2;
        private double y1;

        public StepShape2(Shape e)
        {
            m_shShape = e;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            adj1 = Helper.FmlaLiteralValue(50000d);
            adj2 = Helper.FmlaLiteralValue(50000d);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // With w = h = 1000, t = 0, r = 1000 and the defaults: x1 = 500, x2 = 750 (midway from
            // x1 to r), y2 = 500, y1 = 250 (midway from t to y2).
            x1 = Helper.FmlaMultiplyDivide(w, adj1, 100000d);
            x2 = Helper.FmlaAddDivide(x1, r, 2d);
            y2 = Helper.FmlaMultiplyDivide(h, adj2, 100000d);
            y1 = Helper.FmlaAddDivide(t, y2, 2d);

            if (((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Count == 0)
            {
                AdjustObject e;
                double _aj1 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 50000;
                // Adj1 sits midway down the drop at x1, so dragging it moves that vertical
                // segment.
                e = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(x1 / 12700d, y1 / 12700d, false), "Adj1", -int.MaxValue, int.MaxValue, _aj1, m_shShape, false);
                e.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);
                double _aj2 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 50000;
                // Adj2 sits midway along the run at y2.
                e = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(x2 / 12700d, y2 / 12700d, false), "Adj2", -int.MaxValue, int.MaxValue, _aj2, m_shShape, false);
                e.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);
            }
            else
            {
                // Indices 0 and 1 rely on the creation order above; only positions are refreshed.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x1 / 12700d, y1 / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x2 / 12700d, y2 / 12700d, false));
            }
            // The ContainsKey checks above can see loaded values only until this point.
            m_shShape.GetGeometry().SetAdjustValues(null);

            ShapeGeometry.ShapePath[] cpPoints = new ShapeGeometry.ShapePath[1];
            PathGeometry shapeGeometry2 = new PathGeometry();

            var f0 = DrawHelper.PathBegin();
            var f1 = DrawHelper.PathBegin();
            cpPoints[0] = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // The line is left open, with segments in the order top run, drop at x1, run at y2,
            // drop at r.
            DrawHelper.MoveTo(f0, l, t, shapeGeometry2, out f0);
            DrawHelper.LnTo(f0, x1, t);
            DrawHelper.LnTo(f0, x1, y2);
            DrawHelper.LnTo(f0, r, y2);
            DrawHelper.LnTo(f0, r, b);
            shapeGeometry2.Figures.Add(f0);
            cpPoints[0].PathManager.Add(shapeGeometry2);

            m_shShape.GetGeometry().SetPaths(cpPoints);

        }


    }

}
