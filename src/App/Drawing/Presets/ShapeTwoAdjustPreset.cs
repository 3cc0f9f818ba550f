/*
 * Builds an eight-point outline controlled by two adjustments, ᜪ and ᜫ, both assigned from
 * 50000.0. Build first derives aln, which limits ᜫ and serves as the second handle's maximum. It
 * then creates both handles together or moves entries 0 and 1, and passes one PathSegmentGroup to
 * the shape.
 */
using System.Collections.Generic;
using ᜀ;
using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets {
	internal partial class ShapeTwoAdjustPreset : PresetShapeBase {

		public ShapeTwoAdjustPreset(Shape e) {
			__n595c7b38217c1132528da2a7 = e;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
			ᜪ = GeometryMath.ᜂ(50000.0);
			ᜫ = GeometryMath.ᜂ(50000.0);
			base.ᜁ(__n595c7b38217c1132528da2a7);
		}

		internal override void Build() {
			base.ᜀ(__n595c7b38217c1132528da2a7);
			// aln is recomputed on every Build, but it reaches the second handle's maximum only
			// when the handles are first created. ᜪ keeps the fixed range 0 to 100000.
			aln = GeometryMath.ᜀ(100000.0, ᜟ, __n8e460346e8391531988bbcb9);
			ᜁ = GeometryMath.ᜆ(0.0, ᜪ, 100000.0);
			ᜂ = GeometryMath.ᜆ(0.0, ᜫ, aln);
			ᜃ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ᜂ, 100000.0);
			ᜄ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜃ);
			ᜅ = GeometryMath.ᜀ(base.ᜈ, ᜁ, 200000.0);
			ᜆ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, ᜅ);
			ᜇ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ᜅ, 0.0);
			ᜈ = GeometryMath.ᜀ(ᜅ, ᜃ, ᜊ);
			ᜉ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜈ);
			ShapeAdjustment adjustment;
			double defaultValue;
			// Adj1 is added before Adj2, so later builds rely on index 0 being the first handle
			// and index 1 the second. Each default falls back to 50000.0 when its "adj1" or "adj2"
			// key is missing.
			if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0) {
				defaultValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") ?
					ᜪ : 50000.0;
				adjustment = new AngleAdjustHandle(
					new ShapePoint(__n6235e2d6b703075f237d6e78 / 12700.0, ᜆ / 12700.0, false),
					"Adj1",
					0.0,
					100000.0,
					defaultValue,
					__n595c7b38217c1132528da2a7,
					true);
				adjustment.ᜀ(50000.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
				defaultValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") ?
					ᜫ : 50000.0;
				adjustment = new AdjustHandle2(
					new ShapePoint(ᜄ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false),
					"Adj2",
					0.0,
					aln,
					defaultValue,
					__n595c7b38217c1132528da2a7,
					true);
				adjustment.ᜀ(50000.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
			} else {
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(__n6235e2d6b703075f237d6e78 / 12700.0, ᜆ / 12700.0, false));
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(ᜄ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
			}
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);
			System.Windows.Media.PathFigure path;
			PathSegmentGroup group;
			PathSegmentGroup[] geometry = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry pathGeometry = new System.Windows.Media.PathGeometry();
			path = PathBuilder.ᜀ();
			path = PathBuilder.ᜀ();
			group = new PathSegmentGroup(true, SegmentKind.ᜀ);
			// ᜆ and ᜇ apply ᜅ with swapped arguments around __n7e6de8310002e8a3b1672ab1. The
			// figure uses them for the upper and lower rows at ᜄ and __ndaa8f60f065c43639695d66b.
			PathBuilder.ᜀ(path, __ndaa8f60f065c43639695d66b, ᜆ, pathGeometry, out path);
			PathBuilder.ᜀ(path, ᜄ, ᜆ);
			PathBuilder.ᜀ(path, ᜄ, __n956e6de7a9f35b6174829277);
			PathBuilder.ᜀ(path, __n6235e2d6b703075f237d6e78, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(path, ᜄ, base.ᜄ);
			PathBuilder.ᜀ(path, ᜄ, ᜇ);
			PathBuilder.ᜀ(path, __ndaa8f60f065c43639695d66b, ᜇ);
			PathBuilder.ᜀ(path, ᜈ, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(path);
			pathGeometry.Figures.Add(path);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			geometry[0] = group;
			pathGeometry = new System.Windows.Media.PathGeometry();

			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(geometry);
		}
	}
	
}
