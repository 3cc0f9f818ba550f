using System.Collections.Generic;
using ᜀ;
using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets {
	internal partial class ShapeAdjustPresetC : PresetShapeBase {

		public ShapeAdjustPresetC(Shape e) {
			__n595c7b38217c1132528da2a7 = e;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
			this.ᜩ = GeometryMath.ᜂ(25000.0);
			base.ᜁ(__n595c7b38217c1132528da2a7);
		}

		internal override void Build() {
			base.ᜀ(__n595c7b38217c1132528da2a7);
			// The upper limit is 100000 times one side divided by the other, so the setting's
			// range scales with the shape's aspect ratio.
			alp = GeometryMath.ᜀ(100000.0, ᜟ, __n8e460346e8391531988bbcb9);
			// The setting is clamped to 0..alp, so the derived widths stay inside the shape even
			// for very narrow sizes.
			ᜁ = GeometryMath.ᜆ(0.0, ᜩ, alp);
			ᜂ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ᜁ, 200000.0);
			ᜃ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ᜁ, 100000.0);
			ᜄ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜂ);
			ᜅ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜃ);
			ᜆ = GeometryMath.ᜀ(ᜅ, 1.0, 2.0);
			ᜇ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜆ);
			ᜈ = GeometryMath.ᜀ(ᜠ, ᜁ, alp);
			// ᜈ is computed here but reassigned two lines down; only the later value reaches the
			// outline.
			ᜉ = GeometryMath.ᜀ(5.0, ᜁ, alp);
			// The factor is kept between 1 and 12 so the scaled offsets neither collapse nor grow
			// without limit.
			ᜊ = GeometryMath.ᜂ(1.0, ᜉ, 12.0);
			ᜈ = GeometryMath.ᜀ(ᜊ, ᜟ, 1.0);
			ᜋ = GeometryMath.ᜀ(ᜊ, base.ᜈ, 1.0);
			ᜌ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜈ);
			ᜍ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜋ);
			ᜎ = GeometryMath.ᜀ(base.ᜈ, base.ᜉ, ᜃ);
			ᜏ = GeometryMath.ᜆ(0.0, ᜎ, base.ᜈ);
			ᜐ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜏ);
			ShapeAdjustment adjustment;
			double defaultValue;
			// The first build creates the handle, with its maximum set to alp at that moment;
			// later builds only move it.
			if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0) {
				defaultValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj") ?
					ᜩ : 25000.0;
				adjustment = new AdjustHandle2(
					new ShapePoint(ᜃ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false),
					"Adj",
					0.0,
					alp,
					defaultValue,
					__n595c7b38217c1132528da2a7,
					false);
				adjustment.ᜀ(25000.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
			} else {
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(ᜃ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
			}
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);
			System.Windows.Media.PathFigure path;
			PathSegmentGroup group;
			PathSegmentGroup[] geometry = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry pathGeometry = new System.Windows.Media.PathGeometry();
			path = PathBuilder.ᜀ();
			path = PathBuilder.ᜀ();
			group = new PathSegmentGroup(true, SegmentKind.ᜀ);
			// The closed four-point outline uses the offset ᜃ at the top and ᜅ at the bottom.
			PathBuilder.ᜀ(path, __ndaa8f60f065c43639695d66b, base.ᜄ, pathGeometry, out path);
			PathBuilder.ᜀ(path, ᜃ, __n956e6de7a9f35b6174829277);
			PathBuilder.ᜀ(path, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
			PathBuilder.ᜀ(path, ᜅ, base.ᜄ);
			PathBuilder.ᜀ(path);
			pathGeometry.Figures.Add(path);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			geometry[0] = group;
			pathGeometry = new System.Windows.Media.PathGeometry();

			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(geometry);
		}
	}
	
}
