/*
 * Builds the outline of a curved band that ends in a pointed head: an arc along an outer ellipse,
 * a head whose tip lies on a middle ellipse, and a return arc along an inner ellipse. The
 * constructor clears the shape's adjust handles and sets five default adjust values.
 * CreateGraphicsPaths then recomputes every guide field in a fixed order from those values and
 * from variables set by CreateBaseVariables. It creates or moves five adjust handles and stores
 * one closed path on the shape's geometry. Angles use units in which 21600000 is a full turn,
 * which is why the wrap-around steps add or subtract that number.
 */
namespace PresetShapes
{
    #region Namespace Imports

using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using NorvoZo.WPF.Drawing;
using NorvoZo.Drawing;

    #endregion

    /// <summary>
    /// Derives from ShapeObject, which supplies m_shShape, adj1 to adj5 and the base variables read
    /// in CreateGraphicsPaths.
    /// </summary>
    internal class DualArcShape : ShapeObject
    {
		/// <summary>
		/// Guide values, rewritten on every CreateGraphicsPaths call; each one reads only fields
		/// assigned earlier in that same call, so between calls they hold the last run's results.
		/// </summary>
		private double a5;
		private double maxAdj1;
		private double a1;
		private double enAng;
		private double stAng;
		private double th;
		private double thh;
		private double th2;
		private double rw1;
		private double rh1;
		private double rw2;
		private double rh2;
		private double rw3;
		private double rh3;
		private double wtH;
		private double htH;
		private double dxH;
		private double dyH;
		private double xH;
		private double yH;
		private double rI;
		private double u1;
		private double u2;
		private double u3;
		private double u4;
		private double u5;
		private double u6;
		private double u7;
		private double u8;
		private double u9;
		private double u10;
		private double u11;
		private double u12;
		private double u13;
		private double u14;
		private double u15;
		private double u16;
		private double u17;
		private double u18;
		private double u19;
		private double u20;
		private double u21;
		private double maxAng;
		private double aAng;
		private double ptAng;
		private double wtA;
		private double htA;
		private double dxA;
		private double dyA;
		private double xA;
		private double yA;
		private double wtE;
		private double htE;
		private double dxE;
		private double dyE;
		private double xE;
		private double yE;
		private double dxG;
		private double dyG;
		private double xG;
		private double yG;
		private double dxB;
		private double dyB;
		private double xB;
		private double yB;
		private double sx1;
		private double sy1;
		private double sx2;
		private double sy2;
		private double rO;
		private double x1O;
		private double y1O;
		private double x2O;
		private double y2O;
		private double dxO;
		private double dyO;
		private double distO;
		private double q1;
		private double q2;
		private double detO;
		private double q3;
		private double q4;
		private double q5;
		private double q6;
		private double q7;
		private double q8;
		private double sdelO;
		private double ndyO;
		private double sdyO;
		private double q9;
		private double q10;
		private double q11;
		private double dxF1;
		private double q12;
		private double dxF2;
		private double adyO;
		private double q13;
		private double q14;
		private double dyF1;
		private double q15;
		private double dyF2;
		private double q16;
		private double q17;
		private double q18;
		private double q19;
		private double q20;
		private double q21;
		private double q22;
		private double dxF;
		private double dyF;
		private double sdxF;
		private double sdyF;
		private double xF;
		private double yF;
		private double x1I;
		private double y1I;
		private double x2I;
		private double y2I;
		private double dxI;
		private double dyI;
		private double distI;
		private double v1;
		private double v2;
		private double detI;
		private double v3;
		private double v4;
		private double v5;
		private double v6;
		private double v7;
		private double v8;
		private double sdelI;
		private double v9;
		private double v10;
		private double v11;
		private double dxC1;
		private double v12;
		private double dxC2;
		private double adyI;
		private double v13;
		private double v14;
		private double dyC1;
		private double v15;
		private double dyC2;
		private double v16;
		private double v17;
		private double v18;
		private double v19;
		private double v20;
		private double v21;
		private double v22;
		private double dxC;
		private double dyC;
		private double sdxC;
		private double sdyC;
		private double xC;
		private double yC;
		private double ist0;
		private double ist1;
		private double istAng;
		private double isw1;
		private double isw2;
		private double iswAng;
		private double p1;
		private double p2;
		private double p3;
		private double p4;
		private double p5;
		private double xGp;
		private double yGp;
		private double xBp;
		private double yBp;
		private double en0;
		private double en1;
		private double en2;
		private double sw0;
		private double sw1;
		private double swAng;
		private double wtI;
		private double htI;
		private double xI;
		private double yI;
		private double aI;
		private double aA;
		private double aB;
		private double idx;
		private double idy;
		private double il;
		private double ir;
		private double it;
		private double ib;

