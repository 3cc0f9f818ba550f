/*
 * Builds the outline and two adjustment handles of one preset drawing shape. The constructor
 * stores the shape, empties its handle collection, seeds the adjustment values base.ᜪ and base.ᜫ,
 * and calls base.ᜁ last. BuildGeometry starts with base.ᜀ, then turns the two adjustment values
 * and several base fields into a long chain of intermediate fields through GeometryMath. It places
 * or moves the handles from some of those fields and feeds the rest, in a fixed order, into
 * PathBuilder to form one figure, which is handed to the shape as a single segment group. Every
 * field is recomputed on each call, so a value must be assigned before any line that reads it.
 */
namespace App.Drawing.Presets
{
    internal partial class PresetShapeBuilder : global::ᜀ.PresetShapeBase
    {
        /// <summary>
        /// Constructs the shape for drawing
        /// </summary>
        /// <param name="e">AutoShape data pertaining to the shape</param>
        public PresetShapeBuilder(NorvoZo.Drawing.Shape e)
        {
            // BuildGeometry reads this field both for the handle collection and to hand over the
            // finished path groups, so every later step works on the shape given here.
            __n595c7b38217c1132528da2a7 = e;

            // remove all default handles
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();

            // initialize defaults
            base.ᜪ = global::ᜀ.GeometryMath.ᜂ(10000.0);
            // The literals 10000.0 and 1763.0 reappear in BuildGeometry as the fallback adjValue
            // and as the argument to handle.ᜀ for Adj1 and Adj2; keep these places in step when
            // changing a default.
            base.ᜫ = global::ᜀ.GeometryMath.ᜂ(1763.0);

            // adjustment handles must be created at the end of the shape constructor
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        /// <summary>
        /// Internally called before the shape or handles are drawn
        /// </summary>
        internal override void BuildGeometry()
        {
            // calculates scaling factors and sets path properties (call required!)
            base.ᜀ(__n595c7b38217c1132528da2a7);

            // scaling factor calculation for path (values must be scaled to w and h)
            vw = global::ᜀ.GeometryMath.ᜆ(0.0, base.ᜪ, 20000.0);
            // Like vw on the line above, the adjustment value goes in with 0.0 and an upper
            // figure: 20000.0 for base.ᜪ and 2679.0 for base.ᜫ, the same bounds given to the Adj1
            // and Adj2 handles below.
            ᜁ = global::ᜀ.GeometryMath.ᜆ(0.0, base.ᜫ, 2679.0);
            // ᜂ and ᜃ both start from the same shape value __n8e460346e8391531988bbcb9, combined
            // with one of the two results above and 100000.0; many later steps read one or both of
            // them.
            ᜂ = global::ᜀ.GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, vw, 100000.0);
            ᜃ = global::ᜀ.GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ᜁ, 100000.0);
            ᜄ = global::ᜀ.GeometryMath.ᜀ(ᜂ, 1.0D, 2.0D);
            ᜅ = global::ᜀ.GeometryMath.ᜀ(ᜃ, 1.0D, 2.0D);
            ᜆ = global::ᜀ.GeometryMath.ᜁ(ᜄ, ᜅ, 0.0);
            // ᜇ and ᜈ come from base.ᜊ and base.ᜠ together with ᜂ; they are the first two
            // arguments of every five-argument PathBuilder call and enter every repeated block
            // below.
            ᜇ = global::ᜀ.GeometryMath.ᜁ(base.ᜊ, 0.0, ᜂ);
            ᜈ = global::ᜀ.GeometryMath.ᜁ(base.ᜠ, 0.0, ᜂ);
            ᜉ = global::ᜀ.GeometryMath.ᜁ(ᜈ, 0.0, ᜇ);
            ᜊ = global::ᜀ.GeometryMath.ᜃ(ᜉ, ᜇ, ᜈ);
            // ᜋ combines ᜊ and ᜆ and is the value that each constant-driven block below mixes with
            // its constant.
            ᜋ = global::ᜀ.GeometryMath.ᜀ(ᜊ, ᜆ);
            // 1860000.0 * 10.0 is 18,600,000. The blocks from here share one pattern: the constant
            // is paired with ᜋ (the first blocks do it in both argument orders), each result runs
            // through the same GeometryMath steps against ᜈ and ᜇ, and the last steps offset it
            // from base.ᜉ and __n7e6de8310002e8a3b1672ab1 to give a coordinate pair such as (wc,
            // wd). The later constants are 21,000,000, 1,800,000, 4,200,000, 6,600,000, 9,000,000,
            // 11,400,000 and 13,800,000; every one is 1,800,000 plus a multiple of 2,400,000.
            ᜌ = global::ᜀ.GeometryMath.ᜁ(1860000.0 * 10.0, 0.0, ᜋ);
            ᜍ = global::ᜀ.GeometryMath.ᜁ(1860000.0 * 10.0, ᜋ, 0.0);
            ᜎ = global::ᜀ.GeometryMath.ᜁ(ᜈ, ᜌ);
            ᜏ = global::ᜀ.GeometryMath.ᜄ(ᜇ, ᜌ);
            ᜐ = global::ᜀ.GeometryMath.ᜀ(ᜎ, ᜏ);
            ᜑ = global::ᜀ.GeometryMath.ᜁ(ᜇ, ᜐ);
            vx = global::ᜀ.GeometryMath.ᜄ(ᜈ, ᜐ);
            vy = global::ᜀ.GeometryMath.ᜅ(ᜑ, vx, 0.0);
            vz = global::ᜀ.GeometryMath.ᜀ(ᜈ, ᜇ, vy);
            wa = global::ᜀ.GeometryMath.ᜁ(vz, ᜐ);
            wb = global::ᜀ.GeometryMath.ᜄ(vz, ᜐ);
            // wc and wd form the point where the figure starts; wd comes back near the end of the
            // path paired with zb, and wc also feeds ᜤ and wk.
            wc = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, wa, 0.0);
            wd = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, wb, 0.0);
            we = global::ᜀ.GeometryMath.ᜁ(ᜈ, ᜍ);
            wf = global::ᜀ.GeometryMath.ᜄ(ᜇ, ᜍ);
            wg = global::ᜀ.GeometryMath.ᜀ(we, wf);
            wh = global::ᜀ.GeometryMath.ᜁ(ᜇ, wg);
            wi = global::ᜀ.GeometryMath.ᜄ(ᜈ, wg);
            wj = global::ᜀ.GeometryMath.ᜅ(wh, wi, 0.0);
            ᜟ = global::ᜀ.GeometryMath.ᜀ(ᜈ, ᜇ, wj);
            ᜠ = global::ᜀ.GeometryMath.ᜁ(ᜟ, wg);
            ᜡ = global::ᜀ.GeometryMath.ᜄ(ᜟ, wg);
            ᜢ = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, ᜠ, 0.0);
            ᜣ = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ᜡ, 0.0);
            // ᜤ and ᜥ combine this block's two pairs, (wc, wd) and (ᜢ, ᜣ), component by component,
            // and the next results are built from them.
            ᜤ = global::ᜀ.GeometryMath.ᜁ(wc, 0.0, ᜢ);
            ᜥ = global::ᜀ.GeometryMath.ᜁ(wd, 0.0, ᜣ);
            ᜦ = global::ᜀ.GeometryMath.ᜅ(ᜤ, ᜥ, 0.0);
            // vw is reused here: its first value was already consumed by ᜂ, and from now on it
            // holds a value from ᜥ and ᜤ. Moving this line above ᜂ, or reading vw for its first
            // meaning after this point, would give wrong results; ᜁ is reused the same way in the
            // next block.
            vw = global::ᜀ.GeometryMath.ᜀ(ᜥ, ᜤ);
            ᜧ = global::ᜀ.GeometryMath.ᜄ(ᜃ, vw);
            ᜨ = global::ᜀ.GeometryMath.ᜁ(ᜃ, vw);
            ᜩ = global::ᜀ.GeometryMath.ᜁ(ᜢ, ᜧ, 0.0);
            ᜪ = global::ᜀ.GeometryMath.ᜁ(ᜣ, ᜨ, 0.0);
            ᜫ = global::ᜀ.GeometryMath.ᜁ(wc, 0.0, ᜧ);
            ᜬ = global::ᜀ.GeometryMath.ᜁ(wd, 0.0, ᜨ);
            ᜭ = global::ᜀ.GeometryMath.ᜄ(ᜂ, vw);
            ᜮ = global::ᜀ.GeometryMath.ᜁ(ᜂ, vw);
            ᜯ = global::ᜀ.GeometryMath.ᜁ(ᜪ, ᜭ, 0.0);
            ᜰ = global::ᜀ.GeometryMath.ᜁ(ᜩ, 0.0, ᜮ);
            ᜱ = global::ᜀ.GeometryMath.ᜁ(ᜬ, ᜭ, 0.0);
            wk = global::ᜀ.GeometryMath.ᜁ(ᜫ, 0.0, ᜮ);
            // Second constant, 21,000,000; the same sequence of steps yields the pairs (ww, wx)
            // and (ᝉ, ᝊ).
            wl = global::ᜀ.GeometryMath.ᜁ(2100000.0 * 10.0, 0.0, ᜋ);
            wm = global::ᜀ.GeometryMath.ᜁ(2100000.0 * 10.0, ᜋ, 0.0);
            wn = global::ᜀ.GeometryMath.ᜁ(ᜈ, wl);
            wo = global::ᜀ.GeometryMath.ᜄ(ᜇ, wl);
            wp = global::ᜀ.GeometryMath.ᜀ(wn, wo);
            wq = global::ᜀ.GeometryMath.ᜁ(ᜇ, wp);
            wr = global::ᜀ.GeometryMath.ᜄ(ᜈ, wp);
            ws = global::ᜀ.GeometryMath.ᜅ(wq, wr, 0.0);
            wt = global::ᜀ.GeometryMath.ᜀ(ᜈ, ᜇ, ws);
            wu = global::ᜀ.GeometryMath.ᜁ(wt, wp);
            wv = global::ᜀ.GeometryMath.ᜄ(wt, wp);
            ww = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, wu, 0.0);
            wx = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, wv, 0.0);
            ᝀ = global::ᜀ.GeometryMath.ᜁ(ᜈ, wm);
            ᝁ = global::ᜀ.GeometryMath.ᜄ(ᜇ, wm);
            ᝂ = global::ᜀ.GeometryMath.ᜀ(ᝀ, ᝁ);
            ᝃ = global::ᜀ.GeometryMath.ᜁ(ᜇ, ᝂ);
            ᝄ = global::ᜀ.GeometryMath.ᜄ(ᜈ, ᝂ);
            ᝅ = global::ᜀ.GeometryMath.ᜅ(ᝃ, ᝄ, 0.0);
            ᝆ = global::ᜀ.GeometryMath.ᜀ(ᜈ, ᜇ, ᝅ);
            ᝇ = global::ᜀ.GeometryMath.ᜁ(ᝆ, ᝂ);
            ᝈ = global::ᜀ.GeometryMath.ᜄ(ᝆ, ᝂ);
            ᝉ = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, ᝇ, 0.0);
            ᝊ = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ᝈ, 0.0);
            ᝋ = global::ᜀ.GeometryMath.ᜁ(ww, 0.0, ᝉ);
            ᝌ = global::ᜀ.GeometryMath.ᜁ(wx, 0.0, ᝊ);
            ᝍ = global::ᜀ.GeometryMath.ᜅ(ᝋ, ᝌ, 0.0);
            ᜁ = global::ᜀ.GeometryMath.ᜀ(ᝌ, ᝋ);
            ᝎ = global::ᜀ.GeometryMath.ᜄ(ᜃ, ᜁ);
            ᝏ = global::ᜀ.GeometryMath.ᜁ(ᜃ, ᜁ);
            ᝐ = global::ᜀ.GeometryMath.ᜁ(ᝉ, ᝎ, 0.0);
            ᝑ = global::ᜀ.GeometryMath.ᜁ(ᝊ, ᝏ, 0.0);
            wy = global::ᜀ.GeometryMath.ᜁ(ww, 0.0, ᝎ);
            wz = global::ᜀ.GeometryMath.ᜁ(wx, 0.0, ᝏ);
            xa = global::ᜀ.GeometryMath.ᜄ(ᜂ, ᜁ);
            xb = global::ᜀ.GeometryMath.ᜁ(ᜂ, ᜁ);
            xc = global::ᜀ.GeometryMath.ᜁ(ᝑ, xa, 0.0);
            xd = global::ᜀ.GeometryMath.ᜁ(ᝐ, 0.0, xb);
            xe = global::ᜀ.GeometryMath.ᜁ(wz, xa, 0.0);
            xf = global::ᜀ.GeometryMath.ᜁ(wy, 0.0, xb);
            // xg links this block's wp to the previous block's wg; the first five-argument path
            // call takes wg and xg as its pair.
            xg = global::ᜀ.GeometryMath.ᜁ(wp, 0.0, wg);
            // Third constant, 1,800,000, giving (ᝦ, ᝧ) and (xo, xp); from here on each block gets
            // a fresh field, such as xt, where earlier blocks reused vw and ᜁ.
            xh = global::ᜀ.GeometryMath.ᜁ(180000.0 * 10.0, 0.0, ᜋ);
            xi = global::ᜀ.GeometryMath.ᜁ(180000.0 * 10.0, ᜋ, 0.0);
            xj = global::ᜀ.GeometryMath.ᜁ(ᜈ, xh);
            xk = global::ᜀ.GeometryMath.ᜄ(ᜇ, xh);
            xl = global::ᜀ.GeometryMath.ᜀ(xj, xk);
            ᝠ = global::ᜀ.GeometryMath.ᜁ(ᜇ, xl);
            ᝡ = global::ᜀ.GeometryMath.ᜄ(ᜈ, xl);
            ᝢ = global::ᜀ.GeometryMath.ᜅ(ᝠ, ᝡ, 0.0);
            ᝣ = global::ᜀ.GeometryMath.ᜀ(ᜈ, ᜇ, ᝢ);
            ᝤ = global::ᜀ.GeometryMath.ᜁ(ᝣ, xl);
            ᝥ = global::ᜀ.GeometryMath.ᜄ(ᝣ, xl);
            ᝦ = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, ᝤ, 0.0);
            ᝧ = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ᝥ, 0.0);
            ᝨ = global::ᜀ.GeometryMath.ᜁ(ᜈ, xi);
            xm = global::ᜀ.GeometryMath.ᜄ(ᜇ, xi);
            ᝪ = global::ᜀ.GeometryMath.ᜀ(ᝨ, xm);
            ᝫ = global::ᜀ.GeometryMath.ᜁ(ᜇ, ᝪ);
            ᝬ = global::ᜀ.GeometryMath.ᜄ(ᜈ, ᝪ);
            xn = global::ᜀ.GeometryMath.ᜅ(ᝫ, ᝬ, 0.0);
            ᝮ = global::ᜀ.GeometryMath.ᜀ(ᜈ, ᜇ, xn);
            ᝯ = global::ᜀ.GeometryMath.ᜁ(ᝮ, ᝪ);
            ᝰ = global::ᜀ.GeometryMath.ᜄ(ᝮ, ᝪ);
            xo = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, ᝯ, 0.0);
            xp = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ᝰ, 0.0);
            xq = global::ᜀ.GeometryMath.ᜁ(ᝦ, 0.0, xo);
            xr = global::ᜀ.GeometryMath.ᜁ(ᝧ, 0.0, xp);
            xs = global::ᜀ.GeometryMath.ᜅ(xq, xr, 0.0);
            xt = global::ᜀ.GeometryMath.ᜀ(xr, xq);
            xu = global::ᜀ.GeometryMath.ᜄ(ᜃ, xt);
            xv = global::ᜀ.GeometryMath.ᜁ(ᜃ, xt);
            xw = global::ᜀ.GeometryMath.ᜁ(xo, xu, 0.0);
            xx = global::ᜀ.GeometryMath.ᜁ(xp, xv, 0.0);
            xy = global::ᜀ.GeometryMath.ᜁ(ᝦ, 0.0, xu);
            xz = global::ᜀ.GeometryMath.ᜁ(ᝧ, 0.0, xv);
            ya = global::ᜀ.GeometryMath.ᜄ(ᜂ, xt);
            yb = global::ᜀ.GeometryMath.ᜁ(ᜂ, xt);
            yc = global::ᜀ.GeometryMath.ᜁ(xx, ya, 0.0);
            ក = global::ᜀ.GeometryMath.ᜁ(xw, 0.0, yb);
            ខ = global::ᜀ.GeometryMath.ᜁ(xz, ya, 0.0);
            គ = global::ᜀ.GeometryMath.ᜁ(xy, 0.0, yb);
            ឃ = global::ᜀ.GeometryMath.ᜁ(xl, 0.0, ᝂ);
            // Fourth constant, 4,200,000, giving the pairs (ត, ថ) and (រ, ល).
            ង = global::ᜀ.GeometryMath.ᜁ(420000.0 * 10.0, 0.0, ᜋ);
            ច = global::ᜀ.GeometryMath.ᜁ(420000.0 * 10.0, ᜋ, 0.0);
            ឆ = global::ᜀ.GeometryMath.ᜁ(ᜈ, ង);
            ជ = global::ᜀ.GeometryMath.ᜄ(ᜇ, ង);
            ឈ = global::ᜀ.GeometryMath.ᜀ(ឆ, ជ);
            ញ = global::ᜀ.GeometryMath.ᜁ(ᜇ, ឈ);
            ដ = global::ᜀ.GeometryMath.ᜄ(ᜈ, ឈ);
            ឋ = global::ᜀ.GeometryMath.ᜅ(ញ, ដ, 0.0);
            ឌ = global::ᜀ.GeometryMath.ᜀ(ᜈ, ᜇ, ឋ);
            ឍ = global::ᜀ.GeometryMath.ᜁ(ឌ, ឈ);
            ណ = global::ᜀ.GeometryMath.ᜄ(ឌ, ឈ);
            ត = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, ឍ, 0.0);
            ថ = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ណ, 0.0);
            ទ = global::ᜀ.GeometryMath.ᜁ(ᜈ, ច);
            ធ = global::ᜀ.GeometryMath.ᜄ(ᜇ, ច);
            ន = global::ᜀ.GeometryMath.ᜀ(ទ, ធ);
            ប = global::ᜀ.GeometryMath.ᜁ(ᜇ, ន);
            ផ = global::ᜀ.GeometryMath.ᜄ(ᜈ, ន);
            ព = global::ᜀ.GeometryMath.ᜅ(ប, ផ, 0.0);
            ភ = global::ᜀ.GeometryMath.ᜀ(ᜈ, ᜇ, ព);
            ម = global::ᜀ.GeometryMath.ᜁ(ភ, ន);
            យ = global::ᜀ.GeometryMath.ᜄ(ភ, ន);
            រ = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, ម, 0.0);
            ល = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, យ, 0.0);
            វ = global::ᜀ.GeometryMath.ᜁ(ត, 0.0, រ);
            ឝ = global::ᜀ.GeometryMath.ᜁ(ថ, 0.0, ល);
            ឞ = global::ᜀ.GeometryMath.ᜅ(វ, ឝ, 0.0);
            ស = global::ᜀ.GeometryMath.ᜀ(ឝ, វ);
            ហ = global::ᜀ.GeometryMath.ᜄ(ᜃ, ស);
            ឡ = global::ᜀ.GeometryMath.ᜁ(ᜃ, ស);
            អ = global::ᜀ.GeometryMath.ᜁ(រ, ហ, 0.0);
            ឣ = global::ᜀ.GeometryMath.ᜁ(ល, ឡ, 0.0);
            ឤ = global::ᜀ.GeometryMath.ᜁ(ត, 0.0, ហ);
            ឥ = global::ᜀ.GeometryMath.ᜁ(ថ, 0.0, ឡ);
            ឦ = global::ᜀ.GeometryMath.ᜄ(ᜂ, ស);
            ឧ = global::ᜀ.GeometryMath.ᜁ(ᜂ, ស);
            ឨ = global::ᜀ.GeometryMath.ᜁ(ឣ, ឦ, 0.0);
            ឩ = global::ᜀ.GeometryMath.ᜁ(អ, 0.0, ឧ);
            ឪ = global::ᜀ.GeometryMath.ᜁ(ឥ, ឦ, 0.0);
            ឫ = global::ᜀ.GeometryMath.ᜁ(ឤ, 0.0, ឧ);
            ឬ = global::ᜀ.GeometryMath.ᜁ(ឈ, 0.0, ᝪ);
            // From 6,600,000 on, the blocks stop after the first GeometryMath steps: ឱ feeds yh,
            // while yd, yl, ys and yz go straight into five-argument PathBuilder calls and never
            // become offset points.
            ឭ = global::ᜀ.GeometryMath.ᜁ(660000.0 * 10.0, 0.0, ᜋ);
            ឮ = global::ᜀ.GeometryMath.ᜁ(660000.0 * 10.0, ᜋ, 0.0);
            ឯ = global::ᜀ.GeometryMath.ᜁ(ᜈ, ឭ);
            ឰ = global::ᜀ.GeometryMath.ᜄ(ᜇ, ឭ);
            ឱ = global::ᜀ.GeometryMath.ᜀ(ឯ, ឰ);
            ឲ = global::ᜀ.GeometryMath.ᜁ(ᜈ, ឮ);
            ឳ = global::ᜀ.GeometryMath.ᜄ(ᜇ, ឮ);
            yd = global::ᜀ.GeometryMath.ᜀ(ឲ, ឳ);
            // Each of ye through zd combines base.ᜟ with an x value computed earlier, and the path
            // pairs it with that earlier point's y value: ye with ថ from (ត, ថ), and zb with wd
            // from (wc, wd).
            ye = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, ត);
            yf = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, ឫ);
            yg = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, ឩ);
            yh = global::ᜀ.GeometryMath.ᜁ(ឱ, 0.0, ន);
            yi = global::ᜀ.GeometryMath.ᜁ(900000.0 * 10.0, ᜋ, 0.0);
            yj = global::ᜀ.GeometryMath.ᜁ(ᜈ, yi);
            yk = global::ᜀ.GeometryMath.ᜄ(ᜇ, yi);
            yl = global::ᜀ.GeometryMath.ᜀ(yj, yk);
            ym = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, ᝦ);
            yn = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, គ);
            yo = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, ក);
            yp = global::ᜀ.GeometryMath.ᜁ(1140000.0 * 10.0, ᜋ, 0.0);
            yq = global::ᜀ.GeometryMath.ᜁ(ᜈ, yp);
            yr = global::ᜀ.GeometryMath.ᜄ(ᜇ, yp);
            ys = global::ᜀ.GeometryMath.ᜀ(yq, yr);
            yt = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, ww);
            yu = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, xf);
            yv = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, xd);
            yw = global::ᜀ.GeometryMath.ᜁ(1380000.0 * 10.0, ᜋ, 0.0);
            yx = global::ᜀ.GeometryMath.ᜁ(ᜈ, yw);
            yy = global::ᜀ.GeometryMath.ᜄ(ᜇ, yw);
            yz = global::ᜀ.GeometryMath.ᜀ(yx, yy);
            za = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, ᜢ);
            zb = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, wc);
            zc = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, wk);
            zd = global::ᜀ.GeometryMath.ᜁ(base.ᜟ, 0.0, ᜰ);
            // The last block uses base.ᜀ in place of a constant; its results zo, zp and zs give
            // both handle positions and the end of the outline.
            ze = global::ᜀ.GeometryMath.ᜁ(base.ᜀ, 0.0, ᜋ);
            zf = global::ᜀ.GeometryMath.ᜁ(base.ᜀ, ᜋ, 0.0);
            zg = global::ᜀ.GeometryMath.ᜁ(ᜈ, zf);
            zh = global::ᜀ.GeometryMath.ᜄ(ᜇ, zf);
            zi = global::ᜀ.GeometryMath.ᜀ(zg, zh);
            zj = global::ᜀ.GeometryMath.ᜁ(ᜇ, zi);
            zk = global::ᜀ.GeometryMath.ᜄ(ᜈ, zi);
            zl = global::ᜀ.GeometryMath.ᜅ(zj, zk, 0.0);
            ៗ = global::ᜀ.GeometryMath.ᜀ(ᜈ, ᜇ, zl);
            zm = global::ᜀ.GeometryMath.ᜁ(ៗ, zi);
            zn = global::ᜀ.GeometryMath.ᜄ(ៗ, zi);
            zo = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, zm, 0.0);
            zp = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, zn, 0.0);
            ៜ = global::ᜀ.GeometryMath.ᜁ(ᜈ, ze);
            zq = global::ᜀ.GeometryMath.ᜄ(ᜇ, ze);
            zr = global::ᜀ.GeometryMath.ᜀ(ៜ, zq);
            // zs puts zm in the third argument where zo put it in the second, so the two handles
            // share the y value zp but take different x values from the same inputs.
            zs = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, 0.0, zm);
            // zt, zu and zv bring in ᜃ and ᜂ for the last outline points; zw, built from zr and
            // yz, is the pair value used by the last two five-argument calls.
            zt = global::ᜀ.GeometryMath.ᜁ(zo, 0.0, ᜃ);
            zu = global::ᜀ.GeometryMath.ᜁ(zs, ᜃ, 0.0);
            zv = global::ᜀ.GeometryMath.ᜁ(zp, 0.0, ᜂ);
            zw = global::ᜀ.GeometryMath.ᜁ(zr, 0.0, yz);
            zx = global::ᜀ.GeometryMath.ᜂ(wk, ᜰ, 2.0);
            zy = global::ᜀ.GeometryMath.ᜂ(ᜱ, ᜯ, 2.0);
            zz = global::ᜀ.GeometryMath.ᜂ(xf, xd, 2.0);
            aaa = global::ᜀ.GeometryMath.ᜂ(xe, xc, 2.0);
            aab = global::ᜀ.GeometryMath.ᜂ(គ, ក, 2.0);
            aac = global::ᜀ.GeometryMath.ᜂ(ខ, yc, 2.0);
            aad = global::ᜀ.GeometryMath.ᜂ(ឫ, ឩ, 2.0);
            aae = global::ᜀ.GeometryMath.ᜂ(ឪ, ឨ, 2.0);
            aaf = global::ᜀ.GeometryMath.ᜂ(__n6235e2d6b703075f237d6e78, 0.0, aad);
            aag = global::ᜀ.GeometryMath.ᜂ(__n6235e2d6b703075f237d6e78, 0.0, aab);
            aah = global::ᜀ.GeometryMath.ᜂ(__n6235e2d6b703075f237d6e78, 0.0, zz);
            aai = global::ᜀ.GeometryMath.ᜂ(__n6235e2d6b703075f237d6e78, 0.0, zx);

            // create default adjustment handles when drawn from insert 
            // shape menu or when loaded from pre-version 7 autoshape
            // all handle coordinates must be scaled to w and h
            global::ᜀ.ShapeAdjustment handle;
            double adjValue;
            // Handles are created only when the collection is empty. Otherwise the else branch
            // only moves them and needs at least two handles, with Adj1 at index 0 and Adj2 at
            // index 1, the order in which they are added here.
            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {
                // adj1
                adjValue = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1")) ?
                    base.ᜪ : 10000.0;
                // adjValue, chosen just above, is the current base.ᜪ only if the lookup is
                // non-null and holds the key "adj1", otherwise 10000.0. Handle coordinates are
                // divided by 635 and then by 20, 12,700 in all; for example zo = 254,000 becomes
                // 20. The same scaling is used for every handle point in both branches.
                handle = new global::ᜀ.AngleAdjustHandle(new global::ᜀ.ShapePoint(zo / 635 / 20, zp / 635 / 20, false),
                    "Adj1", 0.0, 20000.0, adjValue, __n595c7b38217c1132528da2a7, false);
                // 10000.0 here and 1763.0 for Adj2 match the constructor's seeds, and the bounds
                // 0.0 to 20000.0 and 0.0 to 2679 match those used for vw and ᜁ at the top of
                // BuildGeometry.
                handle.ᜀ(10000.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
                // adj2
                adjValue = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2")) ?
                    base.ᜫ : 1763.0;
                // Adj2 sits at (zs, zp), sharing its y with Adj1; it uses a different handle type,
                // and its last constructor argument is true where Adj1's is false.
                handle = new global::ᜀ.AdjustHandle2(new global::ᜀ.ShapePoint(zs / 635 / 20, zp / 635 / 20, false),
                    "Adj2", 0.0, 2679, adjValue, __n595c7b38217c1132528da2a7, true);
                handle.ᜀ(1763.0);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
            }
            else
            {
                // Only the positions are refreshed here: no adjustment value or range is passed,
                // and indexes 0 and 1 must match the Adj1 and Adj2 order used when the handles
                // were added.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(
                    new global::ᜀ.ShapePoint(zo / 635 / 20, zp / 635 / 20, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(
                    new global::ᜀ.ShapePoint(zs / 635 / 20, zp / 635 / 20, false));
            }
            // The null is cast to Dictionary<string, string> so that the overload taking a
            // dictionary is chosen; it runs after both branches, so the "adj1" and "adj2" lookups
            // above still see the earlier value.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((System.Collections.Generic.Dictionary<string, string>)null);

            // all path coordinates must be scaled to w and h
            global::ᜀ.ShapePoint lastPoint;
            // One segment group is built, so the array has length 1, and slot 0 is filled once the
            // figure is finished.
            global::ᜀ.PathSegmentGroup[] groups = new global::ᜀ.PathSegmentGroup[1];
            System.Windows.Media.PathGeometry geometry = new System.Windows.Media.PathGeometry();
            System.Windows.Media.PathFigure figure;
            global::ᜀ.PathSegmentGroup group;
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            // The gear's outline is filled and stroked.
            group = new global::ᜀ.PathSegmentGroup(true, global::ᜀ.SegmentKind.ᜅ);
            // This overload takes geometry and starts the figure at (wc, wd); it replaces figure
            // through its out parameter, so every later call extends the figure it returns.
            lastPoint = PathBuilder.ᜀ(figure, wc, wd, geometry, out figure);
            lastPoint = PathBuilder.ᜀ(figure, wk, ᜱ);
            lastPoint = PathBuilder.ᜀ(figure, ᜰ, ᜯ);
            lastPoint = PathBuilder.ᜀ(figure, ᜢ, ᜣ);
            // Every fourth call after the start uses the five-argument form (ᜈ, ᜇ, a, b,
            // lastPoint). It reads the point returned by the call before it, so these calls cannot
            // be reordered. Its pairs, (wg, xg), (ᝂ, ឃ) and the rest, come from the matching
            // constant blocks.
            lastPoint = PathBuilder.ᜀ(figure, ᜈ, ᜇ, wg, xg, lastPoint);
            lastPoint = PathBuilder.ᜀ(figure, xf, xe);
            lastPoint = PathBuilder.ᜀ(figure, xd, xc);
            lastPoint = PathBuilder.ᜀ(figure, ᝉ, ᝊ);
            lastPoint = PathBuilder.ᜀ(figure, ᜈ, ᜇ, ᝂ, ឃ, lastPoint);
            lastPoint = PathBuilder.ᜀ(figure, គ, ខ);
            lastPoint = PathBuilder.ᜀ(figure, ក, yc);
            lastPoint = PathBuilder.ᜀ(figure, xo, xp);
            lastPoint = PathBuilder.ᜀ(figure, ᜈ, ᜇ, ᝪ, ឬ, lastPoint);
            lastPoint = PathBuilder.ᜀ(figure, ឫ, ឪ);
            lastPoint = PathBuilder.ᜀ(figure, ឩ, ឨ);
            lastPoint = PathBuilder.ᜀ(figure, រ, ល);
            lastPoint = PathBuilder.ᜀ(figure, ᜈ, ᜇ, ន, yh, lastPoint);
            // From here the points use the base.ᜟ-based x values and revisit the earlier y values
            // ឨ, ឪ, yc, ខ, xc, xe, ᜯ, ᜱ and wd in reverse order.
            lastPoint = PathBuilder.ᜀ(figure, yg, ឨ);
            lastPoint = PathBuilder.ᜀ(figure, yf, ឪ);
            lastPoint = PathBuilder.ᜀ(figure, ye, ថ);
            lastPoint = PathBuilder.ᜀ(figure, ᜈ, ᜇ, yd, ឬ, lastPoint);
            lastPoint = PathBuilder.ᜀ(figure, yo, yc);
            lastPoint = PathBuilder.ᜀ(figure, yn, ខ);
            lastPoint = PathBuilder.ᜀ(figure, ym, ᝧ);
            lastPoint = PathBuilder.ᜀ(figure, ᜈ, ᜇ, yl, ឃ, lastPoint);
            lastPoint = PathBuilder.ᜀ(figure, yv, xc);
            lastPoint = PathBuilder.ᜀ(figure, yu, xe);
            lastPoint = PathBuilder.ᜀ(figure, yt, wx);
            lastPoint = PathBuilder.ᜀ(figure, ᜈ, ᜇ, ys, xg, lastPoint);
            lastPoint = PathBuilder.ᜀ(figure, zd, ᜯ);
            lastPoint = PathBuilder.ᜀ(figure, zc, ᜱ);
            lastPoint = PathBuilder.ᜀ(figure, zb, wd);
            lastPoint = PathBuilder.ᜀ(figure, ᜈ, ᜇ, yz, zw, lastPoint);
            lastPoint = PathBuilder.ᜀ(figure, zu, zv);
            lastPoint = PathBuilder.ᜀ(figure, zt, zv);
            // (zo, zp) is the last two-argument point and also Adj1's handle position, so that
            // handle lies on the outline; the final five-argument call uses zi and zw.
            lastPoint = PathBuilder.ᜀ(figure, zo, zp);
            lastPoint = PathBuilder.ᜀ(figure, ᜈ, ᜇ, zi, zw, lastPoint);
            // This single-argument call works on the finished figure and runs before the figure is
            // added to geometry.
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            group.ᜀ().Add(geometry);
            groups[0] = group;
            geometry = new System.Windows.Media.PathGeometry();
            // The one-element array, holding the single group with this figure, is handed to the
            // shape as the result of this run.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }
}
