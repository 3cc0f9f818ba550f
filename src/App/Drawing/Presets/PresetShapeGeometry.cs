/*
 * Builds a filled curved band between an outer and an inner elliptical arc, with an arrowhead at
 * one end, from five adjustment values. The constructor seeds the adjustment fields and empties
 * the shape's connection sites. BuildGeometry then derives every point from the shape size and
 * those values, creates or moves five adjustment handles, and stores one closed figure as the
 * shape's style path. Angles run 21600000 units to a full turn, which is why that value is added
 * or subtracted to normalise them.
 */
using System.Collections;
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets {
	internal partial class PresetShapeGeometry : PresetShapeBase {
		/// <summary>
		/// Empties the site collection so the next BuildGeometry call takes its handle-creating
		/// branch. The five Adj defaults equal the defaults BuildGeometry gives the matching
		/// handles.
		/// </summary>
		public PresetShapeGeometry(Shape e) {
			shape = e;
			((CollectionBase)shape.ConnectionSites.GetConnectionSites()).Clear();
			Adj1 = GeometryMath.Value(12500.0);
			Adj2 = GeometryMath.Value(-1142319.0);
			Adj3 = GeometryMath.Value(1142319.0);
			Adj4 = GeometryMath.Value(10800000.0);
			Adj5 = GeometryMath.Value(12500.0);

			Initialize(shape);
		}

		internal override void BuildGeometry() {
			// Dimensions must be refreshed first, since ShortSide, HalfWidth, HalfHeight and the
			// center feed every value below.
			base.CalculateDimensions(shape);

			// Band thickness: a5 is pinned to 0..25000, and a1 may reach twice a5. With defaults
			// a5 = 12500, maxAdj1 = 25000, so a1 = 12500 passes unchanged.
			a5 = GeometryMath.Pin(0.0, Adj5, 25000.0);
			maxAdj1 = GeometryMath.MultiplyDivide(a5, 2.0, 1.0);
			a1 = GeometryMath.Pin(0.0, Adj1, maxAdj1);
			enAng = GeometryMath.Pin(1.0, Adj3, 21599999.0);
			stAng = GeometryMath.Pin(0.0, Adj4, 21599999.0);
			// th and thh scale these against the shorter side out of 100000. For ShortSide 100000
			// and the defaults, th = 12500, thh = 12500 and th2 = 6250.
			th = GeometryMath.MultiplyDivide(ShortSide, a1, 100000.0);
			thh = GeometryMath.MultiplyDivide(ShortSide, a5, 100000.0);
			th2 = GeometryMath.MultiplyDivide(th, 1.0, 2.0);
			// Radii: rw1/rh1 are the outer edge, rw2/rh2 are the outer edge minus th for the inner
			// edge, and rw3/rh3 lie midway between. With HalfWidth 50000 and the numbers above,
			// rw1 = 50000 + 6250 - 12500 = 43750, rw2 = 31250 and rw3 = 37500.
			rw1 = GeometryMath.AddSubtract(HalfWidth, th2, thh);
			rh1 = GeometryMath.AddSubtract(HalfHeight, th2, thh);
			rw2 = GeometryMath.AddSubtract(rw1, 0.0, th);
			rh2 = GeometryMath.AddSubtract(rh1, 0.0, th);
			rw3 = GeometryMath.AddSubtract(rw2, th2, 0.0);
			rh3 = GeometryMath.AddSubtract(rh2, th2, 0.0);
			// H is the point at the end angle on the middle ellipse. It is found through the
			// sin/cos-arctan pair so the point lies on the ellipse rather than on a circle of one
			// radius.
			wtH = GeometryMath.Sin(rw3, enAng);
			htH = GeometryMath.Cos(rh3, enAng);
			dxH = GeometryMath.CosArcTan(rw3, htH, wtH);
			dyH = GeometryMath.SinArcTan(rh3, htH, wtH);
			xH = GeometryMath.AddSubtract(CenterX, dxH, 0.0);
			yH = GeometryMath.AddSubtract(CenterY, dyH, 0.0);
			// u1..u22 find how far the arrow angle may reach back from enAng before the head would
			// pass the inner edge. Intermediate angles are brought into one turn by IfElse, which
			// adds 21600000 to non-positive values.
			rI = GeometryMath.Min(rw2, rh2);
			u1 = GeometryMath.MultiplyDivide(dxH, dxH, 1.0);
			u2 = GeometryMath.MultiplyDivide(dyH, dyH, 1.0);
			u3 = GeometryMath.MultiplyDivide(rI, rI, 1.0);
			u4 = GeometryMath.AddSubtract(u1, 0.0, u3);
			u5 = GeometryMath.AddSubtract(u2, 0.0, u3);
			u6 = GeometryMath.MultiplyDivide(u4, u5, u1);
			u7 = GeometryMath.MultiplyDivide(u6, 1.0, u2);
			u8 = GeometryMath.AddSubtract(1.0, 0.0, u7);
			u9 = GeometryMath.Sqrt(u8);
			u10 = GeometryMath.MultiplyDivide(u4, 1.0, dxH);
			u11 = GeometryMath.MultiplyDivide(u10, 1.0, dyH);
			u12 = GeometryMath.AddDivide(1.0, u9, u11);
			u13 = GeometryMath.ArcTan(1.0, u12);
			u14 = GeometryMath.AddSubtract(u13, 21600000.0, 0.0);
			u15 = GeometryMath.IfElse(u13, u13, u14);
			u16 = GeometryMath.AddSubtract(u15, 0.0, enAng);
			u17 = GeometryMath.AddSubtract(u16, 21600000.0, 0.0);
			u18 = GeometryMath.IfElse(u16, u16, u17);
			// u21 folds the difference into the half turn around zero, and minAng is its negated
			// magnitude, so minAng is never positive.
			u19 = GeometryMath.AddSubtract(u18, 0.0, HalfCircle);
			u20 = GeometryMath.AddSubtract(u18, 0.0, 21600000.0);
			u21 = GeometryMath.IfElse(u19, u20, u18);
			u22 = GeometryMath.Abs(u21);
			minAng = GeometryMath.MultiplyDivide(u22, -1.0, 1.0);
			// Adj2 is used as a non-positive angle whatever its sign, then pinned between minAng
			// and 0, so the tip A lies at or before enAng. For example, Adj2 = 1142319 gives a2 =
			// -1142319, which is kept if minAng is lower.
			u23 = GeometryMath.Abs(Adj2);
			a2 = GeometryMath.MultiplyDivide(u23, -1.0, 1.0);
			aAng = GeometryMath.Pin(minAng, a2, 0.0);
			ptAng = GeometryMath.AddSubtract(enAng, aAng, 0.0);
			wtA = GeometryMath.Sin(rw3, ptAng);
			htA = GeometryMath.Cos(rh3, ptAng);
			dxA = GeometryMath.CosArcTan(rw3, htA, wtA);
			dyA = GeometryMath.SinArcTan(rh3, htA, wtA);
			xA = GeometryMath.AddSubtract(CenterX, dxA, 0.0);
			yA = GeometryMath.AddSubtract(CenterY, dyA, 0.0);
			// E and D are the start-angle points on the outer and inner ellipse; they bound the
			// straight tail edge.
			wtE = GeometryMath.Sin(rw1, stAng);
			htE = GeometryMath.Cos(rh1, stAng);
			dxE = GeometryMath.CosArcTan(rw1, htE, wtE);
			dyE = GeometryMath.SinArcTan(rh1, htE, wtE);
			xE = GeometryMath.AddSubtract(CenterX, dxE, 0.0);
			yE = GeometryMath.AddSubtract(CenterY, dyE, 0.0);
			wtD = GeometryMath.Sin(rw2, stAng);
			htD = GeometryMath.Cos(rh2, stAng);
			dxD = GeometryMath.CosArcTan(rw2, htD, wtD);
			dyD = GeometryMath.SinArcTan(rh2, htD, wtD);
			xD = GeometryMath.AddSubtract(CenterX, dxD, 0.0);
			yD = GeometryMath.AddSubtract(CenterY, dyD, 0.0);
			// G and B sit thh to either side of H along the direction given by ptAng, as the
			// head's outer and inner base candidates.
			dxG = GeometryMath.Cos(thh, ptAng);
			dyG = GeometryMath.Sin(thh, ptAng);
			xG = GeometryMath.AddSubtract(xH, dxG, 0.0);
			yG = GeometryMath.AddSubtract(yH, dyG, 0.0);
			dxB = GeometryMath.Cos(thh, ptAng);
			dyB = GeometryMath.Sin(thh, ptAng);
			xB = GeometryMath.AddSubtract(xH, 0.0, dxB);
			yB = GeometryMath.AddSubtract(yH, 0.0, dyB);
			// The chord through B and G is taken relative to the center and scaled by rO/rw1 and
			// rO/rh1. This turns the outer ellipse into a circle of radius rO, so a line-circle
			// intersection can be solved.
			sx1 = GeometryMath.AddSubtract(xB, 0.0, CenterX);
			sy1 = GeometryMath.AddSubtract(yB, 0.0, CenterY);
			sx2 = GeometryMath.AddSubtract(xG, 0.0, CenterX);
			sy2 = GeometryMath.AddSubtract(yG, 0.0, CenterY);
			rO = GeometryMath.Min(rw1, rh1);
			x1O = GeometryMath.MultiplyDivide(sx1, rO, rw1);
			y1O = GeometryMath.MultiplyDivide(sy1, rO, rh1);
			x2O = GeometryMath.MultiplyDivide(sx2, rO, rw1);
			y2O = GeometryMath.MultiplyDivide(sy2, rO, rh1);
			dxO = GeometryMath.AddSubtract(x2O, 0.0, x1O);
			dyO = GeometryMath.AddSubtract(y2O, 0.0, y1O);
			// Line-circle intersection: x roots are (cross*dy ± sign*dx*sqrt(r²d² - cross²))/d²,
			// and y roots are (-cross*dx ± |dy|*sqrt(...))/d².
			dO = GeometryMath.Modulus(dxO, dyO, 0.0);
			q1 = GeometryMath.MultiplyDivide(x1O, y2O, 1.0);
			q2 = GeometryMath.MultiplyDivide(x2O, y1O, 1.0);
			crossO = GeometryMath.AddSubtract(q1, 0.0, q2);
			q3 = GeometryMath.MultiplyDivide(rO, rO, 1.0);
			q4 = GeometryMath.MultiplyDivide(dO, dO, 1.0);
			q5 = GeometryMath.MultiplyDivide(q3, q4, 1.0);
			q6 = GeometryMath.MultiplyDivide(crossO, crossO, 1.0);
			q7 = GeometryMath.AddSubtract(q5, 0.0, q6);
			// Clamping the discriminant at zero keeps Sqrt non-negative when the chord misses the
			// circle. Both roots then collapse to the foot of the perpendicular from the center.
			q8 = GeometryMath.Max(q7, 0.0);
			sdelO = GeometryMath.Sqrt(q8);
			ndyO = GeometryMath.MultiplyDivide(dyO, -1.0, 1.0);
			// sdyO is -1 when dyO is negative and 1 otherwise.
			sdyO = GeometryMath.IfElse(ndyO, -1.0, 1.0);
			q9 = GeometryMath.MultiplyDivide(sdyO, dxO, 1.0);
			q10 = GeometryMath.MultiplyDivide(q9, sdelO, 1.0);
			q11 = GeometryMath.MultiplyDivide(crossO, dyO, 1.0);
			dxF1 = GeometryMath.AddDivide(q11, q10, q4);
			q12 = GeometryMath.AddSubtract(q11, 0.0, q10);
			dxF2 = GeometryMath.MultiplyDivide(q12, 1.0, q4);
			adyO = GeometryMath.Abs(dyO);
			q13 = GeometryMath.MultiplyDivide(adyO, sdelO, 1.0);
			q14 = GeometryMath.MultiplyDivide(crossO, dxO, -1.0);
			dyF1 = GeometryMath.AddDivide(q14, q13, q4);
			q15 = GeometryMath.AddSubtract(q14, 0.0, q13);
			dyF2 = GeometryMath.MultiplyDivide(q15, 1.0, q4);
			// Of the two roots, the one nearer G is kept: q22 > 0 means root 2 is farther, so root
			// 1 wins.
			q16 = GeometryMath.AddSubtract(x2O, 0.0, dxF1);
			q17 = GeometryMath.AddSubtract(x2O, 0.0, dxF2);
			q18 = GeometryMath.AddSubtract(y2O, 0.0, dyF1);
			q19 = GeometryMath.AddSubtract(y2O, 0.0, dyF2);
			q20 = GeometryMath.Modulus(q16, q18, 0.0);
			q21 = GeometryMath.Modulus(q17, q19, 0.0);
			q22 = GeometryMath.AddSubtract(q21, 0.0, q20);
			dxF = GeometryMath.IfElse(q22, dxF1, dxF2);
			dyF = GeometryMath.IfElse(q22, dyF1, dyF2);
			// Scaling back by rw1/rO and rh1/rO returns F to the outer ellipse.
			sdxF = GeometryMath.MultiplyDivide(dxF, rw1, rO);
			sdyF = GeometryMath.MultiplyDivide(dyF, rh1, rO);
			xF = GeometryMath.AddSubtract(CenterX, sdxF, 0.0);
			yF = GeometryMath.AddSubtract(CenterY, sdyF, 0.0);
			// The same intersection is solved for the inner ellipse with radius rI, but here the
			// root nearer B is kept, giving C.
			x1I = GeometryMath.MultiplyDivide(sx1, rI, rw2);
			y1I = GeometryMath.MultiplyDivide(sy1, rI, rh2);
			x2I = GeometryMath.MultiplyDivide(sx2, rI, rw2);
			y2I = GeometryMath.MultiplyDivide(sy2, rI, rh2);
			dxI = GeometryMath.AddSubtract(x2I, 0.0, x1I);
			dyI = GeometryMath.AddSubtract(y2I, 0.0, y1I);
			dI = GeometryMath.Modulus(dxI, dyI, 0.0);
			v1 = GeometryMath.MultiplyDivide(x1I, y2I, 1.0);
			v2 = GeometryMath.MultiplyDivide(x2I, y1I, 1.0);
			crossI = GeometryMath.AddSubtract(v1, 0.0, v2);
			v3 = GeometryMath.MultiplyDivide(rI, rI, 1.0);
			v4 = GeometryMath.MultiplyDivide(dI, dI, 1.0);
			v5 = GeometryMath.MultiplyDivide(v3, v4, 1.0);
			v6 = GeometryMath.MultiplyDivide(crossI, crossI, 1.0);
			v7 = GeometryMath.AddSubtract(v5, 0.0, v6);
			v8 = GeometryMath.Max(v7, 0.0);
			sdelI = GeometryMath.Sqrt(v8);
			v9 = GeometryMath.MultiplyDivide(sdyO, dxI, 1.0);
			v10 = GeometryMath.MultiplyDivide(v9, sdelI, 1.0);
			v11 = GeometryMath.MultiplyDivide(crossI, dyI, 1.0);
			dxC1 = GeometryMath.AddDivide(v11, v10, v4);
			v12 = GeometryMath.AddSubtract(v11, 0.0, v10);
			dxC2 = GeometryMath.MultiplyDivide(v12, 1.0, v4);
			adyI = GeometryMath.Abs(dyI);
			v13 = GeometryMath.MultiplyDivide(adyI, sdelI, 1.0);
			v14 = GeometryMath.MultiplyDivide(crossI, dxI, -1.0);
			dyC1 = GeometryMath.AddDivide(v14, v13, v4);
			v15 = GeometryMath.AddSubtract(v14, 0.0, v13);
			dyC2 = GeometryMath.MultiplyDivide(v15, 1.0, v4);
			v16 = GeometryMath.AddSubtract(x1I, 0.0, dxC1);
			v17 = GeometryMath.AddSubtract(x1I, 0.0, dxC2);
			v18 = GeometryMath.AddSubtract(y1I, 0.0, dyC1);
			v19 = GeometryMath.AddSubtract(y1I, 0.0, dyC2);
			v20 = GeometryMath.Modulus(v16, v18, 0.0);
			v21 = GeometryMath.Modulus(v17, v19, 0.0);
			v22 = GeometryMath.AddSubtract(v21, 0.0, v20);
			dxC = GeometryMath.IfElse(v22, dxC1, dxC2);
			dyC = GeometryMath.IfElse(v22, dyC1, dyC2);
			sdxC = GeometryMath.MultiplyDivide(dxC, rw2, rI);
			sdyC = GeometryMath.MultiplyDivide(dyC, rh2, rI);
			xC = GeometryMath.AddSubtract(CenterX, sdxC, 0.0);
			yC = GeometryMath.AddSubtract(CenterY, sdyC, 0.0);
			// Inner arc setup: istAng0 is C's angle brought into one turn, and iswAng0 is the
			// positive sweep from C to stAng. So istAng lands on stAng, possibly plus one turn,
			// and iswAng runs backwards from there to C.
			ist0 = GeometryMath.ArcTan(sdxC, sdyC);
			ist1 = GeometryMath.AddSubtract(ist0, 21600000.0, 0.0);
			istAng0 = GeometryMath.IfElse(ist0, ist0, ist1);
			isw1 = GeometryMath.AddSubtract(stAng, 0.0, istAng0);
			isw2 = GeometryMath.AddSubtract(isw1, 21600000.0, 0.0);
			iswAng0 = GeometryMath.IfElse(isw1, isw1, isw2);
			istAng = GeometryMath.AddSubtract(istAng0, iswAng0, 0.0);
			iswAng = GeometryMath.AddSubtract(0.0, 0.0, iswAng0);
			p1 = GeometryMath.AddSubtract(xF, 0.0, xC);
			p2 = GeometryMath.AddSubtract(yF, 0.0, yC);
			p3 = GeometryMath.Modulus(p1, p2, 0.0);
			// If half the F-C distance exceeds thh, the head base uses F and C; otherwise it uses
			// G and B. Either way, the wider of the two pairs forms the base.
			p4 = GeometryMath.MultiplyDivide(p3, 1.0, 2.0);
			p5 = GeometryMath.AddSubtract(p4, 0.0, thh);
			xGp = GeometryMath.IfElse(p5, xF, xG);
			yGp = GeometryMath.IfElse(p5, yF, yG);
			xBp = GeometryMath.IfElse(p5, xC, xB);
			yBp = GeometryMath.IfElse(p5, yC, yB);
			// Outer arc: swAng is F's angle minus stAng, made non-positive by subtracting a turn
			// when it is positive. So stAng0 is F's angle, and swAng0 sweeps forward from F back
			// to E.
			en0 = GeometryMath.ArcTan(sdxF, sdyF);
			en1 = GeometryMath.AddSubtract(en0, 21600000.0, 0.0);
			en2 = GeometryMath.IfElse(en0, en0, en1);
			sw0 = GeometryMath.AddSubtract(en2, 0.0, stAng);
			sw1 = GeometryMath.AddSubtract(sw0, 0.0, 21600000.0);
			swAng = GeometryMath.IfElse(sw0, sw1, sw0);
			stAng0 = GeometryMath.AddSubtract(stAng, swAng, 0.0);
			swAng0 = GeometryMath.AddSubtract(0.0, 0.0, swAng);
			// dxI and dyI are reused here; the inner-chord values they held have already produced
			// C.
			wtI = GeometryMath.Sin(rw3, stAng);
			htI = GeometryMath.Cos(rh3, stAng);
			dxI = GeometryMath.CosArcTan(rw3, htI, wtI);
			dyI = GeometryMath.SinArcTan(rh3, htI, wtI);
			xI = GeometryMath.AddSubtract(CenterX, dxI, 0.0);
			yI = GeometryMath.AddSubtract(CenterY, dyI, 0.0);
			aI = GeometryMath.AddSubtract(stAng, QuarterCircle, 0.0);
			aA = GeometryMath.AddSubtract(ptAng, 0.0, QuarterCircle);
			aB = GeometryMath.AddSubtract(ptAng, HalfCircle, 0.0);
			idx = GeometryMath.Cos(rw1, 2700000.0);
			idy = GeometryMath.Sin(rh1, 2700000.0);
			il = GeometryMath.AddSubtract(CenterX, 0.0, idx);
			ir = GeometryMath.AddSubtract(CenterX, idx, 0.0);
			it = GeometryMath.AddSubtract(CenterY, 0.0, idy);
			ib = GeometryMath.AddSubtract(CenterY, idy, 0.0);

			ShapeAdjustment val;
			double obj;
			// The first build creates the five handles. The else branch relies on this exact order
			// (Adj2, Adj4, Adj1, Adj3, Adj5) to move them by index.
			if (shape.ConnectionSites.GetConnectionSites().Count == 0) {
				// A handle starts from the stored Adj value only when the incoming adjustment map
				// has its lowercase key. Otherwise it starts from the same default the constructor
				// uses.
				obj = ((shape.ConnectionSites.AdjustmentValues != null) && shape.ConnectionSites.AdjustmentValues.ContainsKey("adj2")) ? Adj2 : -1142319.0;
				val = new AdjustHandle(new ShapePoint(xA / 12700.0, yA / 12700.0, false), "Adj2", minAng, 0.0, obj, shape, false);
				val.SetDefaultValue(-1142319.0);
				shape.ConnectionSites.GetConnectionSites().Add(val);
				obj = ((shape.ConnectionSites.AdjustmentValues != null) && shape.ConnectionSites.AdjustmentValues.ContainsKey("adj4")) ? Adj4 : 10800000.0;
				val = new AdjustHandle(new ShapePoint(xE / 12700.0, yE / 12700.0, false), "Adj4", 0.0, 21599999.0, obj, shape, false);
				val.SetDefaultValue(10800000.0);
				shape.ConnectionSites.GetConnectionSites().Add(val);
				obj = ((shape.ConnectionSites.AdjustmentValues != null) && shape.ConnectionSites.AdjustmentValues.ContainsKey("adj1")) ? Adj1 : 12500.0;
				// Adj1 shares point F with Adj3, and its upper limit maxAdj1 depends on Adj5.
				val = new AdjustHandleGuide(new ShapePoint(xF / 12700.0, yF / 12700.0, false), "Adj1", 0.0, maxAdj1, obj, shape, false);
				val.SetDefaultValue(12500.0);
				shape.ConnectionSites.GetConnectionSites().Add(val);
				obj = ((shape.ConnectionSites.AdjustmentValues != null) && shape.ConnectionSites.AdjustmentValues.ContainsKey("adj3")) ? Adj3 : 1142319.0;
				val = new AdjustHandle(new ShapePoint(xF / 12700.0, yF / 12700.0, false), "Adj3", 0.0, 21599999.0, obj, shape, false);
				val.SetDefaultValue(1142319.0);
				shape.ConnectionSites.GetConnectionSites().Add(val);
				obj = ((shape.ConnectionSites.AdjustmentValues != null) && shape.ConnectionSites.AdjustmentValues.ContainsKey("adj5")) ? Adj5 : 12500.0;
				val = new AdjustHandleGuide(new ShapePoint(xB / 12700.0, yB / 12700.0, false), "Adj5", 0.0, 25000.0, obj, shape, true);
				val.SetDefaultValue(12500.0);
				shape.ConnectionSites.GetConnectionSites().Add(val);
			}
			else {
				shape.ConnectionSites.GetConnectionSites().GetItem(0).GetHandle().GetLocation().SetPoint(new ShapePoint(xA / 12700.0, yA / 12700.0, false));
				shape.ConnectionSites.GetConnectionSites().GetItem(1).GetHandle().GetLocation().SetPoint(new ShapePoint(xE / 12700.0, yE / 12700.0, false));
				shape.ConnectionSites.GetConnectionSites().GetItem(2).GetHandle().GetLocation().SetPoint(new ShapePoint(xF / 12700.0, yF / 12700.0, false));
				shape.ConnectionSites.GetConnectionSites().GetItem(3).GetHandle().GetLocation().SetPoint(new ShapePoint(xF / 12700.0, yF / 12700.0, false));
				shape.ConnectionSites.GetConnectionSites().GetItem(4).GetHandle().GetLocation().SetPoint(new ShapePoint(xB / 12700.0, yB / 12700.0, false));
			}
			// The map is consumed here; handles that already exist only have their locations moved
			// on later builds.
			shape.ConnectionSites.AdjustmentValues = null;
			ShapePoint UnitPoint;
			PathFigure pathFigure;
			// One filled segment group holds one figure. It runs along the tail edge E-D, around
			// the inner arc to C, over the head via B', A and G' to F, then along the outer arc
			// back to E, and is closed.
			PathSegmentGroup[] array = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry pathGeometry = new System.Windows.Media.PathGeometry();
			pathFigure = PathBuilder.CreateFigure();
			pathFigure = PathBuilder.CreateFigure();
			PathSegmentGroup shapeStylePath = new PathSegmentGroup(true, SegmentKind.Filled);
			// MoveTo hands back the figure to use through its out parameter, and each ArcTo starts
			// from the point the previous call returned.
			UnitPoint = PathBuilder.MoveTo(pathFigure, xE, yE, pathGeometry, out pathFigure);
			UnitPoint = PathBuilder.LineTo(pathFigure, xD, yD);
			UnitPoint = PathBuilder.ArcTo(pathFigure, rw2, rh2, istAng, iswAng, UnitPoint);
			UnitPoint = PathBuilder.LineTo(pathFigure, xBp, yBp);
			UnitPoint = PathBuilder.LineTo(pathFigure, xA, yA);
			UnitPoint = PathBuilder.LineTo(pathFigure, xGp, yGp);
			UnitPoint = PathBuilder.LineTo(pathFigure, xF, yF);
			UnitPoint = PathBuilder.ArcTo(pathFigure, rw1, rh1, stAng0, swAng0, UnitPoint);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			shapeStylePath.Figures.Add(pathGeometry);
			array[0] = shapeStylePath;
			pathGeometry = new System.Windows.Media.PathGeometry();
			// Assigning the array replaces the shape's previous style path with this figure.
			shape.ConnectionSites.ShapeStyle = array;
		}
	}
}
