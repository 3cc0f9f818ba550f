/*
 * Builds a downward arrow: a shaft centred on hc that runs from the top to yb, and a head spanning
 * the full width that comes to a point at (hc, b). adj1 sets the shaft width and adj2 sets the
 * head height. The upper limit for adj2 depends on the shape's proportions and is shared by the
 * pin and the Adj2 handle. The constructor sets both defaults to 50000 and loads stored values.
 * CreateGraphicsPaths creates or moves the two handles and stores one closed path.
 */
using System.Windows;
using System.Windows.Media;

using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

using AdjustPoint = ShapeGeometry.AdjustPoint;
using AdjustHandle2 = ShapeGeometry.AdjustHandle2;
using AdjustHandle3 = ShapeGeometry.AdjustHandle3;
using ShapePath = ShapeGeometry.ShapePath;
using PathSegmentKind = ShapeGeometry.PathSegmentKind;

namespace PresetShapes
{
    internal class NotchedShape : ShapeObject
    {
        public NotchedShape(Shape shShape)
        {
            this.m_shShape = shShape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // --- init default adj value
            this.adj1 = Helper.FmlaLiteralValue(50000);
            this.adj2 = Helper.FmlaLiteralValue(50000);
            this.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            // This runs before any base value (h, w, ss, b, hc, l, r, t, wd2) is read below.
            CreateBaseVariables(this.m_shShape);
            // --- position calculation
            double a4 = Helper.FmlaMultiplyDivide(100000, h, ss );
            double adj21 = Helper.FmlaPinTo(0, adj1, 100000);
            double adj22 = Helper.FmlaPinTo(0, adj2, a4);
            double a5 = Helper.FmlaMultiplyDivide(ss, adj22, 100000);
            double yb = Helper.FmlaAddSubtract(b, 0, a5);
            // a6 is half the shaft width. With w = 200 and adj21 = 50000, a6 = 50, so the shaft
            // spans hc - 50 to hc + 50, which is half the width.
            double a6 = Helper.FmlaMultiplyDivide(w, adj21, 200000);
            double xl = Helper.FmlaAddSubtract(hc, 0, a6);
            double xr = Helper.FmlaAddSubtract(hc, a6, 0);
            double a9 = Helper.FmlaMultiplyDivide(xl, a5, wd2);
            double yg = Helper.FmlaAddSubtract(yb, a9, 0);


            // --- calculate adjustment
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Each stored value is used only when the adjust values exist and contain its key.
                // Otherwise the default 50000 is used.
                double ad = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : 50000);
                AdjustObject AdjVal = new AdjustHandle2(new AdjustPoint(xl / 12700, t / 12700, false), "Adj1", 0, 100000, ad, m_shShape, true);
                AdjVal.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(AdjVal);

                ad = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 50000);
                // The Adj2 handle gets a4 as its maximum, the same limit the pin above uses. The
                // handle's range therefore changes with the shape's proportions.
                AdjVal = new AdjustHandle3(new AdjustPoint(l / 12700, yb / 12700, false), "Adj2", 0, a4, ad, m_shShape, true);
                AdjVal.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(AdjVal);
            }
            else
            {
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(xl / 12700, t / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(l / 12700, yb / 12700, false));
            }

            this.m_shShape.GetGeometry().SetAdjustValues(null);

            ShapePath[] gps = new ShapePath[1];
            PathGeometry graphicsPath = new PathGeometry();

            PathFigure gp;

            gp = DrawHelper.PathBegin();
            ShapePath subPath = new ShapePath(true, PathSegmentKind.Normal);
                                    
            // The outline starts at the left end of the head's base and climbs the left side of
            // the shaft. It crosses the top, comes down the right side, goes out to the right edge
            // at yb, and runs to the tip at (hc, b). Close returns it to the start.
            DrawHelper.MoveTo(gp, l, yb, graphicsPath, out gp);
            DrawHelper.LnTo(gp, xl, yb);
            DrawHelper.LnTo(gp, xl, t);
            DrawHelper.LnTo(gp, xr, t);
            DrawHelper.LnTo(gp, xr, yb);
            DrawHelper.LnTo(gp, r, yb);
            DrawHelper.LnTo(gp, hc, b);
            DrawHelper.Close(gp);

            graphicsPath.Figures.Add(gp);
            subPath.PathManager.Add(graphicsPath);

            gps[0] = subPath;

            this.m_shShape.GetGeometry().SetPaths(gps);
        }
    }
}
