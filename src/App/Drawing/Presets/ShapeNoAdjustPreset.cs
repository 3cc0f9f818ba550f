using System.Collections.Generic;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets {

	internal partial class ShapeNoAdjustPreset : ShapeObject {
		private double ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, ᜊ, ᜋ, ᜌ, ᜍ, alq;

		public ShapeNoAdjustPreset(Shape e) {
			m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			// The two fixed ratios are stored as properties instead of user settings; this preset
			// never creates a handle.
			hf = Helper.FmlaLiteralValue(105146.0);
			SaveHF = true;
			vf = Helper.FmlaLiteralValue(110557.0);
			SaveVF = true;
			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths() {
			base.CreateBaseVariables(m_shShape);
			// Scales the base dimension by 105146/100000, so the outline reaches slightly past the
			// nominal box.
			alq = Helper.FmlaMultiplyDivide(wd2, hf, 100000.0);
			ᜁ = Helper.FmlaMultiplyDivide(base.hd2, vf, 100000.0);
			ᜂ = Helper.FmlaMultiplyDivide(vc, vf, 100000.0);
			// The angles are in 60000ths of a degree: 1080000 is 18° and 18360000 is 306°, so the
			// points are spread around an ellipse.
			ᜃ = Helper.FmlaCosine(alq, 1080000.0);
			ᜄ = Helper.FmlaCosine(alq, 18360000.0);
			ᜅ = Helper.FmlaSine(ᜁ, 1080000.0);
			ᜆ = Helper.FmlaSine(ᜁ, 18360000.0);
			ᜇ = Helper.FmlaAddSubtract(base.hc, 0.0, ᜃ);
			ᜈ = Helper.FmlaAddSubtract(base.hc, 0.0, ᜄ);
			ᜉ = Helper.FmlaAddSubtract(base.hc, ᜄ, 0.0);
			ᜊ = Helper.FmlaAddSubtract(base.hc, ᜃ, 0.0);
			ᜋ = Helper.FmlaAddSubtract(ᜂ, 0.0, ᜅ);
			ᜌ = Helper.FmlaAddSubtract(ᜂ, 0.0, ᜆ);
			// ᜍ is computed here but is not used in the outline below.
			ᜍ = Helper.FmlaMultiplyDivide(ᜋ, ᜄ, ᜃ);
			System.Windows.Media.PathFigure path;
			ShapeGeometry.ShapePath group;
			ShapeGeometry.ShapePath[] geometry = new ShapeGeometry.ShapePath[1];
			System.Windows.Media.PathGeometry pathGeometry = new System.Windows.Media.PathGeometry();
			path = DrawHelper.PathBegin();
			path = DrawHelper.PathBegin();
			group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			// The closed five-point outline starts from the lower-left point and passes through
			// the top centre.
			DrawHelper.MoveTo(path, ᜇ, ᜋ, pathGeometry, out path);
			DrawHelper.LnTo(path, base.hc, t);
			DrawHelper.LnTo(path, ᜊ, ᜋ);
			DrawHelper.LnTo(path, ᜉ, ᜌ);
			DrawHelper.LnTo(path, ᜈ, ᜌ);
			DrawHelper.Close(path);
			pathGeometry.Figures.Add(path);
			group.PathManager.Add(pathGeometry);
			geometry[0] = group;
			pathGeometry = new System.Windows.Media.PathGeometry();

			m_shShape.GetGeometry().SetPaths(geometry);
		}
	}
}
