/*
 * Computes a preset shape's geometry from three adjust values, with the same flow as
 * PresetShapeOne but along the other axis: ᜟ and ᜈ swap roles, ᜊ replaces ᜠ, and the x and y
 * calculations trade places. The constructor keeps the shape, clears one collection, seeds ᜪ, ᜫ
 * and ᜬ and calls base.ᜁ. ApplyGeometry derives its values, creates or moves three handles, then
 * gives the shape three PathSegmentGroup objects, the third retracing the first two as one figure.
 */
using System.Windows;
using NorvoZo.Drawing;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal partial class PresetShapeTwo : PresetShapeBase
    {
        public PresetShapeTwo(Shape shape)
        {
            // All later steps in this class reach the shape through this field.
            __n595c7b38217c1132528da2a7 = shape;
            // The same ᜀ().ᜀ() chain is tested for Count == 0 in ApplyGeometry, so its first run
            // creates the handles after this Clear.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
            // The seeds 25000, 50000 and 25000 equal the handle fallbacks used when "adj1", "adj2"
            // or "adj3" is missing.
            ᜪ = GeometryMath.ᜂ(25000);
            ᜫ = GeometryMath.ᜂ(50000);
            ᜬ = GeometryMath.ᜂ(25000);
            // Called only after the shape field and the three seeds are set.
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        internal override void ApplyGeometry()
        {
            // Runs before ᜟ, ᜈ, ᜄ, ᜊ and the long-named fields are read below.
            ᜀ(__n595c7b38217c1132528da2a7);

            // maxAdj2 is derived from ᜈ here, where PresetShapeOne uses ᜟ; it is both the third
            // argument for a2 and the Adj2 handle's upper limit.
            double maxAdj2 = GeometryMath.ᜀ(50000, ᜈ, __n8e460346e8391531988bbcb9);
            double a2 = GeometryMath.ᜆ(0, ᜫ, maxAdj2);
            // a1 takes a2 as its third argument, so the first adjust value is tied to the second;
            // the Adj1 handle's upper limit is a2 for the same reason.
            double a1 = GeometryMath.ᜆ(0, ᜪ, a2);
            double thickness = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, a1, 100000);
            double arrowWidth = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, a2, 100000);
            double quarter = GeometryMath.ᜂ(thickness, arrowWidth, 4);
            // radius comes from ᜊ and quarter, so thickness and arrowWidth both reach every
            // radius-based call.
            double radius = GeometryMath.ᜁ(ᜊ, 0, quarter);
            double diameter = GeometryMath.ᜀ(radius, 2, 1);
            double diameterSquared = GeometryMath.ᜀ(diameter, diameter, 1);
            double thicknessSquared = GeometryMath.ᜀ(thickness, thickness, 1);
            double innerDifference = GeometryMath.ᜁ(diameterSquared, 0, thicknessSquared);
            double innerRoot = GeometryMath.ᜁ(innerDifference);
            double innerWidth = GeometryMath.ᜀ(innerRoot, ᜟ, diameter);
            // maxAdj3 follows innerWidth, so the a3 limit and the Adj3 handle range shift when a1,
            // a2 or the size fields change.
            double maxAdj3 = GeometryMath.ᜀ(100000, innerWidth, __n8e460346e8391531988bbcb9);
            double a3 = GeometryMath.ᜆ(0, ᜬ, maxAdj3);
            double arrowLength = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, a3, 100000);
            double y3 = GeometryMath.ᜁ(radius, thickness, 0);
            double widthSquared = GeometryMath.ᜀ(ᜟ, ᜟ, 1);
            double arrowLengthSquared = GeometryMath.ᜀ(arrowLength, arrowLength, 1);
            double outerDifference = GeometryMath.ᜁ(widthSquared, 0, arrowLengthSquared);
            double outerRoot = GeometryMath.ᜁ(outerDifference);
            // dy feeds y5, y7 and sweepAngle, so arrowLength sets both point positions and angles.
            double dy = GeometryMath.ᜀ(outerRoot, radius, ᜟ);
            double y5 = GeometryMath.ᜁ(radius, dy, 0);
            double y7 = GeometryMath.ᜁ(y3, dy, 0);
            double headOverhang = GeometryMath.ᜁ(arrowWidth, 0, thickness);
            double halfOverhang = GeometryMath.ᜀ(headOverhang, 1, 2);
            // halfOverhang is the third argument for y4 but the second for y8, placing points
            // around y5 and y7.
            double y4 = GeometryMath.ᜁ(y5, 0, halfOverhang);
            double y8 = GeometryMath.ᜁ(y7, halfOverhang, 0);
            double halfArrowWidth = GeometryMath.ᜀ(arrowWidth, 1, 2);
            double y6 = GeometryMath.ᜁ(ᜄ, 0, halfArrowWidth);
            // x1 is the x position shared by Adj1, Adj3 and several path points.
            double x1 = GeometryMath.ᜁ(__ndaa8f60f065c43639695d66b, arrowLength, 0);
            double sweepAngle = GeometryMath.ᜀ(arrowLength, dy);
            double halfThickness = GeometryMath.ᜀ(thickness, 1, 2);
            double innerAngle = GeometryMath.ᜀ(innerWidth, halfThickness);
            // sweepAngle2 and sweepAngle3 use innerAngle and sweepAngle with their argument order
            // reversed, and are paired with sweepAngle and startAngle3 in the first figure.
            double sweepAngle2 = GeometryMath.ᜁ(innerAngle, 0, sweepAngle);
            double sweepAngle3 = GeometryMath.ᜁ(sweepAngle, innerAngle, 0);
            double startAngle3 = GeometryMath.ᜁ(0, 0, innerAngle);

            ShapeAdjustment adjustment;
            // Zero means no handles exist yet; otherwise the three existing ones are repositioned.
            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {
                // Adj1 is an AngleAdjustHandle at (x1, y5) divided by 12700, with its range ending
                // at a2; its value is ᜪ when "adj1" exists, else 25000.
                adjustment = new AngleAdjustHandle(
                    new ShapePoint(x1 / 12700, y5 / 12700, false), "Adj1", 0, a2,
                    (__n595c7b38217c1132528da2a7.ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") == true ? ᜪ : 25000), __n595c7b38217c1132528da2a7,
                    true);
                adjustment.ᜀ(25000);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);

                adjustment = new AngleAdjustHandle(
                    new ShapePoint(__n6235e2d6b703075f237d6e78 / 12700, y4 / 12700, false), "Adj2",
                    0, maxAdj2,
                    (__n595c7b38217c1132528da2a7.ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") == true ? ᜫ : 50000),
                    __n595c7b38217c1132528da2a7, true
                    );
                adjustment.ᜀ(50000);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);

                // Adj3 is an AdjustHandle2 here, the reverse of PresetShapeOne, placed at (x1, ᜄ).
                adjustment = new AdjustHandle2(new ShapePoint(x1 / 12700, ᜄ / 12700, false), "Adj3", 0, maxAdj3, (__n595c7b38217c1132528da2a7.ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3") == true ? ᜬ : 25000), __n595c7b38217c1132528da2a7, false);
                adjustment.ᜀ(25000);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
            }
            else
            {
                // Indexes 0, 1, 2 match the Adj1, Adj2, Adj3 order of creation above, so that
                // order must be kept.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(x1 / 12700, y5 / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(__n6235e2d6b703075f237d6e78 / 12700, y4 / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(new ShapePoint(x1 / 12700, ᜄ / 12700, false));
            }

            // Called with null before the groups are rebuilt; the new array replaces it at the
            // end.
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
            // This overload returns the figure through out, and the following calls use that
            // figure.
            currentPoint = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, y6, geometry, out figure);
            currentPoint = PathBuilder.ᜀ(figure, x1, y4);
            currentPoint = PathBuilder.ᜀ(figure, x1, y5);
            currentPoint = PathBuilder.ᜀ(figure, ᜟ, radius, sweepAngle, sweepAngle2, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, ᜟ, radius, startAngle3, sweepAngle3, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, x1, y8);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            segmentGroup.ᜀ().Add(geometry);
            segmentGroups[0] = segmentGroup;

            geometry = new global::System.Windows.Media.PathGeometry();
            figure = PathBuilder.ᜀ();
            segmentGroup = new PathSegmentGroup(false, SegmentKind.ᜁ);
            currentPoint = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, y3, geometry, out figure);
            // The second group uses the fixed -5400000 and then ᜀ, ᜆ for its two radius calls
            // instead of derived angles.
            currentPoint = PathBuilder.ᜀ(figure, ᜟ, radius, 0, -5400000, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277);
            currentPoint = PathBuilder.ᜀ(figure, ᜟ, radius, ᜀ, ᜆ, currentPoint);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            segmentGroup.ᜀ().Add(geometry);
            segmentGroups[1] = segmentGroup;

            geometry = new global::System.Windows.Media.PathGeometry();
            figure = PathBuilder.ᜀ();
            // The third group repeats the second group's points, then continues from (__n6235…,
            // y3) through the first group's points without the single-argument PathBuilder call.
            segmentGroup = new PathSegmentGroup(true, SegmentKind.ᜄ);
            currentPoint = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, y3, geometry, out figure);
            currentPoint = PathBuilder.ᜀ(figure, ᜟ, radius, 0, -5400000, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277);
            currentPoint = PathBuilder.ᜀ(figure, ᜟ, radius, ᜀ, ᜆ, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, y3);
            currentPoint = PathBuilder.ᜀ(figure, ᜟ, radius, 0, sweepAngle, currentPoint);
            currentPoint = PathBuilder.ᜀ(figure, x1, y8);
            currentPoint = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, y6);
            currentPoint = PathBuilder.ᜀ(figure, x1, y4);
            currentPoint = PathBuilder.ᜀ(figure, x1, y5);
            currentPoint = PathBuilder.ᜀ(figure, ᜟ, radius, sweepAngle, sweepAngle2, currentPoint);
            geometry.Figures.Add(figure);
            segmentGroup.ᜀ().Add(geometry);
            segmentGroups[2] = segmentGroup;

            // The array holds the groups in build order: first, second, then the combined one.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);
        }
    }
}
