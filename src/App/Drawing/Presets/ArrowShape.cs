using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    /// <summary>
    /// L-shaped outline: a vertical arm of width innerX down the left side and a horizontal arm of
    /// height armHeight along the bottom, each set by one handle.
    /// </summary>
    internal class ArrowShape : PresetShapeBase
    {
        private double maxAdjust2;
        private double adjust1;
        private double adjust2;
        private double innerX;
        private double armHeight;
        private double innerY;
        private double connectionX;
        private double connectionY;
        private double sizeDifference;
        private double textTop;
        private double textRight;

        public ArrowShape(Shape shape)
        {
            base.Shape = shape;
            base.Shape.ShapeOptions.PathList.Clear();
            base.Adjust1 = GeometryMath.ConvertFromValue(50000.0);
            base.Adjust2 = GeometryMath.ConvertFromValue(50000.0);
            base.HandlesRenderer(shape);
        }

        internal override void BuildGeometry()
        {
            base.Render(base.Shape);
            // The adjustment limits scale with the aspect ratio so that an arm can reach the full
            // side. For example, with a 200 x 100 shape the short side is 100, maxAdjust1 = 100000
            // and maxAdjust2 = 200000.
            double maxAdjust1 = GeometryMath.MultiplyDivide(
                100000.0, base.Height, base.ShortSide);
            this.maxAdjust2 = GeometryMath.MultiplyDivide(
                100000.0, base.Width, base.ShortSide);
            // Pinning keeps each arm inside the shape whatever value was stored. A negative value
            // becomes 0.
            this.adjust1 = GeometryMath.Pin(
                0.0, base.Adjust1, maxAdjust1);
            this.adjust2 = GeometryMath.Pin(
                0.0, base.Adjust2, this.maxAdjust2);
            this.innerX = GeometryMath.MultiplyDivide(
                base.ShortSide, this.adjust2, 100000.0);
            // With short side 100 and Adj1 50000, armHeight = 50, so innerY lies 50 above the
            // bottom.
            this.armHeight = GeometryMath.MultiplyDivide(
                base.ShortSide, this.adjust1, 100000.0);
            this.innerY = GeometryMath.AddSubtract(
                base.Bottom, 0.0, this.armHeight);
            this.connectionX = GeometryMath.MultiplyDivide(
                this.innerX, 1.0, 2.0);
            this.connectionY = GeometryMath.AddDivide(
                this.innerY, base.Bottom, 2.0);
            this.sizeDifference = GeometryMath.AddSubtract(
                base.Width, 0.0, base.Height);
            // The text box edges depend on the sign of Width - Height, so the choice flips between
            // wide and tall shapes.
            this.textTop = GeometryMath.IfElse(
                this.sizeDifference, this.innerY, base.Top);
            this.textRight = GeometryMath.IfElse(
                this.sizeDifference, base.Right, this.innerX);

            ShapeAdjustment adjustment;
            double value;
            if (base.Shape.ShapeOptions.AdjustmentHandles.Count == 0)
            {
                // Adj 1
                value = ((base.Shape.ShapeOptions.AdjustmentValues != null)
                    && base.Shape.ShapeOptions.AdjustmentValues.ContainsKey("adj1"))
                        ? base.Adjust1
                        : 50000.0;
                // The Adj1 handle sits on the left edge at the arm's inner height. Its range is
                // the pinned range above.
                adjustment = new AngleAdjustHandle(
                    new ShapePoint(base.Left / 12700.0, this.innerY / 12700.0, false),
                    "Adj1", 0.0, maxAdjust1, value, base.Shape, true);
                adjustment.DefaultValue = 50000.0;
                base.Shape.ShapeOptions.AdjustmentHandles.Add(adjustment);
                // Adj 2
                value = ((base.Shape.ShapeOptions.AdjustmentValues != null)
                    && base.Shape.ShapeOptions.AdjustmentValues.ContainsKey("adj2"))
                        ? base.Adjust2
                        : 50000.0;
                adjustment = new AdjustHandle2(
                    new ShapePoint(this.innerX / 12700.0, base.Top / 12700.0, false),
                    "Adj2", 0.0, this.maxAdjust2, value, base.Shape, false);
                adjustment.DefaultValue = 50000.0;
                base.Shape.ShapeOptions.AdjustmentHandles.Add(adjustment);
            }
            else
            {
                base.Shape.ShapeOptions
                    .AdjustmentHandles[0]
                    .Position
                    .Location
                    .ChangedPosition = new ShapePoint(base.Left / 12700.0,
                        this.innerY / 12700.0, false);
                base.Shape.ShapeOptions
                    .AdjustmentHandles[1]
                    .Position
                    .Location
                    .ChangedPosition = new ShapePoint(this.innerX / 12700.0,
                        base.Top / 12700.0, false);
            }
            // The loaded values are cleared after the first use, so later builds rely on the
            // handles.
            base.Shape.ShapeOptions.AdjustmentValues = null;

            PathFigure shapeFigure;
            PathSegmentGroup[] pathList = new PathSegmentGroup[1];

            PathGeometry pathGeometry = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            PathSegmentGroup Item = new PathSegmentGroup(true, SegmentKind.FillAndStroke);

            // The outline is traced clockwise from the top-left corner around the inner corner
            // (innerX, innerY).
            PathBuilder.Draw(shapeFigure, base.Left, base.Top,
                pathGeometry, out shapeFigure);
            PathBuilder.AddLineTo(shapeFigure, this.innerX, base.Top);
            PathBuilder.AddLineTo(shapeFigure, this.innerX, this.innerY);
            PathBuilder.AddLineTo(shapeFigure, base.Right, this.innerY);
            PathBuilder.AddLineTo(shapeFigure, base.Right, base.Bottom);
            PathBuilder.AddLineTo(shapeFigure, base.Left, base.Bottom);
            PathBuilder.ClosePath(shapeFigure);
            pathGeometry.Figures.Add(shapeFigure);

            Item.Items.Add(pathGeometry);
            pathList[0] = Item;

            base.Shape.ShapeOptions.SetShapeFactory(pathList);
        }
    }
}
