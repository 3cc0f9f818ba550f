/*
 * Builds the outline of a shape made of two horizontal bars, one above and one below the centre,
 * crossed by a single slanted band that runs from the top edge to the bottom edge. Three adjust
 * values drive it: adj1 sets bar thickness, adj2 the band's tilt and adj3 the gap between the
 * bars. The constructor stores the defaults and any loaded values. CreateGraphicsPaths then
 * derives every coordinate, creates or moves the three handles, clears the loaded values and
 * writes one closed path to the geometry.
 */
namespace PresetShapes
{
	using System.Collections.Generic;
	using System.Windows.Media;
	using NorvoZo.Drawing;
	using NorvoZo.WPF.Drawing;

	internal class ThreeHandleFrameShape : ShapeObject
	{

		double a1;
		double angle;
		double twoA1;
		double maxAdj3;
		double a3;
		double dy1;
		double dy2;
		double dx1;
		double x1;
		double x8;
		double y2;
		double y3;
		double y1;
		double y4;
		double cadj2;
		double xadj2;
		double len;
		double bhw;

		double bhw2;
		double x7;
		double dx67;
		double x6;
		double dx57;
		double x5;
		double dx47;
		double x4;
		double dx37;
		double x3;
		double dx27;
		double x2;
		double rx7;

		double rx6;
		double rx5;
		double rx4;
		double rx3;
		double rx2;
		double dx7;
		double rxt;
		double lxt;
		double rx;
		double lx;
		double dy3;
		double dy4;
		double ry;
		double ly;
		double dlx;
		double drx;
		double dly;
		double dry;
		double xC1;

		double xC2;
		double yC1;
		double yC2;
		double yC3;
		double yC4;

		/// <summary>
		/// Initializes the shape object.
		/// </summary>
		/// <param name="shape">A reference to the Shape. Normally the shape points to the its ShapeObject and vice versa.</param>
		public ThreeHandleFrameShape(Shape shape)
		{
			m_shShape = shape;
			// Emptying the handle list makes the first CreateGraphicsPaths call take the branch
			// that creates the handles, not the one that moves them.
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			this.adj1 = Helper.FmlaLiteralValue((double)23520);
			this.adj2 = Helper.FmlaLiteralValue((double)6600000);
			this.adj3 = Helper.FmlaLiteralValue((double)11760);

			// The defaults are assigned first, so SetLoadedAvLstValues, which runs afterwards, can
			// replace them with values loaded for this shape.
			this.SetLoadedAvLstValues(m_shShape);

		}

