using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal partial class SingleAdjustShape : PresetShapeBase
    {
        /// <summary>
        /// Builds a cylinder whose elliptical cap height is set by a single adjust value.
        /// </summary>
        public SingleAdjustShape(Shape e)
        {
            TargetShape = e;
            TargetShape.GetGeometry().GetAdjustHandles().Clear();
            Adjust = GeometryMath.Value(25000.0);
            LoadAdjustValues(TargetShape);
        }

        internal override void BuildGeometry()
        {
            ComputeGuides(TargetShape);
            // Limits the adjust value so the two caps can never be taller than the shape; for a
            // height of 200 and a short side of 100 the limit is 100000.
            maxAdjust = GeometryMath.MulDiv(50000.0, Height, ShortSide);
            pinnedAdjust = GeometryMath.Pin(0.0, Adjust, maxAdjust);
            // capRadius is half the cap height: with a short side of 100 and the default of 25000,
            // it is 100 * 25000 / 200000 = 12.5.
            capRadius = GeometryMath.MulDiv(ShortSide, pinnedAdjust, 200000.0);
            // The handle sits at twice the radius, which is the lower edge of the top cap.
            capDepth = GeometryMath.AddSubtract(capRadius, capRadius, 0.0);
            bodyBottom = GeometryMath.AddSubtract(Bottom, 0.0, capRadius);
            ShapeAdjustment adjustment;
            double value;
            if (TargetShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                value = ((TargetShape.GetGeometry().GetAdjustValues() != null) && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj")
                    ? Adjust
                    : 25000.0);
                // The handle's range is bounded by maxAdjust, matching the pin above, so a drag
                // cannot go past the clamped range.
                adjustment = new AngleAdjustHandle(
                    new ShapePoint(HorizontalCenter / 12700.0, capDepth / 12700.0, false),
                    "Adj",
                    0.0,
                    maxAdjust,
                    value,
                    TargetShape,
                    false);
                adjustment.SetDefaultValue(25000.0);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                TargetShape.GetGeometry().GetAdjustHandles().GetAt(0).GetHandle().GetMarker().SetLocation(new ShapePoint(HorizontalCenter / 12700.0, capDepth / 12700.0, false));
            }

            TargetShape.GetGeometry().SetAdjustValues((Dictionary<string, string>) null);
            ShapePoint current;
            PathGeometry geometry = new PathGeometry();
            PathFigure figure = PathBuilder.CreateFigure();
            PathSegmentGroup group = new PathSegmentGroup(false, SegmentKind.Norm);
            current = PathBuilder.MoveTo(figure, Left, capRadius, geometry, out figure);
            current = PathBuilder.ArcTo(figure, HalfWidth, capRadius, Angle180, -10800000.0, current);
            current = PathBuilder.LineTo(figure, Right, bodyBottom);
            current = PathBuilder.ArcTo(figure, HalfWidth, capRadius, 0.0, Angle180, current);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            // The three groups are the filled body, the lighter top cap face, and an unfilled
            // outline traced over both.
            PathSegmentGroup[] groups = new PathSegmentGroup[3];
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(false, SegmentKind.Lighten);
            current = PathBuilder.MoveTo(figure, Left, capRadius, geometry, out figure);
            // This group draws the full top ellipse as two half arcs so that its face can be
            // lightened.
            current = PathBuilder.ArcTo(figure, HalfWidth, capRadius, Angle180, Angle180, current);
            current = PathBuilder.ArcTo(figure, HalfWidth, capRadius, 0.0, Angle180, current);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(true, SegmentKind.None);
            current = PathBuilder.MoveTo(figure, Right, capRadius, geometry, out figure);
            current = PathBuilder.ArcTo(figure, HalfWidth, capRadius, 0.0, Angle180, current);
            current = PathBuilder.ArcTo(figure, HalfWidth, capRadius, Angle180, Angle180, current);
            current = PathBuilder.LineTo(figure, Right, bodyBottom);
            current = PathBuilder.ArcTo(figure, HalfWidth, capRadius, 0.0, Angle180, current);
            current = PathBuilder.LineTo(figure, Left, capRadius);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[2] = group;
            TargetShape.GetGeometry().SetPaths(groups);
        }
    }
}
