/*
 * Builds a preset that draws a rectangle over the full bounds with a triangle at its centre, as
 * four ShapePath layers passed to the shape's geometry in array order. The constructor stores the
 * shape and empties its adjust handles, and CreateGraphicsPaths derives the triangle's corners and
 * fills the layers. Layer 0 holds both the rectangle and the triangle under the Normal kind, layer
 * 1 the triangle under Darken, and the last two, built with true and None, repeat the triangle and
 * then the rectangle.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	class CornerTrianglesShape : ShapeObject
	{
		private double dx1;
		private double cy1;
		private double cy2;
		private double cx1;
		private double cx2;

		public CornerTrianglesShape(Shape shape)
		{
			// Clearing the handles matches the method below, which reads no adjust values and
			// takes every coordinate from the base variables.
			this.m_shShape = shape;
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}

		internal override void CreateGraphicsPaths()
		{
			// Must run first, because l, t, r, b, hc, vc and ss are all read after it.
			base.CreateBaseVariables(this.m_shShape);

			// One offset, dx1, is used on both axes, so the triangle's band around vc and its span
			// around hc come from the same share of ss.
			this.dx1 = Helper.FmlaMultiplyDivide(ss, 3, 8);
			this.cy1 = Helper.FmlaAddSubtract(vc, 0, this.dx1);
			this.cy2 = Helper.FmlaAddSubtract(vc, this.dx1, 0);

			this.cx1 = Helper.FmlaAddSubtract(hc, 0, this.dx1);
			this.cx2 = Helper.FmlaAddSubtract(hc, this.dx1, 0);

			System.Windows.Media.PathGeometry pg = new System.Windows.Media.PathGeometry();
			PathFigure pf = DrawHelper.PathBegin();
			ShapeGeometry.ShapePath pfe;
			ShapeGeometry.ShapePath[] pfea = new ShapeGeometry.ShapePath[4];

			pf = DrawHelper.PathBegin();			
			pfe = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
			// MoveTo is given pg and hands the next figure back through pf; only the last figure
			// is added with pg.Figures.Add, so that Add has to follow the final Close.
			DrawHelper.MoveTo(pf, l, t, pg, out pf);			
			DrawHelper.LnTo(pf, r, t);
			DrawHelper.LnTo(pf, r, b);
			DrawHelper.LnTo(pf, l, b);
			DrawHelper.Close(pf);

			// Triangle: apex at (cx1, vc) on the centre line, upright base at cx2 running from cy1
			// to cy2.
			DrawHelper.MoveTo(pf, this.cx1, vc, pg, out pf);
			DrawHelper.LnTo(pf, this.cx2, this.cy1);
			DrawHelper.LnTo(pf, this.cx2, this.cy2);
			DrawHelper.Close(pf);
			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[0] = pfe;

			
			pg = new System.Windows.Media.PathGeometry();		
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);			
			DrawHelper.MoveTo(pf, this.cx1, vc, pg, out pf);
			DrawHelper.LnTo(pf, this.cx2, this.cy1);
			DrawHelper.LnTo(pf, this.cx2, this.cy2);
			DrawHelper.Close(pf);
			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[1] = pfe;

			
			pg = new System.Windows.Media.PathGeometry();			
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);	
			DrawHelper.MoveTo(pf, this.cx1, vc, pg, out pf);
			DrawHelper.LnTo(pf, this.cx2, this.cy1);
			DrawHelper.LnTo(pf, this.cx2, this.cy2);
			DrawHelper.Close(pf);
			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[2] = pfe;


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

			pfea[3] = pfe;


			pg = new System.Windows.Media.PathGeometry();

			this.m_shShape.GetGeometry().SetPaths(pfea);
		}
	}
}
