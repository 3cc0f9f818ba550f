/*
 * Builds three groups for the stored shape. The first and last groups share one closed sequence:
 * from (12700,0) to (63500,0), a call with 12700, 38100, base.ᜀ and ᜅ, a point at (12700,76200),
 * then a call with 12700, 38100, ᜆ and ᜅ. The middle group is an open sequence from (63500,76200)
 * repeating only the final call. All three are passed together in one array.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class TripleCurveShape : PresetShapeBase
    {
        public TripleCurveShape(NorvoZo.Drawing.Shape e)
        {
            __n595c7b38217c1132528da2a7 = e;
            ((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void ᜀ()
        {
            #pragma warning disable 618
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // ta takes ᜟ with 2 and 3.
            ta = GeometryMath.ᜀ(ᜟ, 2d, 3d);
            ShapePoint point;
            PathFigure e;
            PathSegmentGroup o;
            PathSegmentGroup[] groups = new PathSegmentGroup[3];
            PathGeometry geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            e = PathBuilder.ᜀ();
            o = new PathSegmentGroup(false, SegmentKind.ᜈ);
            // The point returned by each call is passed to the next five-argument call, so the
            // order of these lines sets what each of those calls receives.
            point = PathBuilder.ᜀ(e, 12700d, 0d, geometry, out e);
            point = PathBuilder.ᜀ(e, 63500d, 0d);
            // Here the inherited value base.ᜀ is passed where the later call passes ᜆ. Both calls
            // share 12700, 38100 and ᜅ.
            point = PathBuilder.ᜀ(e, 12700d, 38100d, base.ᜀ, ᜅ, point);
            point = PathBuilder.ᜀ(e, 12700d, 76200d);
            point = PathBuilder.ᜀ(e, 12700d, 38100d, ᜆ, ᜅ, point);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[0] = o;
            geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            // The middle group, with first argument true and SegmentKind.ᜄ, starts at
            // (63500,76200). It ends after one call, without the single-argument call.
            o = new PathSegmentGroup(true, SegmentKind.ᜄ);
            point = PathBuilder.ᜀ(e, 63500d, 76200d, geometry, out e);
            point = PathBuilder.ᜀ(e, 12700d, 38100d, ᜆ, ᜅ, point);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[1] = o;
            geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            o = new PathSegmentGroup(true, SegmentKind.ᜄ);
            // The same sequence as the first group, but with first argument true and
            // SegmentKind.ᜄ.
            point = PathBuilder.ᜀ(e, 12700d, 0d, geometry, out e);
            point = PathBuilder.ᜀ(e, 63500d, 0d);
            point = PathBuilder.ᜀ(e, 12700d, 38100d, base.ᜀ, ᜅ, point);
            point = PathBuilder.ᜀ(e, 12700d, 76200d);
            point = PathBuilder.ᜀ(e, 12700d, 38100d, ᜆ, ᜅ, point);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[2] = o;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
            #pragma warning restore 618
        }
    }
}
