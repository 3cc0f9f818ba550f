/*
 * Builds a closed ten-point polygon around the shape's centre. CalculateGuides supplies the box
 * guides (centre, half sizes, edges). Cos and Sin of HalfWidth and of a stretched half height, at
 * two angle arguments, give offsets that become mirrored x and y coordinates. One segment group
 * holding that figure then replaces the custom geometry's children. The constructor clears old
 * figures and seeds adjustValue before BuildCirclePath runs.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
    partial class CirclePathShape : PresetShapeBase
    {
        public CirclePathShape(NorvoZo.Drawing.Shape txShape)
        {
            txDrawingshape = txShape;
            // Figures left from an earlier build are cleared, so the geometry rebuilds from empty
            // instead of piling up.
            txDrawingshape.GetCustomGeometry().GetCustomGeometryFigures().Clear();
            // adjustValue sets how far the vertical reach is stretched in BuildCirclePath, in
            // parts of 100000.
            adjustValue = GeometryMath.Value(105146);
            Initialize(true);
            Initialize(txDrawingshape);
        }

        internal override void BuildCirclePath()
        {
            CalculateGuides(txDrawingshape);
            // Stretches the vertical radius by adjustValue per 100000. With HalfHeight 1000 and
            // adjustValue 105146, scaledHalfHeight is about 1051, so the vertices reach a little
            // beyond HalfHeight above and below the centre.
            scaledHalfHeight = GeometryMath.MulDiv(HalfHeight, adjustValue, 100000);
            this.offsetX1 = GeometryMath.Cos(HalfWidth, 2160000);
            this.offsetX2 = GeometryMath.Cos(HalfWidth, 4320000);
            // Each offset is subtracted from the centre once and added once, so pointX1/pointX4
            // and pointX2/pointX3 are mirror pairs about HorizontalCenter. The y pairs below
            // mirror about VerticalCenter in the same way.
            this.pointX1 = GeometryMath.AddSubtract(HorizontalCenter, 0, this.offsetX1);
            this.pointX2 = GeometryMath.AddSubtract(HorizontalCenter, 0, this.offsetX2);
            this.pointX3 = GeometryMath.AddSubtract(HorizontalCenter, this.offsetX2, 0);
            this.pointX4 = GeometryMath.AddSubtract(HorizontalCenter, this.offsetX1, 0);
            this.offsetY1 = GeometryMath.Sin(scaledHalfHeight, 4320000);
            this.offsetY2 = GeometryMath.Sin(scaledHalfHeight, 2160000);
            this.pointY1 = GeometryMath.AddSubtract(VerticalCenter, 0, this.offsetY1);
            this.pointY2 = GeometryMath.AddSubtract(VerticalCenter, 0, this.offsetY2);
            this.pointY3 = GeometryMath.AddSubtract(VerticalCenter, this.offsetY2, 0);
            this.pointY4 = GeometryMath.AddSubtract(VerticalCenter, this.offsetY1, 0);
            System.Windows.Media.PathFigure txFigure;
            PathSegmentGroup txShape;
            PathSegmentGroup[] txArray = new PathSegmentGroup[1];
            PathGeometry txPathGeometry = new System.Windows.Media.PathGeometry();
            txFigure = PathBuilder.NewFigure();
            txFigure = PathBuilder.NewFigure();
            txShape = new PathSegmentGroup(true, SegmentKind.Normal);
            // The vertices run from the left middle through the points above centre to the right
            // middle, then back through the points below. Close joins the last vertex to the
            // start.
            PathBuilder.MoveTo(txFigure, Left, VerticalCenter, txPathGeometry, out txFigure);
            PathBuilder.LineTo(txFigure, this.pointX1, this.pointY2);
            PathBuilder.LineTo(txFigure, this.pointX2, this.pointY1);
            PathBuilder.LineTo(txFigure, this.pointX3, this.pointY1);
            PathBuilder.LineTo(txFigure, this.pointX4, this.pointY2);
            PathBuilder.LineTo(txFigure, Right, VerticalCenter);
            PathBuilder.LineTo(txFigure, this.pointX4, this.pointY3);
            PathBuilder.LineTo(txFigure, this.pointX3, this.pointY4);
            PathBuilder.LineTo(txFigure, this.pointX2, this.pointY4);
            PathBuilder.LineTo(txFigure, this.pointX1, this.pointY3);
            PathBuilder.Close(txFigure);
            txPathGeometry.Figures.Add(txFigure);
            txShape.GetGeometries().Add(txPathGeometry);
            txArray[0] = txShape;
            txPathGeometry = new System.Windows.Media.PathGeometry();
            txDrawingshape.GetCustomGeometry().SetShapesChilds(txArray);
        }
    }
}
