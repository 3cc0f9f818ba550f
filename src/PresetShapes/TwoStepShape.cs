/*
 * Draws an open two-step line: across the top to x1, down to y2, across to x3, down to the bottom,
 * then across to the bottom-right corner. Three unpinned adjustment values place x1, y2 and x3 as
 * fractions of width and height. The handles sit at the midpoints of the three inner segments.
 * They are created on the first pass and moved on later ones.
 */
namespace PresetShapes
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using NorvoZo.Drawing;
    using NorvoZo.WPF.Drawing;
    internal class TwoStepShape : ShapeObject
    {

        private double x1;

        private double x3;

        private double x2;
        private double y2;
        private double y1;
        private double y3;

        public TwoStepShape(Shape e)
        {
            m_shShape = e;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            adj1 = Helper.FmlaLiteralValue(50000d);
            adj2 = Helper.FmlaLiteralValue(50000d);
            adj3 = Helper.FmlaLiteralValue(50000d);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // x1 and x3 are independent, so x3 may lie left of x1 and the middle run then goes
            // backwards. With both at the default 50000 they coincide, and the middle run has zero
            // length.
            x1 = Helper.FmlaMultiplyDivide(w, adj1, 100000d);
            x3 = Helper.FmlaMultiplyDivide(w, adj3, 100000d);
            // With w = h = 1000, t = 0, b = 1000, adj1 = 20000, adj2 = 50000 and adj3 = 80000: x1
            // = 200, x3 = 800, x2 = 500, y2 = 500, y1 = 250, y3 = 750.
            x2 = Helper.FmlaAddDivide(x1, x3, 2d);
            y2 = Helper.FmlaMultiplyDivide(h, adj2, 100000d);
            y1 = Helper.FmlaAddDivide(t, y2, 2d);
            y3 = Helper.FmlaAddDivide(b, y2, 2d);

            if (((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Count == 0)
            {
                AdjustObject e;
                double _aj1 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 50000;
                // Adj1 sits midway down the first drop at (x1, y1).
                e = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(x1 / 12700d, y1 / 12700d, false), "Adj1", -int.MaxValue, int.MaxValue, _aj1, m_shShape, false);
                e.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);

                double _aj2 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 50000;
                // Adj2 sits midway along the middle run at (x2, y2).
                e = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(x2 / 12700d, y2 / 12700d, false), "Adj2", -int.MaxValue, int.MaxValue, _aj2, m_shShape, false);
                e.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);

                double _aj3 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 50000;
                // Adj3 sits midway down the second drop at (x3, y3).
                e = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(x3 / 12700d, y3 / 12700d, false), "Adj3", -int.MaxValue, int.MaxValue, _aj3, m_shShape, false);
                e.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);
            }
            else
            {
                // Indices 0–2 rely on the creation order above; only positions are refreshed.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x1 / 12700d, y1 / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x2 / 12700d, y2 / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x3 / 12700d, y3 / 12700d, false));
            }
            // The ContainsKey checks above can see loaded values only until this point.
            m_shShape.GetGeometry().SetAdjustValues(null);

            ShapeGeometry.ShapePath[] cpPoints = new ShapeGeometry.ShapePath[1];
            PathGeometry shapeGeometry2 = new PathGeometry();

            var f0 = DrawHelper.PathBegin();
            var f1 = DrawHelper.PathBegin();
            cpPoints[0] = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // The line is left open, with two drops joined by the run at y2.
            DrawHelper.MoveTo(f0, l, t, shapeGeometry2, out f0);
            DrawHelper.LnTo(f0, x1, t);
            DrawHelper.LnTo(f0, x1, y2);
            DrawHelper.LnTo(f0, x3, y2);
            DrawHelper.LnTo(f0, x3, b);
            DrawHelper.LnTo(f0, r, b);
            shapeGeometry2.Figures.Add(f0);
            cpPoints[0].PathManager.Add(shapeGeometry2);

            m_shShape.GetGeometry().SetPaths(cpPoints);

        }


    }

}
