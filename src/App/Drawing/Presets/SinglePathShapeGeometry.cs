/*
 * Builds a right-pointing arrow: a shaft from the left edge to x1 whose thickness comes from
 * Adjust1, and a head from x1 to a tip at the right edge's vertical centre whose length comes from
 * Adjust2. The constructor empties the handle list and sets both defaults to 50000. BuildGeometry
 * computes guides, creates two handles or moves the existing ones by index, clears the stored
 * adjust values and replaces the path segments with one closed figure.
 */
using System.Windows.Media;
using System.Windows.Media.Animation;
using ᜀ;

namespace App.Drawing.Presets
{
    internal partial class SinglePathShapeGeometry : PresetShapeBase
    {
        public SinglePathShapeGeometry(NorvoZo.Drawing.Shape shape)
        {
            TargetShape = shape;

            // Leaves the list empty so BuildGeometry's Count == 0 branch creates both handles,
            // unless something adds handles in between.
            TargetShape.GetGeometry().GetAdjustHandles().Clear();

            Adjust1 = GeometryMath.Value(50000.0);
            Adjust2 = GeometryMath.Value(50000.0);

            base.Initialize(TargetShape);
        }

        internal override void BuildGeometry()
        {
            base.CalculateBaseGuides(TargetShape);

            // Keeps the head length dx1 = ShortSide*a2/100000 at or below Width.
            maxAdj2 = GeometryMath.MultiplyDivide(100000.0, Width, ShortSide);

            // a1 has a fixed 0 to 100000 range, so dy1 = Height*a1/200000 never exceeds Height / 2
            // and the shaft fits within the height.
            a1 = GeometryMath.Pin(0d, Adjust1, 100000d);

            a2 = GeometryMath.Pin(0d, Adjust2, maxAdj2);

            dx1 = GeometryMath.MultiplyDivide(ShortSide, a2, 100000d);

            x1 = GeometryMath.AddSubtract(Right, 0d, dx1);

            // Example: Height 100, VerticalCenter 50 and a1 50000 give dy1 25, y1 25 and y2 75, a
            // shaft half the height.
            dy1 = GeometryMath.MultiplyDivide(Height, a1, 200000d);

            y1 = GeometryMath.AddSubtract(VerticalCenter, 0d, dy1);
            y2 = GeometryMath.AddSubtract(VerticalCenter, dy1, 0d);

            dx2 = GeometryMath.MultiplyDivide(y1, dx1, HalfHeight);
            x2 = GeometryMath.AddSubtract(x1, dx2, 0d);



            if (TargetShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Starts from Adjust1 only if the stored values contain adj1, otherwise from
                // 50000. Adj1 sits on the left edge at the shaft's top, and Adj2 at the head's
                // base on the top edge.
                double AdjustmentValue = TargetShape.GetGeometry().GetAdjustValues() != null &&
                                         TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? Adjust1 : 50000d;

                ShapeAdjustment adj = new AngleAdjustHandle(new ShapePoint(Left / 12700, y1 / 12700, false), "Adj1", 0, 100000, AdjustmentValue, TargetShape, true);
                adj.SetDefaultValue(50000);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adj);

                AdjustmentValue = TargetShape.GetGeometry().GetAdjustValues() != null &&
                                         TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? Adjust2 : 50000d;

                adj = new AdjustHandle2(new ShapePoint(x1 / 12700, Top / 12700, false), "Adj2", 0, maxAdj2, AdjustmentValue, TargetShape, true);
                adj.SetDefaultValue(50000);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adj);
            }
            else
            {
                // Indices 0 and 1 must match the creation order above; only positions change here.
                TargetShape.GetGeometry().GetAdjustHandles().GetItem(0).GetAdjustment().GetHandle().SetPosition(
                    new ShapePoint(Left / 12700, y1 / 12700, false)
                );

                TargetShape.GetGeometry().GetAdjustHandles().GetItem(1).GetAdjustment().GetHandle().SetPosition(
                    new ShapePoint(x1 / 12700, Top / 12700, false)
                );
            }

            // Cleared so that a later run which creates handles falls back to the defaults.
            TargetShape.GetGeometry().SetAdjustValues(null);

            System.Windows.Media.PathFigure pathFigure;
            var pathSegmentCollection = new PathSegmentGroup[1];
            var pathGeometry = new PathGeometry();
            pathFigure = PathBuilder.CreateFigure();
            pathFigure = PathBuilder.CreateFigure();

            var pathSegment = new PathSegmentGroup(true, SegmentKind.Normal);

            // Example with Left 0, Top 0, Right 200, Bottom 100, ShortSide 100, VerticalCenter 50
            // and defaults: dx1 is 50 and the figure runs (0,25), (150,25), (150,0), (200,50),
            // (150,100), (150,75), (0,75) before closing.
            PathBuilder.MoveTo(pathFigure, Left, y1, pathGeometry, out pathFigure);
            PathBuilder.LineTo(pathFigure, x1, y1);
            PathBuilder.LineTo(pathFigure, x1, Top);
            PathBuilder.LineTo(pathFigure, Right, VerticalCenter);
            PathBuilder.LineTo(pathFigure, x1, Bottom);
            PathBuilder.LineTo(pathFigure, x1, y2);
            PathBuilder.LineTo(pathFigure, Left, y2);
            PathBuilder.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            pathSegment.GetGeometries().Add(pathGeometry);

            pathSegmentCollection[0] = pathSegment;

            pathGeometry = new PathGeometry();

            TargetShape.GetGeometry().SetPathSegments(pathSegmentCollection);
        }

    }
}
