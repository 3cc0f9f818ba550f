/*
 * Produces a cloud callout in five path groups. The first is the filled cloud outline, and the
 * last is a set of stroke-only detail curves. Between them sit three filled circles stepping from
 * a movable tail point toward the outline. The two adjust values set the tail as offsets from the
 * centre, proportional to Width and Height. From the tail, BuildGeometry derives an edge point,
 * the distance between the two, and the circle centres and radii. It then places or moves the two
 * handles on the tail and builds the paths. Render must run first, and every tail-based value
 * depends on the ones before it in order.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal class SmileyFaceShape : PresetShapeBase
    {
        private double offsetY;
        private double tailX;
        private double tailY;
        private double tangentY;
        private double tangentX;
        private double edgeDx;
        private double edgeDy;
        private double edgeX;
        private double edgeY;
        private double tailDx;
        private double tailDy;
        private double tailLength;
        private double bubbleGap;
        private double freeLength;
        private double bubbleStep;
        private double largeRadius;
        private double firstDistance;
        private double smallStartX;
        private double mediumStartX;
        private double largeStartX;
        private double textLeft;
        private double textTop;
        private double textRight;
        private double textBottom;
        private double cornerX1;
        private double cornerY1;
        private double cornerX2;
        private double cornerY2;
        private double tailAngle;

        /// <summary>
        /// The constructor clears old paths and sets the default tail offsets before
        /// HandlesRenderer runs, so the handles start from these defaults.
        /// </summary>
        public SmileyFaceShape(Shape shape)
        {
            base.Shape = shape;
            base.Shape.ShapeOptions.PathList.Clear();
            base.Adjust1 = GeometryMath.ConvertFromValue(-20833.0);
            base.Adjust2 = GeometryMath.ConvertFromValue(62500.0);
            base.HandlesRenderer(shape);
        }

        internal override void BuildGeometry()
        {
            base.Render(base.Shape);
            // The adjust values are proportions of 100000. With Width = 10000, offsetX = 10000 ×
            // -20833 / 100000 ≈ -2083. With Height = 8000, offsetY = 8000 × 62500 / 100000 = 5000.
            double offsetX = GeometryMath.MultiplyDivide(
                base.Width, base.Adjust1, 100000.0);
            this.offsetY = GeometryMath.MultiplyDivide(
                base.Height, base.Adjust2, 100000.0);
            // The tail point is the centre moved by the two offsets. With the defaults it lies
            // left of and below the centre.
            this.tailX = GeometryMath.AddSubtract(
                base.CenterX, offsetX, 0.0);
            this.tailY = GeometryMath.AddSubtract(
                base.CenterY, this.offsetY, 0.0);
            // These four steps combine the half sizes with the direction of the tail offsets to
            // get edgeDx and edgeDy. Added to the centre, these give the edge point the bubbles
            // run toward.
            this.tangentY = GeometryMath.Cat2(
                base.HalfHeight, offsetX, this.offsetY);
            this.tangentX = GeometryMath.Sat2(
                base.HalfWidth, offsetX, this.offsetY);
            this.edgeDx = GeometryMath.Cat2(
                base.HalfWidth, this.tangentY, this.tangentX);
            this.edgeDy = GeometryMath.Sat2(
                base.HalfHeight, this.tangentY, this.tangentX);
            this.edgeX = GeometryMath.AddSubtract(
                base.CenterX, this.edgeDx, 0.0);
            this.edgeY = GeometryMath.AddSubtract(
                base.CenterY, this.edgeDy, 0.0);
            // The vector runs from the tail to the edge point, and tailLength is its length. Each
            // later step along the line divides by tailLength.
            this.tailDx = GeometryMath.AddSubtract(
                this.edgeX, 0.0, this.tailX);
            this.tailDy = GeometryMath.AddSubtract(
                this.edgeY, 0.0, this.tailY);
            this.tailLength = GeometryMath.Modulus(
                this.tailDx, this.tailDy, 0.0);
            // All bubble sizes are fractions of the short side on a 21600 scale. With ShortSide =
            // 21600: bubbleGap = 6600, largeRadius = 1800, mediumRadius = 1200, smallRadius = 600.
            this.bubbleGap = GeometryMath.MultiplyDivide(
                base.ShortSide, 6600.0, 21600.0);
            // The length left after the gap is split into three steps. With tailLength = 9600 and
            // the sizes above, freeLength = 3000 and bubbleStep = 1000.
            this.freeLength = GeometryMath.AddSubtract(
                this.tailLength, 0.0, this.bubbleGap);
            this.bubbleStep = GeometryMath.MultiplyDivide(
                this.freeLength, 1.0, 3.0);
            this.largeRadius = GeometryMath.MultiplyDivide(
                base.ShortSide, 1800.0, 21600.0);
            // The first circle centre lies firstDistance along the tail direction from the tail.
            // In the example that is 1000 + 1800 = 2800.
            this.firstDistance = GeometryMath.AddSubtract(
                this.bubbleStep, this.largeRadius, 0.0);
            // Scales the unit direction (tailDx / tailLength, tailDy / tailLength) by the
            // distance, then adds the tail position.
            double firstDx = GeometryMath.MultiplyDivide(
                this.firstDistance, this.tailDx, this.tailLength);
            double firstDy = GeometryMath.MultiplyDivide(
                this.firstDistance, this.tailDy, this.tailLength);
            double firstX = GeometryMath.AddSubtract(
                firstDx, this.tailX, 0.0);
            double firstY = GeometryMath.AddSubtract(
                firstDy, this.tailY, 0.0);
            // The second circle lies secondBase plus two steps along the line. In the example that
            // is 4800 + 2000 = 6800.
            double secondBase = GeometryMath.MultiplyDivide(
                base.ShortSide, 4800.0, 21600.0);
            double doubleStep = GeometryMath.MultiplyDivide(
                this.bubbleStep, 2.0, 1.0);
            double secondDistance = GeometryMath.AddSubtract(
                secondBase, doubleStep, 0.0);
            double secondDx = GeometryMath.MultiplyDivide(
                secondDistance, this.tailDx, this.tailLength);
            double secondDy = GeometryMath.MultiplyDivide(
                secondDistance, this.tailDy, this.tailLength);
            double secondX = GeometryMath.AddSubtract(
                secondDx, this.tailX, 0.0);
            double secondY = GeometryMath.AddSubtract(
                secondDy, this.tailY, 0.0);
            double mediumRadius = GeometryMath.MultiplyDivide(
                base.ShortSide, 1200.0, 21600.0);
            double smallRadius = GeometryMath.MultiplyDivide(
                base.ShortSide, 600.0, 21600.0);
            // Each circle's start point is its centre moved right by its own radius. This is where
            // that circle's arc begins below.
            this.smallStartX = GeometryMath.AddSubtract(
                this.tailX, smallRadius, 0.0);
            this.mediumStartX = GeometryMath.AddSubtract(
                firstX, mediumRadius, 0.0);
            this.largeStartX = GeometryMath.AddSubtract(
                secondX, this.largeRadius, 0.0);
            // The text and corner fields use the same 21600 scale as the cloud preset. With Width
            // = 43200, textLeft = 5954.
            this.textLeft = GeometryMath.MultiplyDivide(base.Width, 2977.0, 21600.0);
            this.textTop = GeometryMath.MultiplyDivide(base.Height, 3262.0, 21600.0);
            this.textRight = GeometryMath.MultiplyDivide(base.Width, 17087.0, 21600.0);
            this.textBottom = GeometryMath.MultiplyDivide(base.Height, 17337.0, 21600.0);
            this.cornerX1 = GeometryMath.MultiplyDivide(base.Width, 67.0, 21600.0);
            this.cornerY1 = GeometryMath.MultiplyDivide(base.Height, 21577.0, 21600.0);
            this.cornerX2 = GeometryMath.MultiplyDivide(base.Width, 21582.0, 21600.0);
            this.cornerY2 = GeometryMath.MultiplyDivide(base.Height, 1235.0, 21600.0);
            // Angle of the tail offset vector from the centre.
            this.tailAngle = GeometryMath.Angle(offsetX, this.offsetY);

            ShapeAdjustment adjustment;
            double value;
            // Handles are created only on the first build. Later builds move both existing handles
            // to the new tail point.
            if (base.Shape.ShapeOptions.AdjustmentHandles.Count == 0)
            {
                // Adj 1
                value = ((base.Shape.ShapeOptions.AdjustmentValues != null)
                    && base.Shape.ShapeOptions.AdjustmentValues.ContainsKey("adj1"))
                        ? base.Adjust1
                        : -20833.0;
                // Both handles sit on the tail point, divided by 12700 to convert EMU coordinates
                // to points. Their range spans the 32-bit integer limits.
                adjustment = new AdjustHandle2(
                    new ShapePoint(this.tailX / 12700.0, this.tailY / 12700.0, false),
                    "Adj1", -2.147483647E+09, 2.147483647E+09, value, base.Shape, false);
                adjustment.DefaultValue = -20833.0;
                base.Shape.ShapeOptions.AdjustmentHandles.Add(adjustment);
                // Adj 2
                value = ((base.Shape.ShapeOptions.AdjustmentValues != null)
                    && base.Shape.ShapeOptions.AdjustmentValues.ContainsKey("adj2"))
                        ? base.Adjust2
                        : 62500.0;
                // The second handle is an AngleAdjustHandle at the same position, driven by
                // Adjust2.
                adjustment = new AngleAdjustHandle(
                    new ShapePoint(this.tailX / 12700.0, this.tailY / 12700.0, false),
                    "Adj2", -2.147483647E+09, 2.147483647E+09, value, base.Shape, false);
                adjustment.DefaultValue = 62500.0;
                base.Shape.ShapeOptions.AdjustmentHandles.Add(adjustment);
            }
            else
            {
                // Assumes the handles are still at indexes 0 and 1, in the order they were added
                // above.
                base.Shape.ShapeOptions
                    .AdjustmentHandles[0]
                    .Position
                    .Location
                    .ChangedPosition = new ShapePoint(this.tailX / 12700.0,
                        this.tailY / 12700.0, false);
                base.Shape.ShapeOptions
                    .AdjustmentHandles[1]
                    .Position
                    .Location
                    .ChangedPosition = new ShapePoint(this.tailX / 12700.0,
                        this.tailY / 12700.0, false);
            }
            // Loaded values are cleared once the handles have taken them in.
            base.Shape.ShapeOptions.AdjustmentValues = null;

            PathFigure shapeFigure;
            ShapePoint point;
            // Index 0 is the cloud outline, indexes 1 to 3 are the small, medium and large
            // circles, and index 4 is the stroke-only detail.
            PathSegmentGroup[] pathList = new PathSegmentGroup[5];

            // path 0
            PathGeometry pathGeometry3 = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            PathSegmentGroup Item = new PathSegmentGroup(true, SegmentKind.FillAndStroke);

            // Same literal outline chain as the cloud preset. Each curve continues from the point
            // the previous call returned, and the figure is closed so it can be filled.
            point = PathBuilder.Draw(shapeFigure, 3900.0, 14370.0, 
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 6753.0, 9190.0,
                -1.1429249E+07, 7426832.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 5333.0, 7267.0,
                -8.646143E+06, 5396714.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 4365.0, 5945.0,
                -8748475.0, 5983381.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 4857.0, 6595.0,
                -7859164.0, 7034504.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 5333.0, 7273.0,
                -4722533.0, 6541615.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 6775.0, 9220.0,
                -2776035.0, 7816140, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 5785.0, 7867.0,
                37501.0, 6.842E+06, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 6752.0, 9215.0,
                1347096.0, 6910353.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 7720.0, 10543.0,
                3974558.0, 4542661.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 4360.0, 5918.0,
                -1.6496525E+07, 8804134.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 4345.0, 5945.0,
                -1.480971E+07, 9151131.0, point);
            PathBuilder.ClosePath(shapeFigure);
            pathGeometry3.Figures.Add(shapeFigure);

            Item.Items.Add(pathGeometry3);
            pathList[0] = Item;

            // path 1
            pathGeometry3 = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            Item = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // Small circle around the tail point: it starts at smallStartX and draws one arc with
            // equal radii, then closes.
            point = PathBuilder.Draw(shapeFigure, this.smallStartX, this.tailY,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, smallRadius, smallRadius,
                0.0, 2.16E+07, point);
            PathBuilder.ClosePath(shapeFigure);
            pathGeometry3.Figures.Add(shapeFigure);

            Item.Items.Add(pathGeometry3);
            pathList[1] = Item;

            // path 2
            pathGeometry3 = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            Item = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // Medium circle around the first bubble centre, built the same way with mediumRadius.
            point = PathBuilder.Draw(shapeFigure, this.mediumStartX, firstY,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, mediumRadius, mediumRadius,
                0.0, 2.16E+07, point);
            PathBuilder.ClosePath(shapeFigure);
            pathGeometry3.Figures.Add(shapeFigure);

            Item.Items.Add(pathGeometry3);
            pathList[2] = Item;

            // path 3
            pathGeometry3 = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            Item = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // Large circle around the second bubble centre, using largeRadius, the same radius
            // that went into firstDistance.
            point = PathBuilder.Draw(shapeFigure, this.largeStartX, secondY,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, this.largeRadius, this.largeRadius,
                0.0, 2.16E+07, point);
            PathBuilder.ClosePath(shapeFigure);
            pathGeometry3.Figures.Add(shapeFigure);

            Item.Items.Add(pathGeometry3);
            pathList[3] = Item;

            // path 4
            pathGeometry3 = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            // StrokeOnly detail: eleven Draw and AddCurveTo pairs at literal coordinates. Each
            // pair starts a fresh point, and the figure is left open.
            Item = new PathSegmentGroup(true, SegmentKind.StrokeOnly);
            point = PathBuilder.Draw(shapeFigure, 4693.0, 26177.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 4345.0, 5945.0, 
                5.20452E+06, 1.58577E+06, point);
            point = PathBuilder.Draw(shapeFigure, 6928.0, 34899.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 4360.0, 5918.0, 
                4416628.0, 686848.0, point);
            point = PathBuilder.Draw(shapeFigure, 16478.0, 39090.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 6752.0, 9215.0, 
                8257449.0, 844866.0, point);
            point = PathBuilder.Draw(shapeFigure, 28827.0, 34751.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 6752.0, 9215.0, 387196.0, 
                959901.0, point);
            point = PathBuilder.Draw(shapeFigure, 34129.0, 22954.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 5785.0, 7867.0, -4217541.0, 
                4255042.0, point);
            point = PathBuilder.Draw(shapeFigure, 41798.0, 15354.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 5333.0, 7273.0, 1819082.0, 
                1665090.0, point);
            point = PathBuilder.Draw(shapeFigure, 38324.0, 5426.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 4857.0, 6595.0, -824660.0, 
                891534.0, point);
            point = PathBuilder.Draw(shapeFigure, 29078.0, 3952.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 4857.0, 6595.0, -8950887.0, 
                1091722.0, point);
            point = PathBuilder.Draw(shapeFigure, 22141.0, 4720.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 4365.0, 5945.0, -9809656.0, 
                1061181.0, point);
            point = PathBuilder.Draw(shapeFigure, 14000.0, 5192.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 6753.0, 9190.0, -4002417.0, 
                739161.0, point);
            point = PathBuilder.Draw(shapeFigure, 4127.0, 15789.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 6753.0, 9190.0, 9459261.0, 
                711490.0, point);
            pathGeometry3.Figures.Add(shapeFigure);

            Item.Items.Add(pathGeometry3);
            pathList[4] = Item;

            // Set the graphics path for the shape
            base.Shape.ShapeOptions.SetShapeFactory(pathList);
        }
    }
}
