/*
 * Builds a two-adjust curved outline. adj2 places a middle point along the height, and adj1 sets
 * the vertical radius of every arc, capped so the arcs above and below that point fit. The
 * constructor clears the adjust handles, seeds adj1 and adj2, and hands the shape to
 * SetLoadedAvLstValues. CreateGraphicsPaths refreshes the base guides and derives the values. It
 * creates two handles on the first run, or moves them on later runs. It then stores a closed,
 * filled path and an open, unfilled copy of it.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
    internal partial class TwoAdjustCurvedShape : ShapeObject
    {
        /// <summary>
        /// Guide values, recomputed from adj1, adj2 and the base guides on each CreateGraphicsPaths
        /// call.
        /// </summary>
        private double adjust2, complement, minAdjust, halfMinAdjust, maxAdjust1, adjust1, radiusY, centerY, upperY, lowerY, arcDx, arcDy, innerLeft, innerTop, innerBottom;
        public TwoAdjustCurvedShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.adj1 = Helper.FmlaLiteralValue(8333.0);
            this.adj2 = Helper.FmlaLiteralValue(50000.0);
            base.SetLoadedAvLstValues(m_shShape);
        }
        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            var me = this;
            // adj2 is pinned first because the bound on adj1 depends on it.
            adjust2 = Helper.FmlaPinTo(0.0, me.adj2, 100000.0);
            me.complement = Helper.FmlaAddSubtract(100000.0, 0.0, adjust2);
            // Halving the smaller of adjust2 and its complement, then scaling by h/ss, caps adj1
            // so that 2×radiusY fits within both centerY and h − centerY. Example: adj2 30000, h
            // 200 and ss 100 give min 30000, half 15000 and maxAdjust1 = 15000×200÷100 = 30000.
            // That allows radiusY up to 30, while centerY is 60.
            me.minAdjust = Helper.FmlaMinimumValue(me.complement, adjust2);
            me.halfMinAdjust = Helper.FmlaMultiplyDivide(me.minAdjust, 1.0, 2.0);
            me.maxAdjust1 = Helper.FmlaMultiplyDivide(me.halfMinAdjust, this.h, this.ss);
            me.adjust1 = Helper.FmlaPinTo(0.0, me.adj1, me.maxAdjust1);
            me.radiusY = Helper.FmlaMultiplyDivide(this.ss, me.adjust1, 100000.0);
            // upperY lies radiusY above centerY, where the upper line ends; lowerY lies radiusY
            // above b, where the bottom arc begins.
            me.centerY = Helper.FmlaMultiplyDivide(this.h, adjust2, 100000.0);
            me.upperY = Helper.FmlaAddSubtract(me.centerY, 0.0, me.radiusY);
            me.lowerY = Helper.FmlaAddSubtract(this.b, 0.0, me.radiusY);
            me.arcDx = Helper.FmlaCosine(this.wd2, 2700000.0);
            me.arcDy = Helper.FmlaSine(me.radiusY, 2700000.0);
            me.innerLeft = Helper.FmlaAddSubtract(this.l, me.arcDx, 0.0);
            me.innerTop = Helper.FmlaAddSubtract(me.radiusY, 0.0, me.arcDy);
            me.innerBottom = Helper.FmlaAddSubtract(this.b, me.arcDy, me.radiusY);

            // Handles are created in the order Adj1 then Adj2. The else branch addresses them as
            // [0] and [1], so that order must be kept.
            if (me.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Loaded adj1 is used only if the adjust values contain that key; otherwise the
                // default 8333 is used.
                var adjustValue = me.m_shShape.GetGeometry().GetAdjustValues() != null && me.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")
                    ? me.adj1
                    : 8333.0;
                // The Adj1 handle sits at the horizontal centre, radiusY down. Its upper limit is
                // the maxAdjust1 computed on this run.
                AdjustObject handle = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(this.hc / 12700.0, me.radiusY / 12700.0, false), "Adj1",
                                                  0.0, me.maxAdjust1, adjustValue, m_shShape, false);
                handle.DefaultValue = 8333.0;
                me.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);

                adjustValue = me.m_shShape.GetGeometry().GetAdjustValues() != null && me.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")
                    ? me.adj2
                    : 50000.0;
                // The Adj2 handle sits on the right edge at centerY, over the full 0..100000
                // range.
                handle = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(this.r / 12700.0, me.centerY / 12700.0, false), "Adj2",
                    0.0, 100000.0, adjustValue, m_shShape, false);
                handle.DefaultValue = 50000.0;
                me.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                // Later builds move the anchors to the new radiusY and centerY positions.
                me.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.hc / 12700.0, me.radiusY / 12700.0, false));
                me.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.r / 12700.0, me.centerY / 12700.0, false));
            }

            PathGeometry geometry;
            PathFigure outLineGeometry = DrawHelper.PathBegin();
            // Nulled here, after the handle block has read the loaded values.
            me.m_shShape.GetGeometry().SetAdjustValues(null);
            ShapeGeometry.AdjustPoint arcPoint;

            ShapeGeometry.ShapePath[] myPathGeometries = new ShapeGeometry.ShapePath[2];

            geometry = new PathGeometry();
            outLineGeometry = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath newPathGeometry = new ShapeGeometry.ShapePath(false,
                ShapeGeometry.PathSegmentKind.Normal);
            // Filled path: top arc from the top-left corner, a line down the centre to upperY, and
            // two arcs with negative sweeps around the middle. Then a line down to lowerY and the
            // bottom arc, and Close.
            arcPoint = DrawHelper.MoveTo(outLineGeometry, this.l, this.t, geometry, out
                outLineGeometry);
            arcPoint = DrawHelper.ArcTo(outLineGeometry, this.wd2, me.radiusY, this._3cd4, this.cd4, arcPoint);
            arcPoint = DrawHelper.LnTo(outLineGeometry, this.hc, me.upperY);
            arcPoint = DrawHelper.ArcTo(outLineGeometry, this.wd2, me.radiusY, this.cd2, -5400000.0,
                arcPoint);
            arcPoint = DrawHelper.ArcTo(outLineGeometry, this.wd2, me.radiusY, this._3cd4, -5400000.0,
                arcPoint);
            arcPoint = DrawHelper.LnTo(outLineGeometry, this.hc, me.lowerY);
            arcPoint = DrawHelper.ArcTo(outLineGeometry, this.wd2, me.radiusY, 0.0, this.cd4, arcPoint);
            DrawHelper.Close(outLineGeometry);// Close the path.

            geometry.Figures.Add(outLineGeometry);

            newPathGeometry.PathManager.Add(geometry);
            myPathGeometries[0] = newPathGeometry;

            geometry = new PathGeometry();
            outLineGeometry = DrawHelper.PathBegin();
            // The unfilled copy repeats the same segments without Close, so it stays open.
            newPathGeometry = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            arcPoint = DrawHelper.MoveTo(outLineGeometry, this.l, this.t, geometry, out
                outLineGeometry);
            arcPoint = DrawHelper.ArcTo(outLineGeometry, this.wd2, me.radiusY, this._3cd4, this.cd4, arcPoint);
            arcPoint = DrawHelper.LnTo(outLineGeometry, this.hc, me.upperY);
            arcPoint = DrawHelper.ArcTo(outLineGeometry, this.wd2, me.radiusY, this.cd2, -5400000.0,
                arcPoint);
            arcPoint = DrawHelper.ArcTo(outLineGeometry, this.wd2, me.radiusY, this._3cd4, -5400000.0,
                arcPoint);
            arcPoint = DrawHelper.LnTo(outLineGeometry, this.hc, me.lowerY);
            arcPoint = DrawHelper.ArcTo(outLineGeometry, this.wd2, me.radiusY, 0.0, this.cd4, arcPoint);

            geometry.Figures.Add(outLineGeometry);

            newPathGeometry.PathManager.Add(geometry);
            myPathGeometries[1] = newPathGeometry;

            geometry = new PathGeometry();

            me.m_shShape.GetGeometry().SetPaths(myPathGeometries);
        }
    }
}
