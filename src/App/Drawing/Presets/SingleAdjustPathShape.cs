/*
 * Builds a rectangle whose top-right corner is rounded by one adjust value. The constructor clears
 * the adjust handles and seeds adj with 16667. BuildGeometry calls CalculateGuides first and then
 * pins adj and turns it into a corner radius from shortSide. It also places or moves the single
 * drag handle on the top edge and stores one closed, filled path group.
 */
using System.Windows.Media;
using ᜀ;

namespace App.Drawing.Presets
{
    internal partial class SingleAdjustPathShape : PresetShapeBase
        {
            public SingleAdjustPathShape(NorvoZo.Drawing.Shape shape)
            {
                targetShape = shape;
                // Makes the first build create the handle rather than reposition an existing one.
                targetShape.GetPresetGeometry().GetAdjustHandles().Clear();

                this.adj = GeometryMath.Value(16667.0);

            base.Initialize(targetShape);
            }
            internal override void BuildGeometry()
            {
            base.CalculateGuides(targetShape);
            var me = this;
            // The 0..50000 range keeps the radius at most half of shortSide: shortSide 100 gives
            // at most 100×50000÷100000 = 50.
            adjust = GeometryMath.Pin(0.0, me.adj, 50000.0);
            // With shortSide 100 and adj 16667, cornerSize = 100×16667÷100000 ≈ 16.67. With right
            // at 200, the arc then starts at cornerStartX ≈ 183.33.
            me.cornerSize = GeometryMath.MulDiv(this.shortSide, adjust, 100000.0);
            me.cornerStartX = GeometryMath.AddSubtract(this.right, 0, me.cornerSize);
            me.cornerInset = GeometryMath.MulDiv(me.cornerSize, 29289.0, 100000.0);
            me.innerRight = GeometryMath.AddSubtract(this.right, 0.0, me.cornerInset);

            if (me.targetShape.GetPresetGeometry().GetAdjustHandles().Count == 0)
            {
                // Uses the loaded adj only when the adjust values carry an "adj" key, and reads
                // them before they are nulled below.
                var adjustValue = me.targetShape.GetPresetGeometry().GetAdjustValues() != null && me.targetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj")
                    ? me.adj
                    : 16667.0;
                // The anchor is where the top edge meets the corner arc, scaled by 1/12700, so it
                // follows the arc start as adj changes.
                ShapeAdjustment handle = new AdjustHandle2(new ShapePoint(me.cornerStartX / 12700.0, this.top / 12700.0, false), "Adj",
                    0.0, 50000.0, adjustValue, targetShape, true);
                handle.SetDefaultValue(16667.0);
                me.targetShape.GetPresetGeometry().GetAdjustHandles().Add(handle);
            }
                else
                {
                    me.targetShape.GetPresetGeometry().GetAdjustHandles().GetHandle(0).GetThumb().GetAnchor().SetPosition(
                        new ShapePoint(me.cornerStartX / 12700.0, this.top / 12700.0, false));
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
                arcPoint = PathBuilder.MoveTo(outLineGeometry, this.left, this.top, geometry, out
                    outLineGeometry);
                // Straight top edge to the arc start, then an arc of radius cornerSize around the
                // top-right corner, then straight right and bottom edges, and Close returns to the
                // start.
                arcPoint = PathBuilder.LineTo(outLineGeometry, me.cornerStartX, this.top);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, me.cornerSize, me.cornerSize, this.threeQuarterAngle, this.quarterAngle,
                    arcPoint);
                arcPoint = PathBuilder.LineTo(outLineGeometry, this.right, this.bottom);
                arcPoint = PathBuilder.LineTo(outLineGeometry, this.left, this.bottom);
                PathBuilder.Close(outLineGeometry);// Close the path.

                geometry.Figures.Add(outLineGeometry);

                newPathGeometry.GetGeometries().Add(geometry);
                myPathGeometries[0] = newPathGeometry;

                geometry = new PathGeometry();

                me.targetShape.GetPresetGeometry().SetPathGroups(myPathGeometries);
            }
        }
    }
