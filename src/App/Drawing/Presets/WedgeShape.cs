/*
 * Builds a closed sixteen-vertex outline that alternates eight outer and eight inner points. The
 * outer points sit at the four edge midpoints and at four points built from dx1 and dy1. One
 * handle sets how far the inner points sit from the centre. No width or height factor is used, so
 * the guides come straight from HalfWidth and HalfHeight. UpdateGeometry adds the handle once or
 * repositions it, then replaces the path groups.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
    internal class WedgeShape : PresetShapeBase
    {
        public WedgeShape(Shape e)
        {
            Shape = e;
            Shape.GetShapeData().GetAdjustments().Clear();
            // 37500 also appears as the handle default and as the UpdateGeometry fallback, so keep
            // the three literals equal.
            this.AdjustValue = GeometryMath.Value(37500d);
            Initialize(Shape);
        }

        internal override void UpdateGeometry()
        {
            CalculateGuides(Shape);
            var adj = GeometryMath.Pin(0, this.AdjustValue, 50000);
            // dx1 and dy1 pass the same 2700000 argument to Cos and Sin. The outer points (x1,
            // y1), (x6, y1), (x6, y6) and (x1, y6) combine them.
            var dx1 = GeometryMath.Cos(this.HalfWidth, 2700000);
            var x1 = GeometryMath.AddSubtract(HorizontalCenter, 0, dx1);
            var x6 = GeometryMath.AddSubtract(HorizontalCenter, dx1, 0);
            var dy1 = GeometryMath.Sin(HalfHeight, 2700000);
            var y1 = GeometryMath.AddSubtract(VerticalCenter, 0, dy1);
            var y6 = GeometryMath.AddSubtract(VerticalCenter, dy1, 0);
            // Only iwd2 and ihd2 depend on adj, so moving the handle changes only the sx/sy
            // points.
            var iwd2 = GeometryMath.MultiplyDivide(this.HalfWidth, adj, 50000);
            var ihd2 = GeometryMath.MultiplyDivide(HalfHeight, adj, 50000);
            // Two factors serve both axes: sdx1/sdy1 place sx1, sx4, sy1 and sy4, while sdx2/sdy2
            // place sx2, sx3, sy2 and sy3.
            var sdx1 = GeometryMath.MultiplyDivide(iwd2, 92388, 100000);
            var sdx2 = GeometryMath.MultiplyDivide(iwd2, 38268, 100000);
            var sdy1 = GeometryMath.MultiplyDivide(ihd2, 92388, 100000);
            var sdy2 = GeometryMath.MultiplyDivide(ihd2, 38268, 100000);
            var sx1 = GeometryMath.AddSubtract(HorizontalCenter, 0, sdx1);
            var sx2 = GeometryMath.AddSubtract(HorizontalCenter, 0, sdx2);
            var sx3 = GeometryMath.AddSubtract(HorizontalCenter, sdx2, 0);
            var sx4 = GeometryMath.AddSubtract(HorizontalCenter, sdx1, 0);
            var sy1 = GeometryMath.AddSubtract(VerticalCenter, 0, sdy1);
            var sy2 = GeometryMath.AddSubtract(VerticalCenter, 0, sdy2);
            var sy3 = GeometryMath.AddSubtract(VerticalCenter, sdy2, 0);
            var sy4 = GeometryMath.AddSubtract(VerticalCenter, sdy1, 0);
            // yAdj offsets VerticalCenter by the full ihd2 rather than by sdy1 or sdy2.
            var yAdj = GeometryMath.AddSubtract(VerticalCenter, 0, ihd2);

            ShapeAdjustment adjustment;
            double value;
            // The first run adds one handle with range 0..50000. Later runs move only the thumb at
            // index 0. For example, a yAdj of 1905000 gives a thumb y of 150 after division by
            // 12700.
            if (Shape.GetShapeData().GetAdjustments().Count == 0)
            {
                // AdjustValue is used only when the stored values contain an "adj" key. Otherwise
                // the handle starts at 37500.
                value = Shape.GetShapeData().GetAdjustmentValues() != null && Shape.GetShapeData().GetAdjustmentValues().ContainsKey("adj") ? this.AdjustValue : 37500d;
                adjustment = new AngleAdjustHandle(new ShapePoint(HorizontalCenter / 12700d, yAdj / 12700d, false), "Adj", 0d, 50000d, value, Shape, true);
                adjustment.SetDefault(37500d);
                Shape.GetShapeData().GetAdjustments().Add(adjustment);
            }
            else
            {
                Shape.GetShapeData().GetAdjustments().GetItem(0).GetHandle().GetThumb().SetPosition(new ShapePoint(HorizontalCenter / 12700d, yAdj / 12700d, false));
            }
            // Stored values are cleared once the handle exists, so a later re-creation uses 37500
            // unless they are set again.
            Shape.GetShapeData().SetAdjustmentValues(null);

            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // The outline starts at (Left, VerticalCenter) and alternates inner and outer points
            // through Top, Right and Bottom. Close joins the inner point (sx1, sy3) back to the
            // start.
            PathBuilder.MoveTo(figure, Left, VerticalCenter, geometry, out figure);
            PathBuilder.LineTo(figure, sx1, sy2);
            PathBuilder.LineTo(figure, x1, y1);
            PathBuilder.LineTo(figure, sx2, sy1);
            PathBuilder.LineTo(figure, HorizontalCenter, Top);
            PathBuilder.LineTo(figure, sx3, sy1);
            PathBuilder.LineTo(figure, x6, y1);
            PathBuilder.LineTo(figure, sx4, sy2);
            PathBuilder.LineTo(figure, Right, VerticalCenter);
            PathBuilder.LineTo(figure, sx4, sy3);
            PathBuilder.LineTo(figure, x6, y6);
            PathBuilder.LineTo(figure, sx3, sy4);
            PathBuilder.LineTo(figure, HorizontalCenter, Bottom);
            PathBuilder.LineTo(figure, sx2, sy4);
            PathBuilder.LineTo(figure, x1, y6);
            PathBuilder.LineTo(figure, sx1, sy3);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[0] = group;
            Shape.GetShapeData().SetPathGroups(groups);
        }
    }
}
