/*
 * Builds the outline and the five drag handles of one preset shape from five adjustment values.
 * The constructor stores the drawing shape, clears a collection on it, seeds the five adjustment
 * fields from constants, and passes the shape to ᜁ. BuildGeometry first runs the base routine. It
 * then derives a long chain of guide values into private fields, creates or moves the five adjust
 * handles, and gives the shape a single PathGeometry. Many guide values read ones computed just
 * before them, so the assignment order in BuildGeometry carries meaning and cannot be shuffled
 * freely.
 */
using System.Collections.Generic;
using System.Windows.Media;
using ᜀ;

namespace App.Drawing.Presets
{
    /// <summary>
    /// Every double field below is a guide value written only inside BuildGeometry, never in the
    /// constructor. The fields keep the values from the most recent build.
    /// </summary>
    internal class PresetShapeGeometry2 : PresetShapeBase
    {
        /// <summary>
        /// headAdj, thicknessAdj, enAng and stAng are the raw adjustment fields after
        /// GeometryMath.ᜆ with explicit bounds. maxThicknessAdj is derived from headAdj and serves
        /// as the upper bound for thicknessAdj.
        /// </summary>
        private double headAdj, maxThicknessAdj, thicknessAdj, enAng, stAng;
        private double thickness, headHalf, halfThickness;
        private double rw1, rh1, rw2, rh2, rw3, rh3;
        private double wtH, htH, dxH, dyH, xH, yH, rI;
        /// <summary>
        /// limitTerm1 to limitTerm21 are the steps that turn dxH, dyH and rI into maxAng. maxAng
        /// bounds aAng and is also the top of the Adj2 handle's range.
        /// </summary>
        private double limitTerm1, limitTerm2, limitTerm3, limitTerm4, limitTerm5, limitTerm6, limitTerm7;
        private double limitTerm8, limitTerm9, limitTerm10, limitTerm11, limitTerm12, limitTerm13, limitTerm14;
        private double limitTerm15, limitTerm16, limitTerm17, limitTerm18, limitTerm19, limitTerm20, limitTerm21;
        private double maxAng, aAng, ptAng;
        private double wtA, htA, dxA, dyA, xA, yA;
        private double dxG, dyG, xG, yG, dxB, dyB, xB, yB;
        private double sx1, sy1, sx2, sy2;
        /// <summary>
        /// These fields hold the outer block. It starts from the shifted points sx1, sy1, sx2, sy2
        /// and the value rO, and ends in the point xF, yF.
        /// </summary>
        private double rO, x1O, y1O, x2O, y2O, dxO, dyO, dO, detO, sdelO, ndyO, sdyO, adyO;
        private double outerTerm1, outerTerm2, outerTerm3, outerTerm4, outerTerm5, outerTerm6, outerTerm7, outerTerm8;
        private double outerTerm9, outerTerm10, outerTerm11, outerTerm12, outerTerm13, outerTerm14, outerTerm15;
        private double outerTerm16, outerTerm17, outerTerm18, outerTerm19, outerTerm20, outerTerm21, outerTerm22;
        private double dxF1, dxF2, dyF1, dyF2, dxF, dyF, sdxF, sdyF, xF, yF;
        private double x1I, y1I, x2I, y2I, dxI, dyI, dI, detI, sdelI, adyI;
        private double innerTerm1, innerTerm2, innerTerm3, innerTerm4, innerTerm5, innerTerm6, innerTerm7, innerTerm8;
        private double innerTerm9, innerTerm10, innerTerm11, innerTerm12, innerTerm13, innerTerm14, innerTerm15;
        private double innerTerm16, innerTerm17, innerTerm18, innerTerm19, innerTerm20, innerTerm21, innerTerm22;
        private double dxC1, dxC2, dyC1, dyC2, dxC, dyC, sdxC, sdyC, xC, yC;
        private double wtI, htI, xI, yI;
        private double aStAng, wtAA, htAA, dxAA, dyAA, xAA, yAA;
        private double dxGA, dyGA, xGA, yGA, dxBA, dyBA, xBA, yBA;
        private double cdx, cdy, cdist, halfDist, lenGap, xGp, yGp, xBp, yBp;
        private double angF, angF2, angFNorm, diff1, diff2, diff;
        private double outerStart1, outerStart2, outerStart, outerSwing1, outerSwing2, outerSwing;
        private double angC, angC2, innerStart, innerDiff1, innerDiff2, innerDiff;
        private double innerEnd1, innerEnd2, innerEnd, innerSwing1, innerSwing2, innerSwing;
        private double outerWt, outerHt, outerDx, outerDy, outerX, outerY;
        private double innerWt, innerHt, innerDx, innerDy, innerX, innerY;
        private double outerJoinX, outerJoinY, innerJoinX, innerJoinY;
        private double connectAngle1, connectAngle2, connectAngle3, connectAngle4;
        private double textDx, textDy, textLeft, textRight, textTop, textBottom;

