/*
 * Builds a closed outline with four draggable handles. The constructor stores the shape, clears a
 * collection reached through it, seeds the four adjustment fields and calls base.ᜁ. Each
 * ApplyPreset call runs base.ᜀ, derives a chain of values where later lines read fields set
 * earlier, then creates the handles on the first call or moves the existing ones on later calls.
 * It ends by building one figure and passing a one-group array to the shape.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace App.Drawing.Presets
{
    internal class QuadAdjustPreset2 : PresetShapeBase
    {
        /// <summary>
        /// These defaults are the same constants ApplyPreset falls back to when the shape lacks the
        /// matching adj key.
        /// </summary>
        public QuadAdjustPreset2(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;

            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();

            this.ᜪ = GeometryMath.ᜂ(25000);
            this.ᜫ = GeometryMath.ᜂ(25000);
            this.ᜬ = GeometryMath.ᜂ(25000);
            this.ᜭ = GeometryMath.ᜂ(64977);

            base.ᜁ(__n595c7b38217c1132528da2a7);
        }


        internal override void ApplyPreset()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);

            // Each ᜆ call below has an adjustment field as its middle argument, and that field's
            // handle gets the call's first and third arguments as its two numbers. rj goes with ᜫ
            // (Adj2), ᜂ with ᜪ (Adj1), ᜄ with ᜬ (Adj3) and ᜇ with ᜭ (Adj4). Because ᜂ is derived
            // from ᜁ and ᜇ from ᜆ, Adj1's range follows Adj2's result and Adj4's range follows
            // Adj3's.
            rj = GeometryMath.ᜀ(50000, this.ᜟ, __n8e460346e8391531988bbcb9);
            this.ᜁ = GeometryMath.ᜆ(0, this.ᜫ, rj);
            this.ᜂ = GeometryMath.ᜀ(this.ᜁ, 2, 1);
            this.ᜃ = GeometryMath.ᜆ(0, this.ᜪ, this.ᜂ);
            this.ᜄ = GeometryMath.ᜀ(100000, base.ᜈ, __n8e460346e8391531988bbcb9);
            this.ᜅ = GeometryMath.ᜆ(0, this.ᜬ, this.ᜄ);
            this.ᜆ = GeometryMath.ᜀ(this.ᜅ, __n8e460346e8391531988bbcb9, base.ᜈ);
            this.ᜇ = GeometryMath.ᜁ(100000, 0, this.ᜆ);
            // The class declares no members of its own, so this.ᜈ and base.ᜈ name one member. The
            // earlier reads of base.ᜈ see its value from before this line; ᜑ below reads the value
            // set here.
            this.ᜈ = GeometryMath.ᜆ(0, this.ᜭ, this.ᜇ);
            this.ᜉ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, this.ᜁ, 100000);
            this.ᜊ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, this.ᜃ, 200000);
            // ᜋ/ᜎ and ᜌ/ᜍ each pair one offset with base.ᜉ in swapped argument order.
            this.ᜋ = GeometryMath.ᜁ(base.ᜉ, 0, this.ᜉ);
            this.ᜌ = GeometryMath.ᜁ(base.ᜉ, 0, this.ᜊ);
            this.ᜍ = GeometryMath.ᜁ(base.ᜉ, this.ᜊ, 0);
            this.ᜎ = GeometryMath.ᜁ(base.ᜉ, this.ᜉ, 0);
            this.ᜏ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, this.ᜅ, 100000);
            this.ᜐ = GeometryMath.ᜁ(base.ᜄ, 0, this.ᜏ);
            this.ᜑ = GeometryMath.ᜀ(base.ᜈ, this.ᜈ, 100000);
            rk = GeometryMath.ᜀ(this.ᜑ, 1, 2);

            ShapeAdjustment handle;
            double value;
            // Handles are created only while the shape's handle collection is empty. Later calls
            // reach them by index 0 to 3, so the else branch relies on Adj1 to Adj4 having been
            // added in that order. Both branches must compute the same positions.
            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {
                // value is ᜪ only when the dictionary exists and holds "adj1"; with no dictionary
                // the handle starts at 25000. Handle coordinates are divided by 12700, whereas
                // path points are passed undivided.
                value = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1")
                    ? this.ᜪ
                    : 25000;
                handle = new AdjustHandle2(
                    new ShapePoint(this.ᜌ / 12700, this.ᜐ / 12700, false), "Adj1", 0,
                    this.ᜂ, value, __n595c7b38217c1132528da2a7, true);
                // Receives the constant default, not value.
                handle.ᜀ(25000);

                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);


                value = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2")
                    ? this.ᜫ
                    : 25000;
                handle = new AdjustHandle2(new ShapePoint(this.ᜋ / 12700, base.ᜄ / 12700, false),
                    "Adj2", 0, rj, value,
                    __n595c7b38217c1132528da2a7, true);
                handle.ᜀ(25000);

                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);


                value = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3")
                    ? this.ᜬ
                    : 25000;
                handle = new AngleAdjustHandle(new ShapePoint(__n6235e2d6b703075f237d6e78 / 12700, this.ᜐ / 12700, false),
                    "Adj3", 0, this.ᜄ, value,
                    __n595c7b38217c1132528da2a7, true);
                handle.ᜀ(25000);

                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);


                value = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj4")
                    ? this.ᜭ
                    : 64977;
                handle = new AngleAdjustHandle(
                    new ShapePoint(__ndaa8f60f065c43639695d66b / 12700, this.ᜑ / 12700, false), "Adj4", 0,
                    this.ᜇ, value, __n595c7b38217c1132528da2a7, false);
                handle.ᜀ(64977);

                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
            }
            else
            {
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(this.ᜌ / 12700, this.ᜐ / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(this.ᜋ / 12700, base.ᜄ / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(new ShapePoint(__n6235e2d6b703075f237d6e78 / 12700,
                    this.ᜐ / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(3).ᜀ().ᜀ().ᜁ(new ShapePoint(
                    __ndaa8f60f065c43639695d66b / 12700, this.ᜑ / 12700, false));
            }

            // The cast selects the dictionary-taking overload, because the same method name also
            // takes the groups array at the end.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

            // value is reused as the segment kind; the double 5 converts to SegmentKind 5.
            value = 5;
            global::System.Windows.Media.PathFigure figure = default(global::System.Windows.Media.PathFigure);

            PathSegmentGroup group;
            var groups = new PathSegmentGroup[1];
            var geometry = new System.Windows.Media.PathGeometry();
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, (SegmentKind)value);
            // The figure starts at (__ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277),
            // visits ten more points and is finished by the one-argument call before it is added.
            PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, this.ᜑ);
            PathBuilder.ᜀ(figure, this.ᜍ, this.ᜑ);
            PathBuilder.ᜀ(figure, this.ᜍ, this.ᜐ);
            PathBuilder.ᜀ(figure, this.ᜎ, this.ᜐ);
            PathBuilder.ᜀ(figure, base.ᜉ, base.ᜄ);
            PathBuilder.ᜀ(figure, this.ᜋ, this.ᜐ);
            PathBuilder.ᜀ(figure, this.ᜌ, this.ᜐ);
            PathBuilder.ᜀ(figure, this.ᜌ, this.ᜑ);
            PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, this.ᜑ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            group.ᜀ().Add(geometry);
            groups[0] = group;

            geometry = new global::System.Windows.Media.PathGeometry();

            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }
}
