using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    /// <summary>
    /// Trapezoid, 63500 wide on top and narrowing by 12700 on each side at the bottom.
    /// </summary>
    internal class TrapezoidShape : PresetShapeBase
    {
        public TrapezoidShape(NorvoZo.Drawing.Shape e)
        {
            __n595c7b38217c1132528da2a7 = e;
            ((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void ᜀ()
        {
            #pragma warning disable 618
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // Four fifths and nine tenths of ᜟ; for ᜟ of 100 they give 80 and 90.
            tc = GeometryMath.ᜀ(ᜟ, 4d, 5d);
            ᜁ = GeometryMath.ᜀ(ᜟ, 9d, 10d);
            PathFigure e;
            PathSegmentGroup o;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            e = PathBuilder.ᜀ();
            o = new PathSegmentGroup(true, SegmentKind.ᜈ);
            // Points run clockwise from the top left, with the figure closed back there.
            PathBuilder.ᜀ(e, 0d, 0d, geometry, out e);
            PathBuilder.ᜀ(e, 63500d, 0d);
            PathBuilder.ᜀ(e, 50800d, 63500d);
            PathBuilder.ᜀ(e, 12700d, 63500d);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[0] = o;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
            #pragma warning restore 618
        }
    }
}
