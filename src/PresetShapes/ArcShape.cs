/*
 * Builds the outline of a curved band with a pointed head from five adjust values, then attaches
 * drag handles and stores the path on the wrapped Shape. The constructor empties the shape's
 * handle list and sets default adjust values. CreateGraphicsPaths then pins those values and
 * computes every point and angle into fields in one pass. Next it either creates the five handles,
 * when none exist, or moves the existing ones by index. Last, it hands a single closed figure to
 * SetPaths. The band lies between an outer ellipse (rw1, rh1) and an inner one (rw2, rh2) offset
 * from hc and vc, starts at stAng, and ends in a head whose tip is A.
 */
using System.Collections.Generic;
using NorvoZo.Drawing;

using NorvoZo.WPF.Drawing;

using System.Windows;
using System.Windows.Media;

using static NorvoZo.Drawing.Helper;
using static NorvoZo.WPF.Drawing.DrawHelper;

namespace PresetShapes
{
    #region Class ArcShape

    internal class ArcShape : ShapeObject
    {
        #region Fields

        /// <summary>
        /// Each field holds one named step of CreateGraphicsPaths and is overwritten on every call.
        /// A step reads only fields assigned above it in that method, so reordering the calculation
        /// changes the results.
        /// </summary>
        private double a5, maxAdj1, a1, enAng, stAng;
        private double th, thh, th2, rw1, rh1, rw2, rh2, rw3, rh3;
        private double wtH, htH, dxH, dyH, xH, yH, rI;
        private double u1, u2, u3, u4, u5, u6, u7, u8, u9, u10, u11;
        private double u12, u13, u14, u15, u16, u17, u18, u19, u20, u21;
        private double maxAng, mAng, u22, minAng, aAng, ptAng;
        private double wtA, htA, dxA, dyA, xA, yA;
        private double wtE, htE, dxE, dyE, xE, yE;
        private double wtD, htD, dxD, dyD, xD, yD;
        private double dxG, dyG, xG, yG, dxB, dyB, xB, yB;
        private double sx1, sy1, sx2, sy2, rO;
        private double x1O, y1O, x2O, y2O, dxO, dyO, dO;
        private double q1, q2, DO, q3, q4, q5, q6, q7, q8, sdelO;
        private double ndyO, sdyO, q9, q10, q11, dxF1, q12, dxF2;
        private double adyO, q13, q14, dyF1, q15, dyF2;
        private double q16, q17, q18, q19, q20, q21, q22;
        private double dxF, dyF, sdxF, sdyF, xF, yF;
        private double x1I, y1I, x2I, y2I, dxI, dyI, dI;
        private double v1, v2, DI, v3, v4, v5, v6, v7, v8, sdelI;
        private double v9, v10, v11, dxC1, v12, dxC2;
        private double adyI, v13, v14, dyC1, v15, dyC2;
        private double v16, v17, v18, v19, v20, v21, v22;
        private double dxC, dyC, sdxC, sdyC, xC, yC;
        private double ist0, ist1, istAng0, isw1, isw2, iswAng0, istAng, iswAng;
        private double p1, p2, p3, p4, p5, xGp, yGp, xBp, yBp;
        private double en0, en1, en2, sw0, sw1, swAng, stAng0, swAng0;
        private double wtI, htI, xI, yI, aI, aA, aB;
        private double idx, idy, il, ir, it, ib;

        #endregion

        #region Constructors

        public ArcShape(Shape e)
        {
            m_shShape = e;

            // Emptying the handle list makes the first CreateGraphicsPaths call take its creation
            // branch; otherwise it would only move existing handles by index.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // Initialize default values
            adj1 = FmlaLiteralValue(12500);
            // adj2 is negative and adj3 has the same size, so with these defaults ptAng = 1142319
            // - 1142319 = 0 whenever maxAng is at least 1142319.
            adj2 = FmlaLiteralValue(-1142319);
            adj3 = FmlaLiteralValue(1142319);
            adj4 = FmlaLiteralValue(10800000);
            adj5 = FmlaLiteralValue(12500);




            // Runs after the literal defaults are assigned, so any adj1 to adj5 values it sets are
            // what CreateGraphicsPaths reads.
            SetLoadedAvLstValues(m_shShape);
        }

