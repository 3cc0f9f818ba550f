using System.Collections.Generic;
using ᜀ;
using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets {

	internal partial class ShapeNoAdjustPreset : PresetShapeBase {

		public ShapeNoAdjustPreset(Shape e) {
			__n595c7b38217c1132528da2a7 = e;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
			// The two fixed ratios are stored as properties instead of user settings; this preset
			// never creates a handle.
			__n9d088a6996e792cf3545a42f = GeometryMath.ᜂ(105146.0);
			base.ᜀ(true);
			__nf1d07b80994e46a0992108fb = GeometryMath.ᜂ(110557.0);
			base.ᜁ(true);
			base.ᜁ(__n595c7b38217c1132528da2a7);
		}

		internal override void Build() {
			base.ᜀ(__n595c7b38217c1132528da2a7);
			// Scales the base dimension by 105146/100000, so the outline reaches slightly past the
			// nominal box.
			alq = GeometryMath.ᜀ(ᜠ, __n9d088a6996e792cf3545a42f, 100000.0);
			ᜁ = GeometryMath.ᜀ(base.ᜊ, __nf1d07b80994e46a0992108fb, 100000.0);
			ᜂ = GeometryMath.ᜀ(__n7e6de8310002e8a3b1672ab1, __nf1d07b80994e46a0992108fb, 100000.0);
			// The angles are in 60000ths of a degree: 1080000 is 18° and 18360000 is 306°, so the
			// points are spread around an ellipse.
			ᜃ = GeometryMath.ᜁ(alq, 1080000.0);
			ᜄ = GeometryMath.ᜁ(alq, 18360000.0);
			ᜅ = GeometryMath.ᜄ(ᜁ, 1080000.0);
			ᜆ = GeometryMath.ᜄ(ᜁ, 18360000.0);
			ᜇ = GeometryMath.ᜁ(base.ᜉ, 0.0, ᜃ);
			ᜈ = GeometryMath.ᜁ(base.ᜉ, 0.0, ᜄ);
			ᜉ = GeometryMath.ᜁ(base.ᜉ, ᜄ, 0.0);
			ᜊ = GeometryMath.ᜁ(base.ᜉ, ᜃ, 0.0);
			ᜋ = GeometryMath.ᜁ(ᜂ, 0.0, ᜅ);
			ᜌ = GeometryMath.ᜁ(ᜂ, 0.0, ᜆ);
			// ᜍ is computed here but is not used in the outline below.
			ᜍ = GeometryMath.ᜀ(ᜋ, ᜄ, ᜃ);
			System.Windows.Media.PathFigure path;
			PathSegmentGroup group;
			PathSegmentGroup[] geometry = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry pathGeometry = new System.Windows.Media.PathGeometry();
			path = PathBuilder.ᜀ();
			path = PathBuilder.ᜀ();
			group = new PathSegmentGroup(true, SegmentKind.ᜀ);
			// The closed five-point outline starts from the lower-left point and passes through
			// the top centre.
			PathBuilder.ᜀ(path, ᜇ, ᜋ, pathGeometry, out path);
			PathBuilder.ᜀ(path, base.ᜉ, __n956e6de7a9f35b6174829277);
			PathBuilder.ᜀ(path, ᜊ, ᜋ);
			PathBuilder.ᜀ(path, ᜉ, ᜌ);
			PathBuilder.ᜀ(path, ᜈ, ᜌ);
			PathBuilder.ᜀ(path);
			pathGeometry.Figures.Add(path);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			geometry[0] = group;
			pathGeometry = new System.Windows.Media.PathGeometry();

			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(geometry);
		}
	}
}
