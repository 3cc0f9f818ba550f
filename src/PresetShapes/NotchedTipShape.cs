/*
 * Builds a preset that draws a rectangle over the full bounds with a centred body whose top-right
 * corner is cut off diagonally, plus a folded flap where the cut is, as five ShapePath layers.
 * CreateGraphicsPaths derives the body's edges from hc, vc and ss, then fills the array in order.
 * Layer 0 holds the rectangle and the cut body under Normal. Layer 1, under DarkenLess, is an
 * L-shape: the body without its whole corner square. Layer 2, under Darken, is the flap triangle.
 * The two true/None layers trace the body with the flap's inner edges, and then the rectangle.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	class NotchedTipShape : ShapeObject
	{
		private double dx1;
		private double cy1;
		private double cy2;
		private double dx2;
		private double cx3;
		private double cx4;
		private double dx4;
		private double cx5;
		private double cy4;

		public NotchedTipShape(Shape shape)
		{
			this.m_shShape = shape;
			// Clearing the handles leaves nothing to adjust; every coordinate is computed from the
			// base variables alone.
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}

		internal override void CreateGraphicsPaths()
		{
			// Must run first so that l, t, r, b, hc, vc and ss are set before the offsets below
			// read them.
			base.CreateBaseVariables(this.m_shShape);

			this.dx1 = Helper.FmlaMultiplyDivide(ss, 3, 8);

			this.cy1 = Helper.FmlaAddSubtract(vc, 0, this.dx1);
			this.cy2 = Helper.FmlaAddSubtract(vc, this.dx1, 0);

			// dx2 sets the body's span around hc and is a different share of ss (9 and 32) from
			// dx1 (3 and 8), which sets its span around vc.
			this.dx2 = Helper.FmlaMultiplyDivide(ss, 9, 32);


			this.cx3 = Helper.FmlaAddSubtract(hc, 0, this.dx2);
			this.cx4 = Helper.FmlaAddSubtract(hc, this.dx2, 0);

			// dx4 goes in opposite argument positions for cx5 and cy4, so the notch corner (cx5,
			// cy4) lies dx4 from cx4 on x and dx4 from cy1 on y.
			this.dx4 = Helper.FmlaMultiplyDivide(ss, 3, 16);

			this.cx5 = Helper.FmlaAddSubtract(this.cx4, 0, this.dx4);
			this.cy4 = Helper.FmlaAddSubtract(this.cy1, this.dx4, 0);

			System.Windows.Media.PathGeometry pg = new System.Windows.Media.PathGeometry();
			PathFigure pf = DrawHelper.PathBegin();
			ShapeGeometry.ShapePath pfe;
			// Five slots, one for each layer at indices 0 to 4; SetPaths receives them in this
			// order.
			ShapeGeometry.ShapePath[] pfea = new ShapeGeometry.ShapePath[5];

			pf = DrawHelper.PathBegin();			
			pfe = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
			DrawHelper.MoveTo(pf, l, t, pg, out pf);			
			DrawHelper.LnTo(pf, r, t);
			DrawHelper.LnTo(pf, r, b);
			DrawHelper.LnTo(pf, l, b);
			DrawHelper.Close(pf);

			// Body: five corners, with the corner at (cx4, cy1) replaced by the diagonal from
			// (cx5, cy1) to (cx4, cy4).
			DrawHelper.MoveTo(pf, this.cx3, this.cy1, pg, out pf);
			DrawHelper.LnTo(pf, this.cx5, this.cy1);
			DrawHelper.LnTo(pf, this.cx4, this.cy4);
			DrawHelper.LnTo(pf, this.cx4, this.cy2);
			DrawHelper.LnTo(pf, this.cx3, this.cy2);
			DrawHelper.Close(pf);
			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[0] = pfe;

			
			pg = new System.Windows.Media.PathGeometry();		
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);			
			// The L-shape leaves out the square cx5 to cx4 by cy1 to cy4; together with the Darken
			// triangle of layer 2 it covers the five-corner body.
			DrawHelper.MoveTo(pf, this.cx3, this.cy1, pg, out pf);
			DrawHelper.LnTo(pf, this.cx5, this.cy1);
			DrawHelper.LnTo(pf, this.cx5, this.cy4);
			DrawHelper.LnTo(pf, this.cx4, this.cy4);
			DrawHelper.LnTo(pf, this.cx4, this.cy2);
			DrawHelper.LnTo(pf, this.cx3, this.cy2);
			DrawHelper.Close(pf);
			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[1] = pfe;

			
			pg = new System.Windows.Media.PathGeometry();			
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);			
			// Flap: the half of that corner square on the body side of the diagonal cut.
			DrawHelper.MoveTo(pf, this.cx5, this.cy1, pg, out pf);
			DrawHelper.LnTo(pf, this.cx5, this.cy4);
			DrawHelper.LnTo(pf, this.cx4, this.cy4);
			DrawHelper.Close(pf);
			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[2] = pfe;


			pg = new System.Windows.Media.PathGeometry();			
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);			
			DrawHelper.MoveTo(pf, this.cx3, this.cy1, pg, out pf);
			DrawHelper.LnTo(pf, this.cx5, this.cy1);
			DrawHelper.LnTo(pf, this.cx4, this.cy4);
			DrawHelper.LnTo(pf, this.cx4, this.cy2);
			DrawHelper.LnTo(pf, this.cx3, this.cy2);
			DrawHelper.Close(pf);

			// This figure is not closed; it traces only the two inner flap edges, (cx4, cy4) to
			// (cx5, cy4) to (cx5, cy1).
			DrawHelper.MoveTo(pf, this.cx4, this.cy4, pg, out pf);
			DrawHelper.LnTo(pf, this.cx5, this.cy4);
			DrawHelper.LnTo(pf, this.cx5, this.cy1);
			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[3] = pfe;


			pg = new System.Windows.Media.PathGeometry();			
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);			
			DrawHelper.MoveTo(pf, l, t, pg, out pf);			
			DrawHelper.LnTo(pf, r, t);
			DrawHelper.LnTo(pf, r, b);
			DrawHelper.LnTo(pf, l, b);
			DrawHelper.Close(pf);
			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);
			pfea[4] = pfe;

			pg = new System.Windows.Media.PathGeometry();

			this.m_shShape.GetGeometry().SetPaths(pfea);
		}
	}
}
