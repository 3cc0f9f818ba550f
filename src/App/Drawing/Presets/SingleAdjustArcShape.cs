using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal partial class SingleAdjustArcShape : PresetShapeBase
    {
        /// <summary>
        /// Builds a chevron whose point depth is set by a single adjust value.
        /// </summary>
        public SingleAdjustArcShape(Shape e)
        {
            TargetShape = e;
            TargetShape.GetGeometry().GetAdjustHandles().Clear();
            Adjust = GeometryMath.Value(50000.0);
            LoadAdjustValues(TargetShape);
        }

        internal override void BuildGeometry()
        {
            ComputeGuides(TargetShape);
            // Caps the depth at the full width; for a width of 200 and a short side of 100,
            // maxAdjust is 200000.
            maxAdjust = GeometryMath.MulDiv(100000.0, Width, ShortSide);
            pinnedAdjust = GeometryMath.Pin(0.0, Adjust, maxAdjust);
            // With a short side of 100 and the default of 50000, tipDepth is 50, so the point
            // starts at Right minus 50.
            tipDepth = GeometryMath.MulDiv(ShortSide, pinnedAdjust, 100000.0);
            tipStartX = GeometryMath.AddSubtract(Right, 0.0, tipDepth);
            halfTipStartX = GeometryMath.MulDiv(tipStartX, 1.0, 2.0);
            // A negative tipOffset means the notch and the tip overlap; it picks the text bounds
            // below.
            tipOffset = GeometryMath.AddSubtract(tipStartX, 0.0, tipDepth);
            // IfElse keeps the text between the notch and the tip while they do not overlap, and
            // otherwise falls back to the full width.
            textLeft = GeometryMath.IfElse(tipOffset, tipDepth, Left);
            textRight = GeometryMath.IfElse(tipOffset, tipStartX, Right);
            ShapeAdjustment adjustment;
            double value;
            if (TargetShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                value = ((TargetShape.GetGeometry().GetAdjustValues() != null) && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj")
                    ? Adjust
                    : 50000.0);
                // The handle moves along the top edge, at the point where the tip begins.
                adjustment = new AdjustHandle2(
                    new ShapePoint(tipStartX / 12700.0, Top / 12700.0, false),
                    "Adj",
                    0.0,
                    maxAdjust,
                    value,
                    TargetShape,
                    true);
                adjustment.SetDefaultValue(50000.0);
                TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                TargetShape.GetGeometry().GetAdjustHandles().GetAt(0).GetHandle().GetMarker().SetLocation(new ShapePoint(tipStartX / 12700.0, Top / 12700.0, false));
            }

            TargetShape.GetGeometry().SetAdjustValues((Dictionary<string, string>) null);
            PathGeometry geometry = new PathGeometry();
            PathFigure figure = PathBuilder.CreateFigure();
            PathSegmentGroup group = new PathSegmentGroup(true, SegmentKind.Norm);
            PathBuilder.MoveTo(figure, Left, Top, geometry, out figure);
            PathBuilder.LineTo(figure, tipStartX, Top);
            PathBuilder.LineTo(figure, Right, VerticalCenter);
            PathBuilder.LineTo(figure, tipStartX, Bottom);
            PathBuilder.LineTo(figure, Left, Bottom);
            // The notch on the left side sits at tipDepth, level with the tip, so both ends have
            // the same depth.
            PathBuilder.LineTo(figure, tipDepth, VerticalCenter);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            groups[0] = group;
            TargetShape.GetGeometry().SetPaths(groups);
        }
    }
}
