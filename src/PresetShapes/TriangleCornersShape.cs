/*
 * Builds a preset that draws a rectangle over the full bounds with a centred mark made of a
 * triangle and a bar beside it, as four ShapePath layers. Here the triangle's base sits at cx1
 * with its apex at cx3, and the bar spans cx4 to cx2. CreateGraphicsPaths derives these from hc,
 * vc and ss. It then adds rectangle plus mark under Normal, the mark under Darken, the mark with
 * true and None, and the rectangle alone last. Layer 2 traces the triangle's corners in the
 * opposite order from the first two layers.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	class TriangleCornersShape : ShapeObject
	{
		private double dx1;
		private double cy1;
		private double cy2;
		private double cx1;
		private double cx2;
		private double dx2;
		private double dx2_1;
		private double dx2_2;
		private double cx3;
		private double cx4;

		public TriangleCornersShape(Shape shape)
		{
			this.m_shShape = shape;
			// Handles are cleared; none of the geometry below reads adjust values.
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}

		internal override void CreateGraphicsPaths()
		{
			// Must run before l, t, r, b, hc, vc and ss are read.
			base.CreateBaseVariables(this.m_shShape);

			this.dx1 = Helper.FmlaMultiplyDivide(ss, 3, 8);
			this.cy1 = Helper.FmlaAddSubtract(vc, 0, this.dx1);
			this.cy2 = Helper.FmlaAddSubtract(vc, this.dx1, 0);
			this.cx1 = Helper.FmlaAddSubtract(hc, 0, this.dx1);
			this.cx2 = Helper.FmlaAddSubtract(hc, this.dx1, 0);

			// dx2_1 and dx2_2 are taken from dx2 with the arguments 3, 4 and 7, 8, and both are
			// applied to cx1 in the add position, so cx3 and cx4 move from cx1 in the same
			// direction.
			this.dx2 = Helper.FmlaMultiplyDivide(ss, 3, 4);
			this.dx2_1 = Helper.FmlaMultiplyDivide(this.dx2, 3, 4);
			this.dx2_2 = Helper.FmlaMultiplyDivide(this.dx2, 7, 8);
			this.cx3 = Helper.FmlaAddSubtract(this.cx1, this.dx2_1, 0);
			this.cx4 = Helper.FmlaAddSubtract(this.cx1, this.dx2_2, 0);

			System.Windows.Media.PathGeometry pg = new System.Windows.Media.PathGeometry();
			PathFigure pf = DrawHelper.PathBegin();
			ShapeGeometry.ShapePath pfe;
			ShapeGeometry.ShapePath[] pfea = new ShapeGeometry.ShapePath[4];

			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
			// All three figures share one geometry: MoveTo is given pg, and only the final figure
			// is added with pg.Figures.Add.
			DrawHelper.MoveTo(pf, l, t, pg, out pf);
			DrawHelper.LnTo(pf, r, t);
			DrawHelper.LnTo(pf, r, b);
			DrawHelper.LnTo(pf, l, b);
			DrawHelper.Close(pf);

			// Triangle: apex at (cx3, vc), upright base at cx1 from cy1 to cy2.
			DrawHelper.MoveTo(pf, this.cx3, vc, pg, out pf);
			DrawHelper.LnTo(pf, this.cx1, this.cy1);
			DrawHelper.LnTo(pf, this.cx1, this.cy2);
			DrawHelper.Close(pf);

			// Bar: four corners between x = cx4 and x = cx2 over the cy1 to cy2 band.
			DrawHelper.MoveTo(pf, this.cx4, this.cy1, pg, out pf);
			DrawHelper.LnTo(pf, this.cx2, this.cy1);
			DrawHelper.LnTo(pf, this.cx2, this.cy2);
			DrawHelper.LnTo(pf, this.cx4, this.cy2);
			DrawHelper.Close(pf);

			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[0] = pfe;


			pg = new System.Windows.Media.PathGeometry();
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
			DrawHelper.MoveTo(pf, this.cx3, vc, pg, out pf);
			DrawHelper.LnTo(pf, this.cx1, this.cy1);
			DrawHelper.LnTo(pf, this.cx1, this.cy2);
			DrawHelper.Close(pf);

			DrawHelper.MoveTo(pf, this.cx4, this.cy1, pg, out pf);
			DrawHelper.LnTo(pf, this.cx2, this.cy1);
			DrawHelper.LnTo(pf, this.cx2, this.cy2);
			DrawHelper.LnTo(pf, this.cx4, this.cy2);
			DrawHelper.Close(pf);

			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[1] = pfe;


			pg = new System.Windows.Media.PathGeometry();
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
			// The triangle here goes apex, then (cx1, cy2), then (cx1, cy1), the reverse of its
			// order in layers 0 and 1.
			DrawHelper.MoveTo(pf, this.cx3, vc, pg, out pf);
			DrawHelper.LnTo(pf, this.cx1, this.cy2);
			DrawHelper.LnTo(pf, this.cx1, this.cy1);
			DrawHelper.Close(pf);

			DrawHelper.MoveTo(pf, this.cx4, this.cy1, pg, out pf);
			DrawHelper.LnTo(pf, this.cx2, this.cy1);
			DrawHelper.LnTo(pf, this.cx2, this.cy2);
			DrawHelper.LnTo(pf, this.cx4, this.cy2);
			DrawHelper.Close(pf);

			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[2] = pfe;


			pg = new System.Windows.Media.PathGeometry();
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
			// The final layer repeats only the outer rectangle, so the mark layers take indices 0
			// to 2 and this one index 3.
			DrawHelper.MoveTo(pf, l, t, pg, out pf);
			DrawHelper.LnTo(pf, r, t);
			DrawHelper.LnTo(pf, r, b);
			DrawHelper.LnTo(pf, l, b);
			DrawHelper.Close(pf);

			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[3] = pfe;

			pg = new System.Windows.Media.PathGeometry();

			this.m_shShape.GetGeometry().SetPaths(pfea);
		}
	}
}
