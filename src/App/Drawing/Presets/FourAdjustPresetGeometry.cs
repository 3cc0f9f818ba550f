/*
 * Builds the handles and outline paths for a shape that has four adjust values, following the same
 * steps as the eight-value geometry with two handle pairs instead of four. The constructor empties
 * the handle collection, assigns the literals 18750.0, -8333.0, 112500.0 and -38333.0, and calls
 * base.ᜁ. ComputeGeometry derives two points, creates or moves four handles, passes null as the
 * adjust dictionary and stores three path groups. The last group is a single segment from (ᜁ, gf)
 * to (ᜃ, ᜂ).
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
namespace App.Drawing.Presets
{
    internal partial class FourAdjustPresetGeometry : global::ᜀ.PresetShapeBase
    {
        public FourAdjustPresetGeometry(Shape e)
        {
            // Every later step reads the handle collection and adjust dictionary through this
            // field, so it is set first.
            __n595c7b38217c1132528da2a7 = e;
            ((global::System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
            // Any value base.ᜁ writes into these fields replaces the literals, because the
            // literals are assigned before that call. The same literals are repeated as fallbacks
            // and handle defaults in ComputeGeometry.
            this.ᜪ = global::ᜀ.GeometryMath.ᜂ(18750.0);
            this.ᜫ = global::ᜀ.GeometryMath.ᜂ(-8333.0);
            this.ᜬ = global::ᜀ.GeometryMath.ᜂ(112500.0);
            this.ᜭ = global::ᜀ.GeometryMath.ᜂ(-38333.0);
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        internal override void ComputeGeometry()
        {
            // base.ᜀ runs before ᜈ and ᜟ are read.
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // gf and ᜂ are built from ᜈ with ᜪ and ᜬ and serve as second coordinates; ᜁ and ᜃ are
            // built from ᜟ with ᜫ and ᜭ and serve as first coordinates.
            gf = global::ᜀ.GeometryMath.ᜀ(this.ᜈ, this.ᜪ, 100000.0);
            this.ᜁ = global::ᜀ.GeometryMath.ᜀ(this.ᜟ, this.ᜫ, 100000.0);
            this.ᜂ = global::ᜀ.GeometryMath.ᜀ(this.ᜈ, this.ᜬ, 100000.0);
            this.ᜃ = global::ᜀ.GeometryMath.ᜀ(this.ᜟ, this.ᜭ, 100000.0);
            // On an empty collection, four handles are added as index 0 Adj2, 1 Adj1, 2 Adj4, 3
            // Adj3. Each pair shares one point.
            if (((global::System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Count == 0)
            {
                // The field value is used only when the dictionary exists and contains the
                // lowercase key. For example, a missing dictionary makes Adj4 start at -38333.0.
                double num = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2")) ? this.ᜫ : -8333.0;
                // Coordinates are divided by 12700.0 for the handle point only; the paths use the
                // undivided values.
                global::ᜀ.ShapeAdjustment item = new global::ᜀ.AdjustHandle2(new global::ᜀ.ShapePoint(this.ᜁ / 12700.0, gf / 12700.0, false), "Adj2", -2.147483647E+09, 2.147483647E+09, num, __n595c7b38217c1132528da2a7, false);
                item.ᜀ(-8333.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(item);
                num = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1")) ? this.ᜪ : 18750.0);
                item = new global::ᜀ.AngleAdjustHandle(new global::ᜀ.ShapePoint(this.ᜁ / 12700.0, gf / 12700.0, false), "Adj1", -2.147483647E+09, 2.147483647E+09, num, __n595c7b38217c1132528da2a7, false);
                item.ᜀ(18750.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(item);
                num = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj4")) ? this.ᜭ : -38333.0);
                item = new global::ᜀ.AdjustHandle2(new global::ᜀ.ShapePoint(this.ᜃ / 12700.0, this.ᜂ / 12700.0, false), "Adj4", -2.147483647E+09, 2.147483647E+09, num, __n595c7b38217c1132528da2a7, false);
                item.ᜀ(-38333.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(item);
                num = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3")) ? this.ᜬ : 112500.0);
                item = new global::ᜀ.AngleAdjustHandle(new global::ᜀ.ShapePoint(this.ᜃ / 12700.0, this.ᜂ / 12700.0, false), "Adj3", -2.147483647E+09, 2.147483647E+09, num, __n595c7b38217c1132528da2a7, false);
                item.ᜀ(112500.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(item);
            }
            else
            {
                // The indices must match the creation order, since each handle is moved by
                // position to its pair's recomputed point.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new global::ᜀ.ShapePoint(this.ᜁ / 12700.0, gf / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new global::ᜀ.ShapePoint(this.ᜁ / 12700.0, gf / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(new global::ᜀ.ShapePoint(this.ᜃ / 12700.0, this.ᜂ / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(3).ᜀ().ᜀ().ᜁ(new global::ᜀ.ShapePoint(this.ᜃ / 12700.0, this.ᜂ / 12700.0, false));
            }
            // The adjust dictionary is replaced with null after the handle step, the only step
            // here that reads it.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);
            global::ᜀ.PathSegmentGroup item2 = default(global::ᜀ.PathSegmentGroup);
            // Slot 0 is the outline, slot 1 the line at ᜁ, and slot 2 the segment between the
            // handle points.
            global::ᜀ.PathSegmentGroup[] array = new global::ᜀ.PathSegmentGroup[3];
            PathGeometry pathGeometry = new PathGeometry();
            global::System.Windows.Media.PathFigure item3 = PathBuilder.ᜀ();
            global::System.Windows.Media.PathFigure pathFigure = PathBuilder.ᜀ();
            item2 = new global::ᜀ.PathSegmentGroup(false, global::ᜀ.SegmentKind.ᜅ);
            // The four corner calls pair two first-coordinate values with two second-coordinate
            // values in rectangle order, then make the one-argument call.
            PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry, out pathFigure);
            PathBuilder.ᜀ(pathFigure, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(pathFigure, __n6235e2d6b703075f237d6e78, this.ᜄ);
            PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, this.ᜄ);
            PathBuilder.ᜀ(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            ((List<object>)item2.ᜀ()).Add(pathGeometry);
            array[0] = item2;
            pathGeometry = new PathGeometry();
            item3 = PathBuilder.ᜀ();
            item2 = new global::ᜀ.PathSegmentGroup(true, global::ᜀ.SegmentKind.ᜄ);
            // The second figure runs at first coordinate ᜁ from the outline's starting second
            // coordinate to this.ᜄ.
            PathBuilder.ᜀ(item3, this.ᜁ, __n956e6de7a9f35b6174829277, pathGeometry, out item3);
            PathBuilder.ᜀ(item3);
            PathBuilder.ᜀ(item3, this.ᜁ, this.ᜄ);
            pathGeometry.Figures.Add(item3);
            ((List<object>)item2.ᜀ()).Add(pathGeometry);
            array[1] = item2;
            pathGeometry = new PathGeometry();
            item3 = PathBuilder.ᜀ();
            item2 = new global::ᜀ.PathSegmentGroup(true, global::ᜀ.SegmentKind.ᜄ);
            // The third figure joins the two handle points (ᜁ, gf) and (ᜃ, ᜂ).
            PathBuilder.ᜀ(item3, this.ᜁ, gf, pathGeometry, out item3);
            PathBuilder.ᜀ(item3, this.ᜃ, this.ᜂ);
            pathGeometry.Figures.Add(item3);
            ((List<object>)item2.ᜀ()).Add(pathGeometry);
            array[2] = item2;
            // The shape receives the array only once all three slots are set.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(array);
        }
    }
}
