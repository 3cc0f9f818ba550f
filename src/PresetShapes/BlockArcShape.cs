/*
 * Builds the outline of a thick elliptical arc band with a pointed head at each end, along with
 * five drag handles, from five adjust values. The constructor stores default adjust values and
 * then loads the shape's own list. CreateGraphicsPaths must run after that. It reads adj1 to adj5
 * and computes every guide field in a fixed chain, where each step uses earlier results. It then
 * places or moves the handles and replaces the shape's paths with one closed figure. Points are
 * offsets added to hc and vc, and angles wrap by 21600000, one full turn in these units.
 */
using System.Windows.Media;
using System.Windows.Shapes;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Each guide value is kept in a field so later steps and the handle placement can read it.
    /// Every field is overwritten, in order, on each CreateGraphicsPaths run.
    /// </summary>
    class BlockArcShape : NorvoZo.Drawing.ShapeObject
    {
        double a5;
        double maxAdj1;
        double a1;
        double enAng;
        double stAng;
        /// <summary>
        /// th is the band thickness (rw1 minus rw2 equals th), thh is the offset from the middle
        /// line to each head corner, and th2 is half of th.
        /// </summary>
        double th;
        double thh;
        double th2;
        /// <summary>
        /// Radius pairs: 1 is the outer ellipse, 2 the inner, and 3 the middle line, which sits th2
        /// outside the inner one.
        /// </summary>
        double rw1;
        double rh1;
        double rw2;
        double rh2;
        double rw3;
        double rh3;
        double wtH;
        double htH;
        double dxH;
        double dyH;
        double xH;
        double yH;
        double rI;
        /// <summary>
        /// u1 to u21 are scratch steps toward maxAng, the largest head length that aAng may take.
        /// </summary>
        double u1;
        double u2;
        double u3;
        double u4;
        double u5;
        double u6;
        double u7;
        double u8;
        double u9;
        double u10;
        double u11;
        double u12;
        double u13;
        double u14;
        double u15;
        double u16;
        double u17;
        double u18;
        double u19;
        double u20;
        double u21;
        double maxAng;
        double aAng;
        double ptAng;
        double wtA;
        double htA;
        double dxA;
        double dyA;
        double xA;
        double yA;
        double dxG;
        double dyG;
        double xG;
        double yG;
        double dxB;
        double dyB;
        double xB;
        double yB;
        double sx1;
        double sy1;
        double sx2;
        double sy2;
        /// <summary>
        /// rO, the values ending in O, q1 to q22 and the F values find where the line through B and
        /// G meets the outer ellipse.
        /// </summary>
        double rO;
        double x1O;
        double y1O;
        double x2O;
        double y2O;
        double dxO;
        double dyO;
        double dO;
        double q1;
        double q2;
        double detO;
        double q3;
        double q4;
        double q5;
        double q6;
        double q7;
        double q8;
        double sdelO;
        double ndyO;
        double sdyO;
        double q9;
        double q10;
        double q11;
        double dxF1;
        double q12;
        double dxF2;
        double adyO;
        double q13;
        double q14;
        double dyF1;
        double q15;
        double dyF2;
        double q16;
        double q17;
        double q18;
        double q19;
        double q20;
        double q21;
        double q22;
        double dxF;
        double dyF;
        double sdxF;
        double sdyF;
        double xF;
        double yF;
        /// <summary>
        /// The values ending in I, v1 to v22 and the C values repeat that intersection against the
        /// inner ellipse.
        /// </summary>
        double x1I;
        double y1I;
        double x2I;
        double y2I;
        double dxI;
        double dyI;
        double dI;
        double v1;
        double v2;
        double detI;
        double v3;
        double v4;
        double v5;
        double v6;
        double v7;
        double v8;
        double sdelI;
        double v9;
        double v10;
        double v11;
        double dxC1;
        double v12;
        double dxC2;
        double adyI;
        double v13;
        double v14;
        double dyC1;
        double v15;
        double dyC2;
        double v16;
        double v17;
        double v18;
        double v19;
        double v20;
        double v21;
        double v22;
        double dxC;
        double dyC;
        double sdxC;
        double sdyC;
        double xC;
        double yC;
        double wtI;
        double htI;
        double xI;
        double yI;
        double lptAng;
        double wtL;
        double htL;
        double dxL;
        double dyL;
        double xL;
        double yL;
        double dxK;
        double dyK;
        double xK;
        double yK;
        double dxJ;
        double dyJ;
        double xJ;
        double yJ;
        /// <summary>
        /// p1 to p5 compare half the distance from F to C with thh, and their sign picks the head
        /// corners.
        /// </summary>
        double p1;
        double p2;
        double p3;
        double p4;
        double p5;
        double xGp;
        double yGp;
        double xBp;
        double yBp;
        /// <summary>
        /// Angle terms for the two arcs: the outer arc starts at outStAng and sweeps outSwAng, and
        /// the inner arc starts at inAng and sweeps inSwAng.
        /// </summary>
        double en0;
        double en1;
        double en2;
        double sw0;
        double sw1;
        double swAng;
        double outSt0;
        double outSt1;
        double outStAng;
        double outSw0;
        double outSw1;
        double outSwAng;
        double inAng0;
        double inAng1;
        double inAng;
        double inSw0;
        double inSw1;
        double inSw2;
        double inSt0;
        double inSt1;
        double inStAng;
        double inSwAng0;
        double inSwAng1;
        double inSwAng;
        double wtE;
        double htE;
        double dxE;
        double dyE;
        double xE;
        double yE;
        double wtD;
        double htD;
        double dxD;
        double dyD;
        double xD;
        double yD;
        double xKp;
        double yKp;
        double xJp;
        double yJp;
        double aL;
        double aR;
        double cAngA;
        double cAngL;
        double idx;
        double idy;
        double il;
        double ir;
        double it;
        double ib;

        /// <summary>
        /// Keeps the shape and empties its handle list, so the next CreateGraphicsPaths builds a
        /// fresh set. It then sets the five defaults and only afterwards calls
        /// SetLoadedAvLstValues, so anything that call assigns to adj1 to adj5 takes precedence
        /// over the defaults.
        /// </summary>
        public BlockArcShape(NorvoZo.Drawing.Shape e)
        {
            this.m_shShape = e;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            
            adj1 = Helper.FmlaLiteralValue(12500);
            adj2 = Helper.FmlaLiteralValue(1142319);
            adj3 = Helper.FmlaLiteralValue(20457681);
            adj4 = Helper.FmlaLiteralValue(11942319);
            adj5 = Helper.FmlaLiteralValue(12500);
            this.SetLoadedAvLstValues(this.m_shShape);
        }
        
        /// <summary>
        /// Recomputes every guide from the current adjust values, then updates the handles and
        /// paths. CreateBaseVariables is called first, before any inherited base value such as wd2,
        /// hd2 or cd2 is read.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(this.m_shShape);
            // Worked example with the defaults, ss = 100 and wd2 = 50: a5 = 12500, maxAdj1 =
            // 25000, a1 = 12500, th = 12.5, thh = 12.5, th2 = 6.25, rw1 = 43.75, rw2 = 31.25 and
            // rw3 = 37.5.
            a5 = Helper.FmlaPinTo(0, adj5, 25000);
            // a1 is capped at twice a5, so th never exceeds 2*thh, the distance between the head
            // corners G and B.
            maxAdj1 = Helper.FmlaMultiplyDivide(a5, 2, 1);
            a1 = Helper.FmlaPinTo(0, adj1, maxAdj1);
            // enAng is pinned to at least 1 while stAng may be 0; both stay below a full turn.
            enAng = Helper.FmlaPinTo(1, adj3, 21599999);
            stAng = Helper.FmlaPinTo(0, adj4, 21599999);
            th = Helper.FmlaMultiplyDivide(ss, a1, 100000);
            thh = Helper.FmlaMultiplyDivide(ss, a5, 100000);
            th2 = Helper.FmlaMultiplyDivide(th, 1, 2);
            // Because thh is subtracted here, rw3 works out to wd2 minus thh. A head corner placed
            // thh beyond the middle line therefore reaches wd2 (and hd2 vertically). In the
            // example, 37.5 + 12.5 = 50.
            rw1 = Helper.FmlaAddSubtract(wd2, th2, thh);
            rh1 = Helper.FmlaAddSubtract(hd2, th2, thh);
            rw2 = Helper.FmlaAddSubtract(rw1, 0, th);
            rh2 = Helper.FmlaAddSubtract(rh1, 0, th);
            rw3 = Helper.FmlaAddSubtract(rw2, th2, 0);
            rh3 = Helper.FmlaAddSubtract(rh2, th2, 0);
            // wtH and htH feed FmlaCosineArcTan and FmlaSineArcTan to give H's offsets at enAng on
            // the middle ellipse. The same pattern places A, I, L, E and D.
            wtH = Helper.FmlaSine(rw3, enAng);
            htH = Helper.FmlaCosine(rh3, enAng);
            dxH = Helper.FmlaCosineArcTan(rw3, htH, wtH);
            dyH = Helper.FmlaSineArcTan(rh3, htH, wtH);
            xH = Helper.FmlaAddSubtract(hc, dxH, 0);
            yH = Helper.FmlaAddSubtract(vc, dyH, 0);
            // rI is the smaller inner radius. It is the circle used by the maxAng steps and by the
            // inner intersection.
            rI = Helper.FmlaMinimumValue(rw2, rh2);
            // u1 to u12 build a ratio from H's offsets and rI, and u13 turns it into an angle. A
            // negative u13 is lifted by one turn in u15.
            u1 = Helper.FmlaMultiplyDivide(dxH, dxH, 1);
            u2 = Helper.FmlaMultiplyDivide(dyH, dyH, 1);
            u3 = Helper.FmlaMultiplyDivide(rI, rI, 1);
            u4 = Helper.FmlaAddSubtract(u1, 0, u3);
            u5 = Helper.FmlaAddSubtract(u2, 0, u3);
            u6 = Helper.FmlaMultiplyDivide(u4, u5, u1);
            u7 = Helper.FmlaMultiplyDivide(u6, 1, u2);
            u8 = Helper.FmlaAddSubtract(1, 0, u7);
            u9 = Helper.FmlaSquareRoot(u8);
            u10 = Helper.FmlaMultiplyDivide(u4, 1, dxH);
            u11 = Helper.FmlaMultiplyDivide(u10, 1, dyH);
            u12 = Helper.FmlaAddDivide(1, u9, u11);
            u13 = Helper.FmlaArcTan(1, u12);
            u14 = Helper.FmlaAddSubtract(u13, 21600000, 0);
            u15 = Helper.FmlaIfElse(u13, u13, u14);
            // u16 measures from enAng and is kept non-negative by adding a turn. When u18 exceeds
            // cd2, u21 takes it one turn lower, and maxAng is the absolute size. For example, u18
            // = 16200000 above cd2 gives u21 = -5400000 and maxAng = 5400000.
            u16 = Helper.FmlaAddSubtract(u15, 0, enAng);
            u17 = Helper.FmlaAddSubtract(u16, 21600000, 0);
            u18 = Helper.FmlaIfElse(u16, u16, u17);
            u19 = Helper.FmlaAddSubtract(u18, 0, cd2);
            u20 = Helper.FmlaAddSubtract(u18, 0, 21600000);
            u21 = Helper.FmlaIfElse(u19, u20, u18);
            maxAng = Helper.FmlaAbsoluteValue(u21);
            // aAng, the head length as an angle, is adj2 pinned to the range 0 to maxAng. ptAng
            // puts tip A that far past enAng.
            aAng = Helper.FmlaPinTo(0, adj2, maxAng);
            ptAng = Helper.FmlaAddSubtract(enAng, aAng, 0);
            wtA = Helper.FmlaSine(rw3, ptAng);
            htA = Helper.FmlaCosine(rh3, ptAng);
            dxA = Helper.FmlaCosineArcTan(rw3, htA, wtA);
            dyA = Helper.FmlaSineArcTan(rh3, htA, wtA);
            xA = Helper.FmlaAddSubtract(hc, dxA, 0);
            yA = Helper.FmlaAddSubtract(vc, dyA, 0);
            // G and B sit thh on either side of H along the direction ptAng, so they are exactly
            // 2*thh apart.
            dxG = Helper.FmlaCosine(thh, ptAng);
            dyG = Helper.FmlaSine(thh, ptAng);
            xG = Helper.FmlaAddSubtract(xH, dxG, 0);
            yG = Helper.FmlaAddSubtract(yH, dyG, 0);
            dxB = Helper.FmlaCosine(thh, ptAng);
            dyB = Helper.FmlaSine(thh, ptAng);
            xB = Helper.FmlaAddSubtract(xH, 0, dxB);
            yB = Helper.FmlaAddSubtract(yH, 0, dyB);
            // sx1, sy1 and sx2, sy2 are B and G taken relative to hc and vc.
            sx1 = Helper.FmlaAddSubtract(xB, 0, hc);
            sy1 = Helper.FmlaAddSubtract(yB, 0, vc);
            sx2 = Helper.FmlaAddSubtract(xG, 0, hc);
            sy2 = Helper.FmlaAddSubtract(yG, 0, vc);
            // The outer ellipse is turned into a circle of radius rO by scaling x by rO/rw1 and y
            // by rO/rh1. This lets the standard line and circle intersection formula apply; sdxF
            // and sdyF undo the scaling.
            rO = Helper.FmlaMinimumValue(rw1, rh1);
            x1O = Helper.FmlaMultiplyDivide(sx1, rO, rw1);
            y1O = Helper.FmlaMultiplyDivide(sy1, rO, rh1);
            x2O = Helper.FmlaMultiplyDivide(sx2, rO, rw1);
            y2O = Helper.FmlaMultiplyDivide(sy2, rO, rh1);
            dxO = Helper.FmlaAddSubtract(x2O, 0, x1O);
            dyO = Helper.FmlaAddSubtract(y2O, 0, y1O);
            // dO is the length from B to G in circle space, and detO is the cross product of the
            // two points.
            dO = Helper.FmlaModulo(dxO, dyO, 0);
            q1 = Helper.FmlaMultiplyDivide(x1O, y2O, 1);
            q2 = Helper.FmlaMultiplyDivide(x2O, y1O, 1);
            detO = Helper.FmlaAddSubtract(q1, 0, q2);
            q3 = Helper.FmlaMultiplyDivide(rO, rO, 1);
            q4 = Helper.FmlaMultiplyDivide(dO, dO, 1);
            q5 = Helper.FmlaMultiplyDivide(q3, q4, 1);
            q6 = Helper.FmlaMultiplyDivide(detO, detO, 1);
            q7 = Helper.FmlaAddSubtract(q5, 0, q6);
            // The discriminant rO²·dO² − detO² is floored at 0. A line that misses the circle then
            // yields the foot of the perpendicular from the centre, not a square root of a
            // negative number.
            q8 = Helper.FmlaMaximumValue(q7, 0);
            sdelO = Helper.FmlaSquareRoot(q8);
            ndyO = Helper.FmlaMultiplyDivide(dyO, -1, 1);
            // sdyO is -1 when dyO is negative and 1 otherwise, dyO = 0 included, giving the sign
            // used in the ± term.
            sdyO = Helper.FmlaIfElse(ndyO, -1, 1);
            q9 = Helper.FmlaMultiplyDivide(sdyO, dxO, 1);
            q10 = Helper.FmlaMultiplyDivide(q9, sdelO, 1);
            q11 = Helper.FmlaMultiplyDivide(detO, dyO, 1);
            // dxF1, dyF1 and dxF2, dyF2 are the two candidate intersections.
            dxF1 = Helper.FmlaAddDivide(q11, q10, q4);
            q12 = Helper.FmlaAddSubtract(q11, 0, q10);
            dxF2 = Helper.FmlaMultiplyDivide(q12, 1, q4);
            adyO = Helper.FmlaAbsoluteValue(dyO);
            q13 = Helper.FmlaMultiplyDivide(adyO, sdelO, 1);
            q14 = Helper.FmlaMultiplyDivide(detO, dxO, -1);
            dyF1 = Helper.FmlaAddDivide(q14, q13, q4);
            q15 = Helper.FmlaAddSubtract(q14, 0, q13);
            dyF2 = Helper.FmlaMultiplyDivide(q15, 1, q4);
            // q20 and q21 are each candidate's distance to G in circle space. A positive q22 means
            // the first candidate is nearer, so F is the intersection closest to G.
            q16 = Helper.FmlaAddSubtract(x2O, 0, dxF1);
            q17 = Helper.FmlaAddSubtract(x2O, 0, dxF2);
            q18 = Helper.FmlaAddSubtract(y2O, 0, dyF1);
            q19 = Helper.FmlaAddSubtract(y2O, 0, dyF2);
            q20 = Helper.FmlaModulo(q16, q18, 0);
            q21 = Helper.FmlaModulo(q17, q19, 0);
            q22 = Helper.FmlaAddSubtract(q21, 0, q20);
            dxF = Helper.FmlaIfElse(q22, dxF1, dxF2);
            dyF = Helper.FmlaIfElse(q22, dyF1, dyF2);
            // Scaling back by rw1/rO and rh1/rO moves F onto the outer ellipse.
            sdxF = Helper.FmlaMultiplyDivide(dxF, rw1, rO);
            sdyF = Helper.FmlaMultiplyDivide(dyF, rh1, rO);
            xF = Helper.FmlaAddSubtract(hc, sdxF, 0);
            yF = Helper.FmlaAddSubtract(vc, sdyF, 0);
            // Same steps against the inner ellipse using rI, rw2 and rh2. Here the candidates are
            // compared with B (x1I, y1I), so C is the intersection nearest B.
            x1I = Helper.FmlaMultiplyDivide(sx1, rI, rw2);
            y1I = Helper.FmlaMultiplyDivide(sy1, rI, rh2);
            x2I = Helper.FmlaMultiplyDivide(sx2, rI, rw2);
            y2I = Helper.FmlaMultiplyDivide(sy2, rI, rh2);
            dxI = Helper.FmlaAddSubtract(x2I, 0, x1I);
            dyI = Helper.FmlaAddSubtract(y2I, 0, y1I);
            dI = Helper.FmlaModulo(dxI, dyI, 0);
            v1 = Helper.FmlaMultiplyDivide(x1I, y2I, 1);
            v2 = Helper.FmlaMultiplyDivide(x2I, y1I, 1);
            detI = Helper.FmlaAddSubtract(v1, 0, v2);
            v3 = Helper.FmlaMultiplyDivide(rI, rI, 1);
            v4 = Helper.FmlaMultiplyDivide(dI, dI, 1);
            v5 = Helper.FmlaMultiplyDivide(v3, v4, 1);
            v6 = Helper.FmlaMultiplyDivide(detI, detI, 1);
            v7 = Helper.FmlaAddSubtract(v5, 0, v6);
            v8 = Helper.FmlaMaximumValue(v7, 0);
            sdelI = Helper.FmlaSquareRoot(v8);
            v9 = Helper.FmlaMultiplyDivide(sdyO, dxI, 1);
            v10 = Helper.FmlaMultiplyDivide(v9, sdelI, 1);
            v11 = Helper.FmlaMultiplyDivide(detI, dyI, 1);
            dxC1 = Helper.FmlaAddDivide(v11, v10, v4);
            v12 = Helper.FmlaAddSubtract(v11, 0, v10);
            dxC2 = Helper.FmlaMultiplyDivide(v12, 1, v4);
            adyI = Helper.FmlaAbsoluteValue(dyI);
            v13 = Helper.FmlaMultiplyDivide(adyI, sdelI, 1);
            v14 = Helper.FmlaMultiplyDivide(detI, dxI, -1);
            dyC1 = Helper.FmlaAddDivide(v14, v13, v4);
            v15 = Helper.FmlaAddSubtract(v14, 0, v13);
            dyC2 = Helper.FmlaMultiplyDivide(v15, 1, v4);
            v16 = Helper.FmlaAddSubtract(x1I, 0, dxC1);
            v17 = Helper.FmlaAddSubtract(x1I, 0, dxC2);
            v18 = Helper.FmlaAddSubtract(y1I, 0, dyC1);
            v19 = Helper.FmlaAddSubtract(y1I, 0, dyC2);
            v20 = Helper.FmlaModulo(v16, v18, 0);
            v21 = Helper.FmlaModulo(v17, v19, 0);
            v22 = Helper.FmlaAddSubtract(v21, 0, v20);
            dxC = Helper.FmlaIfElse(v22, dxC1, dxC2);
            dyC = Helper.FmlaIfElse(v22, dyC1, dyC2);
            sdxC = Helper.FmlaMultiplyDivide(dxC, rw2, rI);
            sdyC = Helper.FmlaMultiplyDivide(dyC, rh2, rI);
            xC = Helper.FmlaAddSubtract(hc, sdxC, 0);
            yC = Helper.FmlaAddSubtract(vc, sdyC, 0);
            wtI = Helper.FmlaSine(rw3, stAng);
            htI = Helper.FmlaCosine(rh3, stAng);
            // dxI and dyI are reused here for I's offsets. The inner intersection above reads
            // their earlier values, so it has to stay ahead of these lines.
            dxI = Helper.FmlaCosineArcTan(rw3, htI, wtI);
            dyI = Helper.FmlaSineArcTan(rh3, htI, wtI);
            xI = Helper.FmlaAddSubtract(hc, dxI, 0);
            yI = Helper.FmlaAddSubtract(vc, dyI, 0);
            // L is the tail tip, aAng before stAng, mirroring A. K and J sit thh on either side of
            // I, the way G and B sit around H.
            lptAng = Helper.FmlaAddSubtract(stAng, 0, aAng);
            wtL = Helper.FmlaSine(rw3, lptAng);
            htL = Helper.FmlaCosine(rh3, lptAng);
            dxL = Helper.FmlaCosineArcTan(rw3, htL, wtL);
            dyL = Helper.FmlaSineArcTan(rh3, htL, wtL);
            xL = Helper.FmlaAddSubtract(hc, dxL, 0);
            yL = Helper.FmlaAddSubtract(vc, dyL, 0);
            dxK = Helper.FmlaCosine(thh, lptAng);
            dyK = Helper.FmlaSine(thh, lptAng);
            xK = Helper.FmlaAddSubtract(xI, dxK, 0);
            yK = Helper.FmlaAddSubtract(yI, dyK, 0);
            dxJ = Helper.FmlaCosine(thh, lptAng);
            dyJ = Helper.FmlaSine(thh, lptAng);
            xJ = Helper.FmlaAddSubtract(xI, 0, dxJ);
            yJ = Helper.FmlaAddSubtract(yI, 0, dyJ);
            // p5 equals half the distance from F to C minus thh. For example, F and C 30 apart
            // with thh = 12.5 gives p5 = 2.5 > 0. The corners G, B, K and J are then replaced by
            // F, C, E and D.
            p1 = Helper.FmlaAddSubtract(xF, 0, xC);
            p2 = Helper.FmlaAddSubtract(yF, 0, yC);
            p3 = Helper.FmlaModulo(p1, p2, 0);
            p4 = Helper.FmlaMultiplyDivide(p3, 1, 2);
            p5 = Helper.FmlaAddSubtract(p4, 0, thh);
            xGp = Helper.FmlaIfElse(p5, xF, xG);
            yGp = Helper.FmlaIfElse(p5, yF, yG);
            xBp = Helper.FmlaIfElse(p5, xC, xB);
            yBp = Helper.FmlaIfElse(p5, yC, yB);
            // en2 is F's angle about the centre, made non-negative. swAng is en2 minus enAng,
            // lifted by a turn if negative.
            en0 = Helper.FmlaArcTan(sdxF, sdyF);
            en1 = Helper.FmlaAddSubtract(en0, 21600000, 0);
            en2 = Helper.FmlaIfElse(en0, en0, en1);
            sw0 = Helper.FmlaAddSubtract(en2, 0, enAng);
            sw1 = Helper.FmlaAddSubtract(sw0, 21600000, 0);
            swAng = Helper.FmlaIfElse(sw0, sw0, sw1);
            // outStAng steps the same swAng back from stAng, so E mirrors F at the tail end.
            // outSwAng is the non-negative sweep from E to F.
            outSt0 = Helper.FmlaAddSubtract(stAng, 0, swAng);
            outSt1 = Helper.FmlaAddSubtract(outSt0, 21600000, 0);
            outStAng = Helper.FmlaIfElse(outSt0, outSt0, outSt1);
            outSw0 = Helper.FmlaAddSubtract(en2, 0, outStAng);
            outSw1 = Helper.FmlaAddSubtract(outSw0, 21600000, 0);
            outSwAng = Helper.FmlaIfElse(outSw0, outSw0, outSw1);
            // For the inner edge, the sweep is kept at or below zero. inSw2 is inAng minus enAng,
            // taken a turn lower when positive. inStAng is stAng minus inSw2, brought under a
            // turn. inSwAng runs from C back to D.
            inAng0 = Helper.FmlaArcTan(sdxC, sdyC);
            inAng1 = Helper.FmlaAddSubtract(inAng0, 21600000, 0);
            inAng = Helper.FmlaIfElse(inAng0, inAng0, inAng1);
            inSw0 = Helper.FmlaAddSubtract(inAng, 0, enAng);
            inSw1 = Helper.FmlaAddSubtract(inSw0, 0, 21600000);
            inSw2 = Helper.FmlaIfElse(inSw0, inSw1, inSw0);
            inSt0 = Helper.FmlaAddSubtract(stAng, 0, inSw2);
            inSt1 = Helper.FmlaAddSubtract(inSt0, 0, 21600000);
            inStAng = Helper.FmlaIfElse(inSt1, inSt1, inSt0);
            inSwAng0 = Helper.FmlaAddSubtract(inStAng, 0, inAng);
            inSwAng1 = Helper.FmlaAddSubtract(inSwAng0, 0, 21600000);
            inSwAng = Helper.FmlaIfElse(inSwAng0, inSwAng1, inSwAng0);
            // E lies on the outer ellipse at outStAng, and D lies on the inner ellipse at inStAng.
            wtE = Helper.FmlaSine(rw1, outStAng);
            htE = Helper.FmlaCosine(rh1, outStAng);
            dxE = Helper.FmlaCosineArcTan(rw1, htE, wtE);
            dyE = Helper.FmlaSineArcTan(rh1, htE, wtE);
            xE = Helper.FmlaAddSubtract(hc, dxE, 0);
            yE = Helper.FmlaAddSubtract(vc, dyE, 0);
            wtD = Helper.FmlaSine(rw2, inStAng);
            htD = Helper.FmlaCosine(rh2, inStAng);
            dxD = Helper.FmlaCosineArcTan(rw2, htD, wtD);
            dyD = Helper.FmlaSineArcTan(rh2, htD, wtD);
            xD = Helper.FmlaAddSubtract(hc, dxD, 0);
            yD = Helper.FmlaAddSubtract(vc, dyD, 0);
            xKp = Helper.FmlaIfElse(p5, xE, xK);
            yKp = Helper.FmlaIfElse(p5, yE, yK);
            xJp = Helper.FmlaIfElse(p5, xD, xJ);
            yJp = Helper.FmlaIfElse(p5, yD, yJ);
            aL = Helper.FmlaAddSubtract(lptAng, 0, cd4);
            aR = Helper.FmlaAddSubtract(ptAng, cd4, 0);
            cAngA = Helper.FmlaAddSubtract(ptAng, cd2, 0);
            cAngL = Helper.FmlaAddSubtract(lptAng, cd2, 0);
            idx = Helper.FmlaCosine(rw1, 2700000);
            idy = Helper.FmlaSine(rh1, 2700000);
            il = Helper.FmlaAddSubtract(hc, 0, idx);
            ir = Helper.FmlaAddSubtract(hc, idx, 0);
            it = Helper.FmlaAddSubtract(vc, 0, idy);
            ib = Helper.FmlaAddSubtract(vc, idy, 0);
            
            ShapeGeometry.AdjustPoint pgInfo;
            System.Windows.Media.PathFigure ig;
            ShapeGeometry.ShapePath gi1;
            ShapeGeometry.ShapePath[] giG;
            System.Windows.Media.PathGeometry geom;
            
            // Handles are created only when the list is empty, in the fixed order Adj2, Adj4,
            // Adj1, Adj3, Adj5. Later runs move them by index, so the else branch depends on that
            // order.
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                NorvoZo.Drawing.AdjustObject ao;
                
                // Each handle starts from the current adj field when the shape's adjust values
                // contain its key, and from the literal default otherwise. Every handle point is
                // the guide point divided by 12700.
                double av1 = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : 1142319;
                // Adj2 sits at tip A with the range 0 to maxAng, matching the pin on aAng.
                ao = new ShapeGeometry.AdjustHandle(new ShapeGeometry.AdjustPoint(xA / 12700, yA / 12700, false), "Adj2", 0, maxAng, av1, this.m_shShape, false);
                ao.DefaultValue = 1142319;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
                
                double av3 = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? adj4 : 11942319;
                ao = new ShapeGeometry.AdjustHandle(new ShapeGeometry.AdjustPoint(xE / 12700, yE / 12700, false), "Adj4", 0, 21599999, av3, this.m_shShape, false);
                ao.DefaultValue = 11942319;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
                
                double av4 = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : 12500;
                // Adj1's range is 0 to maxAdj1, so its limit follows the current adj5.
                ao = new ShapeGeometry.AdjustAngle(new ShapeGeometry.AdjustPoint(xF / 12700, yF / 12700, false), "Adj1", 0, maxAdj1, av4, this.m_shShape, false);
                ao.DefaultValue = 12500;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
                
                double av5 = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? adj3 : 20457681;
                // Adj3 shares point F with Adj1.
                ao = new ShapeGeometry.AdjustHandle(new ShapeGeometry.AdjustPoint(xF / 12700, yF / 12700, false), "Adj3", 0, 21599999, av5, this.m_shShape, false);
                ao.DefaultValue = 20457681;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
                
                double av6 = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj5")) ? adj5 : 12500;
                // Adj5 sits at corner B with the range 0 to 25000, the same bounds as its pin.
                ao = new ShapeGeometry.AdjustAngle(new ShapeGeometry.AdjustPoint(xB / 12700, yB / 12700, false), "Adj5", 0, 25000, av6, this.m_shShape, true);
                ao.DefaultValue = 12500;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao);
                
            } else {
                // Positions are refreshed in creation order: A, E, F, F, B.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xA / 12700, yA / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xE / 12700, yE / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xF / 12700, yF / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xF / 12700, yF / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[4].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xB / 12700, yB / 12700, false));
            }
            this.m_shShape.GetGeometry().SetAdjustValues(null);
            giG = new ShapeGeometry.ShapePath[1];
            geom = new System.Windows.Media.PathGeometry();
            ig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            ig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            // One closed figure: from tail tip L to the tail corner and E, along the outer arc to
            // F, through a head corner, tip A and the other corner to C, back along the inner arc,
            // then to the last tail corner.
            gi1 = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            pgInfo = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(ig, xL, yL, geom, out ig);
            pgInfo = NorvoZo.WPF.Drawing.DrawHelper.LnTo(ig, xKp, yKp);
            pgInfo = NorvoZo.WPF.Drawing.DrawHelper.LnTo(ig, xE, yE);
            // ArcTo receives no start point, only radii, a start angle and a sweep. E was placed
            // at outStAng on the same rw1, rh1 ellipse, so the arc begins at the current point.
            pgInfo = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(ig, rw1, rh1, outStAng, outSwAng, pgInfo);
            pgInfo = NorvoZo.WPF.Drawing.DrawHelper.LnTo(ig, xGp, yGp);
            pgInfo = NorvoZo.WPF.Drawing.DrawHelper.LnTo(ig, xA, yA);
            pgInfo = NorvoZo.WPF.Drawing.DrawHelper.LnTo(ig, xBp, yBp);
            pgInfo = NorvoZo.WPF.Drawing.DrawHelper.LnTo(ig, xC, yC);
            // C lies on the inner ellipse in the direction inAng, so the inner arc starts there
            // and its non-positive sweep runs back toward D.
            pgInfo = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(ig, rw2, rh2, inAng, inSwAng, pgInfo);
            pgInfo = NorvoZo.WPF.Drawing.DrawHelper.LnTo(ig, xJp, yJp);
            NorvoZo.WPF.Drawing.DrawHelper.Close(ig);
            geom.Figures.Add(ig);
            gi1.PathManager.Add(geom);
            giG[0] = gi1;
            geom = new System.Windows.Media.PathGeometry();
            // The shape's paths are replaced by the single ShapePath built above.
            this.m_shShape.GetGeometry().SetPaths(giG);
        }
		
	}
}
