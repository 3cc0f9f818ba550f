/*
 * Builds three groups for the stored shape, each on a fresh PathGeometry. The first and last
 * groups repeat one closed sequence: start at (0,12700), a call with 38100, 12700, ᜅ and ᜅ, a
 * point at (76200,63500), then a call with 38100, 12700, 0 and ᜅ. They differ only in constructor
 * arguments. The middle group holds a single open call starting at (76200,12700).
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class ThreeLoopShape : PresetShapeBase
    {
        public ThreeLoopShape(NorvoZo.Drawing.Shape e)
        {
            __n595c7b38217c1132528da2a7 = e;
            ((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void ᜀ()
        {
            #pragma warning disable 618
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // sz takes ᜈ with 5 and 6.
            sz = GeometryMath.ᜀ(ᜈ, 5d, 6d);
            ShapePoint point;
            PathFigure e;
            PathSegmentGroup o;
            PathSegmentGroup[] groups = new PathSegmentGroup[3];
            PathGeometry geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            e = PathBuilder.ᜀ();
            o = new PathSegmentGroup(false, SegmentKind.ᜈ);
            // Each call's returned point feeds the next five-argument call as its last argument,
            // so reordering these lines changes the input of those calls.
            point = PathBuilder.ᜀ(e, 0d, 12700d, geometry, out e);
            point = PathBuilder.ᜀ(e, 38100d, 12700d, ᜅ, ᜅ, point);
            point = PathBuilder.ᜀ(e, 76200d, 63500d);
            point = PathBuilder.ᜀ(e, 38100d, 12700d, 0d, ᜅ, point);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[0] = o;
            geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            // The middle group, with first argument true and SegmentKind.ᜄ, repeats only the 0 and
            // ᜅ call. It has no single-argument call after it.
            o = new PathSegmentGroup(true, SegmentKind.ᜄ);
            point = PathBuilder.ᜀ(e, 76200d, 12700d, geometry, out e);
            point = PathBuilder.ᜀ(e, 38100d, 12700d, 0d, ᜅ, point);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[1] = o;
            geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            o = new PathSegmentGroup(true, SegmentKind.ᜄ);
            // The same sequence as the first group, now with first argument true and
            // SegmentKind.ᜄ.
            point = PathBuilder.ᜀ(e, 0d, 12700d, geometry, out e);
            point = PathBuilder.ᜀ(e, 38100d, 12700d, ᜅ, ᜅ, point);
            point = PathBuilder.ᜀ(e, 76200d, 63500d);
            point = PathBuilder.ᜀ(e, 38100d, 12700d, 0d, ᜅ, point);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[2] = o;
            // The array goes to the shape only after all three slots are assigned.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
            #pragma warning restore 618
        }
    }
}
