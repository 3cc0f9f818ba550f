/*
 * Draws a triangle with its base along b from l to r and its apex at (apexX, t). One adjustment,
 * adj, defaults to 50000 and sets where the apex lies across the width. CreateGraphicsPaths
 * derives the guides, creates or moves one handle, clears the loaded values and passes one path to
 * SetPaths.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Triangle shape
    /// </summary>
    internal class TriangleShape3 : ShapeObject
    {
        private double apexAdj;
        private double halfApexX;
        private double apexX;
        private double apexMidX;

        public TriangleShape3(Shape shape)
        {
            this.m_shShape = shape;

            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            this.adj = Helper.FmlaLiteralValue(50000);

            base.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);
            
            // adj clamped to 0..100000.
            apexAdj = Helper.FmlaPinTo(                0           , adj,            100000        );
            // apexX = w × apexAdj / 100000. A w of 200 with adj 50000 gives apexX 100, halfApexX
            // 50 and apexMidX 50 + wd2.
            halfApexX = Helper.FmlaMultiplyDivide(       w           , apexAdj,         200000        );
            apexX = Helper.FmlaMultiplyDivide(       w           , apexAdj,         100000        );
            apexMidX = Helper.FmlaAddSubtract(          halfApexX      , wd2,            0             );


            PathFigure p;
            ShapeGeometry.ShapePath o;
            ShapeGeometry.ShapePath[] vShapePath;
            PathGeometry gp;

            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject ao;

                // Uses the loaded adj only when the map has that key; otherwise 50000.
                double value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? this.adj : 50000;


                // The handle sits at (apexX, t) divided by 12700, with range 0..100000, which
                // matches the pin above.
                ao = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(apexX / 12700, t / 12700, false), "Adj", 0, 100000, value, this.m_shShape /*parent*/, false);
                ao.DefaultValue = 50000;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao); ;
            }
            else
            {
                // Later passes move handle 0 to the new apex.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(apexX / 12700, t / 12700, false));
            }

           this.m_shShape.GetGeometry().SetAdjustValues(null);

            vShapePath = new ShapeGeometry.ShapePath[1];

            gp = new PathGeometry();
            p = DrawHelper.PathBegin();

            p = DrawHelper.PathBegin();
            o = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

            // Goes from base-left to the apex, then to base-right; Close draws the base.
            DrawHelper.MoveTo(p, l /*左*/, b /*上*/, gp /*path*/, out p);
            DrawHelper.LnTo(p, apexX /*左*/, t /*上*/);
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
