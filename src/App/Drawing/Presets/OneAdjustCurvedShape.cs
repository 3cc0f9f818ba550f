/*
 * Builds a curved outline driven by one adjust value. The constructor clears the wrapped shape's
 * adjust handles, seeds adj with 8333 and passes the shape to base.Initialize. BuildGeometry calls
 * CalculateGuides before reading the base edges, sizes and angles, derives the arc radius, creates
 * or moves the single drag handle, and stores two path groups on the preset geometry. The first
 * group is a closed, filled figure; the second traces the same arcs and line without closing and
 * uses NoFill.
 */
using System.Windows;
using System.Windows.Media;
using ᜀ;

namespace App.Drawing.Presets
    {
    internal partial class OneAdjustCurvedShape : PresetShapeBase
        {
            public OneAdjustCurvedShape(NorvoZo.Drawing.Shape shape)
            {
                targetShape = shape;
                // Clearing here makes the first BuildGeometry call take the Count == 0 branch, so
                // it creates a fresh handle instead of moving an existing one.
                targetShape.GetPresetGeometry().GetAdjustHandles().Clear();
                
                // Set before base.Initialize so that call runs with adj already holding the
                // default.
                this.adj = GeometryMath.Value(8333.0);
                base.Initialize(targetShape);
            }
            internal override void BuildGeometry()
            {
                base.CalculateGuides(targetShape);
                var me = this;
                // Upper bound for the adjust, taking MulDiv as a×b÷c: a shape 200 tall with
                // shortSide 100 gives 50000×200÷100 = 100000, so taller shapes allow a larger
                // adjust.
                maxAdjust = GeometryMath.MulDiv(50000.0, this.height, this.shortSide);
                me.adjust = GeometryMath.Pin(0.0, me.adj, maxAdjust);
                // Vertical radius of both arcs: shortSide 100 and adjust 8333 give 100×8333÷100000
                // ≈ 8.33, so lowerY, where the lower arc starts, is bottom − 8.33.
                me.radiusY = GeometryMath.MulDiv(this.shortSide, me.adjust, 100000.0);
                me.lowerY = GeometryMath.AddSubtract(this.bottom, 0.0, me.radiusY);
                me.arcDx = GeometryMath.Cos(this.width, 2700000.0);
                me.arcDy = GeometryMath.Sin(me.radiusY, 2700000.0);
                me.innerLeft = GeometryMath.AddSubtract(this.left, me.arcDx, 0.0);
                me.innerTop = GeometryMath.AddSubtract(me.radiusY, 0.0, me.arcDy);
                me.innerBottom = GeometryMath.AddSubtract(this.bottom, me.arcDy, me.radiusY);

                // The constructor emptied the handle list, so the first build creates the handle
                // here and later builds only move its anchor to the new radius.
                if (me.targetShape.GetPresetGeometry().GetAdjustHandles().Count == 0)
                    {
                        // A stored "adj" entry means adj carries a loaded value; otherwise the
                        // handle starts at 8333. This read must come before SetAdjustValues(null)
                        // below, which drops those values.
                        var adjustValue = me.targetShape.GetPresetGeometry().GetAdjustValues() != null && me.targetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj")
                            ? me.adj
                            : 8333.0;
                        // The anchor sits on the right edge, radiusY down, divided by 12700 into
                        // the units the anchor takes. Its range 0..maxAdjust matches the pin
                        // above.
                        ShapeAdjustment handle = new AngleAdjustHandle(new ShapePoint(this.right / 12700.0, me.radiusY / 12700.0, false), "Adj",
                            0.0, maxAdjust, adjustValue, targetShape, false);
                        handle.SetDefaultValue(8333.0);
                        me.targetShape.GetPresetGeometry().GetAdjustHandles().Add(handle);
                    }
                    else
                    {
                        me.targetShape.GetPresetGeometry().GetAdjustHandles().GetHandle(0).GetThumb().GetAnchor().SetPosition(
                            new ShapePoint(this.right / 12700.0,
                            me.radiusY / 12700.0, false));
                    }

                    // Done only after the handle block has read the loaded values.
                    me.targetShape.GetPresetGeometry().SetAdjustValues(null);

                PathGeometry geometry;
                PathFigure outLineGeometry = PathBuilder.CreateFigure();
                ShapePoint arcPoint;

                PathSegmentGroup[] myPathGeometries = new PathSegmentGroup[2];

                geometry = new PathGeometry();
                outLineGeometry = PathBuilder.CreateFigure();
                PathSegmentGroup newPathGeometry = new PathSegmentGroup(false,
                    SegmentKind.Fill);
                // Filled figure: from the top-left corner, an arc with width and radiusY as radii,
                // a straight drop on the right edge to lowerY, a second arc, and then Close.
                arcPoint = PathBuilder.MoveTo(outLineGeometry, this.left, this.top, geometry, out
                    outLineGeometry);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, this.width, me.radiusY, this.threeQuarterAngle, this.quarterAngle, arcPoint);
                arcPoint = PathBuilder.LineTo(outLineGeometry, this.right, me.lowerY);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, this.width, me.radiusY, 0.0, this.quarterAngle, arcPoint);
                PathBuilder.Close(outLineGeometry);// Close the path.

                geometry.Figures.Add(outLineGeometry);

                newPathGeometry.GetGeometries().Add(geometry);
                myPathGeometries[0] = newPathGeometry;

                geometry = new PathGeometry();
                outLineGeometry = PathBuilder.CreateFigure();
                // Repeats the same moves with NoFill and without Close, so this copy stays an open
                // curve.
                newPathGeometry = new PathSegmentGroup(true, SegmentKind.NoFill);
                arcPoint = PathBuilder.MoveTo(outLineGeometry, this.left, this.top, geometry, out
                    outLineGeometry);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, this.width, me.radiusY, this.threeQuarterAngle, this.quarterAngle, arcPoint);
                arcPoint = PathBuilder.LineTo(outLineGeometry, this.right, me.lowerY);
                arcPoint = PathBuilder.ArcTo(outLineGeometry, this.width, me.radiusY, 0.0, this.quarterAngle, arcPoint);

                geometry.Figures.Add(outLineGeometry);

                newPathGeometry.GetGeometries().Add(geometry);
                myPathGeometries[1] = newPathGeometry;

                geometry = new PathGeometry();

                // Hands both groups to the preset geometry, with the filled one at index 0.
                me.targetShape.GetPresetGeometry().SetPathGroups(myPathGeometries);
            }
        }
    }
