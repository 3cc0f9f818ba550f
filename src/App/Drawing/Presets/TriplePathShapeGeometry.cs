/*
 * Builds a band shape with three parts: a centre panel between x2 and x9 that reaches the top
 * edge, two end pieces with notch points at WidthDiv8 and x10 on the y3 line, and curls drawn by
 * ArcTo where they meet. Adjust1 sets the fold depth and Adjust2 the panel width. BuildGeometry
 * computes guides, creates or moves two handles and clears the stored adjust values. It then
 * writes three path groups: the outline (Normal), the two fold pieces (DarkenLess), and a second
 * outline plus four vertical strokes (None).
 */
using System.Windows.Media;
using System.Windows.Media.Animation;
using ᜀ;

namespace App.Drawing.Presets
{
    internal partial class TriplePathShapeGeometry : PresetShapeBase
    {
        public TriplePathShapeGeometry(NorvoZo.Drawing.Shape shape)
        {
            TargetShape = shape;

            // Emptying the list lets BuildGeometry create both handles; the defaults 16667 and
            // 50000 are set before base.Initialize runs.
            TargetShape.GetGeometry().GetAdjustHandles().Clear();

            Adjust1 = GeometryMath.Value(16667.0);
            Adjust2 = GeometryMath.Value(50000.0);

            base.Initialize(TargetShape);
        }

        internal override void BuildGeometry()
        {
            base.CalculateBaseGuides(TargetShape);

            // a1 is held to 0..33333 and a2 to 25000..75000, the same fixed ranges given to the
            // handles below. The panel width 2*dx2 therefore stays between a quarter and three
            // quarters of Width.
            a1 = GeometryMath.Pin(0d, Adjust1, 33333d);

            a2 = GeometryMath.Pin(25000d, Adjust2, 75000d);

            x10 = GeometryMath.AddSubtract(Right, 0d, WidthDiv8);

            // Example: Width 320, HorizontalCenter 160 and a2 50000 give dx2 80, x2 80 and x9 240.
            dx2 = GeometryMath.MultiplyDivide(Width, a2, 200000d);

            x2 = GeometryMath.AddSubtract(HorizontalCenter, 0d, dx2);

            x9 = GeometryMath.AddSubtract(HorizontalCenter, dx2, 0d);

            // x3 and x8 step in from the panel edges by WidthDiv32, and x5 and x6 by WidthDiv8. x4
            // and x7 then sit WidthDiv32 back outward from x5 and x6; the arcs below meet these
            // lines.
            x3 = GeometryMath.AddSubtract(x2, WidthDiv32, 0d);
            x8 = GeometryMath.AddSubtract(x9, 0d, WidthDiv32);
            x5 = GeometryMath.AddSubtract(x2, WidthDiv8, 0d);
            x6 = GeometryMath.AddSubtract(x9, 0d, WidthDiv8);
            x4 = GeometryMath.AddSubtract(x5, 0d, WidthDiv32);
            x7 = GeometryMath.AddSubtract(x6, WidthDiv32, 0d);
            // Every vertical guide scales with a1. Example: Top 0, Bottom 100, Height 100 and a1
            // 16667 give dy1 8.3335, y1 91.6665, dy2 16.667, y2 83.333 and y4 16.667. y3 lies
            // midway between y4 and Bottom, at 58.3335.
            dy1 = GeometryMath.MultiplyDivide(Height, a1, 200000d);
            y1 = GeometryMath.AddSubtract(Bottom, 0d, dy1);
            dy2 = GeometryMath.MultiplyDivide(Height, a1, 100000d);
            y2 = GeometryMath.AddSubtract(Bottom, 0d, dy2);
            y4 = GeometryMath.AddSubtract(Top, dy2, 0d);
            y3 = GeometryMath.AddDivide(y4, Bottom, 2d);

            // hR is a quarter of dy2 and goes to every ArcTo with WidthDiv32. In the example it is
            // 4.16675, so y6 is 95.83325 and y7 is 87.49975.
            hR = GeometryMath.MultiplyDivide(Height, a1, 400000d);
            y6 = GeometryMath.AddSubtract(Bottom, 0d, hR);
            y7 = GeometryMath.AddSubtract(y1, 0d, hR);

            if (TargetShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Starts from the adjust value only when the stored values contain its key,
                // otherwise from 16667 or 50000.
                double AdjustmentValue = TargetShape.GetGeometry().GetAdjustValues() != null &&
                                         TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? Adjust1 : 16667d;

                ShapeAdjustment adj = new AngleAdjustHandle(new ShapePoint(HorizontalCenter / 12700, y2 / 12700, false), "Adj1", 0, 33333, AdjustmentValue, TargetShape, true);
                adj.SetDefaultValue(16667);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adj);

                AdjustmentValue = TargetShape.GetGeometry().GetAdjustValues() != null &&
                                         TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? Adjust2 : 50000d;

                adj = new AdjustHandle2(new ShapePoint(x2 / 12700, Bottom / 12700, false), "Adj2", 25000, 75000, AdjustmentValue, TargetShape, true);
                adj.SetDefaultValue(50000);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adj);
            }
            else
            {
                // Indices 0 and 1 must match the creation order; only positions are refreshed.
                TargetShape.GetGeometry().GetAdjustHandles().GetItem(0).GetAdjustment().GetHandle().SetPosition(
                    new ShapePoint(HorizontalCenter / 12700, y2 / 12700, false)
                );

                TargetShape.GetGeometry().GetAdjustHandles().GetItem(1).GetAdjustment().GetHandle().SetPosition(
                    new ShapePoint(x2 / 12700, Bottom / 12700, false)
                );
            }

