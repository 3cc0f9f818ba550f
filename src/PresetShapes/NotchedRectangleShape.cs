/*
 * Builds the drawing paths for a preset shape: a bounding rectangle and a house-like outline drawn
 * inside a square centred on hc and vc. The outline has a pitched roof rising to an apex, a body
 * with a door opening, and a small raised tab on the right slope. Coordinates are sixteenths of
 * size, which is derived from ss, and are stored in the fields before any path is traced.
 * CreateGraphicsPaths fills five ShapePath slots: the rectangle with the full outline, then the
 * tab and body, the roof and door, the outline with its inner lines, and the rectangle alone;
 * SetPaths receives all of them together.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace PresetShapes
{
	class NotchedRectangleShape : NorvoZo.Drawing.ShapeObject
	{
		/// <summary>
		/// Every field is recomputed at the start of each CreateGraphicsPaths call.
		/// </summary>
		private double half;
		private double top;
		private double bottom;
		private double left;
		private double right;
		private double size;
		/// <summary>
		/// Sixteenths of size; reading FmlaMultiplyDivide(a, b, c) as a·b/c with size = 48 gives 3,
		/// 6, 9, 15, 21, 27, 33, 36, 39 and 42 in field order.
		/// </summary>
		private double size1of16;
		private double size1of8;
		private double size3of16;
		private double size5of16;
		private double size7of16;
		private double size9of16;
		private double size11of16;
		private double size3of4;
		private double size13of16;
		private double size7of8;
		/// <summary>
		/// For size 48, y1 to y4 are top plus 3, 9, 15 and 36: the tab's top, the tab's two lower
		/// ends, and the door's top.
		/// </summary>
		private double y1;
		private double y2;
		private double y3;
		private double y4;
		/// <summary>
		/// x1 to x6 are left plus 6, 21, 27, 33, 39 and 42: the body sides x1 and x6, the door
		/// sides x2 and x3, and the tab sides x4 and x5. Body and door are symmetric about left +
		/// 24, which is hc.
		/// </summary>
		private double x1;
		private double x2;
		private double x3;
		private double x4;
		private double x5;
		private double x6;

		/// <summary>
		/// Keeps the shape for CreateGraphicsPaths and clears its adjust handles so this preset has
		/// none; the cast throws unless GetAdjustHandles returns a CollectionBase-derived object.
		/// </summary>
		public NotchedRectangleShape(NorvoZo.Drawing.Shape e)
		{
			this.m_shShape = e;
			((System.Collections.CollectionBase)this.m_shShape.GetGeometry().GetAdjustHandles()).Clear();
		}

		internal override void CreateGraphicsPaths()
		{
			// Runs before any formula, because everything below reads inherited values such as ss,
			// vc and hc.
			this.CreateBaseVariables(this.m_shShape);
			// half uses 3/8 of ss and size 3/4, so size is twice half; for example, ss = 64 gives
			// half = 24 and size = 48.
			this.half = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, 3, 8);
			
			// All four edges are needed here: the roof's lower corners sit at left and right on
			// vc, and the body's base sits on bottom.
			this.top = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0, this.half);
			this.bottom = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, this.half, 0);
			this.left = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.hc, 0, this.half);
			this.right = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.hc, this.half, 0);
			
			this.size = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, 3, 4);
			this.size1of16 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 1, 16);
			this.size1of8 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 1, 8);
			this.size3of16 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 3, 16);
			this.size5of16 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 5, 16);
			this.size7of16 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 7, 16);
			this.size9of16 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 9, 16);
			this.size11of16 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 11, 16);
			this.size3of4 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 3, 4);
			this.size13of16 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 13, 16);
			this.size7of8 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 7, 8);

			// The tab's lower corners lie on the roof slope. The slope runs from (hc, top) to
			// (right, vc) and drops one unit per unit across, so at x4 = left + 33 it is at top +
			// 9 = y2, and at x5 = left + 39 it is at top + 15 = y3.
			this.y1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.top, this.size1of16, 0);
			this.y2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.top, this.size3of16, 0);
			this.y3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.top, this.size5of16, 0);
			this.y4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.top, this.size3of4, 0);
			this.x1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.left, this.size1of8, 0);
			this.x2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.left, this.size7of16, 0);
			this.x3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.left, this.size9of16, 0);
			this.x4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.left, this.size11of16, 0);
			this.x5 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.left, this.size13of16, 0);
			this.x6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.left, this.size7of8, 0);


			System.Windows.Media.PathFigure shpfigFigure;
			System.Windows.Media.PathGeometry pthgeo;

			global::ShapeGeometry.ShapePath frm;
			// Five slots, indices 0 to 4, all filled before SetPaths.
			global::ShapeGeometry.ShapePath[] afrm = new global::ShapeGeometry.ShapePath[5];

			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			// Path 0, flag false and kind Normal: the bounding rectangle, then the outline.
			frm = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Normal);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, l, t, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, t);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, l, b);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);
			// The outline runs from the apex down the left slope, around the body and up the right
			// slope to the tab, then closes back to the apex. The door is not cut out here.
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, hc, this.top, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.left, vc);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x1, vc);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x1, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x6, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x6, vc);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.right, vc);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x5, this.y3);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x5, this.y1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x4, this.y1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x4, this.y2);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);

			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[0] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			// Path 1, kind DarkenLess: the tab as its own closed figure, then the body with the
			// door notch cut upward from bottom to y4.
			frm = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.DarkenLess);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.x5, this.y3, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x5, this.y1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x4, this.y1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x4, this.y2);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);


			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.x1, vc, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x1, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x2, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x2, this.y4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x3, this.y4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x3, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x6, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x6, vc);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);



			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[1] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			// Path 2, kind Darken: the roof triangle and the door rectangle. These pieces meet the
			// path 1 pieces along shared edges without overlapping: the tab on the slope, the body
			// on vc, and the door in its notch.
			frm = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Darken);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, hc, this.top, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.left, vc);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.right, vc);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);


			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.x2, this.y4, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x3, this.y4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x3, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x2, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);



			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[2] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			// Path 3, flag true and kind None: the outline again, traced in the opposite direction
			// to path 0, followed by three unclosed figures.
			frm = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.None);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, hc, this.top, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x4, this.y2);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x4, this.y1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x5, this.y1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x5, this.y3);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.right, vc);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x6, vc);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x6, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x1, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x1, vc);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.left, vc);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);


			// These figures have no Close, so they stay open lines: the tab's base along the
			// slope, the seam at vc between roof and body, and the door's three sides, whose
			// missing bottom lies on the outline's base.
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.x4, this.y2, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x5, this.y3);
			
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.x6, vc, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x1, vc);
			
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.x2, this.bottom, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x2, this.y4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x3, this.y4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.x3, this.bottom);



			// Only the figure still open, the door, is added explicitly here.
			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[3] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			// Path 4: the bounding rectangle alone, flag true and kind None.
			frm = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.None);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, l, t, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, t);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, l, b);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);



			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[4] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			// Installs the five paths together, in afrm's index order.
			this.m_shShape.GetGeometry().SetPaths(afrm);
		}
	}
}
