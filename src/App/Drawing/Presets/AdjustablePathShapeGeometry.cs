/*
 * Builds a closed outline from three parts: a box from the left edge to x2, a narrower shaft, and
 * an arrowhead whose tip sits at the right edge's vertical centre. Four adjust values size the
 * parts. The constructor empties the handle list and sets the defaults. BuildGeometry derives
 * guides from the base bounds, then creates four handles if the list is empty or moves the
 * existing ones by index. It then clears the stored adjust values and replaces the shape's path
 * segments with one figure.
 */
using System.Windows.Media;
using System.Windows.Media.Animation;
using ᜀ;

namespace App.Drawing.Presets
{
    internal partial class AdjustablePathShapeGeometry : PresetShapeBase
    {
        public AdjustablePathShapeGeometry(NorvoZo.Drawing.Shape shape)
        {
            TargetShape = shape;

            // With the list empty, BuildGeometry's Count == 0 test creates fresh handles instead
            // of moving ones already on the shape, as long as nothing adds handles in between.
            TargetShape.GetGeometry().GetAdjustHandles().Clear();

            Adjust1 = GeometryMath.Value(25000.0);
            Adjust2 = GeometryMath.Value(25000.0);
            Adjust3 = GeometryMath.Value(25000.0);
            Adjust4 = GeometryMath.Value(64977.0);

            base.Initialize(TargetShape);
        }

        internal override void BuildGeometry()
        {
            // Runs first because every guide below reads Width, Height, ShortSide or the edge
            // values.
            base.CalculateBaseGuides(TargetShape);

            // Adjust values use a 100000 scale and are pinned to ranges that depend on the size;
            // maxAdj2 keeps dy1 = ShortSide*a2/100000 at or below Height / 2.
            maxAdj2 = GeometryMath.MultiplyDivide(50000d, Height, ShortSide);

            a2 = GeometryMath.Pin(0d, Adjust2, maxAdj2);

            // Capping a1 at twice a2 keeps the shaft no taller than the arrowhead, because dy2 =
            // ShortSide*a1/200000 then never exceeds dy1. With ShortSide 100 and a2 25000, dy1 is
            // 25 and dy2 reaches at most 25.
            maxAdj1 = GeometryMath.MultiplyDivide(a2, 2d, 1d);

            a1 = GeometryMath.Pin(0d, Adjust1, maxAdj1);

            // Keeps the arrowhead length dx3 = ShortSide*a3/100000 at or below Width.
            maxAdj3 = GeometryMath.MultiplyDivide(100000d, Width, ShortSide);

            a3 = GeometryMath.Pin(0d, Adjust3, maxAdj3);

            // q2 is the arrowhead length as a share of Width, so maxAdj4 keeps x2 at or below
            // Width - dx3. Example: Width 200, ShortSide 100 and a3 25000 give q2 12500, maxAdj4
            // 87500, dx3 25 and x2 at most 175.
            q2 = GeometryMath.MultiplyDivide(a3, ShortSide, Width);
            maxAdj4 = GeometryMath.AddSubtract(100000d, 0d, q2);

            a4 = GeometryMath.Pin(0d, Adjust4, maxAdj4);
            dy1 = GeometryMath.MultiplyDivide(ShortSide, a2, 100000d);
            dy2 = GeometryMath.MultiplyDivide(ShortSide, a1, 200000d);
            y1 = GeometryMath.AddSubtract(VerticalCenter, 0d, dy1);
            y2 = GeometryMath.AddSubtract(VerticalCenter, 0d, dy2);
            y3 = GeometryMath.AddSubtract(VerticalCenter, dy2, 0d);
            y4 = GeometryMath.AddSubtract(VerticalCenter, dy1, 0d);
            dx3 = GeometryMath.MultiplyDivide(ShortSide, a3, 100000d);
            x3 = GeometryMath.AddSubtract(Right, 0d, dx3);
            x2 = GeometryMath.MultiplyDivide(Width, a4, 100000d);
            x1 = GeometryMath.MultiplyDivide(x2, 1d, 2d);



            if (TargetShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Uses the unpinned Adjust1 only when the stored values contain adj1; if they are
                // null or lack that key, the handle starts at 25000.
                double AdjustmentValue = TargetShape.GetGeometry().GetAdjustValues() != null &&
                                         TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? Adjust1 : 25000d;

                // Handle points are the guide coordinates divided by 12700.
                ShapeAdjustment adj = new AngleAdjustHandle(new ShapePoint(x3 / 12700, y2 / 12700, false), "Adj1", 0, maxAdj1, AdjustmentValue, TargetShape, true);
                adj.SetDefaultValue(25000);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adj);

                AdjustmentValue = TargetShape.GetGeometry().GetAdjustValues() != null &&
                                         TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? Adjust2 : 25000d;

                adj = new AngleAdjustHandle(new ShapePoint(Right / 12700, y1 / 12700, false), "Adj2", 0, maxAdj2, AdjustmentValue, TargetShape, true);
                adj.SetDefaultValue(25000);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adj);

