using System.Collections.Generic;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets {
	internal partial class ShapeAdjustPresetC : ShapeObject {
		private double ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, ᜊ, ᜋ, ᜌ, ᜍ, ᜎ, ᜏ, ᜐ, alp;

		public ShapeAdjustPresetC(Shape e) {
			m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			this.adj = Helper.FmlaLiteralValue(25000.0);
			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths() {
			base.CreateBaseVariables(m_shShape);
			// The upper limit is 100000 times one side divided by the other, so the setting's
			// range scales with the shape's aspect ratio.
			alp = Helper.FmlaMultiplyDivide(100000.0, w, ss);
			// The setting is clamped to 0..alp, so the derived widths stay inside the shape even
			// for very narrow sizes.
			ᜁ = Helper.FmlaPinTo(0.0, adj, alp);
			ᜂ = Helper.FmlaMultiplyDivide(ss, ᜁ, 200000.0);
			ᜃ = Helper.FmlaMultiplyDivide(ss, ᜁ, 100000.0);
			ᜄ = Helper.FmlaAddSubtract(r, 0.0, ᜂ);
			ᜅ = Helper.FmlaAddSubtract(r, 0.0, ᜃ);
			ᜆ = Helper.FmlaMultiplyDivide(ᜅ, 1.0, 2.0);
			ᜇ = Helper.FmlaAddSubtract(r, 0.0, ᜆ);
			ᜈ = Helper.FmlaMultiplyDivide(wd2, ᜁ, alp);
			// ᜈ is computed here but reassigned two lines down; only the later value reaches the
			// outline.
			ᜉ = Helper.FmlaMultiplyDivide(5.0, ᜁ, alp);
			// The factor is kept between 1 and 12 so the scaled offsets neither collapse nor grow
			// without limit.
			ᜊ = Helper.FmlaAddDivide(1.0, ᜉ, 12.0);
			ᜈ = Helper.FmlaMultiplyDivide(ᜊ, w, 1.0);
			ᜋ = Helper.FmlaMultiplyDivide(ᜊ, base.h, 1.0);
			ᜌ = Helper.FmlaAddSubtract(r, 0.0, ᜈ);
			ᜍ = Helper.FmlaAddSubtract(base.b, 0.0, ᜋ);
			ᜎ = Helper.FmlaMultiplyDivide(base.h, base.hc, ᜃ);
			ᜏ = Helper.FmlaPinTo(0.0, ᜎ, base.h);
			ᜐ = Helper.FmlaAddSubtract(base.b, 0.0, ᜏ);
			AdjustObject adjustment;
			double defaultValue;
			// The first build creates the handle, with its maximum set to alp at that moment;
			// later builds only move it.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				defaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ?
					adj : 25000.0;
				adjustment = new ShapeGeometry.AdjustHandle2(
					new ShapeGeometry.AdjustPoint(ᜃ / 12700.0, t / 12700.0, false),
					"Adj",
					0.0,
					alp,
					defaultValue,
					m_shShape,
					false);
				adjustment.DefaultValue = 25000.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
			} else {
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(ᜃ / 12700.0, t / 12700.0, false));
			}
			m_shShape.GetGeometry().SetAdjustValues(null);
			System.Windows.Media.PathFigure path;
			ShapeGeometry.ShapePath group;
			ShapeGeometry.ShapePath[] geometry = new ShapeGeometry.ShapePath[1];
			System.Windows.Media.PathGeometry pathGeometry = new System.Windows.Media.PathGeometry();
			path = DrawHelper.PathBegin();
			path = DrawHelper.PathBegin();
			group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			// The closed four-point outline uses the offset ᜃ at the top and ᜅ at the bottom.
			DrawHelper.MoveTo(path, l, base.b, pathGeometry, out path);
			DrawHelper.LnTo(path, ᜃ, t);
			DrawHelper.LnTo(path, r, t);
			DrawHelper.LnTo(path, ᜅ, base.b);
			DrawHelper.Close(path);
			pathGeometry.Figures.Add(path);
			group.PathManager.Add(pathGeometry);
			geometry[0] = group;
			pathGeometry = new System.Windows.Media.PathGeometry();

			m_shShape.GetGeometry().SetPaths(geometry);
		}
	}
	
}
