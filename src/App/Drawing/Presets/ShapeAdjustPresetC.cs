using System.Collections.Generic;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets {
	internal partial class ShapeAdjustPresetC : ShapeObject {
		private double a, x1, x2, x6, x5, x3, x4, il, q1, q2, it, ir, ib, q3, y1, y2, maxAdj;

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
			maxAdj = Helper.FmlaMultiplyDivide(100000.0, w, ss);
			// The setting is clamped to 0..maxAdj, so the derived widths stay inside the shape even
			// for very narrow sizes.
			a = Helper.FmlaPinTo(0.0, adj, maxAdj);
			x1 = Helper.FmlaMultiplyDivide(ss, a, 200000.0);
			x2 = Helper.FmlaMultiplyDivide(ss, a, 100000.0);
			x6 = Helper.FmlaAddSubtract(r, 0.0, x1);
			x5 = Helper.FmlaAddSubtract(r, 0.0, x2);
			x3 = Helper.FmlaMultiplyDivide(x5, 1.0, 2.0);
			x4 = Helper.FmlaAddSubtract(r, 0.0, x3);
			il = Helper.FmlaMultiplyDivide(wd2, a, maxAdj);
			// il is computed here but reassigned two lines down; only the later value reaches the
			// outline.
			q1 = Helper.FmlaMultiplyDivide(5.0, a, maxAdj);
			// The factor is kept between 1 and 12 so the scaled offsets neither collapse nor grow
			// without limit.
			q2 = Helper.FmlaAddDivide(1.0, q1, 12.0);
			il = Helper.FmlaMultiplyDivide(q2, w, 1.0);
			it = Helper.FmlaMultiplyDivide(q2, base.h, 1.0);
			ir = Helper.FmlaAddSubtract(r, 0.0, il);
			ib = Helper.FmlaAddSubtract(base.b, 0.0, it);
			q3 = Helper.FmlaMultiplyDivide(base.h, base.hc, x2);
			y1 = Helper.FmlaPinTo(0.0, q3, base.h);
			y2 = Helper.FmlaAddSubtract(base.b, 0.0, y1);
			AdjustObject adjustment;
			double defaultValue;
			// The first build creates the handle, with its maximum set to maxAdj at that moment;
			// later builds only move it.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				defaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ?
					adj : 25000.0;
				adjustment = new ShapeGeometry.AdjustHandle2(
					new ShapeGeometry.AdjustPoint(x2 / 12700.0, t / 12700.0, false),
					"Adj",
					0.0,
					maxAdj,
					defaultValue,
					m_shShape,
					false);
				adjustment.DefaultValue = 25000.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
			} else {
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x2 / 12700.0, t / 12700.0, false));
			}
			m_shShape.GetGeometry().SetAdjustValues(null);
			System.Windows.Media.PathFigure path;
			ShapeGeometry.ShapePath group;
			ShapeGeometry.ShapePath[] geometry = new ShapeGeometry.ShapePath[1];
			System.Windows.Media.PathGeometry pathGeometry = new System.Windows.Media.PathGeometry();
			path = DrawHelper.PathBegin();
			path = DrawHelper.PathBegin();
			group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			// The closed four-point outline uses the offset x2 at the top and x5 at the bottom.
			DrawHelper.MoveTo(path, l, base.b, pathGeometry, out path);
			DrawHelper.LnTo(path, x2, t);
			DrawHelper.LnTo(path, r, t);
			DrawHelper.LnTo(path, x5, base.b);
			DrawHelper.Close(path);
			pathGeometry.Figures.Add(path);
			group.PathManager.Add(pathGeometry);
			geometry[0] = group;
			pathGeometry = new System.Windows.Media.PathGeometry();

			m_shShape.GetGeometry().SetPaths(geometry);
		}
	}
	
}
