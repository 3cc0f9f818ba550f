/*
 * Builds a three-group path for a shape with three adjustment handles. The constructor stores the
 * shape, clears a collection reached through it, seeds ᜪ, ᜫ and ᜬ and calls base.ᜁ. ApplyPreset
 * runs base.ᜀ and derives a long chain of values in which many fields are read before and after
 * they are reassigned, so statement order matters. It then creates or moves the handles and builds
 * three groups: an outline, a smaller figure sharing part of that outline, and a copy of the
 * outline plus four two-point pieces. Finally it gives all three groups to the shape.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace App.Drawing.Presets
{
    internal class TriAdjustPreset : PresetShapeBase
    {
        /// <summary>
        /// Sets no handles here; ApplyPreset creates them on its first run.
        /// </summary>
        public TriAdjustPreset(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;

            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();

            // These defaults match the fallback values 25000, 50000 and 12500 used when the shape
            // has no matching adj key.
            this.ᜪ = GeometryMath.ᜂ(25000);
            this.ᜫ = GeometryMath.ᜂ(50000);
            this.ᜬ = GeometryMath.ᜂ(12500);

            base.ᜁ(__n595c7b38217c1132528da2a7);
        }
        internal override void ApplyPreset()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);

            // Each ᜆ call here has an adjustment field as its middle argument, and that field's
            // handle gets the same outer values. rm goes with ᜪ between 0 and 100000, ᜁ goes with
            // ᜫ between 25000 and 75000, and ᜆ goes with ᜬ between ᜅ and rm. Adj3's range
            // therefore depends on Adj1's result.
            rm = GeometryMath.ᜆ(0, this.ᜪ, 100000);
            this.ᜁ = GeometryMath.ᜆ(25000, this.ᜫ, 75000);
            // ᜂ, ᜃ, ᜄ and ᜅ derive Adj3's lower value from rm step by step, so they must stay
            // ahead of the ᜆ call that reads ᜅ.
            this.ᜂ = GeometryMath.ᜁ(100000, 0, rm);
            this.ᜃ = GeometryMath.ᜀ(this.ᜂ, 1, 2);
            // base.ᜄ is the same member, so ry, ᜩ and the Adj2 handle position later read the
            // value set here.
            this.ᜄ = GeometryMath.ᜁ(rm, 0, this.ᜃ);
            this.ᜅ = GeometryMath.ᜂ(0, this.ᜄ);
            this.ᜆ = GeometryMath.ᜆ(this.ᜅ, this.ᜬ, rm);
            this.ᜇ = GeometryMath.ᜀ(base.ᜟ, this.ᜁ, 200000);
            // The class declares no members, so base.ᜈ and base.ᜉ name the same members as this.ᜈ
            // and this.ᜉ. After these two lines, base.ᜈ (in ᜍ and the second ᜏ) and base.ᜉ (in the
            // Adj1 handle and the curve points) read the new values. This line still reads the
            // earlier base.ᜉ.
            this.ᜈ = GeometryMath.ᜁ(base.ᜉ, 0, this.ᜇ);
            this.ᜉ = GeometryMath.ᜁ(this.ᜈ, base.ᜥ, 0);
            this.ᜊ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0, this.ᜉ);
            this.ᜋ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0, this.ᜈ);
            // base.ᜥ is read here, before ᜥ is reassigned further down; the last outline point,
            // base.ᜥ, reads the reassigned value.
            this.ᜌ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0, base.ᜥ);
            this.ᜍ = GeometryMath.ᜀ(base.ᜈ, this.ᜆ, 100000);
            this.ᜎ = GeometryMath.ᜀ(4, this.ᜍ, base.ᜟ);
            // ᜏ holds two values in turn: this one feeds only ᜐ and is then overwritten. ry, ᜨ and
            // the Adj1 handle read the second value, so both assignments must keep their places
            // around ᜐ.
            this.ᜏ = GeometryMath.ᜀ(this.ᜉ, this.ᜉ, base.ᜟ);
            this.ᜐ = GeometryMath.ᜁ(this.ᜉ, 0, this.ᜏ);
            this.ᜑ = GeometryMath.ᜀ(this.ᜎ, this.ᜐ, 1);
            rn = GeometryMath.ᜀ(this.ᜉ, 1, 2);
            ro = GeometryMath.ᜀ(this.ᜎ, rn, 1);
            rp = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0, rn);
            // Second value of ᜏ, read by everything below.
            this.ᜏ = GeometryMath.ᜀ(base.ᜈ, rm, 100000);
            rq = GeometryMath.ᜁ(this.ᜏ, 0, this.ᜍ);
            rr = GeometryMath.ᜀ(this.ᜈ, this.ᜈ, base.ᜟ);
            rs = GeometryMath.ᜁ(this.ᜈ, 0, rr);
            rt = GeometryMath.ᜀ(this.ᜎ, rs, 1);
            // ru, rv, rw and rx each read the one before together with rq, so a change to rq or rt
            // flows through to rx and the curve points that use it.
            ru = GeometryMath.ᜁ(rt, rq, 0);
            rv = GeometryMath.ᜁ(this.ᜍ, rq, ru);
            rw = GeometryMath.ᜁ(rv, this.ᜍ, 0);
            rx = GeometryMath.ᜁ(rw, rq, 0);
            ry = GeometryMath.ᜁ(base.ᜄ, 0, this.ᜏ);
            rz = GeometryMath.ᜀ(this.ᜍ, 14, 16);
            // ᜟ is assigned only here, after every base.ᜟ read above, so those reads see the
            // earlier value. The outline points (ᜌ, ᜟ) and (base.ᜥ, ᜟ) read this one.
            this.ᜟ = GeometryMath.ᜂ(rz, ry, 2);
            this.ᜠ = GeometryMath.ᜁ(rt, ry, 0);
            this.ᜡ = GeometryMath.ᜁ(ru, ry, 0);
            this.ᜢ = GeometryMath.ᜀ(this.ᜈ, 1, 2);
            this.ᜣ = GeometryMath.ᜀ(this.ᜎ, this.ᜢ, 1);
            // ᜠ, ᜡ, ᜤ and ᜦ all add the same ry term to an earlier value, which shifts each of
            // them by the same amount relative to ry.
            this.ᜤ = GeometryMath.ᜁ(this.ᜣ, ry, 0);
            this.ᜥ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0, this.ᜢ);
            this.ᜦ = GeometryMath.ᜁ(rx, ry, 0);
            this.ᜧ = GeometryMath.ᜁ(this.ᜑ, rq, 0);
            this.ᜨ = GeometryMath.ᜁ(this.ᜏ, this.ᜏ, this.ᜧ);
            this.ᜩ = GeometryMath.ᜁ(base.ᜄ, 0, this.ᜍ);

            ShapeAdjustment handle;
            double value;
            // Handles are created only while the shape's handle collection is empty. Later calls
            // move them by index 0 to 2, so Adj1, Adj2 and Adj3 must be added in that order with
            // the same positions used in both branches.
            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {
                // value is ᜪ only when the dictionary exists and holds "adj1"; with no dictionary
                // the handle starts at 25000. Every handle call then receives the constant
                // default, not value.
                value = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1")
                    ? this.ᜪ
                    : 25000;
                handle = new AngleAdjustHandle(new ShapePoint(base.ᜉ / 12700, this.ᜏ / 12700, false), "Adj1",
                    0, 100000, value,
                    __n595c7b38217c1132528da2a7,
                    false);
                handle.ᜀ(25000);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);

                value = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2")
                    ? this.ᜫ
                    : 50000;
                // Adj2's fixed numbers 25000 and 75000 are the same outer values as ᜁ's ᜆ call.
                handle = new AdjustHandle2(new ShapePoint(this.ᜈ / 12700, base.ᜄ / 12700, false),
                    "Adj2", 25000, 75000, value,
                    __n595c7b38217c1132528da2a7, true);
                handle.ᜀ(50000);

                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);


                value = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3")
                    ? this.ᜬ
                    : 12500;
                // Adj3's numbers ᜅ and rm are recomputed on every call, yet this handle is built
                // only once, so its stored range keeps the values from its first run.
                handle = new AngleAdjustHandle(
                    new ShapePoint(__ndaa8f60f065c43639695d66b / 12700, this.ᜩ / 12700, false), "Adj3", this.ᜅ, rm, value,
                    __n595c7b38217c1132528da2a7, true);
                handle.ᜀ(12500);

                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
            }
            else
            {
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(base.ᜉ / 12700, this.ᜏ / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(this.ᜈ / 12700, base.ᜄ / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(new ShapePoint(__ndaa8f60f065c43639695d66b / 12700,
                    this.ᜩ / 12700, false));
            }

            // The cast selects the overload that takes a dictionary rather than the one that
            // receives the groups array.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

            // value is reused as the first group's segment kind; the double 5 converts to
            // SegmentKind 5.
            value = 5;
            global::System.Windows.Media.PathFigure figure = default(global::System.Windows.Media.PathFigure);

            PathSegmentGroup group;
            // The three slots hold the outline (false, kind 5), the second figure (false, kind 1)
            // and the combined group (true, kind 4), in the order the shape receives them.
            var groups = new PathSegmentGroup[3];
            var geometry = new System.Windows.Media.PathGeometry();
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, (SegmentKind)value);
            PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, geometry, out figure);
            // Each curve step passes two ShapePoints through __nd1d331877692f8f41256dc49 and
            // __n353581f5e56762bc03effb33, which are reassigned before every call. Path points use
            // raw values with true, while handle points use values divided by 12700 with false.
            __nd1d331877692f8f41256dc49 = new ShapePoint(rn, ro, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜉ, this.ᜑ, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, this.ᜈ, ru);
            __nd1d331877692f8f41256dc49 = new ShapePoint(base.ᜉ, rx, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜋ, ru, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, this.ᜊ, this.ᜑ);
            __nd1d331877692f8f41256dc49 = new ShapePoint(rp, ro, true);
            __n353581f5e56762bc03effb33 =
                new ShapePoint(__n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            // Between the two curve pairs the outline reaches (ᜌ, ᜟ) and
            // (__n6235e2d6b703075f237d6e78, ry); its last point is (base.ᜥ, ᜟ) before the
            // one-argument finishing call.
            PathBuilder.ᜀ(figure, this.ᜌ, this.ᜟ);
            PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, ry);
            __nd1d331877692f8f41256dc49 = new ShapePoint(this.ᜥ, this.ᜤ, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜋ, this.ᜠ, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, this.ᜋ, this.ᜡ);
            __nd1d331877692f8f41256dc49 = new ShapePoint(base.ᜉ, this.ᜦ, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜈ, this.ᜡ, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, this.ᜈ, this.ᜠ);
            __nd1d331877692f8f41256dc49 = new ShapePoint(this.ᜢ, this.ᜤ, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(__ndaa8f60f065c43639695d66b, ry, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, base.ᜥ, this.ᜟ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);

            group.ᜀ().Add(geometry);
            groups[0] = group;

            geometry = new global::System.Windows.Media.PathGeometry();
            // Starts at (ᜉ, ᜧ) and follows the outline's stretch from (ᜉ, ᜑ) through (ᜈ, ru) and
            // the curve to (ᜋ, ru) on to (ᜊ, ᜑ). It then goes down to (ᜊ, ᜧ) and curves back to
            // (ᜉ, ᜧ) through control point (base.ᜉ, ᜨ).
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, (SegmentKind)1);

            PathBuilder.ᜀ(figure, this.ᜉ, this.ᜧ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜉ, this.ᜑ);
            PathBuilder.ᜀ(figure, this.ᜈ, ru);
            __nd1d331877692f8f41256dc49 = new ShapePoint(base.ᜉ, rx, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜋ, ru, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, this.ᜊ, this.ᜑ);
            PathBuilder.ᜀ(figure, this.ᜊ, this.ᜧ);
            __nd1d331877692f8f41256dc49 = new ShapePoint(base.ᜉ, this.ᜨ, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜉ, this.ᜧ, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);

            group.ᜀ().Add(geometry);
            groups[1] = group;

            geometry = new global::System.Windows.Media.PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, (SegmentKind)4);
            // Repeats the first group's outline point for point, so an edit to one copy must be
            // made to the other.
            PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, geometry, out figure);
            __nd1d331877692f8f41256dc49 = new ShapePoint(rn, ro, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜉ, this.ᜑ, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, this.ᜈ, ru);
            __nd1d331877692f8f41256dc49 = new ShapePoint(base.ᜉ, rx, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜋ, ru, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, this.ᜊ, this.ᜑ);
            __nd1d331877692f8f41256dc49 = new ShapePoint(rp, ro, true);
            __n353581f5e56762bc03effb33 =
                new ShapePoint(__n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, this.ᜌ, this.ᜟ);
            PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, ry);
            __nd1d331877692f8f41256dc49 = new ShapePoint(this.ᜥ, this.ᜤ, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜋ, this.ᜠ, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, this.ᜋ, this.ᜡ);
            __nd1d331877692f8f41256dc49 = new ShapePoint(base.ᜉ, this.ᜦ, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜈ, this.ᜡ, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, this.ᜈ, this.ᜠ);
            __nd1d331877692f8f41256dc49 = new ShapePoint(this.ᜢ, this.ᜤ, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(__ndaa8f60f065c43639695d66b, ry, true);
            PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
            PathBuilder.ᜀ(figure, base.ᜥ, this.ᜟ);
            PathBuilder.ᜀ(figure);
            // Four further pieces, each started with the overload taking geometry and a new
            // figure, each with one more point sharing the start's x value: ᜈ from ᜠ to ru, ᜋ from
            // ru to ᜠ, ᜉ from ᜑ to ᜧ, and ᜊ from ᜧ to ᜑ.
            PathBuilder.ᜀ(figure, this.ᜈ, this.ᜠ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜈ, ru);
            PathBuilder.ᜀ(figure, this.ᜋ, ru, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜋ, this.ᜠ);
            PathBuilder.ᜀ(figure, this.ᜉ, this.ᜑ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜉ, this.ᜧ);
            PathBuilder.ᜀ(figure, this.ᜊ, this.ᜧ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜊ, this.ᜑ);
            geometry.Figures.Add(figure);

            group.ᜀ().Add(geometry);
            groups[2] = group;

            geometry = new global::System.Windows.Media.PathGeometry();

            // The shape receives all three groups in one call, in the order they were filled.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }
}
