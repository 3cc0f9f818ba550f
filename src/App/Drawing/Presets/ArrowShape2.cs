/*
 * Traces one four-corner figure, (0,63500), (12700,0), (63500,0) and (50800,63500), for the stored
 * shape. It puts the figure in a single PathSegmentGroup with first argument true and
 * SegmentKind.ᜈ, then hands that group to the shape.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class ArrowShape2 : PresetShapeBase
    {
        public ArrowShape2(NorvoZo.Drawing.Shape e)
        {
            __n595c7b38217c1132528da2a7 = e;
            ((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void ᜀ()
        {
            #pragma warning disable 618
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // The four values take ᜟ with 2 and 5, 3 and 5, 4 and 5, and 9 and 10, in the order
            // sy, ᜁ, ᜂ, ᜃ.
            sy = GeometryMath.ᜀ(ᜟ, 2d, 5d);
            ᜁ = GeometryMath.ᜀ(ᜟ, 3d, 5d);
            ᜂ = GeometryMath.ᜀ(ᜟ, 4d, 5d);
            ᜃ = GeometryMath.ᜀ(ᜟ, 9d, 10d);
            PathFigure e;
            PathSegmentGroup o;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            e = PathBuilder.ᜀ();
            o = new PathSegmentGroup(true, SegmentKind.ᜈ);
            // 12700 and 50800 are one fifth and four fifths of 63500. So the y 0 edge spans x
            // 12700 to 63500, and the y 63500 edge spans 0 to 50800.
            PathBuilder.ᜀ(e, 0d, 63500d, geometry, out e);
            PathBuilder.ᜀ(e, 12700d, 0d);
            PathBuilder.ᜀ(e, 63500d, 0d);
            PathBuilder.ᜀ(e, 50800d, 63500d);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[0] = o;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
            #pragma warning restore 618
        }
    }
}
