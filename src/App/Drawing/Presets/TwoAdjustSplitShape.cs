using System.Windows.Media;
using ᜀ;

namespace App.Drawing.Presets
{
    internal partial class TwoAdjustSplitShape : PresetShapeBase
        {
            /// <summary>
            /// A rectangle with two diagonally opposite rounded corners: adj1 rounds the top-left
            /// and bottom-right corners and adj2 rounds the top-right and bottom-left corners.
            /// </summary>
            public TwoAdjustSplitShape(NorvoZo.Drawing.Shape shape)
            {
                targetShape = shape;
                targetShape.GetPresetGeometry().GetAdjustHandles().Clear();
                this.adj1 = GeometryMath.Value(16667.0);
                // adj2 defaults to zero, which means the second pair of corners begins square.
                this.adj2 = GeometryMath.Value(0.0);
            base.Initialize(targetShape);
            }
            internal override void BuildGeometry()
            {
            base.CalculateGuides(targetShape);
            var me = this;

            // Both values are limited to half of the short side, so that the corners on any one
            // edge can never cross.
            adjust1 = GeometryMath.Pin(0.0, me.adj1, 50000.0);
            me.adjust2 = GeometryMath.Pin(0.0, me.adj2, 50000.0);
            me.cornerSize1 = GeometryMath.MulDiv(this.shortSide, adjust1, 100000.0);
            me.lowerY1 = GeometryMath.AddSubtract(this.bottom, 0, me.cornerSize1);
            me.cornerSize2 = GeometryMath.MulDiv(this.shortSide, me.adjust2, 100000.0);
            me.cornerStartX2 = GeometryMath.AddSubtract(this.right, 0, me.cornerSize2);
            me.lowerY2 = GeometryMath.AddSubtract(this.bottom, 0, me.cornerSize2);
            me.inset1 = GeometryMath.MulDiv(me.cornerSize1, 29289.0, 100000.0);
            me.inset2 = GeometryMath.MulDiv(me.cornerSize2, 29289.0, 100000.0);
            // If insetDelta is positive the larger inset is chosen, which keeps the text rectangle
            // clear of both corner pairs. For insets of 5 and 3, inset becomes 5.
            me.insetDelta = GeometryMath.AddSubtract(me.inset1, 0, me.inset2);
            me.inset = GeometryMath.Conditional(me.insetDelta, me.inset1, me.inset2);
            me.innerRight = GeometryMath.AddSubtract(this.right, 0.0, me.inset);
            me.innerBottom = GeometryMath.AddSubtract(this.bottom, 0, me.inset);

            if (me.targetShape.GetPresetGeometry().GetAdjustHandles().Count == 0)
            {
                var adjustValue = me.targetShape.GetPresetGeometry().GetAdjustValues() != null && me.targetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj1")
                    ? me.adj1
                    : 16667.0;
                // The adj1 handle is placed where the top-left arc ends, measured from left = 0,
                // while the adj2 handle is measured in from the right edge.
                ShapeAdjustment handle = new AdjustHandle2(new ShapePoint(me.cornerSize1 / 12700.0, this.top / 12700.0, false), "Adj1",
                    0.0, 50000.0, adjustValue, targetShape, false);
                handle.SetDefaultValue(16667.0);
                me.targetShape.GetPresetGeometry().GetAdjustHandles().Add(handle);

                adjustValue = me.targetShape.GetPresetGeometry().GetAdjustValues() != null && me.targetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj2")
                    ? me.adj2
                    : 0.0;
                handle = new AdjustHandle2(new ShapePoint(me.cornerStartX2 / 12700.0, this.top / 12700.0, false), "Adj2",
                    0.0, 50000.0, adjustValue, targetShape, true);
                handle.SetDefaultValue(0.0);
                me.targetShape.GetPresetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                // The indices match the order in which the handles were created above: 0 is adj1
                // and 1 is adj2.
                me.targetShape.GetPresetGeometry().GetAdjustHandles().GetHandle(0).GetThumb().GetAnchor().SetPosition(
                    new ShapePoint(me.cornerSize1 / 12700.0, this.top / 12700.0, false));
                me.targetShape.GetPresetGeometry().GetAdjustHandles().GetHandle(1).GetThumb().GetAnchor().SetPosition(
                    new ShapePoint(me.cornerStartX2 / 12700.0, this.top / 12700.0, false));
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
                // The path begins after the top-left arc and goes clockwise. Each ArcTo sweeps 90
                // degrees from the angle of the edge it is leaving.
                arcPoint = PathBuilder.MoveTo(outLineGeometry, me.cornerSize1, this.top, geometry, out
                    outLineGeometry);
                arcPoint = PathBuilder.LineTo(outLineGeometry, me.cornerStartX2, this.top);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, me.cornerSize2, me.cornerSize2, this.threeQuarterAngle, this.quarterAngle,
                    arcPoint);
                arcPoint = PathBuilder.LineTo(outLineGeometry, this.right, me.lowerY1);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, me.cornerSize1, me.cornerSize1, 0.0, this.quarterAngle,
                    arcPoint);
                // The bottom-left corner uses cornerSize2, which pairs it with the top-right
                // corner.
                arcPoint = PathBuilder.LineTo(outLineGeometry, me.cornerSize2, this.bottom);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, me.cornerSize2, me.cornerSize2, this.quarterAngle, this.quarterAngle,
                    arcPoint);
                arcPoint = PathBuilder.LineTo(outLineGeometry, this.left, me.cornerSize1);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, me.cornerSize1, me.cornerSize1, this.halfAngle, this.quarterAngle,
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
