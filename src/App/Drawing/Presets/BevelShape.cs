/*
 * Builds one closed outline: a rectangle whose four corners are cut inward by quarter-circle arcs
 * of radius inset, driven by one adjustment clamped to 0..50000. CreateBaseVariables runs first to
 * refresh the base guides. The inset then sizes the arcs and places the single drag handle, which
 * is created once and only moved on later calls, and the outline replaces the geometry's paths.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace App.Drawing.Presets
{
    internal class BevelShape : ShapeObject
    {
        private double adjValue;
        private double inset;
        private double insetRight;
        private double insetBottom;
        private double innerInset;
        private double innerRight;
        private double innerBottom;

        public BevelShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;

            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            this.adj = Helper.FmlaLiteralValue(16667);

            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);

            // Example: ss 1000 and adj 16667 give inset 1000 × 16667 / 100000 ≈ 166.67. At the
            // 50000 cap the inset is half the short side, so the straight edges along that side
            // shrink to nothing.
            adjValue = Helper.FmlaPinTo(0, this.adj, 50000);
            this.inset = Helper.FmlaMultiplyDivide(ss, adjValue, 100000);

            this.insetRight = Helper.FmlaAddSubtract(r, 0, this.inset);
            this.insetBottom = Helper.FmlaAddSubtract(b, 0, this.inset);
            // About inset divided by √2, so 166.67 becomes about 117.85, which is then taken from
            // r and b below.
            this.innerInset = Helper.FmlaMultiplyDivide(this.inset, 70711, 100000);
            this.innerRight = Helper.FmlaAddSubtract(r, 0, this.innerInset);
            this.innerBottom = Helper.FmlaAddSubtract(b, 0, this.innerInset);

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The start value is the loaded adj when that key exists, otherwise 16667. The
                // marker sits at (inset, t), converted from EMUs to points.
                var oldValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ? this.adj : 16667;
                AdjustObject adjustmentValue = new AdjustHandle2(new AdjustPoint(this.inset / 12700f, t / 12700f), "Adj", 0, 50000, oldValue, m_shShape);
                adjustmentValue.DefaultValue = 16667;

                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustmentValue);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.inset / 12700f, t / 12700f));
            }

            m_shShape.GetGeometry().SetAdjustValues(null);

            AdjustPoint pointF;
            System.Windows.Media.PathFigure pathFigure;
            ShapePath shapeArc;
            ShapePath[] arcs = new ShapePath[1];
            System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();

            pathFigure = DrawHelper.PathBegin();

            pathFigure = DrawHelper.PathBegin();

            shapeArc = new ShapePath(true, PathSegmentKind.Normal);
            pointF = DrawHelper.MoveTo(pathFigure, l, this.inset, path, out pathFigure);
            // Each arc sweeps a negative quarter turn, starting at cd4, cd2, _3cd4 and 0 in turn.
            // This puts each arc's centre on a corner of the bounds, so the outline bows inward
            // there.
            pointF = DrawHelper.ArcTo(pathFigure, this.inset, this.inset, cd4, -5400000, pointF);
            pointF = DrawHelper.LnTo(pathFigure, this.insetRight, t);
            pointF = DrawHelper.ArcTo(pathFigure, this.inset, this.inset, cd2, -5400000, pointF);
            pointF = DrawHelper.LnTo(pathFigure, r, this.insetBottom);
            pointF = DrawHelper.ArcTo(pathFigure, this.inset, this.inset, _3cd4, -5400000, pointF);
            pointF = DrawHelper.LnTo(pathFigure, this.inset, b);
            pointF = DrawHelper.ArcTo(pathFigure, this.inset, this.inset, 0, -5400000, pointF);
            DrawHelper.Close(pathFigure);

            path.Figures.Add(pathFigure);
            shapeArc.PathManager.Add(path);
            arcs[0] = shapeArc;

            path = new PathGeometry();

            m_shShape.GetGeometry().SetPaths(arcs);
        }
    }
}