        #endregion



        #region Methods

        /// <summary>
        /// Can be called repeatedly: the geometry is recomputed from the current adjust values,
        /// handles are created once and then repositioned, and the shape's paths are replaced.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            // Reset variables
            CreateBaseVariables(m_shShape);


            #region Adjust Values

            // 1. Adjust Values
            a5 = FmlaPinTo(0, adj5, 25000);
            // a1 may reach twice a5, so the band thickness th never exceeds 2*thh, the distance G
            // and B later sit on each side of H. Defaults: a5 = 12500, maxAdj1 = 25000, a1 =
            // 12500.
            maxAdj1 = FmlaMultiplyDivide(a5, 2, 1);
            a1 = FmlaPinTo(0, adj1, maxAdj1);
            // enAng is held to at least 1, while stAng may be 0; both stay below 21600000, the
            // amount added later to wrap negative angles.
            enAng = FmlaPinTo(1, adj3, 21599999);
            stAng = FmlaPinTo(0, adj4, 21599999);

            #endregion


            #region Calculate

            // 2. Calculate

            th = FmlaMultiplyDivide(ss, a1, 100000);
            // Example with ss = 800 and the defaults: th = 800*12500/100000 = 100, thh = 100, th2
            // = 50.
            thh = FmlaMultiplyDivide(ss, a5, 100000);
            th2 = FmlaMultiplyDivide(th, 1, 2);
            // rw1 = wd2 + th2 - thh is the outer radius, rw2 = rw1 - th the inner one, and rw3 =
            // rw2 + th2 lies midway. With th = 100, th2 = 50 and thh = 100 this gives rw1 = wd2 -
            // 50, rw2 = wd2 - 150 and rw3 = wd2 - 100.
            rw1 = FmlaAddSubtract(wd2, th2, thh);
            rh1 = FmlaAddSubtract(hd2, th2, thh);
            rw2 = FmlaAddSubtract(rw1, 0, th);
            rh2 = FmlaAddSubtract(rh1, 0, th);
            rw3 = FmlaAddSubtract(rw2, th2, 0);
            rh3 = FmlaAddSubtract(rh2, th2, 0);
            // Sine, cosine, then the two ArcTan calls give the offsets of the point on the rw3 by
            // rh3 ellipse in direction enAng. The same four-step pattern recurs for A, E, D and I.
            wtH = FmlaSine(rw3, enAng);
            htH = FmlaCosine(rh3, enAng);
            dxH = FmlaCosineArcTan(rw3, htH, wtH);
            dyH = FmlaSineArcTan(rh3, htH, wtH);
            xH = FmlaAddSubtract(hc, dxH, 0);
            yH = FmlaAddSubtract(vc, dyH, 0);
            // rI is the circle radius the inner ellipse is scaled to for its intersection below.
            // Taking the smaller radius keeps the factors rI/rw2 and rI/rh2 at most 1.
            rI = FmlaMinimumValue(rw2, rh2);
            // u1 to u12 combine dxH, dyH and rI into a ratio whose ArcTan, u13, gives a direction
            // that bounds how far the head may reach back from enAng.
            u1 = FmlaMultiplyDivide(dxH, dxH, 1);
            u2 = FmlaMultiplyDivide(dyH, dyH, 1);
            u3 = FmlaMultiplyDivide(rI, rI, 1);
            u4 = FmlaAddSubtract(u1, 0, u3);
            u5 = FmlaAddSubtract(u2, 0, u3);
            u6 = FmlaMultiplyDivide(u4, u5, u1);
            u7 = FmlaMultiplyDivide(u6, 1, u2);
            u8 = FmlaAddSubtract(1, 0, u7);
            u9 = FmlaSquareRoot(u8);
            u10 = FmlaMultiplyDivide(u4, 1, dxH);
            u11 = FmlaMultiplyDivide(u10, 1, dyH);
            u12 = FmlaAddDivide(1, u9, u11);
            u13 = FmlaArcTan(1, u12);
            // u13 to u15 wrap a negative angle up by 21600000; u16 to u18 do the same for its
            // difference from enAng.
            u14 = FmlaAddSubtract(u13, 21600000, 0);
            u15 = FmlaIfElse(u13, u13, u14);
            u16 = FmlaAddSubtract(u15, 0, enAng);
            u17 = FmlaAddSubtract(u16, 21600000, 0);
            u18 = FmlaIfElse(u16, u16, u17);
            // When u19 is positive, the distance is taken the other way round. For example, u18 =
            // 20000000 gives u21 = -1600000 and maxAng = 1600000.
            u19 = FmlaAddSubtract(u18, 0, cd2);
            u20 = FmlaAddSubtract(u18, 0, 21600000);
            u21 = FmlaIfElse(u19, u20, u18);
            maxAng = FmlaAbsoluteValue(u21);
            mAng = FmlaMultiplyDivide(maxAng, -1, 1);
            // The sign of adj2 is discarded, so adj2 = 1142319 and adj2 = -1142319 both give
            // minAng = -1142319.
            u22 = FmlaAbsoluteValue(adj2);
            minAng = FmlaMultiplyDivide(u22, -1, 1);
            // aAng is pinned between -maxAng and 0, so the tip can only fall back from enAng.
            // Example: maxAng = 3000000 with the default adj2 gives aAng = -1142319, and with
            // enAng = 1142319, ptAng = 0.
            aAng = FmlaPinTo(mAng, minAng, 0);
            ptAng = FmlaAddSubtract(enAng, aAng, 0);
            wtA = FmlaSine(rw3, ptAng);
            htA = FmlaCosine(rh3, ptAng);
            dxA = FmlaCosineArcTan(rw3, htA, wtA);
            dyA = FmlaSineArcTan(rh3, htA, wtA);
            xA = FmlaAddSubtract(hc, dxA, 0);
            yA = FmlaAddSubtract(vc, dyA, 0);
            // E and D are the outer and inner ends of the band at stAng; the path starts at E and
            // crosses to D.
            wtE = FmlaSine(rw1, stAng);
            htE = FmlaCosine(rh1, stAng);
            dxE = FmlaCosineArcTan(rw1, htE, wtE);
            dyE = FmlaSineArcTan(rh1, htE, wtE);
            xE = FmlaAddSubtract(hc, dxE, 0);
            yE = FmlaAddSubtract(vc, dyE, 0);
            wtD = FmlaSine(rw2, stAng);
            htD = FmlaCosine(rh2, stAng);
            dxD = FmlaCosineArcTan(rw2, htD, wtD);
            dyD = FmlaSineArcTan(rh2, htD, wtD);
            xD = FmlaAddSubtract(hc, dxD, 0);
            yD = FmlaAddSubtract(vc, dyD, 0);
            // G and B sit thh on either side of H along the ptAng direction: G = H + offset and B
            // = H - offset. dxB and dyB repeat the dxG and dyG formulas, so both offsets are
            // equal.
            dxG = FmlaCosine(thh, ptAng);
            dyG = FmlaSine(thh, ptAng);
            xG = FmlaAddSubtract(xH, dxG, 0);
            yG = FmlaAddSubtract(yH, dyG, 0);
            dxB = FmlaCosine(thh, ptAng);
            dyB = FmlaSine(thh, ptAng);
            xB = FmlaAddSubtract(xH, 0, dxB);
            yB = FmlaAddSubtract(yH, 0, dyB);
            // B and G are taken relative to hc and vc, then scaled by rO/rw1 and rO/rh1 so the
            // outer ellipse becomes a circle of radius rO and a line-circle intersection applies.
            sx1 = FmlaAddSubtract(xB, 0, hc);
            sy1 = FmlaAddSubtract(yB, 0, vc);
            sx2 = FmlaAddSubtract(xG, 0, hc);
            sy2 = FmlaAddSubtract(yG, 0, vc);
            rO = FmlaMinimumValue(rw1, rh1);
            x1O = FmlaMultiplyDivide(sx1, rO, rw1);
            y1O = FmlaMultiplyDivide(sy1, rO, rh1);
            x2O = FmlaMultiplyDivide(sx2, rO, rw1);
            y2O = FmlaMultiplyDivide(sy2, rO, rh1);
            dxO = FmlaAddSubtract(x2O, 0, x1O);
            dyO = FmlaAddSubtract(y2O, 0, y1O);
            // dO is the length of BG and DO the cross product x1O*y2O - x2O*y1O; q7 = rO²·dO² -
            // DO² is the discriminant.
            dO = FmlaModulo(dxO, dyO, 0);
            q1 = FmlaMultiplyDivide(x1O, y2O, 1);
            q2 = FmlaMultiplyDivide(x2O, y1O, 1);
            DO = FmlaAddSubtract(q1, 0, q2);
            q3 = FmlaMultiplyDivide(rO, rO, 1);
            q4 = FmlaMultiplyDivide(dO, dO, 1);
            q5 = FmlaMultiplyDivide(q3, q4, 1);
            q6 = FmlaMultiplyDivide(DO, DO, 1);
            q7 = FmlaAddSubtract(q5, 0, q6);
            // Clamping at 0 keeps the square root real. When line BG misses the circle, both
            // candidates collapse to the foot of the perpendicular from the circle's centre.
            q8 = FmlaMaximumValue(q7, 0);
            sdelO = FmlaSquareRoot(q8);
            ndyO = FmlaMultiplyDivide(dyO, -1, 1);
            // sdyO is -1 when dyO is negative and 1 otherwise, including zero, and it supplies the
            // sign factor of the two x solutions.
            sdyO = FmlaIfElse(ndyO, -1, 1);
            q9 = FmlaMultiplyDivide(sdyO, dxO, 1);
            q10 = FmlaMultiplyDivide(q9, sdelO, 1);
            q11 = FmlaMultiplyDivide(DO, dyO, 1);
            dxF1 = FmlaAddDivide(q11, q10, q4);
            q12 = FmlaAddSubtract(q11, 0, q10);
            dxF2 = FmlaMultiplyDivide(q12, 1, q4);
            adyO = FmlaAbsoluteValue(dyO);
            q13 = FmlaMultiplyDivide(adyO, sdelO, 1);
            q14 = FmlaMultiplyDivide(DO, dxO, -1);
            dyF1 = FmlaAddDivide(q14, q13, q4);
            q15 = FmlaAddSubtract(q14, 0, q13);
            dyF2 = FmlaMultiplyDivide(q15, 1, q4);
            // The intersection nearer G (x2O, y2O) is kept. q20 and q21 are the two distances, and
            // dxF1 wins only when q21 - q20 is positive; a tie picks dxF2.
            q16 = FmlaAddSubtract(x2O, 0, dxF1);
            q17 = FmlaAddSubtract(x2O, 0, dxF2);
            q18 = FmlaAddSubtract(y2O, 0, dyF1);
            q19 = FmlaAddSubtract(y2O, 0, dyF2);
            q20 = FmlaModulo(q16, q18, 0);
            q21 = FmlaModulo(q17, q19, 0);
            q22 = FmlaAddSubtract(q21, 0, q20);
            dxF = FmlaIfElse(q22, dxF1, dxF2);
            dyF = FmlaIfElse(q22, dyF1, dyF2);
            // Scaling by rw1/rO and rh1/rO undoes the circle mapping, putting F on the outer
            // ellipse.
            sdxF = FmlaMultiplyDivide(dxF, rw1, rO);
            sdyF = FmlaMultiplyDivide(dyF, rh1, rO);
            xF = FmlaAddSubtract(hc, sdxF, 0);
            yF = FmlaAddSubtract(vc, sdyF, 0);
            // The same intersection is done for the inner ellipse with radius rI, except that the
            // point kept is the one nearer B (x1I, y1I), giving C.
            x1I = FmlaMultiplyDivide(sx1, rI, rw2);
            y1I = FmlaMultiplyDivide(sy1, rI, rh2);
            x2I = FmlaMultiplyDivide(sx2, rI, rw2);
            y2I = FmlaMultiplyDivide(sy2, rI, rh2);
            dxI = FmlaAddSubtract(x2I, 0, x1I);
            dyI = FmlaAddSubtract(y2I, 0, y1I);
            dI = FmlaModulo(dxI, dyI, 0);
            v1 = FmlaMultiplyDivide(x1I, y2I, 1);
            v2 = FmlaMultiplyDivide(x2I, y1I, 1);
            DI = FmlaAddSubtract(v1, 0, v2);
            v3 = FmlaMultiplyDivide(rI, rI, 1);
            v4 = FmlaMultiplyDivide(dI, dI, 1);
            v5 = FmlaMultiplyDivide(v3, v4, 1);
            v6 = FmlaMultiplyDivide(DI, DI, 1);
            v7 = FmlaAddSubtract(v5, 0, v6);
            v8 = FmlaMaximumValue(v7, 0);
            sdelI = FmlaSquareRoot(v8);
            // sdyO serves here too: with positive radii, dyI is dyO scaled by positive factors, so
            // their signs agree.
            v9 = FmlaMultiplyDivide(sdyO, dxI, 1);
            v10 = FmlaMultiplyDivide(v9, sdelI, 1);
            v11 = FmlaMultiplyDivide(DI, dyI, 1);
            dxC1 = FmlaAddDivide(v11, v10, v4);
            v12 = FmlaAddSubtract(v11, 0, v10);
            dxC2 = FmlaMultiplyDivide(v12, 1, v4);
            adyI = FmlaAbsoluteValue(dyI);
            v13 = FmlaMultiplyDivide(adyI, sdelI, 1);
            v14 = FmlaMultiplyDivide(DI, dxI, -1);
            dyC1 = FmlaAddDivide(v14, v13, v4);
            v15 = FmlaAddSubtract(v14, 0, v13);
            dyC2 = FmlaMultiplyDivide(v15, 1, v4);
            v16 = FmlaAddSubtract(x1I, 0, dxC1);
            v17 = FmlaAddSubtract(x1I, 0, dxC2);
            v18 = FmlaAddSubtract(y1I, 0, dyC1);
            v19 = FmlaAddSubtract(y1I, 0, dyC2);
            v20 = FmlaModulo(v16, v18, 0);
            v21 = FmlaModulo(v17, v19, 0);
            v22 = FmlaAddSubtract(v21, 0, v20);
            dxC = FmlaIfElse(v22, dxC1, dxC2);
            dyC = FmlaIfElse(v22, dyC1, dyC2);
            sdxC = FmlaMultiplyDivide(dxC, rw2, rI);
            sdyC = FmlaMultiplyDivide(dyC, rh2, rI);
            xC = FmlaAddSubtract(hc, sdxC, 0);
            yC = FmlaAddSubtract(vc, sdyC, 0);
            ist0 = FmlaArcTan(sdxC, sdyC);
            ist1 = FmlaAddSubtract(ist0, 21600000, 0);
            istAng0 = FmlaIfElse(ist0, ist0, ist1);
            // iswAng0 is the non-negative sweep from C's angle to stAng, so the inner arc runs
            // from D back to C. Example: C at 20000000 and stAng = 1000000 gives isw1 = -19000000
            // and iswAng0 = 2600000.
            isw1 = FmlaAddSubtract(stAng, 0, istAng0);
            isw2 = FmlaAddSubtract(isw1, 21600000, 0);
            iswAng0 = FmlaIfElse(isw1, isw1, isw2);
            istAng = FmlaAddSubtract(istAng0, iswAng0, 0);
            iswAng = FmlaAddSubtract(0, 0, iswAng0);
            // If half the distance from F to C exceeds thh, F and C replace G and B as the base
            // corners of the head. Example: FC = 300 with thh = 100 gives p5 = 50, so F and C are
            // picked.
            p1 = FmlaAddSubtract(xF, 0, xC);
            p2 = FmlaAddSubtract(yF, 0, yC);
            p3 = FmlaModulo(p1, p2, 0);
            p4 = FmlaMultiplyDivide(p3, 1, 2);
            p5 = FmlaAddSubtract(p4, 0, thh);
            xGp = FmlaIfElse(p5, xF, xG);
            yGp = FmlaIfElse(p5, yF, yG);
            xBp = FmlaIfElse(p5, xC, xB);
            yBp = FmlaIfElse(p5, yC, yB);
            en0 = FmlaArcTan(sdxF, sdyF);
            en1 = FmlaAddSubtract(en0, 21600000, 0);
            en2 = FmlaIfElse(en0, en0, en1);
            // A positive sw0 is pulled down by 21600000, so swAng is at most 0. stAng0 is then F's
            // angle, and swAng0 is a non-negative sweep from F forward to stAng, which is zero
            // when sw0 is 0.
            sw0 = FmlaAddSubtract(en2, 0, stAng);
            sw1 = FmlaAddSubtract(sw0, 0, 21600000);
            swAng = FmlaIfElse(sw0, sw1, sw0);
            stAng0 = FmlaAddSubtract(stAng, swAng, 0);
            swAng0 = FmlaAddSubtract(0, 0, swAng);
            wtI = FmlaSine(rw3, stAng);
            htI = FmlaCosine(rh3, stAng);
            dxI = FmlaCosineArcTan(rw3, htI, wtI);
            dyI = FmlaSineArcTan(rh3, htI, wtI);
            xI = FmlaAddSubtract(hc, dxI, 0);
            yI = FmlaAddSubtract(vc, dyI, 0);
            aI = FmlaAddSubtract(stAng, cd4, 0);
            aA = FmlaAddSubtract(ptAng, 0, cd4);
            aB = FmlaAddSubtract(ptAng, cd2, 0);
            // idx and idy, taken at the fixed angle 2700000 on the outer radii, place il, ir, it
            // and ib symmetrically about hc and vc.
            idx = FmlaCosine(rw1, 2700000);
            idy = FmlaSine(rh1, 2700000);
            il = FmlaAddSubtract(hc, 0, idx);
            ir = FmlaAddSubtract(hc, idx, 0);
            it = FmlaAddSubtract(vc, 0, idy);
            ib = FmlaAddSubtract(vc, idy, 0);

