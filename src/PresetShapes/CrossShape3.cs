namespace PresetShapes
{
	using System.Collections.Generic;
	using System.Windows.Media;
	using NorvoZo.Drawing;
	using NorvoZo.WPF.Drawing;

	/// <summary>
	/// Plus-sign outline: a horizontal and a vertical bar of equal thickness crossing at the
	/// centre.
	/// </summary>
	internal class CrossShape3 : ShapeObject
	{

		double a1;
		double dx1;
		double dy1;
		double dx2;
		double x1;
		double x2;
		double x3;
		double x4;
		double y1;
		double y2;
		double y3;
		double y4;

		/// <summary>
		/// Initializes the shape object.
		/// </summary>
		/// <param name="shape">A reference to the Shape. Normally the shape points to the its ShapeObject and vice versa.</param>
		public CrossShape3(Shape shape)
		{
			m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			this.adj1 = Helper.FmlaLiteralValue((double)23520);

			this.SetLoadedAvLstValues(m_shShape);

		}

		/// <summary>
		/// Shape specific routine to create the graphics paths of the shape
		/// </summary>
		internal override void CreateGraphicsPaths()
		{

			// There are some base variables you can use to calculate the shapes
			this.CreateBaseVariables(m_shShape);

			// The thickness limit 73490 equals the arm span factor, so on a square box the bars
			// can at most fill the span.
			this.a1 = Helper.FmlaPinTo((double)0, this.adj1, (double)73490);
			// Arm spans are fixed fractions of w and h; with w = 200000 each arm reaches 73490
			// from hc.
			this.dx1 = Helper.FmlaMultiplyDivide(this.w, (double)73490, (double)200000);
			this.dy1 = Helper.FmlaMultiplyDivide(this.h, (double)73490, (double)200000);
			// dx2 is half the bar thickness taken from ss and is used on both axes, so both bars
			// are equally thick on any aspect ratio.
			this.dx2 = Helper.FmlaMultiplyDivide(this.ss, this.a1, (double)200000);
			this.x1 = Helper.FmlaAddSubtract(this.hc, (double)0, this.dx1);
			this.x2 = Helper.FmlaAddSubtract(this.hc, (double)0, this.dx2);
			this.x3 = Helper.FmlaAddSubtract(this.hc, this.dx2, (double)0);
			this.x4 = Helper.FmlaAddSubtract(this.hc, this.dx1, (double)0);
			this.y1 = Helper.FmlaAddSubtract(this.vc, (double)0, this.dy1);
			this.y2 = Helper.FmlaAddSubtract(this.vc, (double)0, this.dx2);
			this.y3 = Helper.FmlaAddSubtract(this.vc, this.dx2, (double)0);
			this.y4 = Helper.FmlaAddSubtract(this.vc, this.dy1, (double)0);

			PathFigure gp;

			// PathList
			ShapeGeometry.ShapePath sp;
			ShapeGeometry.ShapePath[] shp;
			PathGeometry gr;

			// The handle is created once and later only moved, so index 0 must stay Adj1.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				// Add Adjust List
				AdjustObject ao;
				double defaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : ((double)23520);
				
				// The handle sits on the left edge at the top of the horizontal bar; positions are
				// in points (12700 EMUs each).
				ao = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((double)this.l / 12700, (double)this.y2 / 12700, false), "Adj1", (double)0, (double)73490, defaultValue, m_shShape, true);
				ao.DefaultValue = (double)23520;
				m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
			} else {
				// Modify Adjust List
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((double)this.l / 12700, (double)this.y2 / 12700, false));
			}

			// Clear loaded adjust values
			m_shShape.GetGeometry().SetAdjustValues(null);

			// Set Shape objects
			shp = new ShapeGeometry.ShapePath[1];

			// Shape base object
			gr = new PathGeometry();

			// Start Creating paths 
			gp = DrawHelper.PathBegin();

			// This second PathBegin replaces the figure started just above.
			gp = DrawHelper.PathBegin();
			sp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			// Twelve corners are traced clockwise from the top-left of the left arm.
			DrawHelper.MoveTo(gp, this.x1, this.y2, gr, out gp);
			DrawHelper.LnTo(gp, this.x2, this.y2);
			DrawHelper.LnTo(gp, this.x2, this.y1);
			DrawHelper.LnTo(gp, this.x3, this.y1);
			DrawHelper.LnTo(gp, this.x3, this.y2);
			DrawHelper.LnTo(gp, this.x4, this.y2);
			DrawHelper.LnTo(gp, this.x4, this.y3);
			DrawHelper.LnTo(gp, this.x3, this.y3);
			DrawHelper.LnTo(gp, this.x3, this.y4);
			DrawHelper.LnTo(gp, this.x2, this.y4);
			DrawHelper.LnTo(gp, this.x2, this.y3);
			DrawHelper.LnTo(gp, this.x1, this.y3);
			DrawHelper.Close(gp);

			gr.Figures.Add(gp);
			sp.PathManager.Add(gr);
			shp[0] = sp;
			gr = new PathGeometry();
			// End Creating paths 

			m_shShape.GetGeometry().SetPaths(shp);
		
		}

	}
}
