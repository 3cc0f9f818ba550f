/*
 * Builds a closed twelve-vertex outline that alternates six outer and six inner points, with one
 * handle that sets the inner points' offsets. Only a horizontal factor is applied, so vertical
 * guides come straight from HalfHeight and QuarterHeight. UpdateGeometry recomputes the guides,
 * then adds the handle once or repositions it on later runs. Finally it replaces the path groups
 * with one fill-and-stroke group.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
    internal class RoundedCornerShape : PresetShapeBase
    {
        public RoundedCornerShape(Shape e)
        {
            Shape = e;
            Shape.GetShapeData().GetAdjustments().Clear();
            // 28868 also appears as the SetDefault argument and as the UpdateGeometry fallback, so
            // keep all three equal.
            this.AdjustValue = GeometryMath.Value(28868d);
            this.HorizontalFactor = GeometryMath.Value(115470d);
            UseHorizontalFactor(true);
            Initialize(Shape);
        }

        internal override void UpdateGeometry()
        {
            CalculateGuides(Shape);
            var adj = GeometryMath.Pin(0, this.AdjustValue, 50000);
            var swd2 = GeometryMath.MultiplyDivide(this.HalfWidth, HorizontalFactor, 100000);
            // The side outer points use x1 and x4 at the heights QuarterHeight and y2. y2 is
            // VerticalCenter offset by QuarterHeight.
            var dx1 = GeometryMath.Cos(swd2, 1800000);
            var x1 = GeometryMath.AddSubtract(HorizontalCenter, 0, dx1);
            var x4 = GeometryMath.AddSubtract(HorizontalCenter, dx1, 0);
            var y2 = GeometryMath.AddSubtract(VerticalCenter, QuarterHeight, 0);
            var iwd2 = GeometryMath.MultiplyDivide(swd2, adj, 50000);
            // ihd2 scales the unfactored HalfHeight. iwd2 carries HorizontalFactor through swd2,
            // but the vertical reach does not.
            var ihd2 = GeometryMath.MultiplyDivide(HalfHeight, adj, 50000);
            // x3 and x5 are built from sdx2, which is iwd2 passed with 1 and 2. x2 and x6 use iwd2
            // itself.
            var sdx2 = GeometryMath.MultiplyDivide(iwd2, 1, 2);
            var x2 = GeometryMath.AddSubtract(HorizontalCenter, 0, iwd2);
            var x3 = GeometryMath.AddSubtract(HorizontalCenter, 0, sdx2);
            var x5 = GeometryMath.AddSubtract(HorizontalCenter, sdx2, 0);
            var x6 = GeometryMath.AddSubtract(HorizontalCenter, iwd2, 0);
            var dy1 = GeometryMath.Sin(ihd2, 3600000);
            var y1 = GeometryMath.AddSubtract(VerticalCenter, 0, dy1);
            var y3 = GeometryMath.AddSubtract(VerticalCenter, dy1, 0);
            // yAdj is VerticalCenter offset by ihd2 and becomes the thumb position. For example, a
            // yAdj of 635000 becomes 50 after division by 12700.
            var yAdj = GeometryMath.AddSubtract(VerticalCenter, 0, ihd2);

            ShapeAdjustment adjustment;
            double value;
            // The first run adds a single handle with range 0..50000. Later runs move only the
            // thumb at index 0 and leave its range and value unchanged.
            if (Shape.GetShapeData().GetAdjustments().Count == 0)
            {
                // AdjustValue is used only when the stored values hold an "adj" key. Otherwise the
                // handle starts at 28868.
                value = Shape.GetShapeData().GetAdjustmentValues() != null && Shape.GetShapeData().GetAdjustmentValues().ContainsKey("adj") ? this.AdjustValue : 28868d;
                adjustment = new AngleAdjustHandle(new ShapePoint(HorizontalCenter / 12700d, yAdj / 12700d, false), "Adj", 0d, 50000d, value, Shape, true);
                adjustment.SetDefault(28868d);
                Shape.GetShapeData().GetAdjustments().Add(adjustment);
            }
            else
            {
                Shape.GetShapeData().GetAdjustments().GetItem(0).GetHandle().GetThumb().SetPosition(new ShapePoint(HorizontalCenter / 12700d, yAdj / 12700d, false));
            }
            // The stored values are cleared once the handle exists, so a later re-creation falls
            // back to 28868 unless they are set again.
            Shape.GetShapeData().SetAdjustmentValues(null);

            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // The outline starts at the outer point (x1, QuarterHeight) and passes
            // (HorizontalCenter, Top) and (HorizontalCenter, Bottom). Close joins the inner point
            // (x2, VerticalCenter) back to the start.
            PathBuilder.MoveTo(figure, x1, QuarterHeight, geometry, out figure);
            PathBuilder.LineTo(figure, x3, y1);
            PathBuilder.LineTo(figure, HorizontalCenter, Top);
            PathBuilder.LineTo(figure, x5, y1);
            PathBuilder.LineTo(figure, x4, QuarterHeight);
            PathBuilder.LineTo(figure, x6, VerticalCenter);
            PathBuilder.LineTo(figure, x4, y2);
            PathBuilder.LineTo(figure, x5, y3);
            PathBuilder.LineTo(figure, HorizontalCenter, Bottom);
            PathBuilder.LineTo(figure, x3, y3);
            PathBuilder.LineTo(figure, x1, y2);
            PathBuilder.LineTo(figure, x2, VerticalCenter);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[0] = group;
            Shape.GetShapeData().SetPathGroups(groups);
        }
    }
}
