using System.Linq;
using System.Windows;
using System.Windows.Media;
using ᜀ;

namespace App.Drawing.Presets
{
    internal partial class TwoAdjustCurvedShape : PresetShapeBase
    {
        /// <summary>
        /// Builds a curly-bracket-style preset driven by two adjustment values: adj1 sets the arc
        /// radius and adj2 sets where the middle point sits vertically.
        /// </summary>
        public TwoAdjustCurvedShape(NorvoZo.Drawing.Shape shape)
        {
            targetShape = shape;
            // Handles are cleared first so that BuildGeometry takes its creation branch and adds a
            // fresh pair, rather than moving handles left over from an earlier preset.
            targetShape.GetPresetGeometry().GetAdjustHandles().Clear();
            this.adj1 = GeometryMath.Value(8333.0);
            this.adj2 = GeometryMath.Value(50000.0);
            base.Initialize(targetShape);
        }
        internal override void BuildGeometry()
        {
            // Guides such as width, height, shortSide and the angle constants have to be refreshed
            // before anything below reads them.
            base.CalculateGuides(targetShape);
            var me = this;
            // adj2 is a fraction in 100000ths of the height, so 50000 puts the middle point
            // halfway down.
            adjust2 = GeometryMath.Pin(0.0, me.adj2, 100000.0);
            me.complement = GeometryMath.AddSubtract(100000.0, 0.0, adjust2);
            // The radius may not be larger than the space left on the shorter side of the middle
            // point, otherwise the arcs would overlap. With adj2 = 30000, minAdjust = 30000 and
            // halfMinAdjust = 15000.
            me.minAdjust = GeometryMath.Min(me.complement, adjust2);
            me.halfMinAdjust = GeometryMath.MulDiv(me.minAdjust, 1.0, 2.0);
            // The adj1 limit is scaled by height over shortSide because radiusY is measured
            // against shortSide. For a 200 by 100 shape with halfMinAdjust 25000, maxAdjust1 =
            // 25000 * 100 / 100 = 25000.
            me.maxAdjust1 = GeometryMath.MulDiv(me.halfMinAdjust, this.height, this.shortSide);
            me.adjust1 = GeometryMath.Pin(0.0, me.adj1, me.maxAdjust1);
            // With shortSide 100 and adjust1 8333, radiusY works out to about 8.33 units.
            me.radiusY = GeometryMath.MulDiv(this.shortSide, me.adjust1, 100000.0);
            me.centerY = GeometryMath.MulDiv(this.height, adjust2, 100000.0);
            me.upperY = GeometryMath.AddSubtract(me.centerY, 0.0, me.radiusY);
            me.lowerY = GeometryMath.AddSubtract(this.bottom, 0.0, me.radiusY);
            // 2700000 is 45 degrees in 60000ths of a degree, which gives the offsets used for the
            // inner text rectangle.
            me.arcDx = GeometryMath.Cos(this.halfWidth, 2700000.0);
            me.arcDy = GeometryMath.Sin(me.radiusY, 2700000.0);
            me.innerLeft = GeometryMath.AddSubtract(this.left, me.arcDx, 0.0);
            me.innerTop = GeometryMath.AddSubtract(me.radiusY, 0.0, me.arcDy);
            me.innerBottom = GeometryMath.AddSubtract(this.bottom, me.arcDy, me.radiusY);

            // Handles are only created on the first build. Later builds just move their anchors,
            // so the count and the order (adj1 first, then adj2) have to stay as they are.
            if (me.targetShape.GetPresetGeometry().GetAdjustHandles().Count == 0)
            {
                // A stored adj1 is used only if one was loaded; otherwise the handle starts at the
                // preset default.
                var adjustValue = me.targetShape.GetPresetGeometry().GetAdjustValues() != null && me.targetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj1")
                    ? me.adj1
                    : 8333.0;
                // Shape coordinates are divided by 12700 to turn EMUs into points for the handle
                // anchor.
                ShapeAdjustment handle = new AngleAdjustHandle(new ShapePoint(this.horizontalCenter / 12700.0, me.radiusY / 12700.0, false), "Adj1",
                                                  0.0, me.maxAdjust1, adjustValue, targetShape, false);
                handle.SetDefaultValue(8333.0);
                me.targetShape.GetPresetGeometry().GetAdjustHandles().Add(handle);

                adjustValue = me.targetShape.GetPresetGeometry().GetAdjustValues() != null && me.targetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj2")
                    ? me.adj2
                    : 50000.0;
                handle = new AngleAdjustHandle(new ShapePoint(this.right / 12700.0, me.centerY / 12700.0, false), "Adj2",
                    0.0, 100000.0, adjustValue, targetShape, false);
                handle.SetDefaultValue(50000.0);
                me.targetShape.GetPresetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                // Handles are reached by index, so index 0 must stay adj1 and index 1 must stay
                // adj2.
                me.targetShape.GetPresetGeometry().GetAdjustHandles().GetHandle(0).GetThumb().GetAnchor().SetPosition(new ShapePoint(this.horizontalCenter / 12700.0, me.radiusY / 12700.0, false));
                me.targetShape.GetPresetGeometry().GetAdjustHandles().GetHandle(1).GetThumb().GetAnchor().SetPosition(new ShapePoint(this.right / 12700.0, me.centerY / 12700.0, false));
            }

            PathGeometry geometry;
            PathFigure outLineGeometry = PathBuilder.CreateFigure();
            // Loaded adjust values are dropped once the handles have been seeded, so that a later
            // rebuild reads the live handle values instead.
            me.targetShape.GetPresetGeometry().SetAdjustValues(null);
            ShapePoint arcPoint;

            PathSegmentGroup[] myPathGeometries = new PathSegmentGroup[2];

            // The first group is fill only and is closed. The second group below repeats the same
            // path as an open outline, so that no stroke is drawn across the open side.
            geometry = new PathGeometry();
            outLineGeometry = PathBuilder.CreateFigure();
            PathSegmentGroup newPathGeometry = new PathSegmentGroup(false,
                SegmentKind.Fill);
            arcPoint = PathBuilder.MoveTo(outLineGeometry, this.left, this.top, geometry, out
                outLineGeometry);
            arcPoint = PathBuilder.ArcTo(outLineGeometry, this.halfWidth, me.radiusY, this.threeQuarterAngle, this.quarterAngle, arcPoint);
            arcPoint = PathBuilder.LineTo(outLineGeometry, this.horizontalCenter, me.upperY);
            // The two -5400000 sweeps turn through 90 degrees each in the opposite direction,
            // which forms the point at centerY.
            arcPoint = PathBuilder.ArcTo(outLineGeometry, this.halfWidth, me.radiusY, this.halfAngle, -5400000.0,
                arcPoint);
            arcPoint = PathBuilder.ArcTo(outLineGeometry, this.halfWidth, me.radiusY, this.threeQuarterAngle, -5400000.0,
                arcPoint);
            arcPoint = PathBuilder.LineTo(outLineGeometry, this.horizontalCenter, me.lowerY);
            arcPoint = PathBuilder.ArcTo(outLineGeometry, this.halfWidth, me.radiusY, 0.0, this.quarterAngle, arcPoint);
            PathBuilder.Close(outLineGeometry);// Close the path.

            geometry.Figures.Add(outLineGeometry);

            newPathGeometry.GetGeometries().Add(geometry);
            myPathGeometries[0] = newPathGeometry;

            geometry = new PathGeometry();
            outLineGeometry = PathBuilder.CreateFigure();
            newPathGeometry = new PathSegmentGroup(true, SegmentKind.NoFill);
            arcPoint = PathBuilder.MoveTo(outLineGeometry, this.left, this.top, geometry, out
                outLineGeometry);
            arcPoint = PathBuilder.ArcTo(outLineGeometry, this.halfWidth, me.radiusY, this.threeQuarterAngle, this.quarterAngle, arcPoint);
            arcPoint = PathBuilder.LineTo(outLineGeometry, this.horizontalCenter, me.upperY);
            arcPoint = PathBuilder.ArcTo(outLineGeometry, this.halfWidth, me.radiusY, this.halfAngle, -5400000.0,
                arcPoint);
            arcPoint = PathBuilder.ArcTo(outLineGeometry, this.halfWidth, me.radiusY, this.threeQuarterAngle, -5400000.0,
                arcPoint);
            arcPoint = PathBuilder.LineTo(outLineGeometry, this.horizontalCenter, me.lowerY);
            arcPoint = PathBuilder.ArcTo(outLineGeometry, this.halfWidth, me.radiusY, 0.0, this.quarterAngle, arcPoint);

            geometry.Figures.Add(outLineGeometry);

            newPathGeometry.GetGeometries().Add(geometry);
            myPathGeometries[1] = newPathGeometry;

            geometry = new PathGeometry();

            me.targetShape.GetPresetGeometry().SetPathGroups(myPathGeometries);
        }
    }
}
