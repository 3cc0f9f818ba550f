/*
 * Draws four small squares, one in each corner of the shape's box, with no adjustment value and no
 * drag handle. BuildGeometry fills a four-element path array with one segment group per square, in
 * the order top-left, bottom-left, top-right, bottom-right. Each group holds its own geometry and
 * figure. The constructor only stores the shape and clears its guide list.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using App.Drawing;

namespace App.Drawing.Presets
{
    internal class QuadrantShape2 : PresetShapeBase
    {
        private double diagonal;
        private double tabSize;
        private double tabBottom;
        private double tabRight;

        public QuadrantShape2(Shape s)
        {
            baseShape = s;
            // BuildGeometry adds no guides, so the list stays empty.
            baseShape.GuideValues.Items.Clear();
        }

        internal override void BuildGeometry()
        {
            base.Create(baseShape);

            // The diagonal, sqrt(width * width + height * height); the tabs are a twentieth of it.
            diagonal = GeometryMath.Mod(width, height, 0);
            // Worked number: a 200 by 100 shape gives a diagonal of about 224 and square tabs of
            // side about 11.
            tabSize = GeometryMath.MulDiv(1, diagonal, 20);
            // Inner edges of the bottom and right tabs, one tab size in from bottom and right:
            // with bottom 100 and tabSize 11, tabBottom is 89.
            tabBottom = GeometryMath.AddSubtract(0, bottom, tabSize);
            tabRight = GeometryMath.AddSubtract(0, right, tabSize);

            PathFigure adjFig;
            PathSegmentGroup mSeg;
            // One slot per corner square.
            PathSegmentGroup[] adjSeg = new PathSegmentGroup[4];
            PathGeometry myPathGeometry = new PathGeometry();

            adjFig = PathBuilder.CreateFigure();
            adjFig = PathBuilder.CreateFigure();

            mSeg = new PathSegmentGroup(true, SegmentKind.PointUnit);
            // Top-left tab, spanning from left and top out to the coordinate tabSize on both axes.
            PathBuilder.MoveTo(adjFig, left, top, myPathGeometry, out adjFig);
            PathBuilder.LineTo(adjFig, tabSize, top);
            PathBuilder.LineTo(adjFig, tabSize, tabSize);
            PathBuilder.LineTo(adjFig, left, tabSize);
            PathBuilder.Close(adjFig);
            myPathGeometry.Figures.Add(adjFig);
            mSeg.Geometries.Add(myPathGeometry);
            adjSeg[0] = mSeg;
            myPathGeometry = new PathGeometry();

            // Bottom-left tab, from tabBottom down to bottom, drawn with a fresh figure and group.
            adjFig = PathBuilder.CreateFigure();
            mSeg = new PathSegmentGroup(true, SegmentKind.PointUnit);
            PathBuilder.MoveTo(adjFig, left, tabBottom, myPathGeometry, out adjFig);
            PathBuilder.LineTo(adjFig, tabSize, tabBottom);
            PathBuilder.LineTo(adjFig, tabSize, bottom);
            PathBuilder.LineTo(adjFig, left, bottom);
            PathBuilder.Close(adjFig);
            myPathGeometry.Figures.Add(adjFig);
            mSeg.Geometries.Add(myPathGeometry);
            adjSeg[1] = mSeg;
            myPathGeometry = new PathGeometry();

            adjFig = PathBuilder.CreateFigure();
            mSeg = new PathSegmentGroup(true, SegmentKind.PointUnit);
            // Top-right tab, from tabRight across to right.
            PathBuilder.MoveTo(adjFig, tabRight, top, myPathGeometry, out adjFig);
            PathBuilder.LineTo(adjFig, right, top);
            PathBuilder.LineTo(adjFig, right, tabSize);
            PathBuilder.LineTo(adjFig, tabRight, tabSize);
            PathBuilder.Close(adjFig);
            myPathGeometry.Figures.Add(adjFig);
            mSeg.Geometries.Add(myPathGeometry);
            adjSeg[2] = mSeg;
            myPathGeometry = new PathGeometry();

            adjFig = PathBuilder.CreateFigure();
            mSeg = new PathSegmentGroup(true, SegmentKind.PointUnit);
            // Bottom-right tab, bounded by tabRight and tabBottom.
            PathBuilder.MoveTo(adjFig, tabRight, tabBottom, myPathGeometry, out adjFig);
            PathBuilder.LineTo(adjFig, right, tabBottom);
            PathBuilder.LineTo(adjFig, right, bottom);
            PathBuilder.LineTo(adjFig, tabRight, bottom);
            PathBuilder.Close(adjFig);
            myPathGeometry.Figures.Add(adjFig);
            mSeg.Geometries.Add(myPathGeometry);
            adjSeg[3] = mSeg;
            myPathGeometry = new PathGeometry();

            // All four groups are assigned at once as the shape's path.
            baseShape.Path = adjSeg;
        }
    }
}
