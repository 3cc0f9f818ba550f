/*
 * Builds a closed fourteen-vertex outline that alternates between seven outer points and seven
 * inner points, with one adjustment handle that moves only the inner points. The constructor
 * clears the adjustment list, seeds AdjustValue and both scaling factors, and then calls
 * Initialize. UpdateGeometry recomputes the guides and creates the handle on its first run, or
 * only moves its thumb on later runs. It then replaces the shape's path groups with one
 * fill-and-stroke group.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
    internal class FoldedCornerShape2 : PresetShapeBase
    {
        public FoldedCornerShape2(Shape e)
        {
            Shape = e;
            Shape.GetShapeData().GetAdjustments().Clear();
            // 34601 also appears as the SetDefault argument and as the fallback in UpdateGeometry,
            // so all three literals must change together.
            this.AdjustValue = GeometryMath.Value(34601d);
            this.HorizontalFactor = GeometryMath.Value(102572d);
            // Both factors are switched on before Initialize runs. UpdateGeometry reads
            // HorizontalFactor into swd2, and VerticalFactor into shd2 and svc.
            UseHorizontalFactor(true);
            this.VerticalFactor = GeometryMath.Value(105210d);
            UseVerticalFactor(true);
            Initialize(Shape);
        }

        internal override void UpdateGeometry()
        {
            CalculateGuides(Shape);
            var adj = GeometryMath.Pin(0, this.AdjustValue, 50000);
            var swd2 = GeometryMath.MultiplyDivide(HalfWidth, HorizontalFactor, 100000);
            var shd2 = GeometryMath.MultiplyDivide(HalfHeight, VerticalFactor, 100000);
            // svc, not VerticalCenter, is the vertical origin for every y guide and for the handle
            // position in this shape.
            var svc = GeometryMath.MultiplyDivide(VerticalCenter, VerticalFactor, 100000);
            var dx1 = GeometryMath.MultiplyDivide(swd2, 97493, 100000);
            var dx2 = GeometryMath.MultiplyDivide(swd2, 78183, 100000);
            var dx3 = GeometryMath.MultiplyDivide(swd2, 43388, 100000);
            var dy1 = GeometryMath.MultiplyDivide(shd2, 62349, 100000);
            var dy2 = GeometryMath.MultiplyDivide(shd2, 22252, 100000);
            var dy3 = GeometryMath.MultiplyDivide(shd2, 90097, 100000);
            // x1..x3 pass the offset as the subtracted argument and x4..x6 as the added one, so
            // the pairs x1/x6, x2/x5 and x3/x4 share an offset on opposite sides of
            // HorizontalCenter.
            var x1 = GeometryMath.AddSubtract(HorizontalCenter, 0, dx1);
            var x2 = GeometryMath.AddSubtract(HorizontalCenter, 0, dx2);
            var x3 = GeometryMath.AddSubtract(HorizontalCenter, 0, dx3);
            var x4 = GeometryMath.AddSubtract(HorizontalCenter, dx3, 0);
            var x5 = GeometryMath.AddSubtract(HorizontalCenter, dx2, 0);
            var x6 = GeometryMath.AddSubtract(HorizontalCenter, dx1, 0);
            var y1 = GeometryMath.AddSubtract(svc, 0, dy1);
            var y2 = GeometryMath.AddSubtract(svc, dy2, 0);
            var y3 = GeometryMath.AddSubtract(svc, dy3, 0);
            // The inner guides bring in adj, while the outer ones use only fixed factors, so
            // moving the handle changes only the sx/sy points.
            var iwd2 = GeometryMath.MultiplyDivide(swd2, adj, 50000);
            var ihd2 = GeometryMath.MultiplyDivide(shd2, adj, 50000);
            var sdx1 = GeometryMath.MultiplyDivide(iwd2, 97493, 100000);
            var sdx2 = GeometryMath.MultiplyDivide(iwd2, 78183, 100000);
            var sdx3 = GeometryMath.MultiplyDivide(iwd2, 43388, 100000);
            var sx1 = GeometryMath.AddSubtract(HorizontalCenter, 0, sdx1);
            var sx2 = GeometryMath.AddSubtract(HorizontalCenter, 0, sdx2);
            var sx3 = GeometryMath.AddSubtract(HorizontalCenter, 0, sdx3);
            var sx4 = GeometryMath.AddSubtract(HorizontalCenter, sdx3, 0);
            var sx5 = GeometryMath.AddSubtract(HorizontalCenter, sdx2, 0);
            var sx6 = GeometryMath.AddSubtract(HorizontalCenter, sdx1, 0);
            // The inner y offsets reuse the three factors of dy1..dy3, in a different order.
            var sdy1 = GeometryMath.MultiplyDivide(ihd2, 90097, 100000);
            var sdy2 = GeometryMath.MultiplyDivide(ihd2, 22252, 100000);
            var sdy3 = GeometryMath.MultiplyDivide(ihd2, 62349, 100000);
            var sy1 = GeometryMath.AddSubtract(svc, 0, sdy1);
            var sy2 = GeometryMath.AddSubtract(svc, 0, sdy2);
            var sy3 = GeometryMath.AddSubtract(svc, sdy3, 0);
            var sy4 = GeometryMath.AddSubtract(svc, ihd2, 0);
            // yAdj uses the same ihd2 as sy4 but in the opposite argument position, which puts the
            // handle across svc from the inner point at (HorizontalCenter, sy4).
            var yAdj = GeometryMath.AddSubtract(svc, 0, ihd2);

            ShapeAdjustment adjustment;
            double value;
            // On the first run this branch creates the handle with range 0..50000. Later runs find
            // it at index 0 and move only its thumb. Example: a yAdj of 1270000 puts the thumb at
            // y = 100 after division by 12700.
            if (Shape.GetShapeData().GetAdjustments().Count == 0)
            {
                // AdjustValue is used only when stored adjustment values exist and contain an
                // "adj" key. Otherwise the handle starts at 34601.
                value = Shape.GetShapeData().GetAdjustmentValues() != null && Shape.GetShapeData().GetAdjustmentValues().ContainsKey("adj") ? this.AdjustValue : 34601d;
                adjustment = new AngleAdjustHandle(new ShapePoint(HorizontalCenter / 12700d, yAdj / 12700d, false), "Adj", 0d, 50000d, value, Shape, true);
                adjustment.SetDefault(34601d);
                Shape.GetShapeData().GetAdjustments().Add(adjustment);
            }
            else
            {
                Shape.GetShapeData().GetAdjustments().GetItem(0).GetHandle().GetThumb().SetPosition(new ShapePoint(HorizontalCenter / 12700d, yAdj / 12700d, false));
            }
            // The stored values are dropped once the handle exists, so any later re-creation falls
            // back to 34601 unless something sets them again.
            Shape.GetShapeData().SetAdjustmentValues(null);

            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // The outline starts at the outer point (x1, y2) and alternates outer and inner
            // points, passing (HorizontalCenter, Top). Close joins the inner point (sx2, sy3) back
            // to the start.
            PathBuilder.MoveTo(figure, x1, y2, geometry, out figure);
            PathBuilder.LineTo(figure, sx1, sy2);
            PathBuilder.LineTo(figure, x2, y1);
            PathBuilder.LineTo(figure, sx3, sy1);
            PathBuilder.LineTo(figure, HorizontalCenter, Top);
            PathBuilder.LineTo(figure, sx4, sy1);
            PathBuilder.LineTo(figure, x5, y1);
            PathBuilder.LineTo(figure, sx6, sy2);
            PathBuilder.LineTo(figure, x6, y2);
            PathBuilder.LineTo(figure, sx5, sy3);
            PathBuilder.LineTo(figure, x4, y3);
            PathBuilder.LineTo(figure, HorizontalCenter, sy4);
            PathBuilder.LineTo(figure, x3, y3);
            PathBuilder.LineTo(figure, sx2, sy3);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[0] = group;
            Shape.GetShapeData().SetPathGroups(groups);
        }
    }
}
