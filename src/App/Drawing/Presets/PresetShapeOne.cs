/*
 * Computes a preset shape's geometry from three adjust values and stores both its adjust handles
 * and three path groups on the wrapped Shape. The constructor keeps the shape, clears one of its
 * collections, seeds ᜪ, ᜫ and ᜬ and then calls base.ᜁ. ApplyGeometry calls ᜀ on the shape first,
 * then derives a chain of values in which later limits depend on earlier results. It creates three
 * handles on the first run and only moves them on later runs. Finally it gives the shape an array
 * of three PathSegmentGroup objects, the third repeating the points of the first two as one
 * figure.
 */
using System.Windows;
using NorvoZo.Drawing;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal partial class PresetShapeOne : PresetShapeBase
    {
        public PresetShapeOne(Shape shape)
        {
            // Every later step in this class reaches the shape through this field.
            __n595c7b38217c1132528da2a7 = shape;
            // Line-for-line the same ᜀ().ᜀ() chain is what ApplyGeometry tests for Count == 0, so
            // after this Clear its first run takes the branch that creates the handles.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
            // The seeds 25000, 50000 and 25000 equal the fallback values the handles use when the
            // "adj1", "adj2" or "adj3" key is missing.
            ᜪ = GeometryMath.ᜂ(25000);
            ᜫ = GeometryMath.ᜂ(50000);
            ᜬ = GeometryMath.ᜂ(25000);
            // Called only after the shape field and all three seeds are assigned.
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        internal override void ApplyGeometry()
        {
            // Runs before any field is read below; the calculations then use ᜟ, ᜈ, ᜄ, ᜠ and the
            // long-named fields.
            ᜀ(__n595c7b38217c1132528da2a7);

            // maxAdj2 is used twice: as the third argument that derives a2 and as the upper limit
            // given to the Adj2 handle.
            double maxAdj2 = GeometryMath.ᜀ(50000, ᜟ, __n8e460346e8391531988bbcb9);
            double a2 = GeometryMath.ᜆ(0, ᜫ, maxAdj2);
            // a1 takes the fixed 100000 rather than a2 here, so the first adjust value does not
            // depend on the second.
            double a1 = GeometryMath.ᜆ(0, ᜪ, 100000);
            double thickness = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, a1, 100000);
            double arrowWidth = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, a2, 100000);
            double quarter = GeometryMath.ᜂ(thickness, arrowWidth, 4);
            // radius is derived from ᜠ and quarter, and quarter from both thickness and
            // arrowWidth, so a1 and a2 reach every radius-based call below.
            double radius = GeometryMath.ᜁ(ᜠ, 0, quarter);
            double diameter = GeometryMath.ᜀ(radius, 2, 1);
            double diameterSquared = GeometryMath.ᜀ(diameter, diameter, 1);
            double thicknessSquared = GeometryMath.ᜀ(thickness, thickness, 1);
            double innerDifference = GeometryMath.ᜁ(diameterSquared, 0, thicknessSquared);
            double innerRoot = GeometryMath.ᜁ(innerDifference);
            double innerHeight = GeometryMath.ᜀ(innerRoot, ᜈ, diameter);
            // maxAdj3 depends on innerHeight, which depends on radius and thickness, so the limit
            // for a3 and the Adj3 handle range move whenever a1, a2 or the size fields change.
            double maxAdj3 = GeometryMath.ᜀ(100000, innerHeight, __n8e460346e8391531988bbcb9);
            double a3 = GeometryMath.ᜆ(0, ᜬ, maxAdj3);
            double arrowHeight = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, a3, 100000);
            double x3 = GeometryMath.ᜁ(radius, thickness, 0);
            double heightSquared = GeometryMath.ᜀ(ᜈ, ᜈ, 1);
            double arrowHeightSquared = GeometryMath.ᜀ(arrowHeight, arrowHeight, 1);
            double outerDifference = GeometryMath.ᜁ(heightSquared, 0, arrowHeightSquared);
            double outerRoot = GeometryMath.ᜁ(outerDifference);
            // dx feeds x5, x7 and sweepAngle, so arrowHeight (from a3) sets both the point
            // positions and the angles.
            double dx = GeometryMath.ᜀ(outerRoot, radius, ᜈ);
            double x5 = GeometryMath.ᜁ(radius, dx, 0);
            double x7 = GeometryMath.ᜁ(x3, dx, 0);
            double headOverhang = GeometryMath.ᜁ(arrowWidth, 0, thickness);
            // halfOverhang is applied on opposite sides: third argument for x4 and second argument
            // for x8, giving points around x5 and x7.
            double halfOverhang = GeometryMath.ᜀ(headOverhang, 1, 2);
            double x4 = GeometryMath.ᜁ(x5, 0, halfOverhang);
            double x8 = GeometryMath.ᜁ(x7, halfOverhang, 0);
            double halfArrowWidth = GeometryMath.ᜀ(arrowWidth, 1, 2);
            double x6 = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0, halfArrowWidth);
            double y1 = GeometryMath.ᜁ(ᜄ, 0, arrowHeight);
            double sweepAngle = GeometryMath.ᜀ(arrowHeight, dx);
            // negativeSweepAngle is passed with sweepAngle2 in the first and third figures.
            double negativeSweepAngle = GeometryMath.ᜁ(0, 0, sweepAngle);
            double innerY = GeometryMath.ᜁ(ᜄ, 0, innerHeight);
            double innerX = GeometryMath.ᜂ(radius, x3, 2);
            double halfThickness = GeometryMath.ᜀ(thickness, 1, 2);
            double innerAngle = GeometryMath.ᜀ(innerHeight, halfThickness);
            double sweepAngle2 = GeometryMath.ᜁ(ᜀ, sweepAngle, 0);
            double startAngle3 = GeometryMath.ᜁ(ᜀ, 0, innerAngle);
            double sweepAngle3 = GeometryMath.ᜁ(innerAngle, 0, ᜆ);
            double sweepAngle4 = GeometryMath.ᜁ(ᜆ, innerAngle, 0);

            ShapeAdjustment adjustment;
            // A zero count means no handles exist yet; otherwise the existing three are only
            // repositioned.
            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {
                // Adj1 sits at (x7, y1) divided by 12700 and its upper limit is the raw seed ᜫ,
                // not a2; its value is ᜪ when the "adj1" key exists, else 25000.
                adjustment = new AdjustHandle2(
                    new ShapePoint(x7 / 12700, y1 / 12700, false), "Adj1", 0, ᜫ,
                    (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") == true ? ᜪ : 25000), __n595c7b38217c1132528da2a7,
                    false);
                adjustment.ᜀ(25000);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);

                adjustment = new AdjustHandle2(
                    new ShapePoint(x4 / 12700, ᜄ / 12700, false), "Adj2",
                    0, maxAdj2,
                    (__n595c7b38217c1132528da2a7.ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") == true ? ᜫ : 50000),
                    __n595c7b38217c1132528da2a7, true
                    );
                adjustment.ᜀ(50000);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);

                // Adj3 is an AngleAdjustHandle, unlike the first two, and its upper limit is the
                // freshly derived maxAdj3.
                adjustment = new AngleAdjustHandle(new ShapePoint(__n6235e2d6b703075f237d6e78 / 12700, y1 / 12700, false), "Adj3", 0, maxAdj3, (__n595c7b38217c1132528da2a7.ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3") == true ? ᜬ : 25000), __n595c7b38217c1132528da2a7, true);
                adjustment.ᜀ(25000);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
            }
            else
            {
                // Indexes 0, 1 and 2 rely on the handles having been added in Adj1, Adj2, Adj3
                // order; reordering the additions above would move the wrong handles.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(x7 / 12700, y1 / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(x4 / 12700, ᜄ / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(new ShapePoint(__n6235e2d6b703075f237d6e78 / 12700, y1 / 12700, false));
            }

            // Called with null before the new groups are built; the finished array is passed
            // through the same chain at the end.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(null);

            ShapePoint currentPoint;
            global::System.Windows.Media.PathGeometry geometry;
            global::System.Windows.Media.PathFigure figure;
            PathSegmentGroup segmentGroup;
            PathSegmentGroup[] segmentGroups = new PathSegmentGroup[3];

            geometry = new global::System.Windows.Media.PathGeometry();
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            segmentGroup = new PathSegmentGroup(false, SegmentKind.ᜅ);
            // This overload hands back the figure through out, so every following call uses that
            // returned figure.
            currentPoint = PathBuilder.ᜀ(figure, x6, ᜄ, geometry, out figure);
            currentPoint = PathBuilder.ᜀ(figure, x4, y1);
            currentPoint = PathBuilder.ᜀ(figure, x5, y1);
            currentPoint = PathBuilder.ᜀ(figure, radius, ᜈ, sweepAngle2, negativeSweepAngle, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, x3, __n956e6de7a9f35b6174829277);
            currentPoint = PathBuilder.ᜀ(figure, radius, ᜈ, ᜀ, sweepAngle, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, x8, y1);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            segmentGroup.ᜀ().Add(geometry);
            segmentGroups[0] = segmentGroup;

            geometry = new global::System.Windows.Media.PathGeometry();
            figure = PathBuilder.ᜀ();
            // The second group starts from (innerX, innerY) and uses sweepAngle4 for its second
            // radius call.
            segmentGroup = new PathSegmentGroup(false, SegmentKind.ᜁ);
            currentPoint = PathBuilder.ᜀ(figure, innerX, innerY, geometry, out figure);
            currentPoint = PathBuilder.ᜀ(figure, radius, ᜈ, startAngle3, sweepAngle3, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, ᜄ);
            currentPoint = PathBuilder.ᜀ(figure, radius, ᜈ, ᜅ, sweepAngle4, currentPoint);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            segmentGroup.ᜀ().Add(geometry);
            segmentGroups[1] = segmentGroup;

            geometry = new global::System.Windows.Media.PathGeometry();
            figure = PathBuilder.ᜀ();
            // The third group follows the second group's points, using ᜆ in place of sweepAngle4,
            // then continues with the first group's points from x3 onward; it is added without the
            // single-argument PathBuilder call.
            segmentGroup = new PathSegmentGroup(true, SegmentKind.ᜄ);
            currentPoint = PathBuilder.ᜀ(figure, innerX, innerY, geometry, out figure);
            currentPoint = PathBuilder.ᜀ(figure, radius, ᜈ, startAngle3, sweepAngle3, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, ᜄ);
            currentPoint = PathBuilder.ᜀ(figure, radius, ᜈ, ᜅ, ᜆ, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, x3, __n956e6de7a9f35b6174829277);
            currentPoint = PathBuilder.ᜀ(figure, radius, ᜈ, ᜀ, sweepAngle, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, x8, y1);
            currentPoint = PathBuilder.ᜀ(figure, x6, ᜄ);
            currentPoint = PathBuilder.ᜀ(figure, x4, y1);
            currentPoint = PathBuilder.ᜀ(figure, x5, y1);
            currentPoint = PathBuilder.ᜀ(figure, radius, ᜈ, sweepAngle2, negativeSweepAngle, currentPoint);
            geometry.Figures.Add(figure);
            segmentGroup.ᜀ().Add(geometry);
            segmentGroups[2] = segmentGroup;

            // All three slots are filled at this point, in the order the groups were built.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);
        }
    }
}