            #endregion

            #region AdjustObjects

            // add shape control handles if none exist yet
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Handles are added in the order Adj2, Adj4, Adj1, Adj3, Adj5. The else branch
                // addresses them as indexes 0 to 4 in that order, so both lists must change
                // together.
                AdjustObject _valueHandle = null;
                // The local v2 hides the field v2 only inside this block. A stored value is used
                // when the shape's adjust values contain the key; otherwise the literal default is
                // used, matching the constructor's default.
                var v2 = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : -1142319;
                // Adj2 sits at tip A and ranges from mAng to 0, the same bounds that pin aAng.
                _valueHandle = new ShapeGeometry.AdjustHandle(new ShapeGeometry.AdjustPoint(xA / 12700, yA / 12700, false), "Adj2", mAng, 0, v2, m_shShape, false);
                _valueHandle.DefaultValue = -1142319;
                m_shShape.GetGeometry().GetAdjustHandles().Add(_valueHandle);
                v2 = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? adj4 : 10800000;
                _valueHandle = new ShapeGeometry.AdjustHandle(new ShapeGeometry.AdjustPoint(xE / 12700, yE / 12700, false), "Adj4", 0, 21599999, v2, m_shShape, false);
                _valueHandle.DefaultValue = 10800000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(_valueHandle);
                v2 = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : 12500;
                // Adj1 and Adj3 share position F; Adj1's upper bound is maxAdj1 from this call.
                _valueHandle = new ShapeGeometry.AdjustAngle(new ShapeGeometry.AdjustPoint(xF / 12700, yF / 12700, false), "Adj1", 0, maxAdj1, v2, m_shShape, false);
                _valueHandle.DefaultValue = 12500;
                m_shShape.GetGeometry().GetAdjustHandles().Add(_valueHandle);
                v2 = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? adj3 : 1142319;
                _valueHandle = new ShapeGeometry.AdjustHandle(new ShapeGeometry.AdjustPoint(xF / 12700, yF / 12700, false), "Adj3", 0, 21599999, v2, m_shShape, false);
                _valueHandle.DefaultValue = 1142319;
                m_shShape.GetGeometry().GetAdjustHandles().Add(_valueHandle);
                v2 = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj5")) ? adj5 : 12500;
                // Every handle's coordinates are divided by 12700, so all handles share one scale;
                // only Adj5 passes true as the last argument.
                _valueHandle = new ShapeGeometry.AdjustAngle(new ShapeGeometry.AdjustPoint(xB / 12700, yB / 12700, false), "Adj5", 0, 25000, v2, m_shShape, true);
                _valueHandle.DefaultValue = 12500;
                m_shShape.GetGeometry().GetAdjustHandles().Add(_valueHandle);
            }
            else
            {
                // set new position
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xA / 12700, yA / 12700, false));
                // Only positions are updated here; ranges given at creation, such as maxAdj1 and
                // mAng, are not passed again.
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xE / 12700, yE / 12700, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xF / 12700, yF / 12700, false));
                m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xF / 12700, yF / 12700, false));
                m_shShape.GetGeometry().GetAdjustHandles()[4].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(xB / 12700, yB / 12700, false));
            }

            // Because adjust values are cleared, a later rebuild with an empty handle list falls
            // back to the literal defaults unless values are supplied again.
            m_shShape.GetGeometry().SetAdjustValues(null);
            #endregion


            // 3. AddPath
            ShapeGeometry.ShapePath[] _p = new ShapeGeometry.ShapePath[1];
            PathGeometry _path = new PathGeometry();


            PathFigure _figure = PathBegin();
            _figure = PathBegin();

            ShapeGeometry.ShapePath _pathObject = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

            ShapeGeometry.AdjustPoint _f;
            // Outline order: from E across to D, along the inner ellipse to C, out through Bp to
            // tip A, back through Gp to F, then along the outer ellipse to E.
            _f = MoveTo(_figure, xE, yE, _path, out _figure);

            _f = LnTo(_figure, xD, yD);

            // Each ArcTo starts from _f, so it must receive the point returned by the previous
            // segment.
            _f = ArcTo(_figure, rw2, rh2, istAng, iswAng, _f);

            _f = LnTo(_figure, xBp, yBp);

            _f = LnTo(_figure, xA, yA);

            _f = LnTo(_figure, xGp, yGp);

            _f = LnTo(_figure, xF, yF);

            // The outer arc starts at F's angle stAng0 and sweeps swAng0 forward to stAng, ending
            // at E.
            _f = ArcTo(_figure, rw1, rh1, stAng0, swAng0, _f);

            Close(_figure);
            _path.Figures.Add(_figure);

            _pathObject.PathManager.Add(_path);

            _p[0] = _pathObject;

            _path = new PathGeometry();
            // Replaces the shape's paths with this one-element array on every call.
            m_shShape.GetGeometry().SetPaths(_p);


        }







        #endregion

    }

    #endregion


}