        /// <summary>
        /// The shape passed in is kept for the lifetime of the object, and every later call works
        /// on it.
        /// </summary>
        public PresetShapeGeometry2(NorvoZo.Drawing.Shape e)
        {
            __n595c7b38217c1132528da2a7 = e;
            // Clears the collection reached through ᜀ().ᜀ(). BuildGeometry tests the Count of the
            // same call chain to choose between creating handles and moving existing ones.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
            // The five constants match the handle defaults used in BuildGeometry. ᜪ pairs with
            // adj1 (12500), ᜫ with adj2 (1142319), ᜬ with adj3 (20457681), ᜭ with adj4 (11942319),
            // and ᜮ with adj5 (12500).
            ᜪ = GeometryMath.ᜂ(12500);
            ᜫ = GeometryMath.ᜂ(1142319);
            ᜬ = GeometryMath.ᜂ(20457681);
            ᜭ = GeometryMath.ᜂ(11942319);
            ᜮ = GeometryMath.ᜂ(12500);
            // ᜁ receives the shape only after all five adjustment fields have been seeded.
            ᜁ(__n595c7b38217c1132528da2a7);
        }

        /// <summary>
        /// Recomputes every guide from the current adjustments and the inherited values, syncs the
        /// handles, and replaces the shape's path with one closed figure.
        /// </summary>
        internal override void BuildGeometry()
        {
            // The base call runs before any guide is computed. The inherited values read below,
            // such as __n8e460346e8391531988bbcb9, ᜠ, ᜊ, ᜉ and __n7e6de8310002e8a3b1672ab1, are
            // therefore read only after it.
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // headAdj is bounded by 0 and 25000, the same range the Adj5 handle offers.
            // thicknessAdj is bounded by maxThicknessAdj, which is also the Adj1 handle's upper
            // limit, so that limit moves with headAdj.
            headAdj = GeometryMath.ᜆ(0, ᜮ, 25000);
            maxThicknessAdj = GeometryMath.ᜀ(headAdj, 2, 1);
            thicknessAdj = GeometryMath.ᜆ(0, ᜪ, maxThicknessAdj);
            // enAng has a lower bound of 1 while stAng has 0. Both are capped at 21599999, the
            // range given to the Adj3 and Adj4 handles.
            enAng = GeometryMath.ᜆ(1, ᜬ, 21599999);
            stAng = GeometryMath.ᜆ(0, ᜭ, 21599999);
            // thickness and headHalf both scale __n8e460346e8391531988bbcb9 by an adjustment over
            // 100000. halfThickness is then taken from thickness with the factors 1 and 2.
            thickness = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, thicknessAdj, 100000);
            headHalf = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, headAdj, 100000);
            halfThickness = GeometryMath.ᜀ(thickness, 1, 2);
            // rw1/rh1 start from ᜠ and ᜊ with halfThickness and headHalf. rw2/rh2 follow from them
            // with thickness, and rw3/rh3 from those with halfThickness, so the three radius pairs
            // are nested.
            rw1 = GeometryMath.ᜁ(ᜠ, halfThickness, headHalf);
            rh1 = GeometryMath.ᜁ(ᜊ, halfThickness, headHalf);
            rw2 = GeometryMath.ᜁ(rw1, 0, thickness);
            rh2 = GeometryMath.ᜁ(rh1, 0, thickness);
            rw3 = GeometryMath.ᜁ(rw2, halfThickness, 0);
            rh3 = GeometryMath.ᜁ(rh2, halfThickness, 0);
            // The H point uses a six-step pattern: wt and ht from a radius and an angle, dx and dy
            // from the radius and both, then x and y offset from ᜉ and
            // __n7e6de8310002e8a3b1672ab1. The A, I, AA, outer and inner points repeat this
            // pattern.
            wtH = GeometryMath.ᜄ(rw3, enAng);
            htH = GeometryMath.ᜁ(rh3, enAng);
            dxH = GeometryMath.ᜄ(rw3, htH, wtH);
            dyH = GeometryMath.ᜇ(rh3, htH, wtH);
            xH = GeometryMath.ᜁ(ᜉ, dxH, 0);
            yH = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dyH, 0);
            // rI comes from rw2 and rh2. It feeds limitTerm3 here and the inner block later.
            rI = GeometryMath.ᜃ(rw2, rh2);
            limitTerm1 = GeometryMath.ᜀ(dxH, dxH, 1);
            limitTerm2 = GeometryMath.ᜀ(dyH, dyH, 1);
            limitTerm3 = GeometryMath.ᜀ(rI, rI, 1);
            limitTerm4 = GeometryMath.ᜁ(limitTerm1, 0, limitTerm3);
            limitTerm5 = GeometryMath.ᜁ(limitTerm2, 0, limitTerm3);
            limitTerm6 = GeometryMath.ᜀ(limitTerm4, limitTerm5, limitTerm1);
            limitTerm7 = GeometryMath.ᜀ(limitTerm6, 1, limitTerm2);
            // limitTerm8 and limitTerm9 start from 1 less limitTerm7, and limitTerm12 then
            // combines limitTerm9 with limitTerm11.
            limitTerm8 = GeometryMath.ᜁ(1, 0, limitTerm7);
            limitTerm9 = GeometryMath.ᜁ(limitTerm8);
            limitTerm10 = GeometryMath.ᜀ(limitTerm4, 1, dxH);
            limitTerm11 = GeometryMath.ᜀ(limitTerm10, 1, dyH);
            limitTerm12 = GeometryMath.ᜂ(1, limitTerm9, limitTerm11);
            limitTerm13 = GeometryMath.ᜀ(1, limitTerm12);
            // Each value here is paired with a copy shifted by 21600000. ᜃ then picks between the
            // pair, and the same pairing recurs for angF, diff, outerStart, outerSwing and the
            // inner angles further down.
            limitTerm14 = GeometryMath.ᜁ(limitTerm13, 21600000, 0);
            limitTerm15 = GeometryMath.ᜃ(limitTerm13, limitTerm13, limitTerm14);
            limitTerm16 = GeometryMath.ᜁ(limitTerm15, 0, enAng);
            limitTerm17 = GeometryMath.ᜁ(limitTerm16, 21600000, 0);
            limitTerm18 = GeometryMath.ᜃ(limitTerm16, limitTerm16, limitTerm17);
            limitTerm19 = GeometryMath.ᜁ(limitTerm18, 0, ᜅ);
            limitTerm20 = GeometryMath.ᜁ(limitTerm18, 0, 21600000);
            limitTerm21 = GeometryMath.ᜃ(limitTerm19, limitTerm20, limitTerm18);
            maxAng = GeometryMath.ᜀ(limitTerm21);
            // aAng comes from ᜫ, the adj2 field, bounded by 0 and maxAng. ptAng combines enAng and
            // aAng, and the A, G and B points all use ptAng.
            aAng = GeometryMath.ᜆ(0, ᜫ, maxAng);
            ptAng = GeometryMath.ᜁ(enAng, aAng, 0);
            wtA = GeometryMath.ᜄ(rw3, ptAng);
            htA = GeometryMath.ᜁ(rh3, ptAng);
            dxA = GeometryMath.ᜄ(rw3, htA, wtA);
            dyA = GeometryMath.ᜇ(rh3, htA, wtA);
            xA = GeometryMath.ᜁ(ᜉ, dxA, 0);
            yA = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dyA, 0);
            // G and B use identical offsets from headHalf and ptAng. They differ only in which
            // argument slot of ᜁ receives those offsets around xH, yH.
            dxG = GeometryMath.ᜁ(headHalf, ptAng);
            dyG = GeometryMath.ᜄ(headHalf, ptAng);
            xG = GeometryMath.ᜁ(xH, dxG, 0);
            yG = GeometryMath.ᜁ(yH, dyG, 0);
            dxB = GeometryMath.ᜁ(headHalf, ptAng);
            dyB = GeometryMath.ᜄ(headHalf, ptAng);
            xB = GeometryMath.ᜁ(xH, 0, dxB);
            yB = GeometryMath.ᜁ(yH, 0, dyB);
            // sx1, sy1, sx2, sy2 express B and G relative to ᜉ and __n7e6de8310002e8a3b1672ab1.
            // Both the outer and inner blocks start from these four values.
            sx1 = GeometryMath.ᜁ(xB, 0, ᜉ);
            sy1 = GeometryMath.ᜁ(yB, 0, __n7e6de8310002e8a3b1672ab1);
            sx2 = GeometryMath.ᜁ(xG, 0, ᜉ);
            sy2 = GeometryMath.ᜁ(yG, 0, __n7e6de8310002e8a3b1672ab1);
            rO = GeometryMath.ᜃ(rw1, rh1);
            // The outer block scales the relative points by rO against rw1 and rh1, then works
            // with the differences dxO, dyO, the length dO and the cross term detO.
            x1O = GeometryMath.ᜀ(sx1, rO, rw1);
            y1O = GeometryMath.ᜀ(sy1, rO, rh1);
            x2O = GeometryMath.ᜀ(sx2, rO, rw1);
            y2O = GeometryMath.ᜀ(sy2, rO, rh1);
            dxO = GeometryMath.ᜁ(x2O, 0, x1O);
            dyO = GeometryMath.ᜁ(y2O, 0, y1O);
            dO = GeometryMath.ᜅ(dxO, dyO, 0);
            outerTerm1 = GeometryMath.ᜀ(x1O, y2O, 1);
            outerTerm2 = GeometryMath.ᜀ(x2O, y1O, 1);
            detO = GeometryMath.ᜁ(outerTerm1, 0, outerTerm2);
            outerTerm3 = GeometryMath.ᜀ(rO, rO, 1);
            outerTerm4 = GeometryMath.ᜀ(dO, dO, 1);
            outerTerm5 = GeometryMath.ᜀ(outerTerm3, outerTerm4, 1);
            outerTerm6 = GeometryMath.ᜀ(detO, detO, 1);
            outerTerm7 = GeometryMath.ᜁ(outerTerm5, 0, outerTerm6);
            // outerTerm8 passes outerTerm7 through ᜂ with 0 before sdelO is taken from it. Every
            // later candidate depends on sdelO.
            outerTerm8 = GeometryMath.ᜂ(outerTerm7, 0);
            sdelO = GeometryMath.ᜁ(outerTerm8);
            // ndyO and sdyO are derived from dyO with the factors -1 and 1. The inner block reuses
            // sdyO as well.
            ndyO = GeometryMath.ᜀ(dyO, -1, 1);
            sdyO = GeometryMath.ᜃ(ndyO, -1, 1);
            outerTerm9 = GeometryMath.ᜀ(sdyO, dxO, 1);
            outerTerm10 = GeometryMath.ᜀ(outerTerm9, sdelO, 1);
            outerTerm11 = GeometryMath.ᜀ(detO, dyO, 1);
            // Two candidate pairs are built: dxF1/dyF1 and dxF2/dyF2. Both share outerTerm4 as
            // their last argument.
            dxF1 = GeometryMath.ᜂ(outerTerm11, outerTerm10, outerTerm4);
            outerTerm12 = GeometryMath.ᜁ(outerTerm11, 0, outerTerm10);
            dxF2 = GeometryMath.ᜀ(outerTerm12, 1, outerTerm4);
            adyO = GeometryMath.ᜀ(dyO);
            outerTerm13 = GeometryMath.ᜀ(adyO, sdelO, 1);
            outerTerm14 = GeometryMath.ᜀ(detO, dxO, -1);
            dyF1 = GeometryMath.ᜂ(outerTerm14, outerTerm13, outerTerm4);
            outerTerm15 = GeometryMath.ᜁ(outerTerm14, 0, outerTerm13);
            dyF2 = GeometryMath.ᜀ(outerTerm15, 1, outerTerm4);
            // Each candidate is measured against x2O, y2O. outerTerm22, formed from the two
            // results, is the first argument to ᜃ when dxF and dyF are taken from the candidates.
            outerTerm16 = GeometryMath.ᜁ(x2O, 0, dxF1);
            outerTerm17 = GeometryMath.ᜁ(x2O, 0, dxF2);
            outerTerm18 = GeometryMath.ᜁ(y2O, 0, dyF1);
            outerTerm19 = GeometryMath.ᜁ(y2O, 0, dyF2);
            outerTerm20 = GeometryMath.ᜅ(outerTerm16, outerTerm18, 0);
            outerTerm21 = GeometryMath.ᜅ(outerTerm17, outerTerm19, 0);
            outerTerm22 = GeometryMath.ᜁ(outerTerm21, 0, outerTerm20);
            dxF = GeometryMath.ᜃ(outerTerm22, dxF1, dxF2);
            dyF = GeometryMath.ᜃ(outerTerm22, dyF1, dyF2);
            // The chosen offset is rescaled by rw1 and rh1 over rO and placed around ᜉ and
            // __n7e6de8310002e8a3b1672ab1. The result is xF, yF, where the Adj1 and Adj3 handles
            // sit.
            sdxF = GeometryMath.ᜀ(dxF, rw1, rO);
            sdyF = GeometryMath.ᜀ(dyF, rh1, rO);
            xF = GeometryMath.ᜁ(ᜉ, sdxF, 0);
            yF = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdyF, 0);
            // The inner block mirrors the outer one, using rI with rw2 and rh2 in place of rO with
            // rw1 and rh1.
            x1I = GeometryMath.ᜀ(sx1, rI, rw2);
            y1I = GeometryMath.ᜀ(sy1, rI, rh2);
            x2I = GeometryMath.ᜀ(sx2, rI, rw2);
            y2I = GeometryMath.ᜀ(sy2, rI, rh2);
            dxI = GeometryMath.ᜁ(x2I, 0, x1I);
            dyI = GeometryMath.ᜁ(y2I, 0, y1I);
            dI = GeometryMath.ᜅ(dxI, dyI, 0);
            innerTerm1 = GeometryMath.ᜀ(x1I, y2I, 1);
            innerTerm2 = GeometryMath.ᜀ(x2I, y1I, 1);
            detI = GeometryMath.ᜁ(innerTerm1, 0, innerTerm2);
            innerTerm3 = GeometryMath.ᜀ(rI, rI, 1);
            innerTerm4 = GeometryMath.ᜀ(dI, dI, 1);
            innerTerm5 = GeometryMath.ᜀ(innerTerm3, innerTerm4, 1);
            innerTerm6 = GeometryMath.ᜀ(detI, detI, 1);
            innerTerm7 = GeometryMath.ᜁ(innerTerm5, 0, innerTerm6);
            innerTerm8 = GeometryMath.ᜂ(innerTerm7, 0);
            sdelI = GeometryMath.ᜁ(innerTerm8);
            // innerTerm9 reads sdyO from the outer block, so the outer block has to run before
            // this line.
            innerTerm9 = GeometryMath.ᜀ(sdyO, dxI, 1);
            innerTerm10 = GeometryMath.ᜀ(innerTerm9, sdelI, 1);
            innerTerm11 = GeometryMath.ᜀ(detI, dyI, 1);
            dxC1 = GeometryMath.ᜂ(innerTerm11, innerTerm10, innerTerm4);
            innerTerm12 = GeometryMath.ᜁ(innerTerm11, 0, innerTerm10);
            dxC2 = GeometryMath.ᜀ(innerTerm12, 1, innerTerm4);
            adyI = GeometryMath.ᜀ(dyI);
            innerTerm13 = GeometryMath.ᜀ(adyI, sdelI, 1);
            innerTerm14 = GeometryMath.ᜀ(detI, dxI, -1);
            dyC1 = GeometryMath.ᜂ(innerTerm14, innerTerm13, innerTerm4);
            innerTerm15 = GeometryMath.ᜁ(innerTerm14, 0, innerTerm13);
            dyC2 = GeometryMath.ᜀ(innerTerm15, 1, innerTerm4);
            // Unlike the outer block, the inner candidates are measured against x1I, y1I rather
            // than the second point.
            innerTerm16 = GeometryMath.ᜁ(x1I, 0, dxC1);
            innerTerm17 = GeometryMath.ᜁ(x1I, 0, dxC2);
            innerTerm18 = GeometryMath.ᜁ(y1I, 0, dyC1);
            innerTerm19 = GeometryMath.ᜁ(y1I, 0, dyC2);
            innerTerm20 = GeometryMath.ᜅ(innerTerm16, innerTerm18, 0);
            innerTerm21 = GeometryMath.ᜅ(innerTerm17, innerTerm19, 0);
            innerTerm22 = GeometryMath.ᜁ(innerTerm21, 0, innerTerm20);
            dxC = GeometryMath.ᜃ(innerTerm22, dxC1, dxC2);
            dyC = GeometryMath.ᜃ(innerTerm22, dyC1, dyC2);
            sdxC = GeometryMath.ᜀ(dxC, rw2, rI);
            sdyC = GeometryMath.ᜀ(dyC, rh2, rI);
            xC = GeometryMath.ᜁ(ᜉ, sdxC, 0);
            yC = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdyC, 0);
            // dxI and dyI are assigned a second time here. Their first values were already
            // consumed by the inner terms above, so these lines must stay after that block.
            wtI = GeometryMath.ᜄ(rw3, stAng);
            htI = GeometryMath.ᜁ(rh3, stAng);
            dxI = GeometryMath.ᜄ(rw3, htI, wtI);
            dyI = GeometryMath.ᜇ(rh3, htI, wtI);
            xI = GeometryMath.ᜁ(ᜉ, dxI, 0);
            yI = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dyI, 0);
            // aStAng combines stAng with aAng. The AA, GA and BA points around xI, yI then follow
            // the same scheme as A, G and B around xH, yH.
            aStAng = GeometryMath.ᜁ(stAng, 0, aAng);
            wtAA = GeometryMath.ᜄ(rw3, aStAng);
            htAA = GeometryMath.ᜁ(rh3, aStAng);
            dxAA = GeometryMath.ᜄ(rw3, htAA, wtAA);
            dyAA = GeometryMath.ᜇ(rh3, htAA, wtAA);
            xAA = GeometryMath.ᜁ(ᜉ, dxAA, 0);
            yAA = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dyAA, 0);
            dxGA = GeometryMath.ᜁ(headHalf, aStAng);
            dyGA = GeometryMath.ᜄ(headHalf, aStAng);
            xGA = GeometryMath.ᜁ(xI, dxGA, 0);
            yGA = GeometryMath.ᜁ(yI, dyGA, 0);
            dxBA = GeometryMath.ᜁ(headHalf, aStAng);
            dyBA = GeometryMath.ᜄ(headHalf, aStAng);
            xBA = GeometryMath.ᜁ(xI, 0, dxBA);
            yBA = GeometryMath.ᜁ(yI, 0, dyBA);
            // cdist is the ᜅ of the F-to-C differences. lenGap is derived from half of cdist and
            // headHalf.
            cdx = GeometryMath.ᜁ(xF, 0, xC);
            cdy = GeometryMath.ᜁ(yF, 0, yC);
            cdist = GeometryMath.ᜅ(cdx, cdy, 0);
            halfDist = GeometryMath.ᜀ(cdist, 1, 2);
            lenGap = GeometryMath.ᜁ(halfDist, 0, headHalf);
            // lenGap is the first argument of every ᜃ here, choosing between F/G and C/B inputs.
            // The join points further down use it the same way.
            xGp = GeometryMath.ᜃ(lenGap, xF, xG);
            yGp = GeometryMath.ᜃ(lenGap, yF, yG);
            xBp = GeometryMath.ᜃ(lenGap, xC, xB);
            yBp = GeometryMath.ᜃ(lenGap, yC, yB);
            // angF is taken from sdxF and sdyF. It is normalised with its 21600000-shifted copy,
            // then compared with enAng to give diff, which in turn yields outerStart and
            // outerSwing.
            angF = GeometryMath.ᜀ(sdxF, sdyF);
            angF2 = GeometryMath.ᜁ(angF, 21600000, 0);
            angFNorm = GeometryMath.ᜃ(angF, angF, angF2);
            diff1 = GeometryMath.ᜁ(angFNorm, 0, enAng);
            diff2 = GeometryMath.ᜁ(diff1, 21600000, 0);
            diff = GeometryMath.ᜃ(diff1, diff1, diff2);
            outerStart1 = GeometryMath.ᜁ(stAng, 0, diff);
            outerStart2 = GeometryMath.ᜁ(outerStart1, 21600000, 0);
            outerStart = GeometryMath.ᜃ(outerStart1, outerStart1, outerStart2);
            outerSwing1 = GeometryMath.ᜁ(angFNorm, 0, outerStart);
            outerSwing2 = GeometryMath.ᜁ(outerSwing1, 21600000, 0);
            outerSwing = GeometryMath.ᜃ(outerSwing1, outerSwing1, outerSwing2);
            angC = GeometryMath.ᜀ(sdxC, sdyC);
            angC2 = GeometryMath.ᜁ(angC, 21600000, 0);
            innerStart = GeometryMath.ᜃ(angC, angC, angC2);
            // The inner angle group places the 21600000 constant in the other argument slot and
            // passes its ᜃ candidates in a different order than the outer group, so the two groups
            // cannot be swapped.
            innerDiff1 = GeometryMath.ᜁ(innerStart, 0, enAng);
            innerDiff2 = GeometryMath.ᜁ(innerDiff1, 0, 21600000);
            innerDiff = GeometryMath.ᜃ(innerDiff1, innerDiff2, innerDiff1);
            innerEnd1 = GeometryMath.ᜁ(stAng, 0, innerDiff);
            innerEnd2 = GeometryMath.ᜁ(innerEnd1, 0, 21600000);
            innerEnd = GeometryMath.ᜃ(innerEnd2, innerEnd2, innerEnd1);
            innerSwing1 = GeometryMath.ᜁ(innerEnd, 0, innerStart);
            innerSwing2 = GeometryMath.ᜁ(innerSwing1, 0, 21600000);
            innerSwing = GeometryMath.ᜃ(innerSwing1, innerSwing2, innerSwing1);
            // The outer point uses rw1/rh1 at outerStart, and the inner point uses rw2/rh2 at
            // innerEnd. The outer point also positions the Adj4 handle.
            outerWt = GeometryMath.ᜄ(rw1, outerStart);
            outerHt = GeometryMath.ᜁ(rh1, outerStart);
            outerDx = GeometryMath.ᜄ(rw1, outerHt, outerWt);
            outerDy = GeometryMath.ᜇ(rh1, outerHt, outerWt);
            outerX = GeometryMath.ᜁ(ᜉ, outerDx, 0);
            outerY = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, outerDy, 0);
            innerWt = GeometryMath.ᜄ(rw2, innerEnd);
            innerHt = GeometryMath.ᜁ(rh2, innerEnd);
            innerDx = GeometryMath.ᜄ(rw2, innerHt, innerWt);
            innerDy = GeometryMath.ᜇ(rh2, innerHt, innerWt);
            innerX = GeometryMath.ᜁ(ᜉ, innerDx, 0);
            innerY = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, innerDy, 0);
            // The join points take lenGap with the outer/GA and inner/BA pairs. The outer join is
            // the second vertex of the path.
            outerJoinX = GeometryMath.ᜃ(lenGap, outerX, xGA);
            outerJoinY = GeometryMath.ᜃ(lenGap, outerY, yGA);
            innerJoinX = GeometryMath.ᜃ(lenGap, innerX, xBA);
            innerJoinY = GeometryMath.ᜃ(lenGap, innerY, yBA);
            // Each connection angle is aStAng or ptAng offset by the inherited ᜆ or ᜅ.
            connectAngle1 = GeometryMath.ᜁ(aStAng, 0, ᜆ);
            connectAngle2 = GeometryMath.ᜁ(ptAng, ᜆ, 0);
            connectAngle3 = GeometryMath.ᜁ(ptAng, ᜅ, 0);
            connectAngle4 = GeometryMath.ᜁ(aStAng, ᜅ, 0);
            // The text box values come from rw1 and rh1 with the constant 2700000, placed on both
            // sides of ᜉ and __n7e6de8310002e8a3b1672ab1.
            textDx = GeometryMath.ᜁ(rw1, 2700000);
            textDy = GeometryMath.ᜄ(rh1, 2700000);
            textLeft = GeometryMath.ᜁ(ᜉ, 0, textDx);
            textRight = GeometryMath.ᜁ(ᜉ, textDx, 0);
            textTop = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0, textDy);
            textBottom = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, textDy, 0);
            ShapeAdjustment handle;
            double adjustValue;
            // With an empty handle list, five handles are created. Otherwise the existing ones
            // keep their values and only move to the newly computed points.
            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {
                // If the dictionary is null or has no "adj2" key, the literal default is used. For
                // example, a missing key gives adjustValue = 1142319 even when ᜫ differs.
                adjustValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") ? ᜫ : 1142319;

                // Positions are guide coordinates divided by 12700; for example, an xA of 127000
                // puts the handle at 10. The handle's range runs from 0 to maxAng.
                handle = new AdjustHandle(new ShapePoint(xA / 12700, yA / 12700, false), "Adj2", 0, maxAng, adjustValue, __n595c7b38217c1132528da2a7, false);
                handle.ᜀ(1142319);
                // Handles are added in the order Adj2, Adj4, Adj1, Adj3, Adj5. The else branch
                // relies on exactly this index order.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);

                adjustValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj4") ? ᜭ : 11942319;
                handle = new AdjustHandle(new ShapePoint(outerX / 12700, outerY / 12700, false), "Adj4", 0, 21599999, adjustValue, __n595c7b38217c1132528da2a7, false);
                handle.ᜀ(11942319);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);

                adjustValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") ? ᜪ : 12500;
                // Adj1 uses AdjustHandleGuide, and its upper limit is the maxThicknessAdj computed
                // in this build.
                handle = new AdjustHandleGuide(new ShapePoint(xF / 12700, yF / 12700, false), "Adj1", 0, maxThicknessAdj, adjustValue, __n595c7b38217c1132528da2a7, false);
                handle.ᜀ(12500);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);

                adjustValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3") ? ᜬ : 20457681;
                // Adj3 is positioned at the same point xF, yF as Adj1.
                handle = new AdjustHandle(new ShapePoint(xF / 12700, yF / 12700, false), "Adj3", 0, 21599999, adjustValue, __n595c7b38217c1132528da2a7, false);
                handle.ᜀ(20457681);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);

                adjustValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj5") ? ᜮ : 12500;
                // Adj5 is the only handle constructed with true as its last argument.
                handle = new AdjustHandleGuide(new ShapePoint(xB / 12700, yB / 12700, false), "Adj5", 0, 25000, adjustValue, __n595c7b38217c1132528da2a7, true);
                handle.ᜀ(12500);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
            }
            else
            {
                // Indices 0 to 4 correspond to Adj2, Adj4, Adj1, Adj3 and Adj5 as created above.
                // Each receives its new position, and Adj1 and Adj3 again share xF, yF.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(xA / 12700, yA / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(outerX / 12700, outerY / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(new ShapePoint(xF / 12700, yF / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(3).ᜀ().ᜀ().ᜁ(new ShapePoint(xF / 12700, yF / 12700, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(4).ᜀ().ᜀ().ᜁ(new ShapePoint(xB / 12700, yB / 12700, false));
            }
            // Passes a null dictionary once the handles are in place. The lookups above test for
            // null before calling ContainsKey.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

            ShapePoint lastPoint;
            PathFigure pathFigure;
            PathSegmentGroup pathSegmentCollection;
            // The shape receives a single segment group, so the array holds exactly one element.
            var segmentGroups = new PathSegmentGroup[1];
            PathGeometry pathGeometry = new PathGeometry();

            pathFigure = PathBuilder.ᜀ();
            pathFigure = PathBuilder.ᜀ();
            pathSegmentCollection = new PathSegmentGroup(true, SegmentKind.Normal);
            // The figure starts at the AA point. This overload also takes pathGeometry and returns
            // the figure through its out parameter.
            lastPoint = PathBuilder.ᜀ(pathFigure, xAA, yAA, pathGeometry, out pathFigure);
            lastPoint = PathBuilder.ᜀ(pathFigure, outerJoinX, outerJoinY);
            lastPoint = PathBuilder.ᜀ(pathFigure, outerX, outerY);
            // This call takes rw1, rh1, outerStart and outerSwing plus the previous point, running
            // from the outer point toward the head points.
            lastPoint = PathBuilder.ᜀ(pathFigure, rw1, rh1, outerStart, outerSwing, lastPoint);
            // The head is traced from the G-side point, through the tip A, to the B-side point,
            // and then on to the inner point C.
            lastPoint = PathBuilder.ᜀ(pathFigure, xGp, yGp);
            lastPoint = PathBuilder.ᜀ(pathFigure, xA, yA);
            lastPoint = PathBuilder.ᜀ(pathFigure, xBp, yBp);
            lastPoint = PathBuilder.ᜀ(pathFigure, xC, yC);
            // This call takes the inner radii with innerStart and innerSwing, continuing from C.
            // The figure's last vertex is the inner join point.
            lastPoint = PathBuilder.ᜀ(pathFigure, rw2, rh2, innerStart, innerSwing, lastPoint);
            lastPoint = PathBuilder.ᜀ(pathFigure, innerJoinX, innerJoinY);
            // The single-argument call comes after the last vertex and before the figure is added
            // to the geometry.
            PathBuilder.ᜀ(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            // The geometry goes into the group's collection, and the group becomes the only entry
            // in segmentGroups.
            pathSegmentCollection.ᜀ().Add(pathGeometry);

            segmentGroups[0] = pathSegmentCollection;
            pathGeometry = new PathGeometry();

            // Hands the finished segment groups to the shape, replacing its outline with the one
            // built in this call.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);
        }
    }
}