		/// <summary>
		/// Shape specific routine to create the graphics paths of the shape
		/// </summary>
		internal override void CreateGraphicsPaths()
		{

			// There are some base variables you can use to calculate the shapes
			this.CreateBaseVariables(m_shShape);

			this.a1 = Helper.FmlaPinTo((double)0, this.adj1, (double)50000);
			this.angle = Helper.FmlaPinTo((double)4200000, this.adj2, (double)6600000);
			this.twoA1 = Helper.FmlaMultiplyDivide(this.a1, (double)2, (double)1);
			// maxAdj3 shrinks as the bars get thicker, so the bars and the gap together never
			// exceed the full height. With the default a1 of 23520, twoA1 is 47040 and maxAdj3 is
			// 52960, so the default adj3 of 11760 passes through the pin unchanged.
			this.maxAdj3 = Helper.FmlaAddSubtract((double)100000, (double)0, this.twoA1);
			this.a3 = Helper.FmlaPinTo((double)0, this.adj3, this.maxAdj3);
			this.dy1 = Helper.FmlaMultiplyDivide(this.h, this.a1, (double)100000);
			this.dy2 = Helper.FmlaMultiplyDivide(this.h, this.a3, (double)200000);
			this.dx1 = Helper.FmlaMultiplyDivide(this.w, (double)73490, (double)200000);
			this.x1 = Helper.FmlaAddSubtract(this.hc, (double)0, this.dx1);
			this.x8 = Helper.FmlaAddSubtract(this.hc, this.dx1, (double)0);
			this.y2 = Helper.FmlaAddSubtract(this.vc, (double)0, this.dy2);
			this.y3 = Helper.FmlaAddSubtract(this.vc, this.dy2, (double)0);
			// Example with h = 100000 and the defaults: dy1 = 23520 and dy2 = 5880. The gap y2..y3
			// is therefore 11760 tall around vc, the top bar spans y1..y2 and the bottom bar spans
			// y3..y4, each 23520 thick.
			this.y1 = Helper.FmlaAddSubtract(this.y2, (double)0, this.dy1);
			this.y4 = Helper.FmlaAddSubtract(this.y3, this.dy1, (double)0);
			// cadj2 is the tilt measured from cd4, so its sign tells which way the band leans.
			// xadj2 is the horizontal run of the band's edge over half the height (hd2 times the
			// tangent of cadj2).
			this.cadj2 = Helper.FmlaAddSubtract(this.angle, (double)0, this.cd4);
			this.xadj2 = Helper.FmlaTangent(this.hd2, this.cadj2);
			this.len = Helper.FmlaModulo(this.xadj2, this.hd2, (double)0);
			// len is the slanted length over half the height. Scaling dy1 by len / hd2 gives a
			// horizontal width whose perpendicular thickness equals dy1, so the slanted band is as
			// thick as the bars at any tilt.
			this.bhw = Helper.FmlaMultiplyDivide(this.len, this.dy1, this.hd2);
			this.bhw2 = Helper.FmlaMultiplyDivide(this.bhw, (double)1, (double)2);
			this.x7 = Helper.FmlaAddSubtract(this.hc, this.xadj2, this.bhw2);
			// The band's left edge passes through x7 at y = 0 and moves left by xadj2 for every
			// hd2 of depth. x6, x5, x4 and x3 are where that edge meets y1, y2, y3 and y4. The rx
			// values add bhw to give the matching points on the right edge.
			this.dx67 = Helper.FmlaMultiplyDivide(this.xadj2, this.y1, this.hd2);
			this.x6 = Helper.FmlaAddSubtract(this.x7, (double)0, this.dx67);
			this.dx57 = Helper.FmlaMultiplyDivide(this.xadj2, this.y2, this.hd2);
			this.x5 = Helper.FmlaAddSubtract(this.x7, (double)0, this.dx57);
			this.dx47 = Helper.FmlaMultiplyDivide(this.xadj2, this.y3, this.hd2);
			this.x4 = Helper.FmlaAddSubtract(this.x7, (double)0, this.dx47);
			this.dx37 = Helper.FmlaMultiplyDivide(this.xadj2, this.y4, this.hd2);
			this.x3 = Helper.FmlaAddSubtract(this.x7, (double)0, this.dx37);
			this.dx27 = Helper.FmlaMultiplyDivide(this.xadj2, (double)2, (double)1);
			this.x2 = Helper.FmlaAddSubtract(this.x7, (double)0, this.dx27);
			this.rx7 = Helper.FmlaAddSubtract(this.x7, this.bhw, (double)0);
			this.rx6 = Helper.FmlaAddSubtract(this.x6, this.bhw, (double)0);
			this.rx5 = Helper.FmlaAddSubtract(this.x5, this.bhw, (double)0);
			this.rx4 = Helper.FmlaAddSubtract(this.x4, this.bhw, (double)0);
			this.rx3 = Helper.FmlaAddSubtract(this.x3, this.bhw, (double)0);
			this.rx2 = Helper.FmlaAddSubtract(this.x2, this.bhw, (double)0);
			// dx7 and dy3 are the components of a step of length dy1 at right angles to the band.
			// They cut the band's top end square to its direction instead of flat along the top
			// edge.
			this.dx7 = Helper.FmlaMultiplyDivide(this.dy1, this.hd2, this.len);
			this.rxt = Helper.FmlaAddSubtract(this.x7, this.dx7, (double)0);
			this.lxt = Helper.FmlaAddSubtract(this.rx7, (double)0, this.dx7);
			// The sign of cadj2 decides which top corner touches t. One branch keeps (x7, t) and
			// drops the other corner by dy3. The other keeps (rx7, t) and drops the left corner by
			// dy3, which dy4 negates.
			this.rx = Helper.FmlaIfElse(this.cadj2, this.rxt, this.rx7);
			this.lx = Helper.FmlaIfElse(this.cadj2, this.x7, this.lxt);
			this.dy3 = Helper.FmlaMultiplyDivide(this.dy1, this.xadj2, this.len);
			this.dy4 = Helper.FmlaAddSubtract((double)0, (double)0, this.dy3);
			this.ry = Helper.FmlaIfElse(this.cadj2, this.dy3, this.t);
			this.ly = Helper.FmlaIfElse(this.cadj2, this.t, this.dy4);
			// The bottom end is the top end reflected through the shape's centre: each corner (x,
			// y) becomes (w - x, h - y). This is why drx comes from lx and dly comes from ry.
			this.dlx = Helper.FmlaAddSubtract(this.w, (double)0, this.rx);
			this.drx = Helper.FmlaAddSubtract(this.w, (double)0, this.lx);
			this.dly = Helper.FmlaAddSubtract(this.h, (double)0, this.ry);
			this.dry = Helper.FmlaAddSubtract(this.h, (double)0, this.ly);
			this.xC1 = Helper.FmlaAddDivide(this.rx, this.lx, (double)2);
			this.xC2 = Helper.FmlaAddDivide(this.drx, this.dlx, (double)2);
			this.yC1 = Helper.FmlaAddDivide(this.ry, this.ly, (double)2);
			this.yC2 = Helper.FmlaAddDivide(this.y1, this.y2, (double)2);
			this.yC3 = Helper.FmlaAddDivide(this.y3, this.y4, (double)2);
			this.yC4 = Helper.FmlaAddDivide(this.dry, this.dly, (double)2);

			PathFigure gp;

			// PathList
			ShapeGeometry.ShapePath sp;
			ShapeGeometry.ShapePath[] shp;
			PathGeometry gr;

			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				// Add Adjust List
				AdjustObject ao;
				double defaultValue;
				
				// The loaded adjust values still exist at this point because they are cleared only
				// after the handles are built. A key present there means the user's value becomes
				// the handle's current value; otherwise the literal default is used.
				defaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : ((double)23520);
				ao = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((double)this.l / 12700, (double)this.y1 / 12700, false), "Adj1", (double)0, (double)50000, defaultValue, m_shShape, true);
				ao.DefaultValue = (double)23520;
				m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
				
				defaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.adj2 : ((double)6600000);
				ao = new ShapeGeometry.AdjustHandle(new ShapeGeometry.AdjustPoint((double)this.lx / 12700, (double)this.t / 12700, false), "Adj2", (double)4200000, (double)6600000, defaultValue, m_shShape, true);
				ao.DefaultValue = (double)6600000;
				m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
				
				defaultValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? this.adj3 : ((double)11760);
				// Adj3's upper limit is maxAdj3 as it stands when the handles are created. The
				// modify branch below only moves handles and does not recompute their limits.
				ao = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((double)this.r / 12700, (double)this.y2 / 12700, false), "Adj3", (double)0, this.maxAdj3, defaultValue, m_shShape, true);
				ao.DefaultValue = (double)11760;
				m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
			} else {
				// Modify Adjust List
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((double)this.l / 12700, (double)this.y1 / 12700, false));
				
				// Handle indexes 0, 1 and 2 follow the order in which the create branch added
				// Adj1, Adj2 and Adj3, so this order must match that branch.
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((double)this.lx / 12700, (double)this.t / 12700, false));
				
				m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((double)this.r / 12700, (double)this.y2 / 12700, false));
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
			// The outline runs clockwise from the top bar's left end. It follows the top bar to
			// the band, goes up over the band's top cap and continues to the bar's right end. It
			// then steps down through the gap along the band's right edge, runs along the bottom
			// bar and around the bottom cap, and returns along the left side.
			DrawHelper.MoveTo(gp, this.x1, this.y1, gr, out gp);
			DrawHelper.LnTo(gp, this.x6, this.y1);
			DrawHelper.LnTo(gp, this.lx, this.ly);
			DrawHelper.LnTo(gp, this.rx, this.ry);
			DrawHelper.LnTo(gp, this.rx6, this.y1);
			DrawHelper.LnTo(gp, this.x8, this.y1);
			DrawHelper.LnTo(gp, this.x8, this.y2);
			DrawHelper.LnTo(gp, this.rx5, this.y2);
			DrawHelper.LnTo(gp, this.rx4, this.y3);
			DrawHelper.LnTo(gp, this.x8, this.y3);
			DrawHelper.LnTo(gp, this.x8, this.y4);
			DrawHelper.LnTo(gp, this.rx3, this.y4);
			DrawHelper.LnTo(gp, this.drx, this.dry);
			DrawHelper.LnTo(gp, this.dlx, this.dly);
			DrawHelper.LnTo(gp, this.x3, this.y4);
			DrawHelper.LnTo(gp, this.x1, this.y4);
			DrawHelper.LnTo(gp, this.x1, this.y3);
			DrawHelper.LnTo(gp, this.x4, this.y3);
			DrawHelper.LnTo(gp, this.x5, this.y2);
			DrawHelper.LnTo(gp, this.x1, this.y2);
			DrawHelper.Close(gp);

			// All twenty points form a single figure, so the bars and the band are filled as one
			// region and have no inner overlap edges.
			gr.Figures.Add(gp);
			sp.PathManager.Add(gr);
			shp[0] = sp;
			gr = new PathGeometry();
			// End Creating paths 

			m_shShape.GetGeometry().SetPaths(shp);
		
		}

	}
}
