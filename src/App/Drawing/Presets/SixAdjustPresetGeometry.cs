using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
namespace App.Drawing.Presets
{
    internal partial class SixAdjustPresetGeometry : global::ᜀ.PresetShapeBase
    {
        /// <summary>
        /// Builds the six-handle variant. Its leader has three vertices, one for each handle pair.
        /// </summary>
        public SixAdjustPresetGeometry(Shape e)
        {
            __n595c7b38217c1132528da2a7 = e;
            ((global::System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
            this.ᜪ = global::ᜀ.GeometryMath.ᜂ(18750.0);
            this.ᜫ = global::ᜀ.GeometryMath.ᜂ(-8333.0);
            this.ᜬ = global::ᜀ.GeometryMath.ᜂ(18750.0);
            this.ᜭ = global::ᜀ.GeometryMath.ᜂ(-16667.0);
            // Unlike the other pairs, the third pair uses different defaults here: 112500 and
            // -46667.
            this.ᜮ = global::ᜀ.GeometryMath.ᜂ(112500.0);
            this.ᜯ = global::ᜀ.GeometryMath.ᜂ(-46667.0);
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        internal override void ComputeGeometry()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // Three points are derived: (ᜁ, gg), (ᜃ, ᜂ) and (ᜅ, ᜄ). Each point is shared by an Adj
            // pair.
            gg = global::ᜀ.GeometryMath.ᜀ(this.ᜈ, this.ᜪ, 100000.0);
            this.ᜁ = global::ᜀ.GeometryMath.ᜀ(this.ᜟ, this.ᜫ, 100000.0);
            this.ᜂ = global::ᜀ.GeometryMath.ᜀ(this.ᜈ, this.ᜬ, 100000.0);
            this.ᜃ = global::ᜀ.GeometryMath.ᜀ(this.ᜟ, this.ᜭ, 100000.0);
            this.ᜄ = global::ᜀ.GeometryMath.ᜀ(this.ᜈ, this.ᜮ, 100000.0);
            this.ᜅ = global::ᜀ.GeometryMath.ᜀ(this.ᜟ, this.ᜯ, 100000.0);
            // Handles are created only once. On later calls they are repositioned by index, so the
            // order of adding here (Adj2, Adj1, Adj4, Adj3, Adj6, Adj5) fixes indices 0 to 5.
            if (((global::System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Count == 0)
            {
                // A value comes from the dictionary only when it holds the key. Otherwise the
                // hard-coded default is used.
                double num = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2")) ? this.ᜫ : -8333.0;
                global::ᜀ.ShapeAdjustment item = new global::ᜀ.AdjustHandle2(new global::ᜀ.ShapePoint(this.ᜁ / 12700.0, gg / 12700.0, false), "Adj2", -2.147483647E+09, 2.147483647E+09, num, __n595c7b38217c1132528da2a7, false);
                item.ᜀ(-8333.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(item);
                num = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1")) ? this.ᜪ : 18750.0);
                item = new global::ᜀ.AngleAdjustHandle(new global::ᜀ.ShapePoint(this.ᜁ / 12700.0, gg / 12700.0, false), "Adj1", -2.147483647E+09, 2.147483647E+09, num, __n595c7b38217c1132528da2a7, false);
                item.ᜀ(18750.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(item);
                num = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj4")) ? this.ᜭ : -16667.0);
                item = new global::ᜀ.AdjustHandle2(new global::ᜀ.ShapePoint(this.ᜃ / 12700.0, this.ᜂ / 12700.0, false), "Adj4", -2.147483647E+09, 2.147483647E+09, num, __n595c7b38217c1132528da2a7, false);
                item.ᜀ(-16667.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(item);
                num = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3")) ? this.ᜬ : 18750.0);
                item = new global::ᜀ.AngleAdjustHandle(new global::ᜀ.ShapePoint(this.ᜃ / 12700.0, this.ᜂ / 12700.0, false), "Adj3", -2.147483647E+09, 2.147483647E+09, num, __n595c7b38217c1132528da2a7, false);
                item.ᜀ(18750.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(item);
                num = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj6")) ? this.ᜯ : -46667.0);
                item = new global::ᜀ.AdjustHandle2(new global::ᜀ.ShapePoint(this.ᜅ / 12700.0, this.ᜄ / 12700.0, false), "Adj6", -2.147483647E+09, 2.147483647E+09, num, __n595c7b38217c1132528da2a7, false);
                item.ᜀ(-46667.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(item);
                num = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj5")) ? this.ᜮ : 112500.0);
                item = new global::ᜀ.AngleAdjustHandle(new global::ᜀ.ShapePoint(this.ᜅ / 12700.0, this.ᜄ / 12700.0, false), "Adj5", -2.147483647E+09, 2.147483647E+09, num, __n595c7b38217c1132528da2a7, false);
                item.ᜀ(112500.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(item);
            }
            else
            {
                // Each index must line up with the creation order above. A mismatch would move a
                // handle to another pair's point.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new global::ᜀ.ShapePoint(this.ᜁ / 12700.0, gg / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new global::ᜀ.ShapePoint(this.ᜁ / 12700.0, gg / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(new global::ᜀ.ShapePoint(this.ᜃ / 12700.0, this.ᜂ / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(3).ᜀ().ᜀ().ᜁ(new global::ᜀ.ShapePoint(this.ᜃ / 12700.0, this.ᜂ / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(4).ᜀ().ᜀ().ᜁ(new global::ᜀ.ShapePoint(this.ᜅ / 12700.0, this.ᜄ / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(5).ᜀ().ᜀ().ᜁ(new global::ᜀ.ShapePoint(this.ᜅ / 12700.0, this.ᜄ / 12700.0, false));
            }
            // The dictionary is cleared once it has been read. Any later handle rebuild then uses
            // the defaults.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);
            global::ᜀ.PathSegmentGroup item2 = default(global::ᜀ.PathSegmentGroup);
            // There are always three groups, in the order box, accent, leader.
            global::ᜀ.PathSegmentGroup[] array = new global::ᜀ.PathSegmentGroup[3];
            PathGeometry pathGeometry = new PathGeometry();
            global::System.Windows.Media.PathFigure item3 = PathBuilder.ᜀ();
            global::System.Windows.Media.PathFigure pathFigure = PathBuilder.ᜀ();
            item2 = new global::ᜀ.PathSegmentGroup(false, global::ᜀ.SegmentKind.ᜅ);
            PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry, out pathFigure);
            PathBuilder.ᜀ(pathFigure, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
            // The box and accent read base.ᜄ, while the leader below reads this.ᜄ as set in this
            // method.
            PathBuilder.ᜀ(pathFigure, __n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, base.ᜄ);
            // Only the box is closed. The accent and the leader remain open.
            PathBuilder.ᜀ(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            ((List<object>)item2.ᜀ()).Add(pathGeometry);
            array[0] = item2;
            pathGeometry = new PathGeometry();
            item3 = PathBuilder.ᜀ();
            item2 = new global::ᜀ.PathSegmentGroup(true, global::ᜀ.SegmentKind.ᜄ);
            PathBuilder.ᜀ(item3, this.ᜁ, __n956e6de7a9f35b6174829277, pathGeometry, out item3);
            PathBuilder.ᜀ(item3);
            PathBuilder.ᜀ(item3, this.ᜁ, base.ᜄ);
            pathGeometry.Figures.Add(item3);
            ((List<object>)item2.ᜀ()).Add(pathGeometry);
            array[1] = item2;
            pathGeometry = new PathGeometry();
            item3 = PathBuilder.ᜀ();
            item2 = new global::ᜀ.PathSegmentGroup(true, global::ᜀ.SegmentKind.ᜄ);
            // The leader runs through the three handle points in pair order: Adj1/2, then Adj3/4,
            // then Adj5/6.
            PathBuilder.ᜀ(item3, this.ᜁ, gg, pathGeometry, out item3);
            PathBuilder.ᜀ(item3, this.ᜃ, this.ᜂ);
            PathBuilder.ᜀ(item3, this.ᜅ, this.ᜄ);
            pathGeometry.Figures.Add(item3);
            ((List<object>)item2.ᜀ()).Add(pathGeometry);
            array[2] = item2;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(array);
        }
    }
}
