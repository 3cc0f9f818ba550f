/*
 * Draws a four-sided figure whose bottom edge spans l to r at b and whose top edge runs from inset
 * to rightInset at t. The single adjustment, adj, defaults to 25000 and is clamped to insetMax.
 * CreateGraphicsPaths derives the guides, creates or moves one handle, clears the loaded values
 * and passes one path to SetPaths.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Trapezoid shape
    /// </summary>
    internal class TrapezoidShape : ShapeObject
    {
        private double insetMax;
        private double insetAdj;
        private double halfInset;
        private double inset;
        private double rightInset;
        private double rightHalfInset;
        private double textInsetX;
        private double textInsetY;
        private double textRight;

        public TrapezoidShape(Shape shape)
        {
            this.m_shShape = shape;

            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            this.adj = Helper.FmlaLiteralValue(25000);

            base.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // insetMax = 50000 × w / ss; at this value inset reaches half of w and the top edge
            // shrinks to a point.
            insetMax = Helper.FmlaMultiplyDivide(        50000           , w, ss);
            insetAdj = Helper.FmlaPinTo(                0               , adj,      insetMax          );
            // inset = ss × insetAdj / 100000 and halfInset is half of that. With ss 100 and adj
            // 25000, inset is 25 and halfInset is 12.5.
            halfInset = Helper.FmlaMultiplyDivide(       ss              , insetAdj,     200000        );
            inset = Helper.FmlaMultiplyDivide(      ss              , insetAdj,     100000        );
            // rightInset and rightHalfInset subtract those amounts from r.
            rightInset = Helper.FmlaAddSubtract(          r               , 0,        inset         );
            rightHalfInset = Helper.FmlaAddSubtract(         r               , 0,        halfInset          );
            // textInsetX and textInsetY scale wd3 and hd3 by insetAdj / insetMax, so they reach
            // wd3 and hd3 in full at the maximum.
            textInsetX = Helper.FmlaMultiplyDivide(      wd3             , insetAdj,     insetMax           );
            textInsetY = Helper.FmlaMultiplyDivide(     hd3             , insetAdj,     insetMax           );
            textRight = Helper.FmlaAddSubtract(         r               , 0,        textInsetX         );

            PathFigure p;
            ShapeGeometry.ShapePath o;
            ShapeGeometry.ShapePath[] vShapePath;
            PathGeometry gp;

            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject ao;

                // The loaded adj is used only when the map has the key "adj"; otherwise 25000.
                double value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? this.adj : 25000;


                // The handle sits at (inset, t) divided by 12700, with range 0..insetMax.
                ao = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(inset / 12700, t / 12700, false), "Adj", 0, insetMax, value, this.m_shShape /*parent*/, false);
                ao.DefaultValue = 25000;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao); ;
            }
            else
            {
                // Later passes move the existing handle to the new inset.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(inset / 12700, t / 12700, false));
            }


            this.m_shShape.GetGeometry().SetAdjustValues(null);



            vShapePath = new ShapeGeometry.ShapePath[1];

            gp = new PathGeometry();
            p = DrawHelper.PathBegin();


            p = DrawHelper.PathBegin();

            o = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

            // Goes from bottom-left up to the top edge at x = inset, across to rightInset, then
            // down to bottom-right; Close draws the bottom edge.
            DrawHelper.MoveTo(p, l /*左*/, b /*上*/, gp /*path*/, out p);
            DrawHelper.LnTo(p, inset /*左*/, t /*上*/);
            DrawHelper.LnTo(p, rightInset /*左*/, t /*上*/);
            DrawHelper.LnTo(p, r /*左*/, b /*上*/);

            DrawHelper.Close(p);
            gp.Figures.Add(p);

            o.PathManager.Add(gp);



            vShapePath[0] = o;

            gp = new PathGeometry();

            this.m_shShape.GetGeometry().SetPaths(vShapePath);
        }

    }
}
