/*
 * Builds a three-point figure from (0,0) through (25400,0) to (12700,25400) for the stored shape.
 * It sends the figure as a single group with first argument true and SegmentKind.ᜈ.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class DownTriangleShape : PresetShapeBase
    {
        public DownTriangleShape(NorvoZo.Drawing.Shape e)
        {
            __n595c7b38217c1132528da2a7 = e;
            ((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void ᜀ()
        {
            #pragma warning disable 618
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // td takes ᜟ with 3 and 4.
            td = GeometryMath.ᜀ(ᜟ, 3d, 4d);
            PathFigure e;
            PathSegmentGroup o;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            e = PathBuilder.ᜀ();
            o = new PathSegmentGroup(true, SegmentKind.ᜈ);
            // 12700 is half of 25400, which puts the third point midway in x below the y 0 edge.
            PathBuilder.ᜀ(e, 0d, 0d, geometry, out e);
            PathBuilder.ᜀ(e, 25400d, 0d);
            PathBuilder.ᜀ(e, 12700d, 25400d);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[0] = o;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
            #pragma warning restore 618
        }
    }
}
