/*
 * Builds three closed figures in one path: two bands between y1 and y2 on the left, and a third
 * band that ends in a point at (Right, VerticalCenter). Two handles drive the shape: Adj1 sets the
 * band height through dy1, and Adj2 sets where the pointed part begins through dx5. UpdateGeometry
 * recomputes the guides, creates both handles on the first run or moves their thumbs later, and
 * replaces the path groups.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
    internal class TwoHandleShape : PresetShapeBase
    {
        public TwoHandleShape(Shape e)
        {
            Shape = e;
            Shape.GetShapeData().GetAdjustments().Clear();
            this.AdjustValue1 = GeometryMath.Value(50000d);
            this.AdjustValue2 = GeometryMath.Value(50000d);
            Initialize(Shape);
        }

        internal override void UpdateGeometry()
        {
            CalculateGuides(Shape);
            // maxAdj2 is computed from Width and ShortSide, so Adj2's upper limit follows the
            // shape's proportions. It serves both as the pin limit for adj2 and as the handle's
            // maximum.
            var maxAdj2 = GeometryMath.MultiplyDivide(84375, this.Width, ShortSide);
            var adj1 = GeometryMath.Pin(0, this.AdjustValue1, 100000);
            var adj2 = GeometryMath.Pin(0, this.AdjustValue2, maxAdj2);
            var x4 = GeometryMath.MultiplyDivide(ShortSide, 5, 32);
            var dx5 = GeometryMath.MultiplyDivide(ShortSide, adj2, 100000);
            // x5 is Right offset by dx5. It is the x position of the second handle and of the
            // vertical edges where the pointed part starts.
            var x5 = GeometryMath.AddSubtract(Right, 0, dx5);
            // y1 and y2 share dy1 and lie on either side of VerticalCenter, so every band is
            // symmetric about it.
            var dy1 = GeometryMath.MultiplyDivide(Height, adj1, 200000);
            var y1 = GeometryMath.AddSubtract(VerticalCenter, 0, dy1);
            var y2 = GeometryMath.AddSubtract(VerticalCenter, dy1, 0);
            var dx6 = GeometryMath.MultiplyDivide(dy1, dx5, HalfHeight);
            var x6 = GeometryMath.AddSubtract(Right, 0, dx6);

            ShapeAdjustment adjustment;
            double value;
            // Handles are added Adj1 first, then Adj2, and the else branch depends on that order.
            // Index 0 is the thumb at (Left, y1), and index 1 is the thumb at (x5, Top).
            if (Shape.GetShapeData().GetAdjustments().Count == 0)
            {
                // Each handle takes its AdjustValue only when the stored values contain its own
                // key, adj1 or adj2. Otherwise it starts at 50000.
                value = Shape.GetShapeData().GetAdjustmentValues() != null && Shape.GetShapeData().GetAdjustmentValues().ContainsKey("adj1") ? this.AdjustValue1 : 50000d;
                adjustment = new AngleAdjustHandle(new ShapePoint(Left / 12700d, y1 / 12700d, false), "Adj1", 0d, 100000d, value, Shape, true);
                adjustment.SetDefault(50000d);
                Shape.GetShapeData().GetAdjustments().Add(adjustment);
                value = Shape.GetShapeData().GetAdjustmentValues() != null && Shape.GetShapeData().GetAdjustmentValues().ContainsKey("adj2") ? this.AdjustValue2 : 50000d;
                // maxAdj2 is passed into this handle when it is created. The else branch moves
                // only the thumb and passes no new maximum.
                adjustment = new AdjustHandle2(new ShapePoint(x5 / 12700d, Top / 12700d, false), "Adj2", 0d, maxAdj2, value, Shape, true);
                adjustment.SetDefault(50000d);
                Shape.GetShapeData().GetAdjustments().Add(adjustment);
            }
            else
            {
                Shape.GetShapeData().GetAdjustments().GetItem(0).GetHandle().GetThumb().SetPosition(new ShapePoint(Left / 12700d, y1 / 12700d, false));
                Shape.GetShapeData().GetAdjustments().GetItem(1).GetHandle().GetThumb().SetPosition(new ShapePoint(x5 / 12700d, Top / 12700d, false));
            }
            // Stored values are cleared once both handles exist, so any later re-creation falls
            // back to 50000 for each handle unless the values are set again.
            Shape.GetShapeData().SetAdjustmentValues(null);

            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // MoveTo returns the figure to draw into through its out parameter and starts each of
            // the three subpaths. Only the figure current after the last MoveTo is added by the
            // explicit Figures.Add below.
            PathBuilder.MoveTo(figure, Left, y1, geometry, out figure);
            PathBuilder.LineTo(figure, ShortSide32, y1);
            PathBuilder.LineTo(figure, ShortSide32, y2);
            PathBuilder.LineTo(figure, Left, y2);
            PathBuilder.Close(figure);
            PathBuilder.MoveTo(figure, ShortSide16, y1, geometry, out figure);
            PathBuilder.LineTo(figure, ShortSide8, y1);
            PathBuilder.LineTo(figure, ShortSide8, y2);
            PathBuilder.LineTo(figure, ShortSide16, y2);
            PathBuilder.Close(figure);
            // The third figure runs from x4 to x5 along y1, out to Top at x5, in to the tip at
            // (Right, VerticalCenter), then back through Bottom and y2.
            PathBuilder.MoveTo(figure, x4, y1, geometry, out figure);
            PathBuilder.LineTo(figure, x5, y1);
            PathBuilder.LineTo(figure, x5, Top);
            PathBuilder.LineTo(figure, Right, VerticalCenter);
            PathBuilder.LineTo(figure, x5, Bottom);
            PathBuilder.LineTo(figure, x5, y2);
            PathBuilder.LineTo(figure, x4, y2);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[0] = group;
            Shape.GetShapeData().SetPathGroups(groups);
        }
    }
}
