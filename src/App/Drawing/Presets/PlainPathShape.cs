/*
 * Builds a rectangle preset. The constructor wraps the given shape and empties its adjust handles.
 * BuildGeometry then refreshes the guide values, traces one closed figure through the four corners
 * and installs it as the shape's only stroke group.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal class PlainPathShape : PresetShapeBase
    {
        public PlainPathShape(Shape shape)
        {
            CurrentShape = shape;
            CurrentShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void BuildGeometry()
        {
            // Called before any guide property such as Left or Bottom is read, as each preset in
            // these files does.
            CalculateGuides(CurrentShape);

            PathFigure pf;
            PathSegmentGroup st;
            var ps = new PathSegmentGroup[1];
            var pathGeo = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            st = new PathSegmentGroup(true, SegmentKind.Normal);
            PathBuilder.MoveTo(pf, Left, Top, pathGeo, out pf);
            PathBuilder.LineTo(pf, Right, Top);
            PathBuilder.LineTo(pf, Right, Bottom);
            PathBuilder.LineTo(pf, Left, Bottom);
            PathBuilder.Close(pf);
            pathGeo.Figures.Add(pf);
            st.GetGeometries().Add(pathGeo);
            ps[0] = st;
            pathGeo = new PathGeometry();
            CurrentShape.GetGeometry().SetPathStrokes(ps);
        }
    }
}