		public DualArcShape(Shape objShape)
        {
			
			m_shShape = objShape;
			// Emptying the handle list makes the first CreateGraphicsPaths call take the branch
			// that builds all five handles, instead of the one that moves handles by index.
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			// Defaults are assigned before SetLoadedAvLstValues runs, so anything that call writes
			// to adj1 to adj5 replaces them.
			this.adj1 = Helper.FmlaLiteralValue(12500);
			this.adj2 = Helper.FmlaLiteralValue(1142319);
			this.adj3 = Helper.FmlaLiteralValue(20457681);
			this.adj4 = Helper.FmlaLiteralValue(10800000);
			this.adj5 = Helper.FmlaLiteralValue(12500);
			SetLoadedAvLstValues(this.m_shShape);
            
        }

        /// <summary>
        /// Must follow construction, because it reads adj1 to adj5. Each call rebuilds the geometry
        /// from scratch and replaces the shape's paths.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            
			// Must run first: the guides below read hc, vc, ss, wd2, hd2, cd2 and cd4 from it.
			CreateBaseVariables(m_shShape);
			// a5 is pinned to 0..25000, and a1 may be at most twice a5. With the defaults, a5 =
			// 12500 gives maxAdj1 = 25000, so adj1 = 12500 passes through unchanged.
			this.a5 =  Helper.FmlaPinTo(0, adj5, 25000);
			this.maxAdj1 =  Helper.FmlaMultiplyDivide(a5, 2, 1);
			this.a1 =  Helper.FmlaPinTo(0, adj1, maxAdj1);
			// enAng's lower bound is 1, not 0, while stAng may be 0.
			this.enAng =  Helper.FmlaPinTo(1, adj3, 21599999);
			this.stAng =  Helper.FmlaPinTo(0, adj4, 21599999);
			// a1 and a5 are per-100000 fractions of ss. If ss were 100000 with the defaults, th =
			// 12500, thh = 12500 and th2 = 6250.
			this.th =  Helper.FmlaMultiplyDivide(ss, a1, 100000);
			this.thh =  Helper.FmlaMultiplyDivide(ss, a5, 100000);
			this.th2 =  Helper.FmlaMultiplyDivide(th, 1, 2);
			// Outer radius rw1 = wd2 + th2 - thh, inner radius rw2 = rw1 - th, and middle radius
			// rw3 = rw2 + th2. For example, wd2 = 50000 with the numbers above gives 43750, 31250
			// and 37500.
			this.rw1 =  Helper.FmlaAddSubtract(wd2, th2, thh);
			this.rh1 =  Helper.FmlaAddSubtract(hd2, th2, thh);
			this.rw2 =  Helper.FmlaAddSubtract(rw1, 0, th);
			this.rh2 =  Helper.FmlaAddSubtract(rh1, 0, th);
			this.rw3 =  Helper.FmlaAddSubtract(rw2, th2, 0);
			this.rh3 =  Helper.FmlaAddSubtract(rh2, th2, 0);
			// The sine/cosine pair followed by the arctangent pair finds where the direction enAng
			// meets the rw3 by rh3 ellipse. H is that point, offset from hc and vc; the same
			// pattern produces A and E below.
			this.wtH =  Helper.FmlaSine(rw3, enAng);
			this.htH =  Helper.FmlaCosine(rh3, enAng);
			this.dxH =  Helper.FmlaCosineArcTan(rw3, htH, wtH);
			this.dyH =  Helper.FmlaSineArcTan(rh3, htH, wtH);
			this.xH =  Helper.FmlaAddSubtract(hc, dxH, 0);
			this.yH =  Helper.FmlaAddSubtract(vc, dyH, 0);
			this.rI =  Helper.FmlaMinimumValue(rw2, rh2);
			// The u chain derives an angle from H's offsets and the squared radius rI, then
			// measures it from enAng. Because u1, u2, dxH and dyH are divisors here, H's offsets
			// feed straight into maxAng.
			this.u1 =  Helper.FmlaMultiplyDivide(dxH, dxH, 1);
			this.u2 =  Helper.FmlaMultiplyDivide(dyH, dyH, 1);
			this.u3 =  Helper.FmlaMultiplyDivide(rI, rI, 1);
			this.u4 =  Helper.FmlaAddSubtract(u1, 0, u3);
			this.u5 =  Helper.FmlaAddSubtract(u2, 0, u3);
			this.u6 =  Helper.FmlaMultiplyDivide(u4, u5, u1);
			this.u7 =  Helper.FmlaMultiplyDivide(u6, 1, u2);
			this.u8 =  Helper.FmlaAddSubtract(1, 0, u7);
			this.u9 =  Helper.FmlaSquareRoot(u8);
			this.u10 =  Helper.FmlaMultiplyDivide(u4, 1, dxH);
			this.u11 =  Helper.FmlaMultiplyDivide(u10, 1, dyH);
			this.u12 =  Helper.FmlaAddDivide(1, u9, u11);
			// Negative arctangent results get a full turn added, so u15 is positive.
			this.u13 =  Helper.FmlaArcTan(1, u12);
			this.u14 =  Helper.FmlaAddSubtract(u13, 21600000, 0);
			this.u15 =  Helper.FmlaIfElse(u13, u13, u14);
			// The angle relative to enAng is wrapped the same way into (0, 21600000].
			this.u16 =  Helper.FmlaAddSubtract(u15, 0, enAng);
			this.u17 =  Helper.FmlaAddSubtract(u16, 21600000, 0);
			this.u18 =  Helper.FmlaIfElse(u16, u16, u17);
			// If u18 exceeds cd2, a full turn is subtracted, giving a signed angle. maxAng is its
			// magnitude, and it caps aAng and the range of the Adj2 handle.
			this.u19 =  Helper.FmlaAddSubtract(u18, 0, cd2);
			this.u20 =  Helper.FmlaAddSubtract(u18, 0, 21600000);
			this.u21 =  Helper.FmlaIfElse(u19, u20, u18);
			this.maxAng =  Helper.FmlaAbsoluteValue(u21);
			this.aAng =  Helper.FmlaPinTo(0, adj2, maxAng);
			// The head's tip A sits on the middle ellipse at enAng plus aAng.
			this.ptAng =  Helper.FmlaAddSubtract(enAng, aAng, 0);
			this.wtA =  Helper.FmlaSine(rw3, ptAng);
			this.htA =  Helper.FmlaCosine(rh3, ptAng);
			this.dxA =  Helper.FmlaCosineArcTan(rw3, htA, wtA);
			this.dyA =  Helper.FmlaSineArcTan(rh3, htA, wtA);
			this.xA =  Helper.FmlaAddSubtract(hc, dxA, 0);
			this.yA =  Helper.FmlaAddSubtract(vc, dyA, 0);
			// E is where the outer ellipse meets direction stAng; the path starts there.
			this.wtE =  Helper.FmlaSine(rw1, stAng);
			this.htE =  Helper.FmlaCosine(rh1, stAng);
			this.dxE =  Helper.FmlaCosineArcTan(rw1, htE, wtE);
			this.dyE =  Helper.FmlaSineArcTan(rh1, htE, wtE);
			this.xE =  Helper.FmlaAddSubtract(hc, dxE, 0);
			this.yE =  Helper.FmlaAddSubtract(vc, dyE, 0);
			// G and B lie thh on either side of H along direction ptAng (G adds the offset, B
			// subtracts it). dxB and dyB repeat the computation of dxG and dyG.
			this.dxG =  Helper.FmlaCosine(thh, ptAng);
			this.dyG =  Helper.FmlaSine(thh, ptAng);
			this.xG =  Helper.FmlaAddSubtract(xH, dxG, 0);
			this.yG =  Helper.FmlaAddSubtract(yH, dyG, 0);
			this.dxB =  Helper.FmlaCosine(thh, ptAng);
			this.dyB =  Helper.FmlaSine(thh, ptAng);
			this.xB =  Helper.FmlaAddSubtract(xH, 0, dxB);
			this.yB =  Helper.FmlaAddSubtract(yH, 0, dyB);
			this.sx1 =  Helper.FmlaAddSubtract(xB, 0, hc);
			this.sy1 =  Helper.FmlaAddSubtract(yB, 0, vc);
			this.sx2 =  Helper.FmlaAddSubtract(xG, 0, hc);
			this.sy2 =  Helper.FmlaAddSubtract(yG, 0, vc);
			// The B and G offsets are rescaled so the outer ellipse becomes a circle of radius rO.
			// The steps that follow then intersect the line through B and G with that circle, with
			// detO as the cross product x1*y2 - x2*y1.
			this.rO =  Helper.FmlaMinimumValue(rw1, rh1);
			this.x1O =  Helper.FmlaMultiplyDivide(sx1, rO, rw1);
			this.y1O =  Helper.FmlaMultiplyDivide(sy1, rO, rh1);
			this.x2O =  Helper.FmlaMultiplyDivide(sx2, rO, rw1);
			this.y2O =  Helper.FmlaMultiplyDivide(sy2, rO, rh1);
			this.dxO =  Helper.FmlaAddSubtract(x2O, 0, x1O);
			this.dyO =  Helper.FmlaAddSubtract(y2O, 0, y1O);
			this.distO =  Helper.FmlaModulo(dxO, dyO, 0);
			this.q1 =  Helper.FmlaMultiplyDivide(x1O, y2O, 1);
			this.q2 =  Helper.FmlaMultiplyDivide(x2O, y1O, 1);
			this.detO =  Helper.FmlaAddSubtract(q1, 0, q2);
			this.q3 =  Helper.FmlaMultiplyDivide(rO, rO, 1);
			this.q4 =  Helper.FmlaMultiplyDivide(distO, distO, 1);
			this.q5 =  Helper.FmlaMultiplyDivide(q3, q4, 1);
			this.q6 =  Helper.FmlaMultiplyDivide(detO, detO, 1);
			this.q7 =  Helper.FmlaAddSubtract(q5, 0, q6);
			// A negative discriminant, meaning the line misses the circle, is clamped to 0. Both
			// roots then collapse onto one point instead of taking a square root of a negative
			// value.
			this.q8 =  Helper.FmlaMaximumValue(q7, 0);
			this.sdelO =  Helper.FmlaSquareRoot(q8);
			this.ndyO =  Helper.FmlaMultiplyDivide(dyO, -1, 1);
			// Sign of dyO, with 0 counted as +1, since FmlaIfElse picks -1 only when -dyO is
			// positive.
			this.sdyO =  Helper.FmlaIfElse(ndyO, -1, 1);
			this.q9 =  Helper.FmlaMultiplyDivide(sdyO, dxO, 1);
			this.q10 =  Helper.FmlaMultiplyDivide(q9, sdelO, 1);
			this.q11 =  Helper.FmlaMultiplyDivide(detO, dyO, 1);
			// The two roots are (D*dy ± sign*dx*sqrt)/dist² for x and (-D*dx ± |dy|*sqrt)/dist²
			// for y, where D is detO.
			this.dxF1 =  Helper.FmlaAddDivide(q11, q10, q4);
			this.q12 =  Helper.FmlaAddSubtract(q11, 0, q10);
			this.dxF2 =  Helper.FmlaMultiplyDivide(q12, 1, q4);
			this.adyO =  Helper.FmlaAbsoluteValue(dyO);
			this.q13 =  Helper.FmlaMultiplyDivide(adyO, sdelO, 1);
			this.q14 =  Helper.FmlaMultiplyDivide(detO, dxO, -1);
			this.dyF1 =  Helper.FmlaAddDivide(q14, q13, q4);
			this.q15 =  Helper.FmlaAddSubtract(q14, 0, q13);
			this.dyF2 =  Helper.FmlaMultiplyDivide(q15, 1, q4);
			this.q16 =  Helper.FmlaAddSubtract(x2O, 0, dxF1);
			this.q17 =  Helper.FmlaAddSubtract(x2O, 0, dxF2);
			this.q18 =  Helper.FmlaAddSubtract(y2O, 0, dyF1);
			this.q19 =  Helper.FmlaAddSubtract(y2O, 0, dyF2);
			// Keeps the root nearer G. For example, with rO = 10, B' = (0, -20) and G' = (0, 20):
			// dyO = 40, detO = 0 and sdelO = 400, so the roots are (0, 10) and (0, -10). Their
			// distances from G' are 10 and 30, q22 = 20 is positive, and (0, 10) is chosen.
			this.q20 =  Helper.FmlaModulo(q16, q18, 0);
			this.q21 =  Helper.FmlaModulo(q17, q19, 0);
			this.q22 =  Helper.FmlaAddSubtract(q21, 0, q20);
			this.dxF =  Helper.FmlaIfElse(q22, dxF1, dxF2);
			this.dyF =  Helper.FmlaIfElse(q22, dyF1, dyF2);
			// Undoes the circle scaling. F is where line BG meets the outer ellipse, and the outer
			// arc ends there.
			this.sdxF =  Helper.FmlaMultiplyDivide(dxF, rw1, rO);
			this.sdyF =  Helper.FmlaMultiplyDivide(dyF, rh1, rO);
			this.xF =  Helper.FmlaAddSubtract(hc, sdxF, 0);
			this.yF =  Helper.FmlaAddSubtract(vc, sdyF, 0);
			// The same intersection is repeated against the inner ellipse, using rI, rw2 and rh2.
			this.x1I =  Helper.FmlaMultiplyDivide(sx1, rI, rw2);
			this.y1I =  Helper.FmlaMultiplyDivide(sy1, rI, rh2);
			this.x2I =  Helper.FmlaMultiplyDivide(sx2, rI, rw2);
			this.y2I =  Helper.FmlaMultiplyDivide(sy2, rI, rh2);
			this.dxI =  Helper.FmlaAddSubtract(x2I, 0, x1I);
			this.dyI =  Helper.FmlaAddSubtract(y2I, 0, y1I);
			this.distI =  Helper.FmlaModulo(dxI, dyI, 0);
			this.v1 =  Helper.FmlaMultiplyDivide(x1I, y2I, 1);
			this.v2 =  Helper.FmlaMultiplyDivide(x2I, y1I, 1);
			this.detI =  Helper.FmlaAddSubtract(v1, 0, v2);
			this.v3 =  Helper.FmlaMultiplyDivide(rI, rI, 1);
			this.v4 =  Helper.FmlaMultiplyDivide(distI, distI, 1);
			this.v5 =  Helper.FmlaMultiplyDivide(v3, v4, 1);
			this.v6 =  Helper.FmlaMultiplyDivide(detI, detI, 1);
			this.v7 =  Helper.FmlaAddSubtract(v5, 0, v6);
			this.v8 =  Helper.FmlaMaximumValue(v7, 0);
			this.sdelI =  Helper.FmlaSquareRoot(v8);
			// Reuses the sign from the outer step: dyI and dyO are the same difference scaled by
			// rI/rh2 and rO/rh1, so their signs agree while those ratios are positive.
			this.v9 =  Helper.FmlaMultiplyDivide(sdyO, dxI, 1);
			this.v10 =  Helper.FmlaMultiplyDivide(v9, sdelI, 1);
			this.v11 =  Helper.FmlaMultiplyDivide(detI, dyI, 1);
			this.dxC1 =  Helper.FmlaAddDivide(v11, v10, v4);
			this.v12 =  Helper.FmlaAddSubtract(v11, 0, v10);
			this.dxC2 =  Helper.FmlaMultiplyDivide(v12, 1, v4);
			this.adyI =  Helper.FmlaAbsoluteValue(dyI);
			this.v13 =  Helper.FmlaMultiplyDivide(adyI, sdelI, 1);
			this.v14 =  Helper.FmlaMultiplyDivide(detI, dxI, -1);
			this.dyC1 =  Helper.FmlaAddDivide(v14, v13, v4);
			this.v15 =  Helper.FmlaAddSubtract(v14, 0, v13);
			this.dyC2 =  Helper.FmlaMultiplyDivide(v15, 1, v4);
			// Unlike the outer step, this keeps the root nearer the first point, B', so C is on
			// B's side.
			this.v16 =  Helper.FmlaAddSubtract(x1I, 0, dxC1);
			this.v17 =  Helper.FmlaAddSubtract(x1I, 0, dxC2);
			this.v18 =  Helper.FmlaAddSubtract(y1I, 0, dyC1);
			this.v19 =  Helper.FmlaAddSubtract(y1I, 0, dyC2);
			this.v20 =  Helper.FmlaModulo(v16, v18, 0);
			this.v21 =  Helper.FmlaModulo(v17, v19, 0);
			this.v22 =  Helper.FmlaAddSubtract(v21, 0, v20);
			this.dxC =  Helper.FmlaIfElse(v22, dxC1, dxC2);
			this.dyC =  Helper.FmlaIfElse(v22, dyC1, dyC2);
			this.sdxC =  Helper.FmlaMultiplyDivide(dxC, rw2, rI);
			this.sdyC =  Helper.FmlaMultiplyDivide(dyC, rh2, rI);
			this.xC =  Helper.FmlaAddSubtract(hc, sdxC, 0);
			this.yC =  Helper.FmlaAddSubtract(vc, sdyC, 0);
			// istAng is C's direction, wrapped to be positive. iswAng is stAng - istAng, with a
			// full turn subtracted when that is positive, so the inner sweep is never positive.
			this.ist0 =  Helper.FmlaArcTan(sdxC, sdyC);
			this.ist1 =  Helper.FmlaAddSubtract(ist0, 21600000, 0);
			this.istAng =  Helper.FmlaIfElse(ist0, ist0, ist1);
			this.isw1 =  Helper.FmlaAddSubtract(stAng, 0, istAng);
			this.isw2 =  Helper.FmlaAddSubtract(isw1, 0, 21600000);
			this.iswAng =  Helper.FmlaIfElse(isw1, isw2, isw1);
			// If half the F–C distance exceeds thh, the head's base corners become F and C;
			// otherwise they stay at G and B.
			this.p1 =  Helper.FmlaAddSubtract(xF, 0, xC);
			this.p2 =  Helper.FmlaAddSubtract(yF, 0, yC);
			this.p3 =  Helper.FmlaModulo(p1, p2, 0);
			this.p4 =  Helper.FmlaMultiplyDivide(p3, 1, 2);
			this.p5 =  Helper.FmlaAddSubtract(p4, 0, thh);
			this.xGp =  Helper.FmlaIfElse(p5, xF, xG);
			this.yGp =  Helper.FmlaIfElse(p5, yF, yG);
			this.xBp =  Helper.FmlaIfElse(p5, xC, xB);
			this.yBp =  Helper.FmlaIfElse(p5, yC, yB);
			// swAng runs from stAng to F's direction, wrapped into (0, 21600000]; an exact zero
			// becomes a full turn.
			this.en0 =  Helper.FmlaArcTan(sdxF, sdyF);
			this.en1 =  Helper.FmlaAddSubtract(en0, 21600000, 0);
			this.en2 =  Helper.FmlaIfElse(en0, en0, en1);
			this.sw0 =  Helper.FmlaAddSubtract(en2, 0, stAng);
			this.sw1 =  Helper.FmlaAddSubtract(sw0, 21600000, 0);
			this.swAng =  Helper.FmlaIfElse(sw0, sw0, sw1);
			this.wtI =  Helper.FmlaSine(rw3, stAng);
			this.htI =  Helper.FmlaCosine(rh3, stAng);
			// dxI and dyI are reused here for a point at stAng. They were read for the inner
			// intersection above, so moving these lines earlier would change C.
			this.dxI =  Helper.FmlaCosineArcTan(rw3, htI, wtI);
			this.dyI =  Helper.FmlaSineArcTan(rh3, htI, wtI);
			this.xI =  Helper.FmlaAddSubtract(hc, dxI, 0);
			this.yI =  Helper.FmlaAddSubtract(vc, dyI, 0);
			this.aI =  Helper.FmlaAddSubtract(stAng, 0, cd4);
			this.aA =  Helper.FmlaAddSubtract(ptAng, cd4, 0);
			this.aB =  Helper.FmlaAddSubtract(ptAng, cd2, 0);
			this.idx =  Helper.FmlaCosine(rw1, 2700000);
			this.idy =  Helper.FmlaSine(rh1, 2700000);
			this.il =  Helper.FmlaAddSubtract(hc, 0, idx);
			this.ir =  Helper.FmlaAddSubtract(hc, idx, 0);
			this.it =  Helper.FmlaAddSubtract(vc, 0, idy);
			this.ib =  Helper.FmlaAddSubtract(vc, idy, 0);
			
