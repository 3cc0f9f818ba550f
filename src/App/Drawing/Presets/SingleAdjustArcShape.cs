/*
 * Builds a closed six-point outline running from (l, t) to (tipStartX, t), (r, vc), (tipStartX,
 * b), (l, b) and (tipDepth, vc), with one adjust value setting the depth tipDepth.
 * CreateGraphicsPaths clamps adj to [0, maxAdjust] and derives the guide points. It then creates
 * or moves the single handle at (tipStartX, t), clears the stored adjust values and sets one path
 * group.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
    internal partial class SingleAdjustArcShape : ShapeObject
    {
        private double maxAdjust, pinnedAdjust, tipDepth, tipStartX, halfTipStartX, tipOffset, textLeft, textRight;
        public SingleAdjustArcShape(Shape e)
        {
            m_shShape = e;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj = Helper.FmlaLiteralValue(50000.0);
            SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            CreateBaseVariables(m_shShape);
            // maxAdjust = 100000·w/ss, so after pinning, tipDepth = ss·pinnedAdjust/100000 is at
            // most w. With w = 200, ss = 100 and adj 50000, maxAdjust = 200000 and tipDepth = 50;
            // for r = 200, tipStartX = 150 and tipOffset = 100.
            maxAdjust = Helper.FmlaMultiplyDivide(100000.0, w, ss);
            pinnedAdjust = Helper.FmlaPinTo(0.0, adj, maxAdjust);
            tipDepth = Helper.FmlaMultiplyDivide(ss, pinnedAdjust, 100000.0);
            tipStartX = Helper.FmlaAddSubtract(r, 0.0, tipDepth);
            halfTipStartX = Helper.FmlaMultiplyDivide(tipStartX, 1.0, 2.0);
            tipOffset = Helper.FmlaAddSubtract(tipStartX, 0.0, tipDepth);
            // textLeft and textRight each choose between two values, tipDepth or l and tipStartX
            // or r, according to tipOffset, which is tipStartX minus tipDepth.
            textLeft = Helper.FmlaIfElse(tipOffset, tipDepth, l);
            textRight = Helper.FmlaIfElse(tipOffset, tipStartX, r);
            AdjustObject adjustment;
            double value;
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The current adj is used only when the stored values include "adj"; otherwise the
                // handle starts at 50000.
                value = ((m_shShape.GetGeometry().GetAdjustValues() != null) && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")
                    ? adj
                    : 50000.0);
                // The handle range 0 to maxAdjust matches the pinning bounds, and the handle sits
                // at tipStartX on t, divided by 12700.
                adjustment = new ShapeGeometry.AdjustHandle2(
                    new ShapeGeometry.AdjustPoint(tipStartX / 12700.0, t / 12700.0, false),
                    "Adj",
                    0.0,
                    maxAdjust,
                    value,
                    m_shShape,
                    true);
                adjustment.DefaultValue = 50000.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                // On later builds only handle 0's position follows the new tipStartX; the range
                // set at creation stays as it was.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(tipStartX / 12700.0, t / 12700.0, false));
            }

            m_shShape.GetGeometry().SetAdjustValues(null);
            PathGeometry geometry = new PathGeometry();
            PathFigure figure = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            DrawHelper.MoveTo(figure, l, t, geometry, out figure);
            DrawHelper.LnTo(figure, tipStartX, t);
            DrawHelper.LnTo(figure, r, vc);
            DrawHelper.LnTo(figure, tipStartX, b);
            DrawHelper.LnTo(figure, l, b);
            DrawHelper.LnTo(figure, tipDepth, vc);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[1];
            groups[0] = group;
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }
}
