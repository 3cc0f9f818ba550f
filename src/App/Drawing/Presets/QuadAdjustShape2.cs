/*
 * Builds a four-way arrow preset with a central box: four adjust values set the shaft width,
 * arrowhead width, arrowhead length and box size, each clamped against the ones before it.
 * BuildGeometry computes guides, derives coordinates into the instance fields, creates or
 * repositions four adjust handles at those coordinates, and traces one closed outline that becomes
 * the shape's only stroke group. The constructor assigns default adjust values before calling
 * LoadAdjustValues on the shape.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal class QuadAdjustShape2 : PresetShapeBase
    {
        /// <summary>
        /// Guide values written by BuildGeometry on every call and read only within it, so they
        /// hold nothing meaningful before the first build.
        /// </summary>
        private double adjust2Pinned;
        private double maxAdjust1;
        private double adjust1Pinned;
        private double maxAdjust3;
        private double adjust3Pinned;
        private double doubledAdjust3;
        private double maxAdjust4;
        private double adjust4Pinned;
        private double headHalfWidth;
        private double shaftHalfWidth;
        private double arrowheadLength;
        private double boxHalfWidth;
        private double boxHalfHeight;
        private double rightHeadX;
        private double boxLeft;
        private double boxRight;
        private double headLeft;
        private double headRight;
        private double shaftLeft;
        private double shaftRight;
        private double bottomHeadY;
        private double boxTop;
        private double boxBottom;
        private double headTop;
        private double headBottom;
        private double shaftTop;
        private double shaftBottom;

        public QuadAdjustShape2(Shape shape)
        {
            CurrentShape = shape;
            CurrentShape.GetGeometry().GetAdjustHandles().Clear();
            // The same default numbers reappear below as handle defaults and as fallbacks when a
            // key is absent, so a change here must be made in all three places.
            Adjust1 = GeometryMath.Constant(18515);
            Adjust2 = GeometryMath.Constant(18515);
            Adjust3 = GeometryMath.Constant(18515);
            Adjust4 = GeometryMath.Constant(48123);
            LoadAdjustValues(CurrentShape);
        }

        internal override void BuildGeometry()
        {
            CalculateGuides(CurrentShape);

            // Each clamp feeds the next: adj2 stays in 0..50000, adj1 may be at most twice adj2,
            // adj3 at most 50000 minus adj2, and adj4 lies between adj1 and 100000 minus twice
            // adj3. Reading Pin as a clamp of its middle argument, MulDiv as a*b/c and AddSubtract
            // as a+b-c, the defaults give adj2 18515, max adj1 37030, adj1 18515, max adj3 31485,
            // adj3 18515, max adj4 62970 and adj4 48123.
            adjust2Pinned = GeometryMath.Pin(0, Adjust2, 50000);
            maxAdjust1 = GeometryMath.MulDiv(adjust2Pinned, 2, 1);
            adjust1Pinned = GeometryMath.Pin(0, Adjust1, maxAdjust1);
            maxAdjust3 = GeometryMath.AddSubtract(50000, 0, adjust2Pinned);
            adjust3Pinned = GeometryMath.Pin(0, Adjust3, maxAdjust3);
            doubledAdjust3 = GeometryMath.MulDiv(adjust3Pinned, 2, 1);
            maxAdjust4 = GeometryMath.AddSubtract(100000, 0, doubledAdjust3);
            adjust4Pinned = GeometryMath.Pin(adjust1Pinned, Adjust4, maxAdjust4);
            // Arrow sizes scale with ShortSide while the box scales with Width and Height
            // separately; with ShortSide 200000 and the defaults, headHalfWidth is 37030,
            // shaftHalfWidth 18515 and arrowheadLength 37030.
            headHalfWidth = GeometryMath.MulDiv(ShortSide, adjust2Pinned, 100000);
            shaftHalfWidth = GeometryMath.MulDiv(ShortSide, adjust1Pinned, 200000);
            arrowheadLength = GeometryMath.MulDiv(ShortSide, adjust3Pinned, 100000);
            boxHalfWidth = GeometryMath.MulDiv(Width, adjust4Pinned, 200000);
            boxHalfHeight = GeometryMath.MulDiv(Height, adjust4Pinned, 200000);
            rightHeadX = GeometryMath.AddSubtract(Right, 0, arrowheadLength);
            // Each inner edge is a centre line plus or minus one of the half sizes, giving
            // matching pairs either side of HorizontalCenter and VerticalCenter.
            boxLeft = GeometryMath.AddSubtract(HorizontalCenter, 0, boxHalfWidth);
            boxRight = GeometryMath.AddSubtract(HorizontalCenter, boxHalfWidth, 0);
            headLeft = GeometryMath.AddSubtract(HorizontalCenter, 0, headHalfWidth);
            headRight = GeometryMath.AddSubtract(HorizontalCenter, headHalfWidth, 0);
            shaftLeft = GeometryMath.AddSubtract(HorizontalCenter, 0, shaftHalfWidth);
            shaftRight = GeometryMath.AddSubtract(HorizontalCenter, shaftHalfWidth, 0);
            bottomHeadY = GeometryMath.AddSubtract(Bottom, 0, arrowheadLength);
            boxTop = GeometryMath.AddSubtract(VerticalCenter, 0, boxHalfHeight);
            boxBottom = GeometryMath.AddSubtract(VerticalCenter, boxHalfHeight, 0);
            headTop = GeometryMath.AddSubtract(VerticalCenter, 0, headHalfWidth);
            headBottom = GeometryMath.AddSubtract(VerticalCenter, headHalfWidth, 0);
            shaftTop = GeometryMath.AddSubtract(VerticalCenter, 0, shaftHalfWidth);
            shaftBottom = GeometryMath.AddSubtract(VerticalCenter, shaftHalfWidth, 0);

            ShapeAdjustment handle;
            double value;
            // Handles are built only while the collection is empty; otherwise the else branch just
            // moves the existing markers, which depends on the handles keeping the order they are
            // added in here.
            if (CurrentShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Starts the handle at the loaded Adjust1 only when saved adjust values exist and
                // contain adj1, otherwise at 18515; marker coordinates are divided by 12700 before
                // being placed.
                value = CurrentShape.GetGeometry().GetAdjustValues() != null && CurrentShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? Adjust1 : 18515;
                handle = new AdjustHandle2(new ShapePoint(shaftLeft / 12700, arrowheadLength / 12700, false), "Adj1", 0, maxAdjust1, value, CurrentShape, true);
                handle.SetDefaultValue(18515);
                CurrentShape.GetGeometry().GetAdjustHandles().Add(handle);

                value = CurrentShape.GetGeometry().GetAdjustValues() != null && CurrentShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? Adjust2 : 18515;
                handle = new AdjustHandle2(new ShapePoint(headLeft / 12700, Top / 12700, false), "Adj2", 0, 50000, value, CurrentShape, true);
                handle.SetDefaultValue(18515);
                CurrentShape.GetGeometry().GetAdjustHandles().Add(handle);

                value = CurrentShape.GetGeometry().GetAdjustValues() != null && CurrentShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? Adjust3 : 18515;
                handle = new AngleAdjustHandle(new ShapePoint(Right / 12700, arrowheadLength / 12700, false), "Adj3", 0, maxAdjust3, value, CurrentShape, false);
                handle.SetDefaultValue(18515);
                CurrentShape.GetGeometry().GetAdjustHandles().Add(handle);

                value = CurrentShape.GetGeometry().GetAdjustValues() != null && CurrentShape.GetGeometry().GetAdjustValues().ContainsKey("adj4") ? Adjust4 : 48123;
                // The range adjust1Pinned..maxAdjust4 matches the clamp applied to adj4 above and,
                // like the Adj1 and Adj3 ranges, is taken from values computed in this build.
                handle = new AngleAdjustHandle(new ShapePoint(Left / 12700, boxTop / 12700, false), "Adj4", adjust1Pinned, maxAdjust4, value, CurrentShape, true);
                handle.SetDefaultValue(48123);
                CurrentShape.GetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                // Items 0 to 3 are Adj1 to Adj4 in the order added above; only marker positions
                // change here, and the ranges given at creation are not touched.
                CurrentShape.GetGeometry().GetAdjustHandles().GetItem(0).GetHandleShape().GetMarker().SetPosition(new ShapePoint(shaftLeft / 12700, arrowheadLength / 12700, false));
                CurrentShape.GetGeometry().GetAdjustHandles().GetItem(1).GetHandleShape().GetMarker().SetPosition(new ShapePoint(headLeft / 12700, Top / 12700, false));
                CurrentShape.GetGeometry().GetAdjustHandles().GetItem(2).GetHandleShape().GetMarker().SetPosition(new ShapePoint(Right / 12700, arrowheadLength / 12700, false));
                CurrentShape.GetGeometry().GetAdjustHandles().GetItem(3).GetHandleShape().GetMarker().SetPosition(new ShapePoint(Left / 12700, boxTop / 12700, false));
            }

            // Cleared after the handles are settled; if handles are ever recreated for this
            // geometry, the null test above then falls back to the default numbers.
            CurrentShape.GetGeometry().SetAdjustValues(null);

            PathFigure pf;
            PathSegmentGroup st;
            PathSegmentGroup[] ps = new PathSegmentGroup[1];
            var pathGeo = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            st = new PathSegmentGroup(true, SegmentKind.Normal);
            // Traces the outline from the left tip through the top, right and bottom tips and
            // back, stepping between shaft and box corners around each arrow. MoveTo returns the
            // figure through its out parameter, so the pf used by the following LineTo calls is
            // that one.
            PathBuilder.MoveTo(pf, Left, VerticalCenter, pathGeo, out pf);
            PathBuilder.LineTo(pf, arrowheadLength, headTop);
            PathBuilder.LineTo(pf, arrowheadLength, shaftTop);
            PathBuilder.LineTo(pf, boxLeft, shaftTop);
            PathBuilder.LineTo(pf, boxLeft, boxTop);
            PathBuilder.LineTo(pf, shaftLeft, boxTop);
            PathBuilder.LineTo(pf, shaftLeft, arrowheadLength);
            PathBuilder.LineTo(pf, headLeft, arrowheadLength);
            PathBuilder.LineTo(pf, HorizontalCenter, Top);
            PathBuilder.LineTo(pf, headRight, arrowheadLength);
            PathBuilder.LineTo(pf, shaftRight, arrowheadLength);
            PathBuilder.LineTo(pf, shaftRight, boxTop);
            PathBuilder.LineTo(pf, boxRight, boxTop);
            PathBuilder.LineTo(pf, boxRight, shaftTop);
            PathBuilder.LineTo(pf, rightHeadX, shaftTop);
            PathBuilder.LineTo(pf, rightHeadX, headTop);
            PathBuilder.LineTo(pf, Right, VerticalCenter);
            PathBuilder.LineTo(pf, rightHeadX, headBottom);
            PathBuilder.LineTo(pf, rightHeadX, shaftBottom);
            PathBuilder.LineTo(pf, boxRight, shaftBottom);
            PathBuilder.LineTo(pf, boxRight, boxBottom);
            PathBuilder.LineTo(pf, shaftRight, boxBottom);
            PathBuilder.LineTo(pf, shaftRight, bottomHeadY);
            PathBuilder.LineTo(pf, headRight, bottomHeadY);
            PathBuilder.LineTo(pf, HorizontalCenter, Bottom);
            PathBuilder.LineTo(pf, headLeft, bottomHeadY);
            PathBuilder.LineTo(pf, shaftLeft, bottomHeadY);
            PathBuilder.LineTo(pf, shaftLeft, boxBottom);
            PathBuilder.LineTo(pf, boxLeft, boxBottom);
            PathBuilder.LineTo(pf, boxLeft, shaftBottom);
            PathBuilder.LineTo(pf, arrowheadLength, shaftBottom);
            PathBuilder.LineTo(pf, arrowheadLength, headBottom);
            PathBuilder.Close(pf);
            // The single closed figure becomes the only entry of ps, which SetPathStrokes installs
            // as the shape's whole stroke list.
            pathGeo.Figures.Add(pf);
            st.GetGeometries().Add(pathGeo);
            ps[0] = st;
            pathGeo = new PathGeometry();
            CurrentShape.GetGeometry().SetPathStrokes(ps);
        }
    }
}
