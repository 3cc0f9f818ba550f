/*
 * Draws an eleven-point outline: a box along the bottom from boxTop to b, a shaft rising from
 * boxTop to headBottom, and a triangular head with its apex at (hc, t). Four adjustments drive it,
 * and their clamps are chained: adj2 bounds adj1 through shaftMaxAdj, and adj3 bounds adj4 through
 * boxMaxAdj. For that reason the pins in CreateGraphicsPaths must run in the order shown. Each
 * call creates four handles on the first pass or moves them by index afterwards, clears the loaded
 * values, and passes one path to SetPaths.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Up arrow callout shape
    /// </summary>
    internal class StepShape : ShapeObject
    {
        private double headMaxAdj;
        private double headAdj;
        private double shaftMaxAdj;
        private double shaftAdj;
        private double headLengthMaxAdj;
        private double headLengthAdj;
        private double headLengthRatio;
        private double boxMaxAdj;
        private double boxAdj;
        private double headHalfWidth;
        private double shaftHalfWidth;
        private double headLeft;
        private double shaftLeft;
        private double shaftRight;
        private double headRight;
        private double headBottom;
        private double boxHeight;
        private double boxTop;
        private double boxMidY;

        public StepShape(Shape shape)
        {
            this.m_shShape = shape;

            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            this.adj1 = Helper.FmlaLiteralValue(25000);
            this.adj2 = Helper.FmlaLiteralValue(25000);
            this.adj3 = Helper.FmlaLiteralValue(25000);
            this.adj4 = Helper.FmlaLiteralValue(64977);

            base.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // headMaxAdj = 50000 × w / ss caps adj2 so the head is at most w wide.
            headMaxAdj = Helper.FmlaMultiplyDivide(50000, w, ss);
            headAdj = Helper.FmlaPinTo(         0, adj2, headMaxAdj);
            // The shaft cap is twice the pinned head value. Because shaftHalfWidth divides by
            // 200000 while headHalfWidth divides by 100000, the widest shaft equals the head
            // width.
            shaftMaxAdj = Helper.FmlaMultiplyDivide(headAdj, 2, 1);
            shaftAdj = Helper.FmlaPinTo(         0, adj1, shaftMaxAdj);
            // The adj3 cap is 100000 × h / ss, which lets headBottom reach the full h.
            headLengthMaxAdj = Helper.FmlaMultiplyDivide(100000, h, ss);
            headLengthAdj = Helper.FmlaPinTo(         0, adj3, headLengthMaxAdj);
            // headLengthRatio expresses the head length as a fraction of h, and boxMaxAdj is what
            // remains of 100000. With w = h = ss = 100 and adj3 25000, the ratio is 25000 and adj4
            // may go up to 75000, so the default 64977 passes the pin unchanged.
            headLengthRatio = Helper.FmlaMultiplyDivide(headLengthAdj, ss, h);
            boxMaxAdj = Helper.FmlaAddSubtract(   100000, 0, headLengthRatio);
            boxAdj = Helper.FmlaPinTo(         0, adj4, boxMaxAdj);
            headHalfWidth = Helper.FmlaMultiplyDivide(ss, headAdj, 100000);
            shaftHalfWidth = Helper.FmlaMultiplyDivide(ss, shaftAdj, 200000);
            shaftLeft = Helper.FmlaAddSubtract(   hc, 0, shaftHalfWidth);
            headLeft = Helper.FmlaAddSubtract(   hc, 0, headHalfWidth);
			shaftRight = Helper.FmlaAddSubtract(   hc, shaftHalfWidth, 0);
			headRight = Helper.FmlaAddSubtract(   hc, headHalfWidth, 0);
			// headBottom = ss × headLengthAdj / 100000, which is 25 in the example. boxHeight = h
			// × boxAdj / 100000, about 64.98, and boxTop = b − boxHeight.
			headBottom = Helper.FmlaMultiplyDivide(ss, headLengthAdj, 100000);
			boxHeight = Helper.FmlaMultiplyDivide(h,  boxAdj, 100000);
			boxTop = Helper.FmlaAddSubtract(   b, 0, boxHeight);
			// Midpoint between boxTop and b.
			boxMidY = Helper.FmlaAddDivide(   boxTop, b, 2);

			        PathFigure p;
            ShapeGeometry.ShapePath o;
            ShapeGeometry.ShapePath[] vShapePath;
            PathGeometry gp;

            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject ao;

                // Each handle starts from the loaded value only when the map has its key;
                // otherwise it starts from the default literal.
                double value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : 25000;

                // Handle 0 controls adj1, sits at (shaftLeft, headBottom) and has range
                // 0..shaftMaxAdj.
                ao = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(shaftLeft / 12700, headBottom / 12700, false), "Adj1", 0, shaftMaxAdj, value, this.m_shShape /*parent*/, true);
                ao.DefaultValue = 25000;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao); ;


                value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 25000;

                // Handle 1 controls adj2 and sits at (headLeft, t), with range 0..headMaxAdj.
                ao = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(headLeft / 12700, t / 12700, false), "Adj2", 0, headMaxAdj, value, this.m_shShape /*parent*/, true);
                ao.DefaultValue = 25000;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao); ;


                value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? this.adj3 : 25000;

                // Handle 2 controls adj3 and sits at (r, headBottom), with range
                // 0..headLengthMaxAdj.
                ao = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(r / 12700, headBottom / 12700, false), "Adj3", 0, headLengthMaxAdj, value, this.m_shShape /*parent*/, false);
                ao.DefaultValue = 25000;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao); ;


                value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4") ? this.adj4 : 64977;

                // Handle 3 controls adj4, sits at (l, boxTop) and has range 0..boxMaxAdj.
                ao = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(l / 12700, boxTop / 12700, false), "Adj4", 0, boxMaxAdj, value, this.m_shShape /*parent*/, true);
                ao.DefaultValue = 64977;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao); ;
            }
            else
            {
                // Indices 0..3 follow the Add order above; changing the creation order would move
                // the wrong handles here.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(shaftLeft / 12700, headBottom / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(headLeft / 12700, t / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(r / 12700, headBottom / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(l / 12700, boxTop / 12700, false));
            }

            // Clears the loaded values once the handles hold them.
            this.m_shShape.GetGeometry().SetAdjustValues(null);


            vShapePath = new ShapeGeometry.ShapePath[1];
            gp = new PathGeometry();
            p = DrawHelper.PathBegin();

            p = DrawHelper.PathBegin();
            o = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

            // The path runs from the box's upper-left corner up the left shaft side, around the
            // head, down the right shaft side and across the box top. It then goes down and along
            // b before Close.
            DrawHelper.MoveTo(p, l, boxTop, gp, out p);
            DrawHelper.LnTo(p, shaftLeft, boxTop);
            DrawHelper.LnTo(p, shaftLeft, headBottom);
            DrawHelper.LnTo(p, headLeft, headBottom);
            DrawHelper.LnTo(p, hc, t);
            DrawHelper.LnTo(p, headRight, headBottom);
            DrawHelper.LnTo(p, shaftRight, headBottom);
            DrawHelper.LnTo(p, shaftRight, boxTop);
            DrawHelper.LnTo(p, r, boxTop);
            DrawHelper.LnTo(p, r, b);
            DrawHelper.LnTo(p, l, b);

            DrawHelper.Close(p);
            gp.Figures.Add(p);

            o.PathManager.Add(gp);



            vShapePath[0] = o;

            gp = new PathGeometry();

            this.m_shShape.GetGeometry().SetPaths(vShapePath);
        }

    }
}
