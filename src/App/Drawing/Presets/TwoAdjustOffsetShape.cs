using System.Windows.Media;
using ᜀ;

namespace App.Drawing.Presets
{
    internal partial class TwoAdjustOffsetShape : PresetShapeBase
        {
            /// <summary>
            /// A rectangle whose top-left and top-right corners are rounded by adj1 and whose
            /// bottom corners are rounded by adj2.
            /// </summary>
            public TwoAdjustOffsetShape(NorvoZo.Drawing.Shape shape)
            {
                targetShape = shape;
                targetShape.GetPresetGeometry().GetAdjustHandles().Clear();
    
                this.adj1 = GeometryMath.Value(16667.0);
                this.adj2 = GeometryMath.Value(0.0);
            base.Initialize(targetShape);
            }
            internal override void BuildGeometry()
            {
            base.CalculateGuides(targetShape);
            var me = this;
            // Each value is limited to 50000, that is, half of the short side, so that two corners
            // on the same edge cannot overlap.
            adjust1 = GeometryMath.Pin(0.0, me.adj1, 50000.0);
            me.adjust2 = GeometryMath.Pin(0.0, me.adj2, 50000.0);
            me.topCornerSize = GeometryMath.MulDiv(this.shortSide, adjust1, 100000.0);
            me.topRightX = GeometryMath.AddSubtract(this.right, 0, me.topCornerSize);
            me.bottomCornerSize = GeometryMath.MulDiv(this.shortSide, me.adjust2, 100000.0);
            me.bottomRightX = GeometryMath.AddSubtract(this.right, 0, me.bottomCornerSize);
            me.bottomCornerY = GeometryMath.AddSubtract(this.bottom, 0, me.bottomCornerSize);
            // When the top corners are larger, the top inset sets the left and right text margin,
            // and otherwise the bottom inset does. For top 20 and bottom 10, innerLeft = 20 *
            // 0.29289, which is about 5.86.
            me.cornerDelta = GeometryMath.AddSubtract(me.topCornerSize, 0, me.bottomCornerSize);
            me.topInset = GeometryMath.MulDiv(me.topCornerSize, 29289.0, 100000.0);
            me.bottomInset = GeometryMath.MulDiv(me.bottomCornerSize, 29289.0, 100000.0);
            me.innerLeft = GeometryMath.Conditional(me.cornerDelta, me.topInset, me.bottomInset);
            me.innerRight = GeometryMath.AddSubtract(this.right, 0, me.innerLeft);
            me.innerBottom = GeometryMath.AddSubtract(this.bottom, 0, me.bottomInset);

            if (me.targetShape.GetPresetGeometry().GetAdjustHandles().Count == 0)
            {
                var adjustValue = me.targetShape.GetPresetGeometry().GetAdjustValues() != null && me.targetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj1")
                    ? me.adj1
                    : 16667.0;
                // The adj1 handle sits where the top-right arc begins, and the adj2 handle sits on
                // the bottom edge where the bottom-left arc ends.
                ShapeAdjustment handle = new AdjustHandle2(new ShapePoint(me.topRightX / 12700.0, this.top / 12700.0, false), "Adj1",
                    0.0, 50000.0, adjustValue, targetShape, true);
                handle.SetDefaultValue(16667.0);
                me.targetShape.GetPresetGeometry().GetAdjustHandles().Add(handle);

                adjustValue = me.targetShape.GetPresetGeometry().GetAdjustValues() != null && me.targetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj2")
                    ? me.adj2
                    : 0.0;
                handle = new AdjustHandle2(new ShapePoint(me.bottomCornerSize / 12700.0, this.bottom / 12700.0, false), "Adj2",
                    0.0, 50000.0, adjustValue, targetShape, false);
                handle.SetDefaultValue(0.0);
                me.targetShape.GetPresetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                // Handle 0 follows the top corners and handle 1 follows the bottom corners, in the
                // same order as at creation.
                me.targetShape.GetPresetGeometry().GetAdjustHandles().GetHandle(0).GetThumb().GetAnchor().SetPosition(
                    new ShapePoint(me.topRightX / 12700.0, this.top / 12700.0, false));
                me.targetShape.GetPresetGeometry().GetAdjustHandles().GetHandle(1).GetThumb().GetAnchor().SetPosition(
                    new ShapePoint(me.bottomCornerSize / 12700.0, this.bottom / 12700.0, false));
            }

                me.targetShape.GetPresetGeometry().SetAdjustValues(null);

                PathGeometry geometry;
                PathFigure outLineGeometry = PathBuilder.CreateFigure();
                ShapePoint arcPoint;

                PathSegmentGroup[] myPathGeometries = new PathSegmentGroup[1];

                geometry = new PathGeometry();
                outLineGeometry = PathBuilder.CreateFigure();

                PathSegmentGroup newPathGeometry = new PathSegmentGroup(true,
                    SegmentKind.Fill);
                // The figure starts just after the top-left arc so that Close finishes that arc
                // back to the starting point.
                arcPoint = PathBuilder.MoveTo(outLineGeometry, me.topCornerSize, this.top, geometry, out
                    outLineGeometry);
                arcPoint = PathBuilder.LineTo(outLineGeometry, me.topRightX, this.top);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, me.topCornerSize, me.topCornerSize, this.threeQuarterAngle, this.quarterAngle,
                    arcPoint);
                arcPoint = PathBuilder.LineTo(outLineGeometry, this.right, me.bottomCornerY);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, me.bottomCornerSize, me.bottomCornerSize, 0.0, this.quarterAngle,
                    arcPoint);
                // The bottom-left corner reuses bottomCornerSize, so both bottom corners always
                // match.
                arcPoint = PathBuilder.LineTo(outLineGeometry, me.bottomCornerSize, this.bottom);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, me.bottomCornerSize, me.bottomCornerSize, this.quarterAngle, this.quarterAngle,
                    arcPoint);
                arcPoint = PathBuilder.LineTo(outLineGeometry, this.left, me.topCornerSize);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, me.topCornerSize, me.topCornerSize, this.halfAngle, this.quarterAngle,
                    arcPoint);
            PathBuilder.Close(outLineGeometry);// Close the path.

                geometry.Figures.Add(outLineGeometry);

                newPathGeometry.GetGeometries().Add(geometry);
                myPathGeometries[0] = newPathGeometry;

                geometry = new PathGeometry();

                me.targetShape.GetPresetGeometry().SetPathGroups(myPathGeometries);
            }
        }
    }
