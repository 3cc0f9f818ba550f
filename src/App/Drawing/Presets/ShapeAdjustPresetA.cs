/*
 * Builds one outline for a shape, plus a single draggable adjustment whose range is 0 to 50000.
 * The constructor empties the shape's collection and assigns ᜩ from the literal 18750.0. Build
 * derives a chain of values from ᜩ and base-class fields. It then either adds the adjustment or
 * moves the existing one, and passes one PathSegmentGroup holding a single PathGeometry to the
 * shape.
 */
using System.Collections.Generic;
using ᜀ;
using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets {
	internal partial class ShapeAdjustPresetA : PresetShapeBase {

		/// <summary>
		/// ᜩ is assigned before base.ᜁ runs, so that call finds it already set. The collection
		/// cleared here is the one Build tests with Count to decide whether to create the
		/// adjustment.
		/// </summary>
		public ShapeAdjustPresetA(Shape e) {
			__n595c7b38217c1132528da2a7 = e;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
			this.ᜩ = GeometryMath.ᜂ(18750.0);
			base.ᜁ(__n595c7b38217c1132528da2a7);
		}

		internal override void Build() {
			base.ᜀ(__n595c7b38217c1132528da2a7);
			// The bounds 0.0 and 50000.0 equal the minimum and maximum given to AdjustHandleGuide
			// below, so a range change must edit both places.
			akz = GeometryMath.ᜆ(0.0, ᜩ, 50000.0);
			ᜁ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, akz, 100000.0);
			ᜂ = GeometryMath.ᜁ(ᜠ, 0.0, ᜁ);
			ᜃ = GeometryMath.ᜁ(base.ᜊ, 0.0, ᜁ);
			ᜄ = GeometryMath.ᜀ(base.ᜟ, base.ᜈ);
			ᜅ = GeometryMath.ᜁ(ᜃ, ᜄ);
			ᜆ = GeometryMath.ᜄ(ᜂ, ᜄ);
			ᜇ = GeometryMath.ᜅ(ᜅ, ᜆ, 0.0);
			ᜈ = GeometryMath.ᜀ(ᜂ, ᜃ, ᜇ);
			ᜉ = GeometryMath.ᜀ(ᜁ, 1.0, 2.0);
			ᜊ = GeometryMath.ᜀ(ᜈ, ᜉ);
			ᜋ = GeometryMath.ᜀ(ᜊ, 2.0, 1.0);
			ᜌ = GeometryMath.ᜁ(-10800000.0, ᜋ, 0.0);
			ᜍ = GeometryMath.ᜀ(base.ᜟ, base.ᜈ);
			ᜎ = GeometryMath.ᜁ(ᜍ, 0.0, ᜊ);
			ᜏ = GeometryMath.ᜁ(ᜎ, 0.0, base.ᜅ);
			ᜐ = GeometryMath.ᜁ(ᜃ, ᜎ);
			ᜑ = GeometryMath.ᜄ(ᜂ, ᜎ);
			ala = GeometryMath.ᜅ(ᜐ, ᜑ, 0.0);
			alb = GeometryMath.ᜀ(ᜂ, ᜃ, ala);
			alc = GeometryMath.ᜁ(alb, ᜎ);
			ald = GeometryMath.ᜄ(alb, ᜎ);
			// ale/alg reuse alc, and alf/alh reuse ald, with the last two arguments swapped. These
			// pairs become the start points of the second and third figures.
			ale = GeometryMath.ᜁ(base.ᜉ, alc, 0.0);
			alf = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ald, 0.0);
			alg = GeometryMath.ᜁ(base.ᜉ, 0.0, alc);
			alh = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, ald);
			ali = GeometryMath.ᜁ(ᜠ, 2700000.0);
			alj = GeometryMath.ᜄ(base.ᜊ, 2700000.0);
			alk = GeometryMath.ᜁ(base.ᜉ, 0.0, ali);
			all = GeometryMath.ᜁ(base.ᜉ, ali, 0.0);
			alm = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, alj);
			ᜟ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, alj, 0.0);
			ShapeAdjustment adjustment;
			double defaultValue;
			// Only an empty collection gets a new adjustment, so repeated builds never add
			// duplicates. Otherwise entry 0 is moved to the new point. Coordinates are divided by
			// 12700.0, so 127000 becomes 10.0.
			if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0) {
				defaultValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj") ?
					ᜩ : 18750.0;
				adjustment = new AdjustHandleGuide(
					new ShapePoint(ᜁ / 12700.0, __n7e6de8310002e8a3b1672ab1 / 12700.0, false),
					"Adj",
					0.0,
					50000.0,
					defaultValue,
					__n595c7b38217c1132528da2a7,
					false);
				adjustment.ᜀ(18750.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
			} else {
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(ᜁ / 12700.0, __n7e6de8310002e8a3b1672ab1 / 12700.0, false));
			}
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);
			ShapePoint point;
			System.Windows.Media.PathFigure path;
			PathSegmentGroup group;
			PathSegmentGroup[] geometry = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry pathGeometry = new System.Windows.Media.PathGeometry();
			path = PathBuilder.ᜀ();
			path = PathBuilder.ᜀ();
			group = new PathSegmentGroup(true, SegmentKind.ᜀ);
			// Three figures are traced. Each starts with the call that takes pathGeometry and out
			// path, and ends with the one-argument call. Each returned point feeds the next
			// six-argument call.
			point = PathBuilder.ᜀ(path, __ndaa8f60f065c43639695d66b, __n7e6de8310002e8a3b1672ab1, pathGeometry, out path);
			point = PathBuilder.ᜀ(path, ᜠ, base.ᜊ, base.ᜅ, base.ᜆ, point);
			point = PathBuilder.ᜀ(path, ᜠ, base.ᜊ, base.ᜀ, base.ᜆ, point);
			point = PathBuilder.ᜀ(path, ᜠ, base.ᜊ, 0.0, base.ᜆ, point);
			point = PathBuilder.ᜀ(path, ᜠ, base.ᜊ, base.ᜆ, base.ᜆ, point);
			PathBuilder.ᜀ(path);
			point = PathBuilder.ᜀ(path, ale, alf, pathGeometry, out path);
			point = PathBuilder.ᜀ(path, ᜂ, ᜃ, ᜎ, ᜌ, point);
			PathBuilder.ᜀ(path);
			point = PathBuilder.ᜀ(path, alg, alh, pathGeometry, out path);
			point = PathBuilder.ᜀ(path, ᜂ, ᜃ, ᜏ, ᜌ, point);
			PathBuilder.ᜀ(path);
			pathGeometry.Figures.Add(path);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			geometry[0] = group;
			pathGeometry = new System.Windows.Media.PathGeometry();

			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(geometry);
		}

	}
	
}
