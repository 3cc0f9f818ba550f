/*
 * Builds a closed outline from one adjustment, adj, and keeps one drag handle in step with it. The
 * constructor clears any existing handles, sets adj to 100000 and then calls SetLoadedAvLstValues.
 * CreateGraphicsPaths must follow: it derives every guide field from adj and the base variables,
 * creates or moves the handle, and passes a one-entry path array to SetPaths. The outline runs
 * from (l, vc) through an arc, two quadratic curves that meet at the tip point (tipX, tipY), and
 * two further arcs before closing.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Teardrop shape
    /// </summary>
    internal class ArcQuadCurveShape : ShapeObject
    {
        /// <summary>
        /// adj clamped to 0..200000, the same range the handle is given.
        /// </summary>
        private double pinnedAdj;
        /// <summary>
        /// scaledHalfWidth and scaledHalfHeight are wd2 and hd2 multiplied by sqrtTwo; dividing by
        /// 1 leaves the product unchanged.
        /// </summary>
        private double sqrtTwo;
        private double scaledHalfWidth;
        private double scaledHalfHeight;
        /// <summary>
        /// tipWidth and tipHeight scale those by pinnedAdj / 100000. An adj of 100000 keeps them
        /// equal to scaledHalfWidth and scaledHalfHeight, 200000 doubles them, and 0 makes them
        /// zero so the tip falls on (hc, vc).
        /// </summary>
        private double tipWidth;
        private double tipHeight;
        private double tipDx;
        private double tipDy;
        private double tipX;
        private double tipY;
        /// <summary>
        /// Control coordinates for the two quadratic curves: controlX is halfway between hc and
        /// tipX, and controlY is halfway between vc and tipY.
        /// </summary>
        private double controlX;
        private double controlY;
        /// <summary>
        /// Offsets of wd2 and hd2 at the same angle as the tip; innerLeft through innerBottom place
        /// them on either side of hc and vc.
        /// </summary>
        private double innerDx;
        private double innerDy;
        private double innerLeft;
        private double innerRight;
        private double innerTop;
        private double innerBottom;

        public ArcQuadCurveShape(Shape shape)
        {
            this.m_shShape = shape;

            // Emptying the handle list makes the first CreateGraphicsPaths call take its Count ==
            // 0 branch and build the handle afresh.
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // The default is set before SetLoadedAvLstValues, so any value that call assigns to
            // adj replaces it.
            this.adj = Helper.FmlaLiteralValue(                 100000                  );

            base.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            // Runs first because the formulas below read base fields such as wd2, hd2, hc, vc and
            // t.
            base.CreateBaseVariables(this.m_shShape);

            pinnedAdj = Helper.FmlaPinTo(                       0d                              , adj,            200000                   );
            sqrtTwo = Helper.FmlaSquareRoot(                      2d                        );
            scaledHalfWidth = Helper.FmlaMultiplyDivide(             wd2                              ,     sqrtTwo,                       1d       );
            scaledHalfHeight = Helper.FmlaMultiplyDivide(             hd2                              ,     sqrtTwo,                       1d       );
            tipWidth = Helper.FmlaMultiplyDivide(               scaledHalfWidth                           , pinnedAdj,            100000                   );
            tipHeight = Helper.FmlaMultiplyDivide(               scaledHalfHeight                           , pinnedAdj,            100000                   );
            // Both offsets use the angle 2700000; tipX then adds tipDx to hc, and tipY subtracts
            // tipDy from vc.
            tipDx = Helper.FmlaCosine(                       tipWidth                           ,               2700000d               );
            tipDy = Helper.FmlaSine(                         tipHeight                           ,               2700000d               );
            tipX = Helper.FmlaAddSubtract(                  hc,                 tipDx,                       0d                    );
            tipY = Helper.FmlaAddSubtract(                  vc,                 0d,                         tipDy                  );
            controlX = Helper.FmlaAddDivide(                    hc,                 tipX                      ,2d                     );
            controlY = Helper.FmlaAddDivide(            vc,            tipY                     ,2d                     );
            innerDx = Helper.FmlaCosine(                        wd2                 ,               2700000d               );
            innerDy = Helper.FmlaSine(                          hd2                 ,               2700000d               );
            innerLeft = Helper.FmlaAddSubtract(                  hc,                 0d,                         innerDx                 );
            innerRight = Helper.FmlaAddSubtract(                  hc,                 innerDx,                      0d                    );
            innerTop = Helper.FmlaAddSubtract(                  vc,                 0d,                         innerDy                 );
            innerBottom = Helper.FmlaAddSubtract(                  vc,                 innerDy,                      0d                    );

            ShapeGeometry.AdjustPoint pt;
            PathFigure p;
            ShapeGeometry.ShapePath o;
            ShapeGeometry.ShapePath[] vShapePath;
            PathGeometry gp;

            // True only on the first pass after the constructor cleared the list; later passes
            // reuse the handle.
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject ao;

                // The handle starts from adj only when the loaded adjust map holds the key "adj";
                // otherwise it starts from the literal 100000.
                double value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? this.adj : 100000;

                // The handle sits at (tipX, t), both divided by 12700, with range 0..200000 and
                // default 100000.
                ao = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(tipX / 12700, t / 12700, false), "Adj", 0, 200000, value, this.m_shShape /*parent*/, false);
                ao.DefaultValue = 100000;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(ao); ;
            }
            else
            {
                // Later passes only move the existing handle at index 0 to the recomputed (tipX,
                // t).
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(tipX / 12700, t / 12700, false));
            }


            // Clears the loaded map once its values have been taken, so later passes rely on adj
            // and the handle already in place.
            this.m_shShape.GetGeometry().SetAdjustValues(null);



            vShapePath = new ShapeGeometry.ShapePath[1];

            gp = new PathGeometry();
            p = DrawHelper.PathBegin();


            p = DrawHelper.PathBegin();

            o = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

            // The figure starts at (l, vc); pt tracks the current point that ArcTo continues from.
            pt = DrawHelper.MoveTo(p, l /*左*/, vc /*上*/, gp /*path*/, out p);

            // Arc with radii wd2 and hd2, start angle cd2 and swing cd4.
            pt = DrawHelper.ArcTo(p, wd2, hd2, cd2, cd4, pt);
            ipt2 = new ShapeGeometry.AdjustPoint  (controlX, t, true);
            ipt3 = new ShapeGeometry.AdjustPoint  (tipX, tipY, true);
            // The first curve ends at (tipX, tipY) and is pulled toward (controlX, t).
            pt = DrawHelper.QuadBezTo(p, ipt2, ipt3);

            ipt2 = new ShapeGeometry.AdjustPoint  (r, controlY, true);
            ipt3 = new ShapeGeometry.AdjustPoint  (r, vc, true);
            // The second curve leaves the tip and ends at (r, vc), pulled toward (r, controlY).
            pt = DrawHelper.QuadBezTo(p, ipt2, ipt3);
            // Two arcs with a swing of cd4 each, starting at 0 and at cd4, lead back around before
            // Close joins the figure to its start.
            pt = DrawHelper.ArcTo(p, wd2, hd2, 0               , cd4, pt);
            pt = DrawHelper.ArcTo(p, wd2, hd2, cd4             , cd4, pt);
            DrawHelper.Close(p);
            gp.Figures.Add(p);

            o.PathManager.Add(gp);



            vShapePath[0] = o;

            gp = new PathGeometry();

            // Replaces the geometry's paths with the single ShapePath that holds gp's one figure.
            this.m_shShape.GetGeometry().SetPaths(vShapePath);
        }

    }
}
