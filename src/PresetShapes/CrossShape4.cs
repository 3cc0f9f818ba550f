/*
 * Draws a seven-point polygon: a triangular head with its apex at (hc, t) and its base at
 * headBottom spanning l to r, over a shaft from shaftLeft to shaftRight that reaches b. adj1 sets
 * the shaft width and adj2 sets the head height, and the constructor defaults both to 50000.
 * CreateGraphicsPaths derives the guides, creates or moves two handles, then hands one path to
 * SetPaths.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Up arrow shape
    /// </summary>
    internal class CrossShape4 : ShapeObject
    {
        private double headMaxAdj;
        private double shaftAdj;
        private double headAdj;
        private double headHeight;
        private double headBottom;
        private double shaftHalfWidth;
        private double shaftLeft;
        private double shaftRight;
        private double textDy;
        private double textTop;

        public CrossShape4(Shape shape)
        {
            this.m_shShape = shape;

            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            this.adj1 = Helper.FmlaLiteralValue(50000);
            this.adj2 = Helper.FmlaLiteralValue(50000);

            base.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // Upper bound for adj2 is 100000 × h / ss; for example, h = 200 and ss = 100 give
            // 200000, so headHeight can reach the full h.
            headMaxAdj = Helper.FmlaMultiplyDivide(100000, h, ss);
            shaftAdj = Helper.FmlaPinTo(         0, adj1, 100000);
            headAdj = Helper.FmlaPinTo(         0, adj2, headMaxAdj);
            // headHeight = ss × headAdj / 100000. With ss 100 and adj2 50000 it is 50, and
            // headBottom is t + 50.
            headHeight = Helper.FmlaMultiplyDivide(ss, headAdj, 100000);
            headBottom = Helper.FmlaAddSubtract(   t, headHeight, 0);
            // shaftHalfWidth = w × shaftAdj / 200000. A w of 200 with adj1 50000 gives 50, so the
            // shaft runs from hc − 50 to hc + 50.
            shaftHalfWidth = Helper.FmlaMultiplyDivide(w, shaftAdj, 200000);
            shaftLeft = Helper.FmlaAddSubtract(   hc, 0, shaftHalfWidth);
			shaftRight = Helper.FmlaAddSubtract(   hc, shaftHalfWidth, 0);
			// textDy = shaftLeft × headHeight / wd2, and it is subtracted from headBottom to give
			// textTop.
			textDy = Helper.FmlaMultiplyDivide(shaftLeft, headHeight, wd2);
			textTop = Helper.FmlaAddSubtract(   headBottom, 0, textDy);


            PathFigure p;
            ShapeGeometry.ShapePath o;
            ShapeGeometry.ShapePath[] vShapePath;
            PathGeometry gp;

            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject ao;

                // Uses the loaded adj1 only when the map has that key; otherwise 50000.
                double value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : 50000;

                // The first handle sits at (shaftLeft, b) divided by 12700, with range 0..100000.
                ao = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(shaftLeft / 12700, b / 12700, false), "Adj1", 0, 100000, value, this.m_shShape /*parent*/, true);
                ao.DefaultValue = 50000;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao); ;

                value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 50000;

                // The second handle sits at (l, headBottom), and its upper bound is taken from
                // this pass's headMaxAdj.
                ao = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(l / 12700, headBottom / 12700, false), "Adj2", 0, headMaxAdj, value, this.m_shShape /*parent*/, false);
                ao.DefaultValue = 50000;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao); ;
            }
            else
            {
                // Indices 0 and 1 rely on the Add order above: the shaft handle first, the head
                // handle second.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(shaftLeft / 12700, b / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(l / 12700, headBottom / 12700, false));
            }

            // Loaded values are dropped once the handles exist.
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            vShapePath = new ShapeGeometry.ShapePath[1];
            gp = new PathGeometry();
            p = DrawHelper.PathBegin();


            p = DrawHelper.PathBegin();
            o = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

            // Starts at the left end of the head base, climbs to the apex, drops to the right end,
            // then steps in to the shaft, runs down to b and comes back up.
            DrawHelper.MoveTo(p, l /*左*/, headBottom /*上*/, gp /*path*/, out p);
            DrawHelper.LnTo(p, hc /*左*/, t /*上*/);
            DrawHelper.LnTo(p, r /*左*/, headBottom /*上*/);
            DrawHelper.LnTo(p, shaftRight /*左*/, headBottom /*上*/);
            DrawHelper.LnTo(p, shaftRight /*左*/, b /*上*/);
            DrawHelper.LnTo(p, shaftLeft /*左*/, b /*上*/);
            DrawHelper.LnTo(p, shaftLeft /*左*/, headBottom /*上*/);
            DrawHelper.Close(p);
            gp.Figures.Add(p);

            o.PathManager.Add(gp);

            vShapePath[0] = o;

            gp = new PathGeometry();

            this.m_shShape.GetGeometry().SetPaths(vShapePath);
        }

    }
}
