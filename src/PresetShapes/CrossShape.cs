/*
 * Builds a closed bent-arrow outline: a band runs along the bottom from the left edge, turns
 * upward and ends in an arrowhead whose tip touches the top edge. Three adjustment values set the
 * band thickness, head width and head length. CreateGraphicsPaths pins them and derives
 * coordinates from ss and the frame. It then builds the three handles on the first pass, or moves
 * them on later ones, and stores one closed figure.
 */
namespace PresetShapes
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;
    using NorvoZo.Drawing;
    using NorvoZo.WPF.Drawing;
    internal class CrossShape : ShapeObject
    {

        private double a1;

        private double a2;

        private double a3;

        private double y1;

        private double dx1;

        private double x1;

        private double dx3;

        private double x3;

        private double dx2;

        private double x2;

        private double x4;

        private double dy2;

        private double y2;

        private double x0;
        private double y3;
        private double y15;

        public CrossShape(Shape e)
        {
            m_shShape = e;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Helper.FmlaLiteralValue(25000d);
            adj2 = Helper.FmlaLiteralValue(25000d);
            adj3 = Helper.FmlaLiteralValue(25000d);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // With all three pinned to 0–50000, the band thickness and head length are at most
            // ss/2, and the head width (dx1, scaled by 50000) at most ss.
            a1 = Helper.FmlaPinTo(0d, adj1, 50000d);
            a2 = Helper.FmlaPinTo(0d, adj2, 50000d);
            a3 = Helper.FmlaPinTo(0d, adj3, 50000d);
            // With ss = 1000, l = t = 0, r = b = 1000 and the defaults: y1 = 250, dx1 = 500, x1 =
            // 500, x3 = 750 (head centre), dx2 = 125, x2 = 625, x4 = 875, y2 = 750.
            y1 = Helper.FmlaMultiplyDivide(ss, a3, 100000d);
            dx1 = Helper.FmlaMultiplyDivide(ss, a2, 50000d);
            x1 = Helper.FmlaAddSubtract(r, 0d, dx1);
            dx3 = Helper.FmlaMultiplyDivide(ss, a2, 100000d);
            x3 = Helper.FmlaAddSubtract(r, 0d, dx3);
            // dx2 divides by 200000, half of dy2, so the upright part centred on x3 is as wide
            // (2·dx2) as the bottom band is tall (dy2).
            dx2 = Helper.FmlaMultiplyDivide(ss, a1, 200000d);
            x2 = Helper.FmlaAddSubtract(x3, 0d, dx2);
            x4 = Helper.FmlaAddSubtract(x3, dx2, 0d);
            dy2 = Helper.FmlaMultiplyDivide(ss, a1, 100000d);
            y2 = Helper.FmlaAddSubtract(b, 0d, dy2);
            x0 = Helper.FmlaMultiplyDivide(x4, 1d, 2d);
            y3 = Helper.FmlaAddDivide(y2, b, 2d);
            y15 = Helper.FmlaAddDivide(y1, b, 2d);

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject e;
                double _aj1 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000;
                // Adj1 sits at (l, y2), the top-left corner of the bottom band.
                e = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(l / 12700d, y2 / 12700d, false), "Adj1", 0d, 50000d, _aj1, m_shShape, true);
                e.DefaultValue = 25000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);

                double _aj2 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000;
                // Adj2 sits at (x1, t), level with the tip at the head's left reach.
                e = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(x1 / 12700d, t / 12700d, false), "Adj2", 0d, 50000d, _aj2, m_shShape, true);
                e.DefaultValue = 25000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);

                double _aj3 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 25000;
                // Adj3 sits at (x2, y1), where the upright part meets the head's base.
                e = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(x2 / 12700d, y1 / 12700d, false), "Adj3", 0d, 50000d, _aj3, m_shShape, false);
                e.DefaultValue = 25000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(e);

            }
            else
            {
                // Indices 0–2 rely on the creation order above; only positions are refreshed.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(l / 12700d, y2 / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x1 / 12700d, t / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x2 / 12700d, y1 / 12700d, false));

            }
            // The ContainsKey checks above can see loaded values only until this point.
            m_shShape.GetGeometry().SetAdjustValues(null);

            ShapeGeometry.ShapePath[] cpPoints = new ShapeGeometry.ShapePath[1];
            PathGeometry shapeGeometry2 = new PathGeometry();

            var f0 = DrawHelper.PathBegin();
            var f1 = DrawHelper.PathBegin();

            cpPoints[0] = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // In the example the outline runs (0,750) → (625,750) → (625,250) → (500,250) → tip
            // (750,0) → (1000,250) → (875,250) → (875,1000) → (0,1000), then closes.
            DrawHelper.MoveTo(f0, l, y2, shapeGeometry2, out f0);
            DrawHelper.LnTo(f0, x2, y2);
            DrawHelper.LnTo(f0, x2, y1);
            DrawHelper.LnTo(f0, x1, y1);
            DrawHelper.LnTo(f0, x3, t);
            DrawHelper.LnTo(f0, r, y1);
            DrawHelper.LnTo(f0, x4, y1);
            DrawHelper.LnTo(f0, x4, b);
            DrawHelper.LnTo(f0, l, b);
            DrawHelper.Close(f0);
            shapeGeometry2.Figures.Add(f0);

            cpPoints[0].PathManager.Add(shapeGeometry2);


            m_shShape.GetGeometry().SetPaths(cpPoints);

        }


    }

}
