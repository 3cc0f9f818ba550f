/*
 * Builds a body with curved ends from one adjust value that sets their depth. CreateGraphicsPaths
 * clamps adj to [0, maxAdjust] and derives capRadius. It then creates or moves a single handle at
 * (hc, capDepth), clears the stored adjust values and sets three path groups: a closed outline, a
 * closed top region drawn with PathSegmentKind.Lighten, and an unclosed run over the outline
 * edges.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
    internal partial class SingleAdjustShape : ShapeObject
    {
        private double maxAdjust, pinnedAdjust, capRadius, capDepth, bodyBottom;
        public SingleAdjustShape(Shape e)
        {
            m_shShape = e;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj = Helper.FmlaLiteralValue(25000.0);
            SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            CreateBaseVariables(m_shShape);
            // maxAdjust = 50000·h/ss caps capRadius at h/4 and capDepth at h/2. With h = ss = 100
            // and adj 25000, capRadius = 12.5 and capDepth = 25; for b = 100, bodyBottom = 87.5.
            maxAdjust = Helper.FmlaMultiplyDivide(50000.0, h, ss);
            pinnedAdjust = Helper.FmlaPinTo(0.0, adj, maxAdjust);
            capRadius = Helper.FmlaMultiplyDivide(ss, pinnedAdjust, 200000.0);
            // capDepth is twice capRadius and is used only to place the handle.
            capDepth = Helper.FmlaAddSubtract(capRadius, capRadius, 0.0);
            bodyBottom = Helper.FmlaAddSubtract(b, 0.0, capRadius);
            AdjustObject adjustment;
            double value;
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // A stored "adj" is used only when present; otherwise the handle starts at the
                // 25000 default.
                value = ((m_shShape.GetGeometry().GetAdjustValues() != null) && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")
                    ? adj
                    : 25000.0);
                // The AdjustHandle3 range 0 to maxAdjust matches the pinning bounds, and the
                // handle sits at hc and capDepth divided by 12700.
                adjustment = new ShapeGeometry.AdjustHandle3(
                    new ShapeGeometry.AdjustPoint(hc / 12700.0, capDepth / 12700.0, false),
                    "Adj",
                    0.0,
                    maxAdjust,
                    value,
                    m_shShape,
                    false);
                adjustment.DefaultValue = 25000.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                // On later builds only handle 0's position is moved; the range set at creation
                // stays as it was.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(hc / 12700.0, capDepth / 12700.0, false));
            }

            m_shShape.GetGeometry().SetAdjustValues(null);
            ShapeGeometry.AdjustPoint current;
            PathGeometry geometry = new PathGeometry();
            PathFigure figure = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            // Each MoveTo, LnTo and ArcTo returns the pen position, and each ArcTo takes the
            // previous position as its start. For that reason current is reassigned after every
            // step, including line steps.
            current = DrawHelper.MoveTo(figure, l, capRadius, geometry, out figure);
            // Group 0 is an arc with start cd2 and sweep -10800000, then a line to (r,
            // bodyBottom), then an arc with start 0 and sweep cd2, and it is closed.
            current = DrawHelper.ArcTo(figure, wd2, capRadius, cd2, -10800000.0, current);
            current = DrawHelper.LnTo(figure, r, bodyBottom);
            current = DrawHelper.ArcTo(figure, wd2, capRadius, 0.0, cd2, current);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[3];
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Lighten);
            current = DrawHelper.MoveTo(figure, l, capRadius, geometry, out figure);
            // Group 1 is two consecutive arcs from (l, capRadius), closed and drawn with
            // PathSegmentKind.Lighten.
            current = DrawHelper.ArcTo(figure, wd2, capRadius, cd2, cd2, current);
            current = DrawHelper.ArcTo(figure, wd2, capRadius, 0.0, cd2, current);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // Group 2 starts at (r, capRadius) and has no Close: two arcs, a line down to
            // bodyBottom, the lower arc, and a line back to (l, capRadius).
            current = DrawHelper.MoveTo(figure, r, capRadius, geometry, out figure);
            current = DrawHelper.ArcTo(figure, wd2, capRadius, 0.0, cd2, current);
            current = DrawHelper.ArcTo(figure, wd2, capRadius, cd2, cd2, current);
            current = DrawHelper.LnTo(figure, r, bodyBottom);
            current = DrawHelper.ArcTo(figure, wd2, capRadius, 0.0, cd2, current);
            current = DrawHelper.LnTo(figure, l, capRadius);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[2] = group;
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }
}
