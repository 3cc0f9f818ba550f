/*
 * Builds a ribbon outline with a centre panel, curled fold ends and notched tails from two adjust
 * values: adj1 sets band depth and curl size from the height, adj2 the centre panel width from the
 * width. BuildGeometry computes guides, derives coordinates into the instance fields, creates or
 * repositions two adjust handles, and then fills three stroke groups. Those groups are the
 * outline, the two fold pieces drawn with DarkenLess, and a copy of the outline plus fold lines
 * with kind None. The constructor sets the defaults before calling LoadAdjustValues.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal class TripleFigureShape : PresetShapeBase
    {
        /// <summary>
        /// Guide values written by BuildGeometry on every call and read only within it.
        /// </summary>
        private double adjust1Pinned;
        private double adjust2Pinned;
        private double tailNotchX;
        private double centerHalfWidth;
        private double centerLeft;
        private double centerRight;
        private double innerLeft;
        private double innerRight;
        private double foldLeft;
        private double foldRight;
        private double foldLeftArc;
        private double foldRightArc;
        private double halfBandOffset;
        private double bandOffset;
        private double wingTop;
        private double notchY;
        private double curlRadius;
        private double curlY;
        private double foldBottom;

        public TripleFigureShape(Shape shape)
        {
            CurrentShape = shape;
            CurrentShape.GetGeometry().GetAdjustHandles().Clear();
            // These defaults reappear below as handle defaults and as fallbacks when a key is
            // missing, so they must change together.
            Adjust1 = GeometryMath.Constant(16667);
            Adjust2 = GeometryMath.Constant(50000);
            LoadAdjustValues(CurrentShape);
        }

        internal override void BuildGeometry()
        {
            CalculateGuides(CurrentShape);

            // The clamp ranges, adj1 in 0..33333 and adj2 in 25000..75000, are the same ranges
            // given to the Adj1 and Adj2 handles below.
            adjust1Pinned = GeometryMath.Pin(0, Adjust1, 33333);
            adjust2Pinned = GeometryMath.Pin(25000, Adjust2, 75000);
            tailNotchX = GeometryMath.AddSubtract(Right, 0, WidthDiv8);
            // Taking MulDiv as a*b/c and AddSubtract as a+b-c, the defaults with Width 320000 and
            // Height 120000 give centerHalfWidth 80000, placing centerLeft and centerRight 80000
            // either side of HorizontalCenter. They also give bandOffset 20000.4, halfBandOffset
            // 10000.2, curlRadius 5000.1 and foldBottom 15000.3, with wingTop 20000.4 above
            // Bottom.
            centerHalfWidth = GeometryMath.MulDiv(Width, adjust2Pinned, 200000);
            centerLeft = GeometryMath.AddSubtract(HorizontalCenter, 0, centerHalfWidth);
            centerRight = GeometryMath.AddSubtract(HorizontalCenter, centerHalfWidth, 0);
            // innerLeft and innerRight step inward from the panel edges by WidthDiv32, the
            // horizontal radius every ArcTo below uses, and foldLeft and foldRight step inward by
            // WidthDiv8.
            innerLeft = GeometryMath.AddSubtract(centerLeft, WidthDiv32, 0);
            innerRight = GeometryMath.AddSubtract(centerRight, 0, WidthDiv32);
            foldLeft = GeometryMath.AddSubtract(centerLeft, WidthDiv8, 0);
            foldRight = GeometryMath.AddSubtract(centerRight, 0, WidthDiv8);
            // Sits one curl radius back outward from the fold line, where the top edge stops and
            // its first arc begins.
            foldLeftArc = GeometryMath.AddSubtract(foldLeft, 0, WidthDiv32);
            foldRightArc = GeometryMath.AddSubtract(foldRight, WidthDiv32, 0);
            halfBandOffset = GeometryMath.MulDiv(Height, adjust1Pinned, 200000);
            bandOffset = GeometryMath.MulDiv(Height, adjust1Pinned, 100000);
            wingTop = GeometryMath.AddSubtract(Bottom, 0, bandOffset);
            // notchY is half of wingTop itself; the right notch point is measured in from Right,
            // while the left notch point uses WidthDiv8 as its x.
            notchY = GeometryMath.MulDiv(wingTop, 1, 2);
            curlRadius = GeometryMath.MulDiv(Height, adjust1Pinned, 400000);
            curlY = GeometryMath.AddSubtract(Bottom, 0, curlRadius);
            foldBottom = GeometryMath.AddSubtract(bandOffset, 0, curlRadius);

            ShapeAdjustment handle;
            double value;
            // Handles are created only while the collection is empty; later builds take the else
            // branch and move markers by index, so the order Adj1 then Adj2 must be kept.
            if (CurrentShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Uses the loaded Adjust1 only if saved values exist and contain adj1, otherwise
                // 16667; marker coordinates are divided by 12700.
                value = CurrentShape.GetGeometry().GetAdjustValues() != null && CurrentShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? Adjust1 : 16667;
                handle = new AngleAdjustHandle(new ShapePoint(HorizontalCenter / 12700, bandOffset / 12700, false), "Adj1", 0, 33333, value, CurrentShape, false);
                handle.SetDefaultValue(16667);
                CurrentShape.GetGeometry().GetAdjustHandles().Add(handle);

                value = CurrentShape.GetGeometry().GetAdjustValues() != null && CurrentShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? Adjust2 : 50000;
                handle = new AdjustHandle2(new ShapePoint(centerLeft / 12700, Top / 12700, false), "Adj2", 25000, 75000, value, CurrentShape, true);
                handle.SetDefaultValue(50000);
                CurrentShape.GetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                CurrentShape.GetGeometry().GetAdjustHandles().GetItem(0).GetHandleShape().GetMarker().SetPosition(new ShapePoint(HorizontalCenter / 12700, bandOffset / 12700, false));
                CurrentShape.GetGeometry().GetAdjustHandles().GetItem(1).GetHandleShape().GetMarker().SetPosition(new ShapePoint(centerLeft / 12700, Top / 12700, false));
            }

            // Cleared once handles exist, so if they are ever recreated for this geometry the null
            // tests above fall back to the defaults.
            CurrentShape.GetGeometry().SetAdjustValues(null);

            ShapePoint point;
            PathFigure pf;
            PathSegmentGroup st;
            // Three groups filled in order: ps[0] the outline, ps[1] the two fold pieces, ps[2]
            // the outline again with four open fold lines.
            PathSegmentGroup[] ps = new PathSegmentGroup[3];
            PathGeometry pathGeo = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            st = new PathSegmentGroup(false, SegmentKind.Normal);
            // Each ArcTo takes the point returned by the previous call as its start and returns
            // its end, so reordering these calls shifts every segment that follows.
            point = PathBuilder.MoveTo(pf, Left, Top, pathGeo, out pf);
            point = PathBuilder.LineTo(pf, foldLeftArc, Top);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, ThreeQuarterAngle, HalfAngle, point);
            point = PathBuilder.LineTo(pf, innerLeft, halfBandOffset);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, ThreeQuarterAngle, -10800000, point);
            point = PathBuilder.LineTo(pf, innerRight, bandOffset);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, QuarterAngle, -10800000, point);
            point = PathBuilder.LineTo(pf, foldRightArc, halfBandOffset);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, QuarterAngle, HalfAngle, point);
            point = PathBuilder.LineTo(pf, Right, Top);
            // Right tail: from the top right corner in to the notch at tailNotchX and back out to
            // wingTop.
            point = PathBuilder.LineTo(pf, tailNotchX, notchY);
            point = PathBuilder.LineTo(pf, Right, wingTop);
            point = PathBuilder.LineTo(pf, centerRight, wingTop);
            // Centre panel bottom: down to curlY, a quarter arc, along Bottom, and a second arc
            // back toward the left panel edge.
            point = PathBuilder.LineTo(pf, centerRight, curlY);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, 0, QuarterAngle, point);
            point = PathBuilder.LineTo(pf, innerLeft, Bottom);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, QuarterAngle, QuarterAngle, point);
            point = PathBuilder.LineTo(pf, centerLeft, wingTop);
            point = PathBuilder.LineTo(pf, Left, wingTop);
            point = PathBuilder.LineTo(pf, WidthDiv8, notchY);
            PathBuilder.Close(pf);
            pathGeo.Figures.Add(pf);
            st.GetGeometries().Add(pathGeo);
            ps[0] = st;
            pathGeo = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            st = new PathSegmentGroup(false, SegmentKind.DarkenLess);
            // Left fold piece: starts on the fold line at curlRadius, arcs into the inner edge at
            // halfBandOffset, and returns to the fold line at bandOffset before closing.
            point = PathBuilder.MoveTo(pf, foldLeft, curlRadius, pathGeo, out pf);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, 0, QuarterAngle, point);
            point = PathBuilder.LineTo(pf, innerLeft, halfBandOffset);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, ThreeQuarterAngle, -10800000, point);
            point = PathBuilder.LineTo(pf, foldLeft, bandOffset);
            PathBuilder.Close(pf);
            // The right fold piece is a second sub-path started by MoveTo after the first is
            // closed; both go into the same PathGeometry and group.
            point = PathBuilder.MoveTo(pf, foldRight, curlRadius, pathGeo, out pf);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, HalfAngle, -5400000, point);
            point = PathBuilder.LineTo(pf, innerRight, halfBandOffset);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, ThreeQuarterAngle, HalfAngle, point);
            point = PathBuilder.LineTo(pf, foldRight, bandOffset);
            PathBuilder.Close(pf);
            pathGeo.Figures.Add(pf);
            st.GetGeometries().Add(pathGeo);
            ps[1] = st;
            pathGeo = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            st = new PathSegmentGroup(true, SegmentKind.None);
            // Repeats the ps[0] outline step for step, so any change to that outline must be
            // copied here.
            point = PathBuilder.MoveTo(pf, Left, Top, pathGeo, out pf);
            point = PathBuilder.LineTo(pf, foldLeftArc, Top);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, ThreeQuarterAngle, HalfAngle, point);
            point = PathBuilder.LineTo(pf, innerLeft, halfBandOffset);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, ThreeQuarterAngle, -10800000, point);
            point = PathBuilder.LineTo(pf, innerRight, bandOffset);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, QuarterAngle, -10800000, point);
            point = PathBuilder.LineTo(pf, foldRightArc, halfBandOffset);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, QuarterAngle, HalfAngle, point);
            point = PathBuilder.LineTo(pf, Right, Top);
            point = PathBuilder.LineTo(pf, tailNotchX, notchY);
            point = PathBuilder.LineTo(pf, Right, wingTop);
            point = PathBuilder.LineTo(pf, centerRight, wingTop);
            point = PathBuilder.LineTo(pf, centerRight, curlY);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, 0, QuarterAngle, point);
            point = PathBuilder.LineTo(pf, innerLeft, Bottom);
            point = PathBuilder.ArcTo(pf, WidthDiv32, curlRadius, QuarterAngle, QuarterAngle, point);
            point = PathBuilder.LineTo(pf, centerLeft, wingTop);
            point = PathBuilder.LineTo(pf, Left, wingTop);
            point = PathBuilder.LineTo(pf, WidthDiv8, notchY);
            PathBuilder.Close(pf);
            // Four open segments with no Close: the two fold lines between curlRadius and
            // bandOffset, and the centre panel sides between wingTop and foldBottom.
            point = PathBuilder.MoveTo(pf, foldLeft, curlRadius, pathGeo, out pf);
            point = PathBuilder.LineTo(pf, foldLeft, bandOffset);
            point = PathBuilder.MoveTo(pf, foldRight, bandOffset, pathGeo, out pf);
            point = PathBuilder.LineTo(pf, foldRight, curlRadius);
            point = PathBuilder.MoveTo(pf, centerLeft, wingTop, pathGeo, out pf);
            point = PathBuilder.LineTo(pf, centerLeft, foldBottom);
            point = PathBuilder.MoveTo(pf, centerRight, foldBottom, pathGeo, out pf);
            point = PathBuilder.LineTo(pf, centerRight, wingTop);
            pathGeo.Figures.Add(pf);
            st.GetGeometries().Add(pathGeo);
            ps[2] = st;
            pathGeo = new PathGeometry();
            // Installs all three groups at once; each slot of ps is filled above before this call.
            CurrentShape.GetGeometry().SetPathStrokes(ps);
        }
    }
}
