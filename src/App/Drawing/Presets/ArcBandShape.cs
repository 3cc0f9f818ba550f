/*
 * Rebuilds a one-group outline for the shape passed to the constructor. The constructor stores
 * that shape and clears a collection reached through it, so the override depends on the field set
 * there. The override runs base.ᜀ on the shape, derives values with GeometryMath, traces one
 * figure with PathBuilder, and hands a one-element PathSegmentGroup array back to the shape.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class ArcBandShape : PresetShapeBase
    {
        public ArcBandShape(NorvoZo.Drawing.Shape e)
        {
            // The override reads this field later. The unnumbered cast below throws
            // InvalidCastException if the returned object is not a CollectionBase.
            __n595c7b38217c1132528da2a7 = e;
            ((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void ᜀ()
        {
            #pragma warning disable 618
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // tb and ᜁ must be assigned before the next four lines read them: tb feeds ᜂ and ᜃ,
            // and ᜁ feeds ᜄ and ᜅ, each time with 0 on the other side.
            tb = GeometryMath.ᜁ(ᜠ, 2.7e+06);
            ᜁ = GeometryMath.ᜄ(ᜊ, 2.7e+06);
            ᜂ = GeometryMath.ᜁ(ᜉ, 0d, tb);
            ᜃ = GeometryMath.ᜁ(ᜉ, tb, 0d);
            ᜄ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0d, ᜁ);
            ᜅ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ᜁ, 0d);
            ᜆ = GeometryMath.ᜀ(ᜟ, ᜈ);
            ShapePoint point;
            PathFigure e;
            PathSegmentGroup o;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            e = PathBuilder.ᜀ();
            o = new PathSegmentGroup(true, SegmentKind.ᜈ);
            // Each later call takes the previous point as its last argument, so these calls must
            // stay in this order.
            point = PathBuilder.ᜀ(e, ᜉ, base.ᜄ, geometry, out e);
            point = PathBuilder.ᜀ(e, ᜠ, ᜊ, base.ᜆ, base.ᜆ, point);
            point = PathBuilder.ᜀ(e, ᜠ, ᜊ, base.ᜅ, base.ᜆ, point);
            point = PathBuilder.ᜀ(e, ᜠ, ᜊ, base.ᜀ, base.ᜆ, point);
            point = PathBuilder.ᜀ(e, ᜠ, ᜊ, 0d, ᜆ, point);
            // Uses ᜅ from above, so that assignment has to come first.
            point = PathBuilder.ᜀ(e, __n6235e2d6b703075f237d6e78, ᜅ);
            point = PathBuilder.ᜀ(e, __n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[0] = o;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
            #pragma warning restore 618
        }
    }
}
