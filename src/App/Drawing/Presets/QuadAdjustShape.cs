/*
 * Builds a shape whose outline is the bounding rectangle plus an open polyline through four
 * points, each point placed by a pair of adjust values read as fractions of Width and Height in
 * units of 1/100000. The constructor seeds eight defaults and then calls LoadAdjustValues.
 * BuildGeometry turns the values into points, creates or moves eight handles, clears the stored
 * adjust values and sets two path groups. Handles come in pairs per point, and the update branch
 * relies on their order in the handle list.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal partial class QuadAdjustShape : PresetShapeBase
    {
        /// <summary>
        /// The list is cleared here, so the first BuildGeometry takes the branch that creates all
        /// eight handles from scratch.
        /// </summary>
        public QuadAdjustShape(Shape e)
        {
            TargetShape = e;
            TargetShape.GetGeometry().GetAdjustHandles().Clear();
            // Odd-numbered values scale Height and even-numbered ones scale Width. Values below 0
            // or above 100000 put a point outside the rectangle, as the defaults -8333 and 112963
            // do.
            Adjust1 = GeometryMath.Value(18750.0);
            Adjust2 = GeometryMath.Value(-8333.0);
            Adjust3 = GeometryMath.Value(18750.0);
            Adjust4 = GeometryMath.Value(-16667.0);
            Adjust5 = GeometryMath.Value(100000.0);
            Adjust6 = GeometryMath.Value(-16667.0);
            Adjust7 = GeometryMath.Value(112963.0);
            Adjust8 = GeometryMath.Value(-8333.0);
            // This runs after the literals, so a value it loads can override the matching default.
            LoadAdjustValues(TargetShape);
        }

        internal override void BuildGeometry()
        {
            // This is called before Width, Height and the edge values are read below.
            ComputeGuides(TargetShape);
            // Each coordinate is size × adjust / 100000. With Height 200 and Adjust1 18750,
            // point1Y = 37.5; with Width 120 and Adjust2 -8333, point1X ≈ -10, left of the
            // rectangle.
            point1Y = GeometryMath.MulDiv(Height, Adjust1, 100000.0);
            point1X = GeometryMath.MulDiv(Width, Adjust2, 100000.0);
            point2Y = GeometryMath.MulDiv(Height, Adjust3, 100000.0);
            point2X = GeometryMath.MulDiv(Width, Adjust4, 100000.0);
            point3Y = GeometryMath.MulDiv(Height, Adjust5, 100000.0);
            point3X = GeometryMath.MulDiv(Width, Adjust6, 100000.0);
            point4Y = GeometryMath.MulDiv(Height, Adjust7, 100000.0);
            point4X = GeometryMath.MulDiv(Width, Adjust8, 100000.0);
            ShapeAdjustment adjustment;
            double value;
            // An empty list, as the constructor leaves it, means all eight handles are created.
            // Otherwise only their markers are moved to the new points.
            if (TargetShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The current adjust value is used only when the stored adjust values exist and
                // contain this key. With no stored values or a missing key, the handle starts at
                // the literal default instead.
                value = ((TargetShape.GetGeometry().GetAdjustValues() != null) && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")
                    ? Adjust2
                    : -8333.0);
                // Each point gets two handles at the same position: an AdjustHandle2 tied to its X
                // value and an AngleAdjustHandle tied to its Y value. The position is divided by
                // 12700 before it is passed in.
                adjustment = new AdjustHandle2(
                    new ShapePoint(point1X / 12700.0, point1Y / 12700.0, false),
                    "Adj2",
                    -2147483647.0,
                    2147483647.0,
                    value,
                    TargetShape,
                    false);
                // This default repeats the constructor's literal for Adjust2, and the two must
                // change together; the same holds for each handle below.
                adjustment.SetDefaultValue(-8333.0);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                value = ((TargetShape.GetGeometry().GetAdjustValues() != null) && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")
                    ? Adjust1
                    : 18750.0);
                adjustment = new AngleAdjustHandle(
                    new ShapePoint(point1X / 12700.0, point1Y / 12700.0, false),
                    "Adj1",
                    -2147483647.0,
                    2147483647.0,
                    value,
                    TargetShape,
                    false);
                adjustment.SetDefaultValue(18750.0);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                value = ((TargetShape.GetGeometry().GetAdjustValues() != null) && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")
                    ? Adjust4
                    : -16667.0);
                adjustment = new AdjustHandle2(
                    new ShapePoint(point2X / 12700.0, point2Y / 12700.0, false),
                    "Adj4",
                    -2147483647.0,
                    2147483647.0,
                    value,
                    TargetShape,
                    false);
                adjustment.SetDefaultValue(-16667.0);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                value = ((TargetShape.GetGeometry().GetAdjustValues() != null) && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")
                    ? Adjust3
                    : 18750.0);
                adjustment = new AngleAdjustHandle(
                    new ShapePoint(point2X / 12700.0, point2Y / 12700.0, false),
                    "Adj3",
                    -2147483647.0,
                    2147483647.0,
                    value,
                    TargetShape,
                    false);
                adjustment.SetDefaultValue(18750.0);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                value = ((TargetShape.GetGeometry().GetAdjustValues() != null) && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj6")
                    ? Adjust6
                    : -16667.0);
                adjustment = new AdjustHandle2(
                    new ShapePoint(point3X / 12700.0, point3Y / 12700.0, false),
                    "Adj6",
                    -2147483647.0,
                    2147483647.0,
                    value,
                    TargetShape,
                    false);
                adjustment.SetDefaultValue(-16667.0);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                value = ((TargetShape.GetGeometry().GetAdjustValues() != null) && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj5")
                    ? Adjust5
                    : 100000.0);
                adjustment = new AngleAdjustHandle(
                    new ShapePoint(point3X / 12700.0, point3Y / 12700.0, false),
                    "Adj5",
                    -2147483647.0,
                    2147483647.0,
                    value,
                    TargetShape,
                    false);
                adjustment.SetDefaultValue(100000.0);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                value = ((TargetShape.GetGeometry().GetAdjustValues() != null) && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj8")
                    ? Adjust8
                    : -8333.0);
                adjustment = new AdjustHandle2(
                    new ShapePoint(point4X / 12700.0, point4Y / 12700.0, false),
                    "Adj8",
                    -2147483647.0,
                    2147483647.0,
                    value,
                    TargetShape,
                    false);
                adjustment.SetDefaultValue(-8333.0);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                value = ((TargetShape.GetGeometry().GetAdjustValues() != null) && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj7")
                    ? Adjust7
                    : 112963.0);
                adjustment = new AngleAdjustHandle(
                    new ShapePoint(point4X / 12700.0, point4Y / 12700.0, false),
                    "Adj7",
                    -2147483647.0,
                    2147483647.0,
                    value,
                    TargetShape,
                    false);
                adjustment.SetDefaultValue(112963.0);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                // Indices follow creation order: 0 and 1 are the pair for point1, 2 and 3 for
                // point2, 4 and 5 for point3, and 6 and 7 for point4. Reordering the creation code
                // without updating these indices would move the wrong markers.
                TargetShape.GetGeometry().GetAdjustHandles().GetAt(0).GetHandle().GetMarker().SetLocation(new ShapePoint(point1X / 12700.0, point1Y / 12700.0, false));

                TargetShape.GetGeometry().GetAdjustHandles().GetAt(1).GetHandle().GetMarker().SetLocation(new ShapePoint(point1X / 12700.0, point1Y / 12700.0, false));

                TargetShape.GetGeometry().GetAdjustHandles().GetAt(2).GetHandle().GetMarker().SetLocation(new ShapePoint(point2X / 12700.0, point2Y / 12700.0, false));

                TargetShape.GetGeometry().GetAdjustHandles().GetAt(3).GetHandle().GetMarker().SetLocation(new ShapePoint(point2X / 12700.0, point2Y / 12700.0, false));

                TargetShape.GetGeometry().GetAdjustHandles().GetAt(4).GetHandle().GetMarker().SetLocation(new ShapePoint(point3X / 12700.0, point3Y / 12700.0, false));

                TargetShape.GetGeometry().GetAdjustHandles().GetAt(5).GetHandle().GetMarker().SetLocation(new ShapePoint(point3X / 12700.0, point3Y / 12700.0, false));

                TargetShape.GetGeometry().GetAdjustHandles().GetAt(6).GetHandle().GetMarker().SetLocation(new ShapePoint(point4X / 12700.0, point4Y / 12700.0, false));

                TargetShape.GetGeometry().GetAdjustHandles().GetAt(7).GetHandle().GetMarker().SetLocation(new ShapePoint(point4X / 12700.0, point4Y / 12700.0, false));
            }

            // Stored values are dropped once the handles have their start values. Any later build
            // that creates handles again finds no dictionary and falls back to the literal
            // defaults.
            TargetShape.GetGeometry().SetAdjustValues((Dictionary<string, string>) null);
            PathGeometry geometry = new PathGeometry();
            PathFigure figure = PathBuilder.CreateFigure();
            // Group 0 is the closed rectangle from Left, Top to Right, Bottom, built with
            // SegmentKind.Norm. It has no transform, so shape coordinates are used directly.
            PathSegmentGroup group = new PathSegmentGroup(false, SegmentKind.Norm);
            PathBuilder.MoveTo(figure, Left, Top, geometry, out figure);
            PathBuilder.LineTo(figure, Right, Top);
            PathBuilder.LineTo(figure, Right, Bottom);
            PathBuilder.LineTo(figure, Left, Bottom);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            PathSegmentGroup[] groups = new PathSegmentGroup[2];
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            // Group 1 is the open polyline through point1 to point4 in order, with flag true,
            // SegmentKind.None and no Close call.
            group = new PathSegmentGroup(true, SegmentKind.None);
            PathBuilder.MoveTo(figure, point1X, point1Y, geometry, out figure);
            PathBuilder.LineTo(figure, point2X, point2Y);
            PathBuilder.LineTo(figure, point3X, point3Y);
            PathBuilder.LineTo(figure, point4X, point4Y);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[1] = group;
            // The array fixes the group order: rectangle first, polyline second.
            TargetShape.GetGeometry().SetPaths(groups);
        }
    }
}
