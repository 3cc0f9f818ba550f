/*
 * Builds the geometry and adjustment handles for one preset shape. The constructor empties the
 * shape's handle list and seeds five adjustment values. CalculateGuides then derives a long chain
 * of guide values from those adjustments and from the inherited base fields. The results place
 * five handles, which are created on the first pass and only moved on later passes. They also feed
 * a single filled path figure that replaces the shape's ShapePath. State is shared through the
 * Shape instance and the base fields, so each pass reads whatever adjustment values the base holds
 * when it runs.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
    /// <summary>
    /// Derives from PresetShapeBase and overrides CalculateGuides; apart from the inherited fields
    /// it keeps only the shape it was built for.
    /// </summary>
    internal class ShapeGeometryBuilder : PresetShapeBase
    {
        /// <summary>
        /// The shape whose handle list, handle collection and path this builder rewrites; it is set
        /// once, in the constructor.
        /// </summary>
        private readonly Shape shp;

        public ShapeGeometryBuilder(Shape shape)
        {
            shp = shape;
            // Emptying the list makes the first CalculateGuides call take the branch that creates
            // all five handles instead of the branch that repositions existing ones.
            shp.AdjustHandles.Clear();

            //Set Default Adjustment Handle Values
            base.ᜪ = GeometryMath.ᜂ(12500d);    // 'adj1'
            // These five default literals reappear as fallbacks when the handles are created in
            // CalculateGuides, so a change to one should be mirrored there.
            base.ᜫ = GeometryMath.ᜂ(1142319d);  // 'adj2'
            base.ᜬ = GeometryMath.ᜂ(20457681d); // 'adj3'
            base.ᜭ = GeometryMath.ᜂ(10800000d); // 'adj4'
            base.ᜮ = GeometryMath.ᜂ(12500d);    // 'adj5'

            // Runs only after all five adjustment fields are assigned, so the base call sees the
            // seeded values.
            base.ᜁ(shp);
        }

        /// <summary>
        /// Each local is built only from locals above it, so a statement cannot move above any of
        /// its inputs.
        /// </summary>
        internal override void CalculateGuides()
        {
            // Runs ahead of every guide, so anything it sets on the base for this shape is in
            // place before base.ᜠ, base.ᜊ, base.ᜉ and base.ᜅ are read below.
            base.ᜀ(shp);

            //Calculate Adjustment Handle Values
            var a5 = GeometryMath.ᜆ(0d, base.ᜮ, 25000d);
            // maxAdj1 depends on a5, so the range applied to base.ᜪ on the next line moves
            // whenever the fifth adjustment changes; the Adj1 handle later uses the same maxAdj1
            // as its upper limit.
            var maxAdj1 = GeometryMath.ᜀ(a5, 2d, 1d);
            var a1 = GeometryMath.ᜆ(0d, base.ᜪ, maxAdj1);
            var enAng = GeometryMath.ᜆ(1d, base.ᜬ, 21599999d);
            var stAng = GeometryMath.ᜆ(0d, base.ᜭ, 21599999d);
            // th comes from a1 and thh from a5, each combined with __n8e460346e8391531988bbcb9 and
            // 100000; th2 is then derived from th with 1 and 2.
            var th = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, a1, 100000d);
            var thh = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, a5, 100000d);
            var th2 = GeometryMath.ᜀ(th, 1d, 2d);
            // rw1/rh1 start from base.ᜠ and base.ᜊ, and rw2/rh2 and rw3/rh3 follow from them
            // through th and th2; rw1/rh1 and rw2/rh2 become the two radii pairs passed to the
            // path, and rw3/rh3 place points H and A.
            var rw1 = GeometryMath.ᜁ(base.ᜠ, th2, thh);
            var rh1 = GeometryMath.ᜁ(base.ᜊ, th2, thh);
            var rw2 = GeometryMath.ᜁ(rw1, 0d, th);
            var rh2 = GeometryMath.ᜁ(rh1, 0d, th);
            var rw3 = GeometryMath.ᜁ(rw2, th2, 0d);
            var rh3 = GeometryMath.ᜁ(rh2, th2, 0d);
            // H is found in three steps: wtH/htH from enAng, then dxH/dyH, which are applied to
            // base.ᜉ and __n7e6de8310002e8a3b1672ab1 to give xH/yH; A (ptAng on rw3/rh3) and E
            // (stAng on rw1/rh1) repeat the same pattern.
            var wtH = GeometryMath.ᜄ(rw3, enAng);
            var htH = GeometryMath.ᜁ(rh3, enAng);
            var dxH = GeometryMath.ᜄ(rw3, htH, wtH);
            var dyH = GeometryMath.ᜇ(rh3, htH, wtH);
            var xH = GeometryMath.ᜁ(base.ᜉ, dxH, 0d);
            var yH = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dyH, 0d);
            // u1 through u21 feed only maxAng, which is both the upper bound given with base.ᜫ on
            // the aAng line and the upper limit of the Adj2 handle.
            var rI = GeometryMath.ᜃ(rw2, rh2);
            var u1 = GeometryMath.ᜀ(dxH, dxH, 1d);
            var u2 = GeometryMath.ᜀ(dyH, dyH, 1d);
            var u3 = GeometryMath.ᜀ(rI, rI, 1d);
            var u4 = GeometryMath.ᜁ(u1, 0d, u3);
            var u5 = GeometryMath.ᜁ(u2, 0d, u3);
            var u6 = GeometryMath.ᜀ(u4, u5, u1);
            var u7 = GeometryMath.ᜀ(u6, 1d, u2);
            var u8 = GeometryMath.ᜁ(1d, 0d, u7);
            var u9 = GeometryMath.ᜁ(u8);
            var u10 = GeometryMath.ᜀ(u4, 1d, dxH);
            var u11 = GeometryMath.ᜀ(u10, 1d, dyH);
            var u12 = GeometryMath.ᜂ(1d, u9, u11);
            var u13 = GeometryMath.ᜀ(1d, u12);
            var u14 = GeometryMath.ᜁ(u13, 21600000d, 0d);
            var u15 = GeometryMath.ᜃ(u13, u13, u14);
            var u16 = GeometryMath.ᜁ(u15, 0d, enAng);
            var u17 = GeometryMath.ᜁ(u16, 21600000d, 0d);
            var u18 = GeometryMath.ᜃ(u16, u16, u17);
            var u19 = GeometryMath.ᜁ(u18, 0d, base.ᜅ);
            var u20 = GeometryMath.ᜁ(u18, 0d, 21600000d);
            var u21 = GeometryMath.ᜃ(u19, u20, u18);
            var maxAng = GeometryMath.ᜀ(u21);
            var aAng = GeometryMath.ᜆ(0d, base.ᜫ, maxAng);
            // ptAng, built from enAng and aAng, positions A and also orients the G and B offsets
            // below.
            var ptAng = GeometryMath.ᜁ(enAng, aAng, 0d);
            var wtA = GeometryMath.ᜄ(rw3, ptAng);
            var htA = GeometryMath.ᜁ(rh3, ptAng);
            var dxA = GeometryMath.ᜄ(rw3, htA, wtA);
            var dyA = GeometryMath.ᜇ(rh3, htA, wtA);
            var xA = GeometryMath.ᜁ(base.ᜉ, dxA, 0d);
            var yA = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dyA, 0d);
            var wtE = GeometryMath.ᜄ(rw1, stAng);
            var htE = GeometryMath.ᜁ(rh1, stAng);
            var dxE = GeometryMath.ᜄ(rw1, htE, wtE);
            var dyE = GeometryMath.ᜇ(rh1, htE, wtE);
            var xE = GeometryMath.ᜁ(base.ᜉ, dxE, 0d);
            var yE = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dyE, 0d);
            // dxG/dyG and dxB/dyB come from identical inputs; G and B differ only in which
            // argument position of GeometryMath.ᜁ the offset takes when it is applied to H.
            var dxG = GeometryMath.ᜁ(thh, ptAng);
            var dyG = GeometryMath.ᜄ(thh, ptAng);
            var xG = GeometryMath.ᜁ(xH, dxG, 0d);
            var yG = GeometryMath.ᜁ(yH, dyG, 0d);
            var dxB = GeometryMath.ᜁ(thh, ptAng);
            var dyB = GeometryMath.ᜄ(thh, ptAng);
            var xB = GeometryMath.ᜁ(xH, 0d, dxB);
            var yB = GeometryMath.ᜁ(yH, 0d, dyB);
            // B and G are re-expressed relative to base.ᜉ and __n7e6de8310002e8a3b1672ab1, the
            // reference used for every x/y point here, so the two blocks below work on offsets.
            var sx1 = GeometryMath.ᜁ(xB, 0d, base.ᜉ);
            var sy1 = GeometryMath.ᜁ(yB, 0d, __n7e6de8310002e8a3b1672ab1);
            var sx2 = GeometryMath.ᜁ(xG, 0d, base.ᜉ);
            var sy2 = GeometryMath.ᜁ(yG, 0d, __n7e6de8310002e8a3b1672ab1);
            // The steps from here to yF produce F from the B-G pair with rO and rw1/rh1; the block
            // from x1I to yC repeats them with rI and rw2/rh2 to produce C.
            var rO = GeometryMath.ᜃ(rw1, rh1);
            var x1O = GeometryMath.ᜀ(sx1, rO, rw1);
            var y1O = GeometryMath.ᜀ(sy1, rO, rh1);
            var x2O = GeometryMath.ᜀ(sx2, rO, rw1);
            var y2O = GeometryMath.ᜀ(sy2, rO, rh1);
            var dxO = GeometryMath.ᜁ(x2O, 0d, x1O);
            var dyO = GeometryMath.ᜁ(y2O, 0d, y1O);
            var dO = GeometryMath.ᜅ(dxO, dyO, 0d);
            var q1 = GeometryMath.ᜀ(x1O, y2O, 1d);
            var q2 = GeometryMath.ᜀ(x2O, y1O, 1d);
            var detO = GeometryMath.ᜁ(q1, 0d, q2);
            var q3 = GeometryMath.ᜀ(rO, rO, 1d);
            var q4 = GeometryMath.ᜀ(dO, dO, 1d);
            var q5 = GeometryMath.ᜀ(q3, q4, 1d);
            var q6 = GeometryMath.ᜀ(detO, detO, 1d);
            var q7 = GeometryMath.ᜁ(q5, 0d, q6);
            var q8 = GeometryMath.ᜂ(q7, 0d);
            var sdelO = GeometryMath.ᜁ(q8);
            var ndyO = GeometryMath.ᜀ(dyO, -1d, 1d);
            var sdyO = GeometryMath.ᜃ(ndyO, -1d, 1d);
            var q9 = GeometryMath.ᜀ(sdyO, dxO, 1d);
            var q10 = GeometryMath.ᜀ(q9, sdelO, 1d);
            var q11 = GeometryMath.ᜀ(detO, dyO, 1d);
            // Two candidates, dxF1/dyF1 and dxF2/dyF2, are built from the same terms; q20 and q21
            // measure each against (x2O, y2O), and q22 chooses through GeometryMath.ᜃ which pair
            // becomes dxF/dyF.
            var dxF1 = GeometryMath.ᜂ(q11, q10, q4);
            var q12 = GeometryMath.ᜁ(q11, 0d, q10);
            var dxF2 = GeometryMath.ᜀ(q12, 1d, q4);
            var adyO = GeometryMath.ᜀ(dyO);
            var q13 = GeometryMath.ᜀ(adyO, sdelO, 1d);
            var q14 = GeometryMath.ᜀ(detO, dxO, -1d);
            var dyF1 = GeometryMath.ᜂ(q14, q13, q4);
            var q15 = GeometryMath.ᜁ(q14, 0d, q13);
            var dyF2 = GeometryMath.ᜀ(q15, 1d, q4);
            var q16 = GeometryMath.ᜁ(x2O, 0d, dxF1);
            var q17 = GeometryMath.ᜁ(x2O, 0d, dxF2);
            var q18 = GeometryMath.ᜁ(y2O, 0d, dyF1);
            var q19 = GeometryMath.ᜁ(y2O, 0d, dyF2);
            var q20 = GeometryMath.ᜅ(q16, q18, 0d);
            var q21 = GeometryMath.ᜅ(q17, q19, 0d);
            var q22 = GeometryMath.ᜁ(q21, 0d, q20);
            var dxF = GeometryMath.ᜃ(q22, dxF1, dxF2);
            var dyF = GeometryMath.ᜃ(q22, dyF1, dyF2);
            // dxF/dyF are rescaled with rw1/rh1 against rO, the same pairing used for x1O to y2O,
            // before being placed relative to base.ᜉ and __n7e6de8310002e8a3b1672ab1.
            var sdxF = GeometryMath.ᜀ(dxF, rw1, rO);
            var sdyF = GeometryMath.ᜀ(dyF, rh1, rO);
            var xF = GeometryMath.ᜁ(base.ᜉ, sdxF, 0d);
            var yF = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdyF, 0d);
            var x1I = GeometryMath.ᜀ(sx1, rI, rw2);
            var y1I = GeometryMath.ᜀ(sy1, rI, rh2);
            var x2I = GeometryMath.ᜀ(sx2, rI, rw2);
            var y2I = GeometryMath.ᜀ(sy2, rI, rh2);
            var dxI = GeometryMath.ᜁ(x2I, 0d, x1I);
            var dyI = GeometryMath.ᜁ(y2I, 0d, y1I);
            var dI = GeometryMath.ᜅ(dxI, dyI, 0d);
            var v1 = GeometryMath.ᜀ(x1I, y2I, 1d);
            var v2 = GeometryMath.ᜀ(x2I, y1I, 1d);
            var detI = GeometryMath.ᜁ(v1, 0d, v2);
            var v3 = GeometryMath.ᜀ(rI, rI, 1d);
            var v4 = GeometryMath.ᜀ(dI, dI, 1d);
            var v5 = GeometryMath.ᜀ(v3, v4, 1d);
            var v6 = GeometryMath.ᜀ(detI, detI, 1d);
            var v7 = GeometryMath.ᜁ(v5, 0d, v6);
            var v8 = GeometryMath.ᜂ(v7, 0d);
            var sdelI = GeometryMath.ᜁ(v8);
            var v9 = GeometryMath.ᜀ(sdyO, dxI, 1d);
            var v10 = GeometryMath.ᜀ(v9, sdelI, 1d);
            var v11 = GeometryMath.ᜀ(detI, dyI, 1d);
            // The C candidates are measured against (x1I, y1I), whereas the F candidates were
            // measured against (x2O, y2O).
            var dxC1 = GeometryMath.ᜂ(v11, v10, v4);
            var v12 = GeometryMath.ᜁ(v11, 0d, v10);
            var dxC2 = GeometryMath.ᜀ(v12, 1d, v4);
            var adyI = GeometryMath.ᜀ(dyI);
            var v13 = GeometryMath.ᜀ(adyI, sdelI, 1d);
            var v14 = GeometryMath.ᜀ(detI, dxI, -1d);
            var dyC1 = GeometryMath.ᜂ(v14, v13, v4);
            var v15 = GeometryMath.ᜁ(v14, 0d, v13);
            var dyC2 = GeometryMath.ᜀ(v15, 1d, v4);
            var v16 = GeometryMath.ᜁ(x1I, 0d, dxC1);
            var v17 = GeometryMath.ᜁ(x1I, 0d, dxC2);
            var v18 = GeometryMath.ᜁ(y1I, 0d, dyC1);
            var v19 = GeometryMath.ᜁ(y1I, 0d, dyC2);
            var v20 = GeometryMath.ᜅ(v16, v18, 0d);
            var v21 = GeometryMath.ᜅ(v17, v19, 0d);
            var v22 = GeometryMath.ᜁ(v21, 0d, v20);
            var dxC = GeometryMath.ᜃ(v22, dxC1, dxC2);
            var dyC = GeometryMath.ᜃ(v22, dyC1, dyC2);
            var sdxC = GeometryMath.ᜀ(dxC, rw2, rI);
            var sdyC = GeometryMath.ᜀ(dyC, rh2, rI);
            var xC = GeometryMath.ᜁ(base.ᜉ, sdxC, 0d);
            var yC = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdyC, 0d);
            // istAng comes from the sdxC/sdyC pair with a 21600000 alternative chosen through
            // GeometryMath.ᜃ, and iswAng from stAng and istAng; both go to the second radii call
            // of the path.
            var ist0 = GeometryMath.ᜀ(sdxC, sdyC);
            var ist1 = GeometryMath.ᜁ(ist0, 21600000d, 0d);
            var istAng = GeometryMath.ᜃ(ist0, ist0, ist1);
            var isw1 = GeometryMath.ᜁ(stAng, 0d, istAng);
            var isw2 = GeometryMath.ᜁ(isw1, 0d, 21600000d);
            var iswAng = GeometryMath.ᜃ(isw1, isw2, isw1);
            // p3 comes from the gap between F and C and is combined with 1, 2 and thh into p5.
            // xGp/yGp are then derived from p5 with F and G, and xBp/yBp from p5 with C and B. The
            // path visits these points rather than G and B.
            var p1 = GeometryMath.ᜁ(xF, 0d, xC);
            var p2 = GeometryMath.ᜁ(yF, 0d, yC);
            var p3 = GeometryMath.ᜅ(p1, p2, 0d);
            var p4 = GeometryMath.ᜀ(p3, 1d, 2d);
            var p5 = GeometryMath.ᜁ(p4, 0d, thh);
            var xGp = GeometryMath.ᜃ(p5, xF, xG);
            var yGp = GeometryMath.ᜃ(p5, yF, yG);
            var xBp = GeometryMath.ᜃ(p5, xC, xB);
            var yBp = GeometryMath.ᜃ(p5, yC, yB);
            // swAng is derived from the angle of the sdxF/sdyF pair and from stAng, and it is
            // paired with stAng and rw1/rh1 in the path.
            var en0 = GeometryMath.ᜀ(sdxF, sdyF);
            var en1 = GeometryMath.ᜁ(en0, 21600000d, 0d);
            var en2 = GeometryMath.ᜃ(en0, en0, en1);
            var sw0 = GeometryMath.ᜁ(en2, 0d, stAng);
            var sw1 = GeometryMath.ᜁ(sw0, 21600000d, 0d);
            var swAng = GeometryMath.ᜃ(sw0, sw0, sw1);

            // Handles are created only when the list is empty, which the constructor ensures for
            // the first pass; later passes just move them.
            if (shp.AdjustHandles.Count == 0)
            {
                // Every handle coordinate is divided by 12700, while the path calls below receive
                // the same guide values undivided.
                var handlePoint = new ShapePoint(xA / 12700d, yA / 12700d, false);
                // The starting value is the live base field only when the incoming
                // AdjustmentHandleCollection holds the matching key; otherwise the constructor's
                // default literal is used, and that same literal is passed to ᜀ on the next line.
                ShapeAdjustment handle = new AdjustHandle(handlePoint, "Adj2", 0d, maxAng, (shp.AdjustmentHandleCollection?.ContainsKey("adj2") == true) ? base.ᜫ : 1142319d, shp, false);
                handle.ᜀ(1142319d);
                shp.AdjustHandles.Add(handle);

                handlePoint = new ShapePoint(xE / 12700d, yE / 12700d, false);
                handle = new AdjustHandle(handlePoint, "Adj4", 0d, 21599999d, (shp.AdjustmentHandleCollection?.ContainsKey("adj4") == true) ? base.ᜭ : 10800000d, shp, false);
                handle.ᜀ(10800000d);
                shp.AdjustHandles.Add(handle);

                handlePoint = new ShapePoint(xF / 12700d, yF / 12700d, false);
                // Unlike the other handles, Adj1 has an upper limit that is not fixed: it is
                // maxAdj1, computed from a5 on this pass.
                handle = new AdjustHandleGuide(handlePoint, "Adj1", 0d, maxAdj1, (shp.AdjustmentHandleCollection?.ContainsKey("adj1") == true) ? base.ᜪ : 12500d, shp, false);
                handle.ᜀ(12500d);
                shp.AdjustHandles.Add(handle);

                // Adj3 sits at the same point F as Adj1.
                handlePoint = new ShapePoint(xF / 12700d, yF / 12700d, false);
                handle = new AdjustHandle(handlePoint, "Adj3", 0d, 21599999d, (shp.AdjustmentHandleCollection?.ContainsKey("adj3") == true) ? base.ᜬ : 20457681d, shp, false);
                handle.ᜀ(20457681d);
                shp.AdjustHandles.Add(handle);

                handlePoint = new ShapePoint(xB / 12700d, yB / 12700d, false);
                // Adj5 is the only handle created with true as its last argument.
                handle = new AdjustHandleGuide(handlePoint, "Adj5", 0d, 25000d, (shp.AdjustmentHandleCollection?.ContainsKey("adj5") == true) ? base.ᜮ : 12500d, shp, true);
                handle.ᜀ(12500d);
                shp.AdjustHandles.Add(handle);
            }
            else
            {
                // Indices 0 to 4 follow the creation order above (Adj2, Adj4, Adj1, Adj3, Adj5),
                // so this branch relies on the list still holding those five handles in that
                // order.
                shp.AdjustHandles[0].ᜀ().ᜀ().ᜁ(new ShapePoint(xA / 12700d, yA / 12700d, false));
                shp.AdjustHandles[1].ᜀ().ᜀ().ᜁ(new ShapePoint(xE / 12700d, yE / 12700d, false));
                shp.AdjustHandles[2].ᜀ().ᜀ().ᜁ(new ShapePoint(xF / 12700d, yF / 12700d, false));
                shp.AdjustHandles[3].ᜀ().ᜀ().ᜁ(new ShapePoint(xF / 12700d, yF / 12700d, false));
                shp.AdjustHandles[4].ᜀ().ᜀ().ᜁ(new ShapePoint(xB / 12700d, yB / 12700d, false));
            }

            // Because `?.` on null yields null and null == true is false, any later creation pass
            // finds no keys and falls back to the default literals.
            shp.AdjustmentHandleCollection = null;

            // Create Path Geometry
            var paths = new PathSegmentGroup[1];
            // Builds one filled group holding one geometry with one figure, and paths has exactly
            // one slot for it.
            var geometry = new PathGeometry();
            PathFigure figure = PathBuilder.ᜀ();
            var group = new PathSegmentGroup(true, SegmentKind.Filled);
            // The figure starts at E, and each radii call takes the lastPoint returned by the call
            // just before it.
            ShapePoint lastPoint = PathBuilder.ᜀ(figure, xE, yE, geometry, out figure);
            lastPoint = PathBuilder.ᜀ(figure, rw1, rh1, stAng, swAng, lastPoint);
            // Between the two radii calls the figure visits Gp, A, Bp and C in that order.
            lastPoint = PathBuilder.ᜀ(figure, xGp, yGp);
            lastPoint = PathBuilder.ᜀ(figure, xA, yA);
            lastPoint = PathBuilder.ᜀ(figure, xBp, yBp);
            lastPoint = PathBuilder.ᜀ(figure, xC, yC);
            lastPoint = PathBuilder.ᜀ(figure, rw2, rh2, istAng, iswAng, lastPoint);
            // The figure is finished through PathBuilder.ᜀ before it is added to the geometry.
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            group.ᜀ().Add(geometry);
            paths[0] = group;
            // Assigning a new array replaces any path left by an earlier pass rather than adding
            // to it.
            shp.ShapePath = paths;
        }
    }
}