            // Cleared so that handles created on a later run fall back to the defaults.
            TargetShape.GetGeometry().SetAdjustValues(null);

            System.Windows.Media.PathFigure pathFigure;
            ShapePoint currentPoint;
            // Filled in order: index 0 the outline, 1 the two fold pieces, 2 the second outline
            // with its strokes.
            var pathSegmentCollection = new PathSegmentGroup[3];
            var pathGeometry = new PathGeometry();

            pathFigure = PathBuilder.CreateFigure();
            pathFigure = PathBuilder.CreateFigure();

            var pathSegment = new PathSegmentGroup(false, SegmentKind.Normal);

            // Each LineTo and ArcTo returns the new current point, and each ArcTo starts from the
            // currentPoint passed in. These calls must keep their order and keep reassigning
            // currentPoint, or an arc would start from a stale point.
            currentPoint = PathBuilder.MoveTo(pathFigure, Left, Bottom, pathGeometry, out pathFigure);

            currentPoint = PathBuilder.LineTo(pathFigure, x4, Bottom);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, QuarterAngle,
                            -10800000, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x3, y1);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, QuarterAngle,
                            HalfAngle, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x8, y2);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, ThreeQuarterAngle,
                            HalfAngle, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x7, y1);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, ThreeQuarterAngle,
                            -10800000, currentPoint);

            // From here the outline climbs the right end piece through its notch at x10, y3,
            // crosses the panel top from x9 to x3, and comes down the left end piece through its
            // notch at WidthDiv8, y3.
            currentPoint = PathBuilder.LineTo(pathFigure, Right, Bottom);
            currentPoint = PathBuilder.LineTo(pathFigure, x10, y3);
            currentPoint = PathBuilder.LineTo(pathFigure, Right, y4);
            currentPoint = PathBuilder.LineTo(pathFigure, x9, y4);
            currentPoint = PathBuilder.LineTo(pathFigure, x9, hR);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, 0, -5400000,
                            currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x3, Top);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, ThreeQuarterAngle,
                            -5400000, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x2, y4);
            currentPoint = PathBuilder.LineTo(pathFigure, Left, y4);
            currentPoint = PathBuilder.LineTo(pathFigure, WidthDiv8, y3);
            PathBuilder.Close(pathFigure);

            pathGeometry.Figures.Add(pathFigure);
            pathSegment.GetGeometries().Add(pathGeometry);

            pathSegmentCollection[0] = pathSegment;

            pathGeometry = new PathGeometry();
            pathFigure = PathBuilder.CreateFigure();

            // Fold pieces: one closed figure between x5 and x3 and one between x6 and x8, each
            // bounded by the y6, y1 and y2 lines and two arcs.
            pathSegment = new PathSegmentGroup(false, SegmentKind.DarkenLess);

            currentPoint = PathBuilder.MoveTo(pathFigure, x5, y6, pathGeometry, out pathFigure);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, 0,
                          -5400000, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x3, y1);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, QuarterAngle,
                          HalfAngle, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x5, y2);

            PathBuilder.Close(pathFigure);

            // A second MoveTo on the same geometry starts the right fold piece after the left one
            // is closed.
            currentPoint = PathBuilder.MoveTo(pathFigure, x6, y6, pathGeometry, out pathFigure);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, HalfAngle,
                            QuarterAngle, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x8, y1);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, QuarterAngle,
                            -10800000, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x6, y2);

            PathBuilder.Close(pathFigure);

            pathGeometry.Figures.Add(pathFigure);
            pathSegment.GetGeometries().Add(pathGeometry);

            pathSegmentCollection[1] = pathSegment;

            pathGeometry = new PathGeometry();
            pathFigure = PathBuilder.CreateFigure();

            // Starts at Left, Bottom like group 0 but is traced the other way round, up through
            // the left notch first.
            pathSegment = new PathSegmentGroup(true, SegmentKind.None);

            currentPoint = PathBuilder.MoveTo(pathFigure, Left, Bottom, pathGeometry, out pathFigure);

            currentPoint = PathBuilder.LineTo(pathFigure, WidthDiv8, y3);

            currentPoint = PathBuilder.LineTo(pathFigure, Left, y4);

            currentPoint = PathBuilder.LineTo(pathFigure, x2, y4);

            currentPoint = PathBuilder.LineTo(pathFigure, x2, hR);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, HalfAngle,
                          QuarterAngle, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x8, Top);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, ThreeQuarterAngle,
                                 QuarterAngle, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x9, y4);

            currentPoint = PathBuilder.LineTo(pathFigure, x9, y4);

            currentPoint = PathBuilder.LineTo(pathFigure, Right, y4);

            currentPoint = PathBuilder.LineTo(pathFigure, x10, y3);

            currentPoint = PathBuilder.LineTo(pathFigure, Right, Bottom);

            currentPoint = PathBuilder.LineTo(pathFigure, x7, Bottom);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, QuarterAngle,
                          HalfAngle, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x8, y1);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, QuarterAngle,
                          -10800000, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x3, y2);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, ThreeQuarterAngle,
                          -10800000, currentPoint);

            currentPoint = PathBuilder.LineTo(pathFigure, x4, y1);

            currentPoint = PathBuilder.ArcTo(pathFigure, WidthDiv32, hR, ThreeQuarterAngle,
                          HalfAngle, currentPoint);

            PathBuilder.Close(pathFigure);

            // Four open strokes, each begun by its own MoveTo and never closed: at x5 and x6
            // between y2 and y6, and at x2 and x9 between y4 and y7.
            currentPoint = PathBuilder.MoveTo(pathFigure, x5, y2, pathGeometry, out pathFigure);
            currentPoint = PathBuilder.LineTo(pathFigure, x5, y6);
            currentPoint = PathBuilder.MoveTo(pathFigure, x6, y6, pathGeometry, out pathFigure);
            currentPoint = PathBuilder.LineTo(pathFigure, x6, y2);
            currentPoint = PathBuilder.MoveTo(pathFigure, x2, y7, pathGeometry, out pathFigure);
            currentPoint = PathBuilder.LineTo(pathFigure, x2, y4);
            currentPoint = PathBuilder.MoveTo(pathFigure, x9, y4, pathGeometry, out pathFigure);
            currentPoint = PathBuilder.LineTo(pathFigure, x9, y7);
            pathGeometry.Figures.Add(pathFigure);
            pathSegment.GetGeometries().Add(pathGeometry);
            pathSegmentCollection[2] = pathSegment;
            pathGeometry = new PathGeometry();

            // Hands the three groups to the shape's geometry in index order.
            TargetShape.GetGeometry().SetPathSegments(pathSegmentCollection);
        }
    }
}
