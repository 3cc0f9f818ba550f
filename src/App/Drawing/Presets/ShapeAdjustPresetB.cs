/*
 * Builds an eight-point outline with one adjustment, ranged 0 to 50000, with ᜩ assigned from the
 * literal 29289.0. Build derives ᜁ, ᜂ and ᜃ from ᜩ and the base fields. It then creates or
 * repositions the single adjustment, and passes one PathSegmentGroup to the shape.
 */
using System.Collections.Generic;
using ᜀ;
using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets {
	internal partial class ShapeAdjustPresetB : PresetShapeBase {

		public ShapeAdjustPresetB(Shape e) {
			__n595c7b38217c1132528da2a7 = e;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
			this.ᜩ = GeometryMath.ᜂ(29289.0);
			base.ᜁ(__n595c7b38217c1132528da2a7);
		}

		internal override void Build() {
			base.ᜀ(__n595c7b38217c1132528da2a7);
			// 0.0 and 50000.0 here match the limits given to AdjustHandle2, so keep them equal
			// when changing either.
			alo = GeometryMath.ᜆ(0.0, ᜩ, 50000.0);
			ᜁ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, alo, 100000.0);
			ᜂ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜁ);
			ᜃ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜁ);
			ᜄ = GeometryMath.ᜀ(ᜁ, 1.0, 2.0);
			ᜅ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜄ);
			ᜆ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜄ);
			ShapeAdjustment adjustment;
			double defaultValue;
			// The first build creates the adjustment. It uses ᜩ if an "adj" key is present, else
			// 29289.0. Later builds only move entry 0 to ᜁ and __n956e6de7a9f35b6174829277, each
			// divided by 12700.0.
			if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0) {
				defaultValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj") ?
					ᜩ : 29289.0;
				adjustment = new AdjustHandle2(
					new ShapePoint(ᜁ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false),
					"Adj",
					0.0,
					50000.0,
					defaultValue,
					__n595c7b38217c1132528da2a7,
					false);
				adjustment.ᜀ(29289.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
			} else {
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(ᜁ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
			}
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);
			System.Windows.Media.PathFigure path;
			PathSegmentGroup group;
			PathSegmentGroup[] geometry = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry pathGeometry = new System.Windows.Media.PathGeometry();
			path = PathBuilder.ᜀ();
			path = PathBuilder.ᜀ();
			group = new PathSegmentGroup(true, SegmentKind.ᜀ);
			// Points in order: (__ndaa8f60f065c43639695d66b, ᜁ), then ᜁ and ᜂ at
			// __n956e6de7a9f35b6174829277, then ᜁ and ᜃ at __n6235e2d6b703075f237d6e78, then ᜂ and
			// ᜁ at base.ᜄ, then ᜃ back at __ndaa8f60f065c43639695d66b.
			PathBuilder.ᜀ(path, __ndaa8f60f065c43639695d66b, ᜁ, pathGeometry, out path);
			PathBuilder.ᜀ(path, ᜁ, __n956e6de7a9f35b6174829277);
			PathBuilder.ᜀ(path, ᜂ, __n956e6de7a9f35b6174829277);
			PathBuilder.ᜀ(path, __n6235e2d6b703075f237d6e78, ᜁ);
			PathBuilder.ᜀ(path, __n6235e2d6b703075f237d6e78, ᜃ);
			PathBuilder.ᜀ(path, ᜂ, base.ᜄ);
			PathBuilder.ᜀ(path, ᜁ, base.ᜄ);
			PathBuilder.ᜀ(path, __ndaa8f60f065c43639695d66b, ᜃ);
			PathBuilder.ᜀ(path);
			pathGeometry.Figures.Add(path);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			geometry[0] = group;
			pathGeometry = new System.Windows.Media.PathGeometry();

			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(geometry);
		}
	}
}
