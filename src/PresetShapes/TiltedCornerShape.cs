/*
 * Builds an X-shaped outline whose two arms lie along the shape's diagonals, each arm
 * adj1-controlled thick and ending square to its diagonal. CreateGraphicsPaths first derives the
 * top-left arm end from the diagonal angle and length. It then mirrors that end across hc and vc
 * to get the other three ends and the four notches where the arms meet. Next it creates or moves
 * the single handle, clears the loaded adjust values and stores one closed path.
 */
namespace PresetShapes
{
	using System.Collections.Generic;
	using System.Windows.Media;
	using NorvoZo.Drawing;
	using NorvoZo.WPF.Drawing;

	internal class TiltedCornerShape : ShapeObject
	{

		double a1;
		double th;
		double angle;
		double sinAngle;
		double cosAngle;
		double tanAngle;
		double dl;
		double rw;
		double lM;
		double xM;
		double yM;
		double dxAdj;
		double dyAdj;
		double xA;
		double yA;
		double xB;
		double yB;
		double xBC;

		double yBC;
		double yC;
		double xD;
		double xE;
		double yFE;
		double xFE;
		double xF;
		double xL;
		double yG;
		double yH;
		double yI;
		double xC2;
		double yC3;

		/// <summary>
		/// Initializes the shape object.
		/// </summary>
		/// <param name="shape">A reference to the Shape. Normally the shape points to the its ShapeObject and vice versa.</param>
		public TiltedCornerShape(Shape shape)
		{
			m_shShape = shape;
			// The emptied list sends the first CreateGraphicsPaths call into the branch that
			// creates the handle.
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

			this.a1 = Helper.FmlaPinTo((double)0, this.adj1, (double)51965);
			// th is the arm thickness. It is clamped through a1 to at most 51965 / 100000 of ss.
			this.th = Helper.FmlaMultiplyDivide(this.ss, this.a1, (double)100000);
			this.angle = Helper.FmlaArcTan(this.w, this.h);
			this.sinAngle = Helper.FmlaSine((double)1, this.angle);
			this.cosAngle = Helper.FmlaCosine((double)1, this.angle);
			this.tanAngle = Helper.FmlaTangent((double)1, this.angle);
			// dl is the diagonal length. The arms are shortened by the fixed rw fraction, and the
			// arm end's midpoint sits lM / 2 from the top-left corner along the diagonal.
			this.dl = Helper.FmlaModulo(this.w, this.h, (double)0);
			this.rw = Helper.FmlaMultiplyDivide(this.dl, (double)51965, (double)100000);
			this.lM = Helper.FmlaAddSubtract(this.dl, (double)0, this.rw);
			// Example for a 100000 by 100000 square: sine and cosine are both about 0.7071, dl is
			// about 141421 and lM is about 67931. That puts M at about (24017, 24017).
			this.xM = Helper.FmlaMultiplyDivide(this.cosAngle, this.lM, (double)2);
			this.yM = Helper.FmlaMultiplyDivide(this.sinAngle, this.lM, (double)2);
			// The diagonal's perpendicular direction is (sine, -cosine). A and B are therefore M
			// shifted half of th each way across the arm. In the square example with th = 23520, A
			// is about (15702, 32333) and B is about (32333, 15702).
			this.dxAdj = Helper.FmlaMultiplyDivide(this.sinAngle, this.th, (double)2);
			this.dyAdj = Helper.FmlaMultiplyDivide(this.cosAngle, this.th, (double)2);
			this.xA = Helper.FmlaAddSubtract(this.xM, (double)0, this.dxAdj);
			this.yA = Helper.FmlaAddSubtract(this.yM, this.dyAdj, (double)0);
			this.xB = Helper.FmlaAddSubtract(this.xM, this.dxAdj, (double)0);
			this.yB = Helper.FmlaAddSubtract(this.yM, (double)0, this.dyAdj);
			// C is found by following the arm's upper edge from B along the diagonal's slope until
			// it reaches hc. It is the top notch between the two arms.
			this.xBC = Helper.FmlaAddSubtract(this.hc, (double)0, this.xB);
			this.yBC = Helper.FmlaMultiplyDivide(this.xBC, this.tanAngle, (double)1);
			this.yC = Helper.FmlaAddSubtract(this.yBC, this.yB, (double)0);
			// D and E reflect B and A across the vertical centre line, giving the top-right arm
			// end.
			this.xD = Helper.FmlaAddSubtract(this.r, (double)0, this.xB);
			this.xE = Helper.FmlaAddSubtract(this.r, (double)0, this.xA);
			this.yFE = Helper.FmlaAddSubtract(this.vc, (double)0, this.yA);
			// F is the right-hand notch. Starting at E, the code travels along the mirrored
			// diagonal until it reaches vc, and xFE is the horizontal distance covered. L reuses
			// that distance from A for the left notch.
			this.xFE = Helper.FmlaMultiplyDivide(this.yFE, (double)1, this.tanAngle);
			this.xF = Helper.FmlaAddSubtract(this.xE, (double)0, this.xFE);
			this.xL = Helper.FmlaAddSubtract(this.xA, this.xFE, (double)0);
			this.yG = Helper.FmlaAddSubtract(this.b, (double)0, this.yA);
			this.yH = Helper.FmlaAddSubtract(this.b, (double)0, this.yB);
			this.yI = Helper.FmlaAddSubtract(this.b, (double)0, this.yC);
			this.xC2 = Helper.FmlaAddSubtract(this.r, (double)0, this.xM);
			this.yC3 = Helper.FmlaAddSubtract(this.b, (double)0, this.yM);

			PathFigure gp;

			// PathList
			ShapeGeometry.ShapePath sp;
			ShapeGeometry.ShapePath[] shp;
			PathGeometry gr;

			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				// Add Adjust List
				AdjustObject ao;
				// The check runs before the adjust values are cleared, so a value loaded for adj1
				// becomes the handle's current value.
				double defaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : ((double)23520);
				
				// The handle's y coordinate equals th, measured from zero, so dragging it down
				// thickens the arms.
				ao = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((double)this.l / 12700, (double)this.th / 12700, false), "Adj1", (double)0, (double)51965, defaultValue, m_shShape, false);
				ao.DefaultValue = (double)23520;
				m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
			} else {
				// Modify Adjust List
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((double)this.l / 12700, (double)this.th / 12700, false));
			}

			// Clear loaded adjust values
			m_shShape.GetGeometry().SetAdjustValues(null);

			// Set Shape objects
			shp = new ShapeGeometry.ShapePath[1];

			// Shape base object
			gr = new PathGeometry();

			// Start Creating paths 
			gp = DrawHelper.PathBegin();

			gp = DrawHelper.PathBegin();
			sp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			// The twelve points trace the outline clockwise, alternating arm ends and notches:
			// top-left end, top notch, top-right end, right notch, bottom-right end, bottom notch,
			// bottom-left end, left notch.
			DrawHelper.MoveTo(gp, this.xA, this.yA, gr, out gp);
			DrawHelper.LnTo(gp, this.xB, this.yB);
			DrawHelper.LnTo(gp, this.hc, this.yC);
			DrawHelper.LnTo(gp, this.xD, this.yB);
			DrawHelper.LnTo(gp, this.xE, this.yA);
			DrawHelper.LnTo(gp, this.xF, this.vc);
			DrawHelper.LnTo(gp, this.xE, this.yG);
			DrawHelper.LnTo(gp, this.xD, this.yH);
			DrawHelper.LnTo(gp, this.hc, this.yI);
			DrawHelper.LnTo(gp, this.xB, this.yH);
			DrawHelper.LnTo(gp, this.xA, this.yG);
			DrawHelper.LnTo(gp, this.xL, this.vc);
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