			// The handle list is empty only on the first call after construction; later calls take
			// the else branch.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				AdjustObject adjObject;
				double adjFmla2;
				// The stored adj value is used only when the geometry's adjust-value map holds
				// that key; otherwise the literal default is used.
				adjFmla2 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 1142319;
				// Handle points are the guide coordinates divided by 12700.
				adjObject = new ShapeGeometry.AdjustHandle(new ShapeGeometry.AdjustPoint(xA/12700d, yA/12700d, false), "Adj2", 0, maxAng, adjFmla2, m_shShape, false);
				adjObject.DefaultValue = 1142319;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjObject);
				adjFmla2 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4") ? this.adj4 : 10800000;
				adjObject = new ShapeGeometry.AdjustHandle(new ShapeGeometry.AdjustPoint(xE/12700d, yE/12700d, false), "Adj4", 0, 21599999, adjFmla2, m_shShape, false);
				adjObject.DefaultValue = 10800000;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjObject);
				adjFmla2 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : 12500;
				adjObject = new ShapeGeometry.AdjustAngle(new ShapeGeometry.AdjustPoint(xF/12700d, yF/12700d, false), "Adj1", 0, maxAdj1, adjFmla2, m_shShape, false);
				adjObject.DefaultValue = 12500;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjObject);
				adjFmla2 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? this.adj3 : 20457681;
				adjObject = new ShapeGeometry.AdjustHandle(new ShapeGeometry.AdjustPoint(xF/12700d, yF/12700d, false), "Adj3", 0, 21599999, adjFmla2, m_shShape, false);
				adjObject.DefaultValue = 20457681;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjObject);
				adjFmla2 = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj5") ? this.adj5 : 12500;
				// The Adj5 handle at B is the only one created with the final flag set to true.
				adjObject = new ShapeGeometry.AdjustAngle(new ShapeGeometry.AdjustPoint(xB/12700d, yB/12700d, false), "Adj5", 0, 25000, adjFmla2, m_shShape, true);
				adjObject.DefaultValue = 12500;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjObject);
			}
			else
			{
				// Relies on the creation order above: indexes 0 to 4 are Adj2, Adj4, Adj1, Adj3
				// and Adj5.
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xA/12700d, yA/12700d, false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xE/12700d, yE/12700d, false));
				m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xF/12700d, yF/12700d, false));
				m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xF/12700d, yF/12700d, false));
				m_shShape.GetGeometry().GetAdjustHandles()[4].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xB/12700d, yB/12700d, false));
			}
			// Runs after the handles have read the adjust values, so later calls find none and
			// fall back to the handles' own state.
			m_shShape.GetGeometry().SetAdjustValues(null);
			ShapeGeometry.ShapePath[] arrGeometry = new ShapeGeometry.ShapePath[1];
			ShapeGeometry.AdjustPoint PathSegment_1;
			PathGeometry pathGeometry = new PathGeometry();
			PathFigure PathFigure_1;
			PathFigure_1 = DrawHelper.PathBegin();
			PathFigure_1 = DrawHelper.PathBegin();
			ShapeGeometry.ShapePath pathObj = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

			// Path order: outer arc from E to F, line to the head corner, to the tip A, to the
			// other corner, to C, then the inner arc back toward stAng, closed to E.
			PathSegment_1 = DrawHelper.MoveTo(PathFigure_1, xE, yE, pathGeometry, out PathFigure_1);
			// Sweeps a positive swAng along the outer ellipse.
			PathSegment_1 = DrawHelper.ArcTo(PathFigure_1, rw1, rh1, stAng, swAng, PathSegment_1);
			// Draws to F's side first, because the outer arc ends at F.
			PathSegment_1 = DrawHelper.LnTo(PathFigure_1, xGp, yGp);
			PathSegment_1 = DrawHelper.LnTo(PathFigure_1, xA, yA);
			PathSegment_1 = DrawHelper.LnTo(PathFigure_1, xBp, yBp);
			PathSegment_1 = DrawHelper.LnTo(PathFigure_1, xC, yC);
			// Sweeps a non-positive iswAng along the inner ellipse, opposite to the outer arc.
			PathSegment_1 = DrawHelper.ArcTo(PathFigure_1, rw2, rh2, istAng, iswAng, PathSegment_1);
			DrawHelper.Close(PathFigure_1);
			pathGeometry.Figures.Add(PathFigure_1);
			pathObj.PathManager.Add(pathGeometry);
			// The shape gets a single path containing this one figure.
			arrGeometry[0] = pathObj;
			pathGeometry = new PathGeometry();
			m_shShape.GetGeometry().SetPaths(arrGeometry);
			
        }
		
    
    }
}
