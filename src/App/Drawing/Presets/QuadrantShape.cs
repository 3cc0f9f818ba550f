/*
 * Draws four separate filled right triangles, one in each corner of the shape's box. Their leg
 * length is one twentieth of the box's diagonal. Render runs first to refresh the box edges. The
 * code then derives the leg length and the two inner coordinates, and builds each corner as its
 * own FillAndStroke group before handing all four to the shape.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal class QuadrantShape : PresetShapeBase
    {
        private double cornerSize;
        private double lowerY;
        private double rightX;

        public QuadrantShape(Shape shape)
        {
            base.Shape = shape;
            base.Shape.ShapeOptions.PathList.Clear();
        }

        internal override void BuildGeometry()
        {
            base.Render(base.Shape);
            // The diagonal is the length of the vector (Width, Height, 0). For Width = 300 and
            // Height = 400 it is 500.
            double diagonal = GeometryMath.Modulus(
                base.Width, base.Height, 0.0);
            // The leg length is the diagonal divided by 20, so 25 in the example above.
            this.cornerSize = GeometryMath.MultiplyDivide(
                1.0, diagonal, 20.0);
            // Offsets the bottom and right edges inward by the leg length. With Bottom = 400 and
            // cornerSize = 25, lowerY = 375.
            this.lowerY = GeometryMath.AddSubtract(
                0.0, base.Bottom, this.cornerSize);
            this.rightX = GeometryMath.AddSubtract(
                0.0, base.Right, this.cornerSize);

            // Begin Draw
            PathFigure shapeFigure;
            PathSegmentGroup Item;
            // Each corner gets its own group, so the four triangles are filled independently.
            PathSegmentGroup[] pathList = new PathSegmentGroup[4];

            // top left
            PathGeometry pathGeometry = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            Item = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // Top-left triangle: the corner, a point cornerSize along the top, and a point
            // cornerSize down the left edge. cornerSize is used directly as the x and y
            // coordinate.
            PathBuilder.Draw(shapeFigure, base.Left, base.Top,
                pathGeometry, out shapeFigure);
            PathBuilder.AddLineTo(shapeFigure, this.cornerSize, base.Top);
            PathBuilder.AddLineTo(shapeFigure, base.Left, this.cornerSize);
            PathBuilder.ClosePath(shapeFigure);
            pathGeometry.Figures.Add(shapeFigure);
            Item.Items.Add(pathGeometry);
            pathList[0] = Item;

            // bottom left
            pathGeometry = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            Item = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // Bottom-left triangle: a point on the left edge at lowerY, then (cornerSize, Bottom),
            // then the bottom-left corner.
            PathBuilder.Draw(shapeFigure, base.Left, this.lowerY,
                pathGeometry, out shapeFigure);
            PathBuilder.AddLineTo(shapeFigure, this.cornerSize, base.Bottom);
            PathBuilder.AddLineTo(shapeFigure, base.Left, base.Bottom);
            PathBuilder.ClosePath(shapeFigure);
            pathGeometry.Figures.Add(shapeFigure);
            Item.Items.Add(pathGeometry);
            pathList[1] = Item;

            // top right
            pathGeometry = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            Item = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // Top-right triangle: a point on the top edge at rightX, then the top-right corner,
            // then a point on the right edge at cornerSize.
            PathBuilder.Draw(shapeFigure, this.rightX, base.Top,
                pathGeometry, out shapeFigure);
            PathBuilder.AddLineTo(shapeFigure, base.Right, base.Top);
            PathBuilder.AddLineTo(shapeFigure, base.Right, this.cornerSize);
            PathBuilder.ClosePath(shapeFigure);
            pathGeometry.Figures.Add(shapeFigure);
            Item.Items.Add(pathGeometry);
            pathList[2] = Item;

            // bottom right
            pathGeometry = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            Item = new PathSegmentGroup(true, SegmentKind.FillAndStroke);
            // Bottom-right triangle: a point on the right edge at lowerY, then the bottom-right
            // corner, then a point on the bottom edge at rightX.
            PathBuilder.Draw(shapeFigure, base.Right, this.lowerY,
                pathGeometry, out shapeFigure);
            PathBuilder.AddLineTo(shapeFigure, base.Right, base.Bottom);
            PathBuilder.AddLineTo(shapeFigure, this.rightX, base.Bottom);
            PathBuilder.ClosePath(shapeFigure);
            pathGeometry.Figures.Add(shapeFigure);
            Item.Items.Add(pathGeometry);
            pathList[3] = Item;

            // Hands all four triangles to the shape together.
            base.Shape.ShapeOptions.SetShapeFactory(pathList);
        }
    }
}
