/*
 * Builds an L-shaped outline whose two arm thicknesses come from two adjust values, and keeps two
 * drag handles on the inner edges they control. The constructor seeds both adjust values with
 * 50000 before any loaded values are applied. CreateGraphicsPaths then works in a fixed order: it
 * reads the base sizes, clamps the adjust values, turns them into inner corner coordinates, and
 * places or moves the handles. It finishes by storing a single closed path on the shape's
 * geometry. The handles and the path use the same derived fields, so they stay in step after each
 * rebuild.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace App.Drawing.Presets
{
    internal class ArrowShape : ShapeObject
    {
        private double maxAdjust2;
        private double adjust1;
        private double adjust2;
        private double innerX;
        private double armHeight;
        private double innerY;
        private double connectionX;
        private double connectionY;
        private double sizeDifference;
        private double textTop;
        private double textRight;

        public ArrowShape(Shape shape)
        {
            base.m_shShape = shape;
            // Emptying the handle list makes the first CreateGraphicsPaths call take the branch
            // that creates the handles.
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
            // Both defaults are set before SetLoadedAvLstValues runs, so any values loaded with
            // the shape are applied over them.
            base.adj1 = Helper.FmlaLiteralValue(50000.0);
            base.adj2 = Helper.FmlaLiteralValue(50000.0);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(base.m_shShape);
            // Each limit scales 100000 by a side over ss. For example, with h = 200, w = 400 and
            // ss = 200, maxAdjust1 is 100000 and maxAdjust2 is 200000.
            double maxAdjust1 = Helper.FmlaMultiplyDivide(
                100000.0, base.h, base.ss);
            this.maxAdjust2 = Helper.FmlaMultiplyDivide(
                100000.0, base.w, base.ss);
            // Clamps each adjust value into the range from 0 to its limit. With the example above,
            // an adj1 of 150000 becomes 100000.
            this.adjust1 = Helper.FmlaPinTo(
                0.0, base.adj1, maxAdjust1);
            this.adjust2 = Helper.FmlaPinTo(
                0.0, base.adj2, this.maxAdjust2);
            // Turns the clamped values into lengths on the ss scale. An adjust2 of 50000 with ss =
            // 200 gives innerX = 100, and adjust1 gives armHeight the same way; innerY is then b
            // minus armHeight.
            this.innerX = Helper.FmlaMultiplyDivide(
                base.ss, this.adjust2, 100000.0);
            this.armHeight = Helper.FmlaMultiplyDivide(
                base.ss, this.adjust1, 100000.0);
            this.innerY = Helper.FmlaAddSubtract(
                base.b, 0.0, this.armHeight);
            this.connectionX = Helper.FmlaMultiplyDivide(
                this.innerX, 1.0, 2.0);
            this.connectionY = Helper.FmlaAddDivide(
                this.innerY, base.b, 2.0);
            // The width minus the height decides which alternative each text edge takes below.
            this.sizeDifference = Helper.FmlaAddSubtract(
                base.w, 0.0, base.h);
            this.textTop = Helper.FmlaIfElse(
                this.sizeDifference, this.innerY, base.t);
            this.textRight = Helper.FmlaIfElse(
                this.sizeDifference, base.r, this.innerX);

            AdjustObject adjustment;
            double value;
            // Handles are created only on the first build; later builds move the existing ones, so
            // their order of creation matters.
            if (base.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Adj 1
                value = ((base.m_shShape.GetGeometry().GetAdjustValues() != null)
                    && base.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1"))
                        ? base.adj1
                        : 50000.0;
                // The first handle sits on the left edge at the inner horizontal edge. Dividing by
                // 12700 converts EMU coordinates to points.
                adjustment = new AdjustHandle3(
                    new AdjustPoint(base.l / 12700.0, this.innerY / 12700.0, false),
                    "Adj1", 0.0, maxAdjust1, value, base.m_shShape, true);
                adjustment.DefaultValue = 50000.0;
                base.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                // Adj 2
                value = ((base.m_shShape.GetGeometry().GetAdjustValues() != null)
                    && base.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2"))
                        ? base.adj2
                        : 50000.0;
                adjustment = new AdjustHandle2(
                    new AdjustPoint(this.innerX / 12700.0, base.t / 12700.0, false),
                    "Adj2", 0.0, this.maxAdjust2, value, base.m_shShape, false);
                adjustment.DefaultValue = 50000.0;
                base.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                // Assumes index 0 is the Adj1 handle and index 1 is the Adj2 handle, in the order
                // they were added above.
                base.m_shShape.GetGeometry()
                    .GetAdjustHandles()[0]
                    .AdjustRectangle
                    .Handle
                    .SetPosition(new AdjustPoint(base.l / 12700.0,
                        this.innerY / 12700.0, false));
                base.m_shShape.GetGeometry()
                    .GetAdjustHandles()[1]
                    .AdjustRectangle
                    .Handle
                    .SetPosition(new AdjustPoint(this.innerX / 12700.0,
                        base.t / 12700.0, false));
            }
            // Loaded adjust values are cleared once the handles have taken them in.
            base.m_shShape.GetGeometry().SetAdjustValues(null);

            PathFigure shapeFigure;
            ShapePath[] pathList = new ShapePath[1];

            PathGeometry pathGeometry = new PathGeometry();
            shapeFigure = DrawHelper.PathBegin();
            ShapePath Item = new ShapePath(true, PathSegmentKind.Normal);

            // Traces the outline clockwise: top-left, across the top to innerX, down to innerY,
            // out to the right edge, down to the bottom, and back along the bottom before closing.
            DrawHelper.MoveTo(shapeFigure, base.l, base.t,
                pathGeometry, out shapeFigure);
            DrawHelper.LnTo(shapeFigure, this.innerX, base.t);
            DrawHelper.LnTo(shapeFigure, this.innerX, this.innerY);
            DrawHelper.LnTo(shapeFigure, base.r, this.innerY);
            DrawHelper.LnTo(shapeFigure, base.r, base.b);
            DrawHelper.LnTo(shapeFigure, base.l, base.b);
            DrawHelper.Close(shapeFigure);
            pathGeometry.Figures.Add(shapeFigure);

            Item.PathManager.Add(pathGeometry);
            pathList[0] = Item;

            // Replaces the geometry's paths with this single closed path.
            base.m_shShape.GetGeometry().SetPaths(pathList);
        }
    }
}