                AdjustmentValue = TargetShape.GetGeometry().GetAdjustValues() != null &&
                                         TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? Adjust3 : 25000d;

                adj = new AdjustHandle2(new ShapePoint(x3 / 12700, Top / 12700, false), "Adj3", 0, maxAdj3, AdjustmentValue, TargetShape, true);
                adj.SetDefaultValue(25000);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adj);

                AdjustmentValue = TargetShape.GetGeometry().GetAdjustValues() != null &&
                                         TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj4") ? Adjust4 : 64977d;

                adj = new AdjustHandle2(new ShapePoint(x2 / 12700, Bottom / 12700, false), "Adj4", 0, maxAdj4, AdjustmentValue, TargetShape, false);
                adj.SetDefaultValue(64977);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adj);
            }
            else
            {
                // Only positions are refreshed here, and indices 0 to 3 must match the Adj1 to
                // Adj4 creation order above.
                TargetShape.GetGeometry().GetAdjustHandles().GetItem(0).GetAdjustment().GetHandle().SetPosition(
                    new ShapePoint(x3 / 12700, y2 / 12700, false)
                );

                TargetShape.GetGeometry().GetAdjustHandles().GetItem(1).GetAdjustment().GetHandle().SetPosition(
                    new ShapePoint(Right / 12700, y1 / 12700, false)
                );

                TargetShape.GetGeometry().GetAdjustHandles().GetItem(2).GetAdjustment().GetHandle().SetPosition(
                    new ShapePoint(x3 / 12700, Top / 12700, false)
                );

                TargetShape.GetGeometry().GetAdjustHandles().GetItem(3).GetAdjustment().GetHandle().SetPosition(
                    new ShapePoint(x2 / 12700, Bottom / 12700, false)
                );
            }

            // After this, the key checks on a later run fail, so newly created handles start at
            // the defaults unless values are stored again.
            TargetShape.GetGeometry().SetAdjustValues(null);

            System.Windows.Media.PathFigure pathFigure;
            var pathSegmentCollection = new PathSegmentGroup[1];
            var pathGeometry = new PathGeometry();
            pathFigure = PathBuilder.CreateFigure();
            pathFigure = PathBuilder.CreateFigure();

            var pathSegment = new PathSegmentGroup(true, SegmentKind.Normal);

            // Example with Left 0, Top 0, Right 200, Bottom 100, Width 200, Height 100, ShortSide
            // 100, VerticalCenter 50 and the default adjusts: the figure runs (0,0), (129.954,0),
            // (129.954,37.5), (175,37.5), (175,25), (200,50), (175,75), (175,62.5),
            // (129.954,62.5), (129.954,100), (0,100), then closes.
            PathBuilder.MoveTo(pathFigure, Left, Top, pathGeometry, out pathFigure);
            PathBuilder.LineTo(pathFigure, x2, Top);
            PathBuilder.LineTo(pathFigure, x2, y2);
            PathBuilder.LineTo(pathFigure, x3, y2);
            PathBuilder.LineTo(pathFigure, x3, y1);
            PathBuilder.LineTo(pathFigure, Right, VerticalCenter);
            PathBuilder.LineTo(pathFigure, x3, y4);
            PathBuilder.LineTo(pathFigure, x3, y3);
            PathBuilder.LineTo(pathFigure, x2, y3);
            PathBuilder.LineTo(pathFigure, x2, Bottom);
            PathBuilder.LineTo(pathFigure, Left, Bottom);
            PathBuilder.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            pathSegment.GetGeometries().Add(pathGeometry);

            pathSegmentCollection[0] = pathSegment;

            pathGeometry = new PathGeometry();

            // Hands the one-group array to the shape's geometry.
            TargetShape.GetGeometry().SetPathSegments(pathSegmentCollection);
        }
    }
}
