/*
 * Builds a preset that draws a rectangle over the full bounds with a centred mark made of a
 * triangle and a bar beside it, as four ShapePath layers passed to the shape's geometry.
 * CreateGraphicsPaths derives all corners from hc, vc and ss, then builds the layers in order:
 * rectangle plus mark under Normal, the mark under Darken, the mark again with true and None, and
 * the rectangle alone last. Layer 2 traces the bar's corners in the opposite direction from layers
 * 0 and 1.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	class DoubleCornerTrianglesShape : ShapeObject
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

		public DoubleCornerTrianglesShape(Shape shape)
		{
			this.m_shShape = shape;
			// No adjust handles remain, and none of the coordinates below depend on adjust values.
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

			// dx2 is a second scale of ss; dx2_1 and dx2_2 are taken from it with the arguments 1,
			// 8 and 1, 4.
			this.dx2 = Helper.FmlaMultiplyDivide(ss, 3, 4);
			this.dx2_1 = Helper.FmlaMultiplyDivide(this.dx2, 1, 8);
			this.dx2_2 = Helper.FmlaMultiplyDivide(this.dx2, 1, 4);
			// Both offsets go in the same argument position from cx1, so cx3 and cx4 move away
			// from cx1 in the same direction and set the bar's far edge and the triangle's apex.
			this.cx3 = Helper.FmlaAddSubtract(this.cx1, this.dx2_1, 0);
			this.cx4 = Helper.FmlaAddSubtract(this.cx1, this.dx2_2, 0);
	
			System.Windows.Media.PathGeometry pg = new System.Windows.Media.PathGeometry();
			PathFigure pf = DrawHelper.PathBegin();
			ShapeGeometry.ShapePath pfe;
			ShapeGeometry.ShapePath[] pfea = new ShapeGeometry.ShapePath[4];

			pf = DrawHelper.PathBegin();			
			pfe = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
			// The rectangle, triangle and bar are three figures in one geometry; MoveTo takes pg,
			// and only the last figure is added explicitly with pg.Figures.Add.
			DrawHelper.MoveTo(pf, l, t, pg, out pf);			
			DrawHelper.LnTo(pf, r, t);
			DrawHelper.LnTo(pf, r, b);
			DrawHelper.LnTo(pf, l, b);
			DrawHelper.Close(pf);

			// Triangle: apex at (cx4, vc), upright base at cx2 from cy1 to cy2.
			DrawHelper.MoveTo(pf, this.cx4, vc, pg, out pf);
			DrawHelper.LnTo(pf, this.cx2, this.cy1);
			DrawHelper.LnTo(pf, this.cx2, this.cy2);
			DrawHelper.Close(pf);

			// Bar: four corners between x = cx3 and x = cx1, over the same cy1 to cy2 band as the
			// triangle's base.
			DrawHelper.MoveTo(pf, this.cx3, this.cy1, pg, out pf);
			DrawHelper.LnTo(pf, this.cx1, this.cy1);
			DrawHelper.LnTo(pf, this.cx1, this.cy2);
			DrawHelper.LnTo(pf, this.cx3, this.cy2);
			DrawHelper.Close(pf);

			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[0] = pfe;


			pg = new System.Windows.Media.PathGeometry();			
			pf = DrawHelper.PathBegin();			
			pfe = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);		
			DrawHelper.MoveTo(pf, this.cx4, vc, pg, out pf);
			DrawHelper.LnTo(pf, this.cx2, this.cy1);
			DrawHelper.LnTo(pf, this.cx2, this.cy2);
			DrawHelper.Close(pf);

			DrawHelper.MoveTo(pf, this.cx3, this.cy1, pg, out pf);
			DrawHelper.LnTo(pf, this.cx1, this.cy1);
			DrawHelper.LnTo(pf, this.cx1, this.cy2);
			DrawHelper.LnTo(pf, this.cx3, this.cy2);
			DrawHelper.Close(pf);

			pg.Figures.Add(pf);
		
			pfe.PathManager.Add(pg);

			pfea[1] = pfe;

			
			pg = new System.Windows.Media.PathGeometry();			
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);			
			DrawHelper.MoveTo(pf, this.cx4, vc, pg, out pf);
			DrawHelper.LnTo(pf, this.cx2, this.cy1);
			DrawHelper.LnTo(pf, this.cx2, this.cy2);
			DrawHelper.Close(pf);

			// Here the bar runs cx3,cy1 to cx3,cy2 to cx1,cy2 to cx1,cy1, the reverse of its order
			// in layers 0 and 1.
			DrawHelper.MoveTo(pf, this.cx3, this.cy1, pg, out pf);
			DrawHelper.LnTo(pf, this.cx3, this.cy2);
			DrawHelper.LnTo(pf, this.cx1, this.cy2);
			DrawHelper.LnTo(pf, this.cx1, this.cy1);
			DrawHelper.Close(pf);

			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);
			pfea[2] = pfe;


			pg = new System.Windows.Media.PathGeometry();			
			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);																	
			// The last layer holds only the outer rectangle, so the mark layers sit at indices 0
			// to 2 and the rectangle at index 3.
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
