/*
 * Builds a five-point outline with no adjustment handles. The constructor empties the handle list
 * and fixes hf and vf to literal values. CreateGraphicsPaths scales the half-sizes by those
 * factors, places points at cosine and sine offsets around hc and svc, and hands one closed figure
 * to the shape geometry.
 */
using System.Collections.Generic;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets {

	internal partial class ShapeNoAdjustPreset : ShapeObject {
		/// <summary>
		/// Every one of these is reassigned on each CreateGraphicsPaths call, so no value carries
		/// over from an earlier size.
		/// </summary>
		private double shd2, svc, dx1, dx2, dy1, dy2, x1, x2, x3, x4, y1, y2, it, swd2;

		public ShapeNoAdjustPreset(Shape e) {
			m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			hf = Helper.FmlaLiteralValue(105146.0);
			SaveHF = true;
			vf = Helper.FmlaLiteralValue(110557.0);
			SaveVF = true;
			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths() {
			base.CreateBaseVariables(m_shShape);
			// swd2 feeds the horizontal cosine offsets and shd2 the vertical sine offsets, while
			// svc moves the centre line by vf. Changing hf or vf therefore stretches the whole
			// outline.
			swd2 = Helper.FmlaMultiplyDivide(wd2, hf, 100000.0);
			shd2 = Helper.FmlaMultiplyDivide(base.hd2, vf, 100000.0);
			svc = Helper.FmlaMultiplyDivide(vc, vf, 100000.0);
			dx1 = Helper.FmlaCosine(swd2, 1080000.0);
			dx2 = Helper.FmlaCosine(swd2, 18360000.0);
			dy1 = Helper.FmlaSine(shd2, 1080000.0);
			dy2 = Helper.FmlaSine(shd2, 18360000.0);
			// x1 and x4 use dx1, and x2 and x3 use dx2, with hc in the same position and the
			// offset in swapped argument slots. The points therefore sit on either side of hc.
			x1 = Helper.FmlaAddSubtract(base.hc, 0.0, dx1);
			x2 = Helper.FmlaAddSubtract(base.hc, 0.0, dx2);
			x3 = Helper.FmlaAddSubtract(base.hc, dx2, 0.0);
			x4 = Helper.FmlaAddSubtract(base.hc, dx1, 0.0);
			y1 = Helper.FmlaAddSubtract(svc, 0.0, dy1);
			y2 = Helper.FmlaAddSubtract(svc, 0.0, dy2);
			// it is computed here but is not used in the outline below.
			it = Helper.FmlaMultiplyDivide(y1, dx2, dx1);
			System.Windows.Media.PathFigure path;
			ShapeGeometry.ShapePath group;
			ShapeGeometry.ShapePath[] geometry = new ShapeGeometry.ShapePath[1];
			System.Windows.Media.PathGeometry pathGeometry = new System.Windows.Media.PathGeometry();
			path = DrawHelper.PathBegin();
			path = DrawHelper.PathBegin();
			group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			// Order: (x1, y1), top middle (hc, t), (x4, y1), (x3, y2), (x2, y2). Close then joins
			// back to the first point.
			DrawHelper.MoveTo(path, x1, y1, pathGeometry, out path);
			DrawHelper.LnTo(path, base.hc, t);
			DrawHelper.LnTo(path, x4, y1);
			DrawHelper.LnTo(path, x3, y2);
			DrawHelper.LnTo(path, x2, y2);
			DrawHelper.Close(path);
			pathGeometry.Figures.Add(path);
			group.PathManager.Add(pathGeometry);
			geometry[0] = group;
			pathGeometry = new System.Windows.Media.PathGeometry();

			m_shShape.GetGeometry().SetPaths(geometry);
		}
	}
}
