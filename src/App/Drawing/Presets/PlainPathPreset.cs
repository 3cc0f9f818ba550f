/*
 * Builds one closed path for a shape with no adjustment handles. The constructor stores the shape
 * in __n595c7b38217c1132528da2a7 and clears a collection reached through it. ApplyPreset runs
 * base.ᜀ on that shape, derives offsets, draws one figure of four chained PathBuilder calls and
 * gives a one-group array to the shape.
 */
using System.Xml.Serialization;

namespace App.Drawing.Presets
{
    internal class PlainPathPreset : PresetShapeBase
    {
        /// <summary>
        /// Sets no adjustment fields and, unlike the other presets, makes no base.ᜁ call.
        /// </summary>
        public PlainPathPreset(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;

            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
        }
        internal override void ApplyPreset()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);

            // Each offset is used in both argument orders: ᜂ and ᜃ pair ᜉ with rl, and ᜄ and ᜅ
            // pair __n7e6de8310002e8a3b1672ab1 with ᜁ.
            rl = GeometryMath.ᜁ(this.ᜠ, 2700000);
            this.ᜁ = GeometryMath.ᜄ(this.ᜊ, 2700000);
            this.ᜂ = GeometryMath.ᜁ(this.ᜉ, 0, rl);
            this.ᜃ = GeometryMath.ᜁ(this.ᜉ, rl, 0);
            this.ᜄ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0, this.ᜁ);
            this.ᜅ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, this.ᜁ, 0);

            ShapePoint point;
            global::System.Windows.Media.PathFigure figure;

            ulong segmentKind;
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            segmentKind = 5;
            PathSegmentGroup group;

            PathSegmentGroup[] groups = new PathSegmentGroup[1];

            var geometry = new System.Windows.Media.PathGeometry();
            point =
                PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n7e6de8310002e8a3b1672ab1, geometry, out figure);
            // These four calls share ᜠ, ᜊ and ᜆ and vary only the fourth argument. Each takes the
            // point returned by the call before it, so their order is fixed.
            point = PathBuilder.ᜀ(figure, this.ᜠ, this.ᜊ, base.ᜅ, this.ᜆ, point);
            point = PathBuilder.ᜀ(figure, this.ᜠ, this.ᜊ, base.ᜀ, this.ᜆ, point);
            point = PathBuilder.ᜀ(figure, this.ᜠ, this.ᜊ, 0, this.ᜆ, point);
            point = PathBuilder.ᜀ(figure, this.ᜠ, this.ᜊ, this.ᜆ, this.ᜆ, point);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);

            group = new PathSegmentGroup(true, (SegmentKind)segmentKind);
            group.ᜀ().Add(geometry);
            groups[0] = group;
            geometry = new global::System.Windows.Media.PathGeometry();

            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }
}
