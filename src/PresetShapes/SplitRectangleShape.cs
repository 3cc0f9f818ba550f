/*
 * Builds the drawing paths for a preset shape: a bounding rectangle and an isosceles triangle
 * pointing right. The triangle sits in a square centred on hc and vc, with its tip at (right, vc)
 * and its base along left from top to bottom. CreateGraphicsPaths fills four ShapePath slots:
 * rectangle with triangle (kind Normal), triangle (Darken), triangle again with the flag true and
 * kind None, and the rectangle alone. It then passes them to SetPaths in that order.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace PresetShapes
{
	class SplitRectangleShape : NorvoZo.Drawing.ShapeObject
	{
		private double half;
		private double top;
		private double bottom;
		private double left;
		private double right;

		/// <summary>
		/// Stores the shape and clears its adjust handles, leaving this preset with none; the cast
		/// throws unless GetAdjustHandles returns a CollectionBase-derived object.
		/// </summary>
		public SplitRectangleShape(NorvoZo.Drawing.Shape e)
		{
			this.m_shShape = e;
			((System.Collections.CollectionBase)this.m_shShape.GetGeometry().GetAdjustHandles()).Clear();
		}

		internal override void CreateGraphicsPaths()
		{
			// Must precede the formulas, which read the inherited values ss, vc and hc.
			this.CreateBaseVariables(this.m_shShape);
			// For example, ss = 80 gives half = 30, so the base is 60 long at hc − 30, running
			// from vc − 30 to vc + 30, and the tip sits at hc + 30.
			this.half = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, 3, 8);
			
			this.top = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0, this.half);
			this.bottom = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, this.half, 0);
			this.left = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.hc, 0, this.half);
			this.right = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.hc, this.half, 0);

			System.Windows.Media.PathFigure shpfigFigure;
			System.Windows.Media.PathGeometry pthgeo;

			global::ShapeGeometry.ShapePath frm;
			global::ShapeGeometry.ShapePath[] afrm = new global::ShapeGeometry.ShapePath[4];


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			frm = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Normal);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, l, t, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, t);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, l, b);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);
			
			// MoveTo receives pthgeo and replaces shpfigFigure through its out parameter, so the
			// triangle begins a new figure after the closed rectangle.
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.right, vc, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.left, this.top);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.left, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);


			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[0] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			// Path 1, kind Darken: the triangle alone, traced the same way as in path 0.
			frm = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Darken);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.right, vc, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.left, this.top);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.left, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);



			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[1] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			// The same triangle, traced tip, bottom, top: the reverse of paths 0 and 1.
			frm = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.None);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.right, vc, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.left, this.bottom);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.left, this.top);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);



			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[2] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			// Path 3: the bounding rectangle alone, flag true and kind None.
			frm = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.None);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, l, t, pthgeo, out shpfigFigure);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, t);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, l, b);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);



			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[3] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			// All four slots are filled at this point, so SetPaths receives no null entries.
			this.m_shShape.GetGeometry().SetPaths(afrm);
		}
	}
}
