using System.Linq;
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using DrawHelper = NorvoZo.WPF.Drawing.DrawHelper;

namespace PresetShapes
{
    #region Shape adjustments

    internal class PlusShape : NorvoZo.Drawing.ShapeObject
    {
        /// <summary>
        /// Defaults are set before the loaded values, so any value present on the shape overrides
        /// them.
        /// </summary>
        public PlusShape(Shape thisShape)
        {
            m_shShape = thisShape;
            // The handles are rebuilt on the first CreateGraphicsPaths call, which only happens
            // while this list is empty.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // set default adjustments
            this.adj = Helper.FmlaLiteralValue(25000);

            // load adjustment values
            this.SetLoadedAvLstValues(this.m_shShape);
        }

        /// <summary>
        /// Draws a twelve-point closed plus outline whose arm thickness comes from the pinned adj.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(m_shShape);

            // adj:  PctPin continued
            double adj1 = Helper.FmlaPinTo(0, this.adj, 0.5 * 100000);
            // dy1 = ss * adj / 100000
            double dy1 = Helper.FmlaMultiplyDivide(this.ss, adj1, 100000);
            // x2 = r - dy1
            double x2 = Helper.FmlaAddSubtract(this.r, 0, dy1);
            // y2 = b - dy1
            double y2 = Helper.FmlaAddSubtract(this.b, 0, dy1);
            // d = w - h
            double sum1 = Helper.FmlaAddSubtract(this.w, 0, this.h);
            // if (d, l, dy1)
            double Rect_l = Helper.FmlaIfElse(sum1, this.l, dy1);
            // if (d, r, x2)
            double Rect_r = Helper.FmlaIfElse(sum1, this.r, x2);
            // if (d, dy1, t)
            double Rect_t = Helper.FmlaIfElse(sum1, dy1, this.t);
            // if (d, y2, b)
            double Rect_b = Helper.FmlaIfElse(sum1, y2, this.b);
            // Adjust handle
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Only an "adj" value loaded from the shape is kept. Without one, the handle
                // starts at the default, not at whatever this.adj holds.
                double adjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? this.adj : 25000);
                // Handle positions are the shape units divided by 12700. The handle value range
                // 0..50000 matches the pin above.
                NorvoZo.Drawing.AdjustObject adjustTL = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(dy1 / 12700L, this.t / 12700L, false), "Adj", 0, 50000, adjValue, this.m_shShape, false);
                adjustTL.DefaultValue = 25000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustTL);
            }
            else
            {
                // Existing AdjustObject updates relative position
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(dy1 / 12700L, this.t / 12700L, false));
            }
            // End Adjust handles

            this.m_shShape.GetGeometry().SetAdjustValues(null);

            // define the shape path from this
            ShapeGeometry.ShapePath[] pfl = new ShapeGeometry.ShapePath[1];
            PathFigure pathFigureBase;
            PathGeometry thisPathGeometry = new PathGeometry();
            pathFigureBase = DrawHelper.PathBegin();
            pathFigureBase = DrawHelper.PathBegin();
            // Open
            ShapeGeometry.ShapePath thisPFL = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // <a:moveTo><a:pt x="l" y="dy1"/></a:moveTo>
            DrawHelper.MoveTo(pathFigureBase, this.l, dy1, thisPathGeometry, out pathFigureBase);
            // <a:lnTo><a:pt x="dy1" y="dy1"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dy1, dy1);
            // <a:lnTo><a:pt x="dy1" y="t"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dy1, this.t);
            // <a:lnTo><a:pt x="x2" y="t"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x2, this.t);
            // <a:lnTo><a:pt x="x2" y="dy1"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x2, dy1);
            // <a:lnTo><a:pt x="r" y="dy1"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, this.r, dy1);
            // <a:lnTo><a:pt x="r" y="y2"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, this.r, y2);
            // <a:lnTo><a:pt x="x2" y="y2"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x2, y2);
            // <a:lnTo><a:pt x="x2" y="b"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x2, this.b);
            // <a:lnTo><a:pt x="dy1" y="b"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dy1, this.b);
            // <a:lnTo><a:pt x="dy1" y="y2"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dy1, y2);
            // <a:lnTo><a:pt x="l" y="y2"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, this.l, y2);
            // <a:close/>
            DrawHelper.Close(pathFigureBase);

            // The figure is added to the geometry only after it is closed, and the single
            // ShapePath replaces any earlier paths on the shape.
            thisPathGeometry.Figures.Add(pathFigureBase);
            thisPFL.PathManager.Add(thisPathGeometry);
            pfl[0] = thisPFL;
            thisPathGeometry = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(pfl);
        }
    }

    internal class FourArrowCallout : NorvoZo.Drawing.ShapeObject
    {
        public FourArrowCallout(Shape thisShape)
        {
            m_shShape = thisShape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // set default adjustments
            this.adj1 = Helper.FmlaLiteralValue(22500);
            this.adj2 = Helper.FmlaLiteralValue(22500);
            this.adj3 = Helper.FmlaLiteralValue(22500);

            // load adjustment values
            this.SetLoadedAvLstValues(this.m_shShape);
        }

        /// <summary>
        /// Builds the outline of a four-way arrow: a shaft of width adj1, an arrowhead of width
        /// adj2 and depth adj3, all scaled by ss around the centre.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(m_shShape);

            // adj2
            double adj2x = Helper.FmlaPinTo(0, this.adj2, 50000);
            // y2 = *2/1
            double y2 = Helper.FmlaMultiplyDivide(adj2x, 2, 1);
            // adj1 is pinned to twice the pinned adj2 so the shaft is never wider than the
            // arrowhead base. For example, adj2 22500 allows adj1 up to 45000.
            double adj1x = Helper.FmlaPinTo(0, this.adj1, y2);
            // y4 = 100000 - y2 
            double y4 = Helper.FmlaAddSubtract(100000, 0, y2);
            // y3 = */ y4 1 2
            double y3 = Helper.FmlaMultiplyDivide(y4, 1, 2);
            // dx3 = adj3 pin 0 y3
            double adj3x = Helper.FmlaPinTo(0, this.adj3, y3);
            // dx3L = dx3 * ss / 100000, PctPin Continued
            double dx3L = Helper.FmlaMultiplyDivide(ss, adj3x, 100000);
            // dy1 = adj2 * ss / 100000, PctPin Continued
            double dy1 = Helper.FmlaMultiplyDivide(ss, adj2x, 100000);
            // y3 = hc - dy1
            double y3y = Helper.FmlaAddSubtract(hc, 0, dy1);
            // y6 = hc + dy1
            double y6 = Helper.FmlaAddSubtract(hc, dy1, 0);
            // dy2 = adj1 * ss / 200000
            double dy2 = Helper.FmlaMultiplyDivide(ss, adj1x, 200000);
            // y1 = hc - dy2
            double y1 = Helper.FmlaAddSubtract(hc, 0, dy2);
            // y2 = hc + dy2
            double y2y = Helper.FmlaAddSubtract(hc, dy2, 0);
            // x4 = r - dx3L
            double x4 = Helper.FmlaAddSubtract(r, 0, dx3L);
            // x5 = vc - dy1
            double x5 = Helper.FmlaAddSubtract(vc, 0, dy1);
            // x6 = vc + dy1
            double x6 = Helper.FmlaAddSubtract(vc, dy1, 0);
            // x7 = vc - dy2
            double x7 = Helper.FmlaAddSubtract(vc, 0, dy2);
            // x8 = vc + dy2
            double x8 = Helper.FmlaAddSubtract(vc, dy2, 0);
            // y8 = b - dx3L
            double y8 = Helper.FmlaAddSubtract(b, 0, dx3L);
            // d = dy2 * dx3L / dy1
            double d = Helper.FmlaMultiplyDivide(dy2, dx3L, dy1);
            // y9 = r - d
            double y9 = Helper.FmlaAddSubtract(r, 0, d);

            // Adjust Handles
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Each handle takes its loaded value only when that key was on the shape.
                // Otherwise it uses the 22500 default, whatever this.adj1 holds.
                double adjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : 22500);
                // The adj1 handle's upper bound is y2, the same value used to pin adj1. The two
                // must change together.
                NorvoZo.Drawing.AdjustObject adjustLeft = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(y1 / 12700L, dx3L / 12700L, false), "Adj1", 0, y2, adjValue, this.m_shShape, true);
                adjustLeft.DefaultValue = 22500;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustLeft);

                adjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 22500);
                NorvoZo.Drawing.AdjustObject adjustRight = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(y3y / 12700L, t / 12700L, false), "Adj2", 0, 50000, adjValue, this.m_shShape, true);
                adjustRight.DefaultValue = 22500;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustRight);

                adjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? this.adj3 : 22500);
                // The adj3 handle's upper bound is y3, matching the pin on adj3.
                NorvoZo.Drawing.AdjustObject adjustDown = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(r / 12700L, dx3L / 12700L, false), "Adj3", 0, y3, adjValue, this.m_shShape, false);
                adjustDown.DefaultValue = 22500;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustDown);

            }
            else
            {
                // Update existing AdjustObject values
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(y1 / 12700L, dx3L / 12700L, false));
                // Indices 0 to 2 rely on the order adj1, adj2, adj3 used when the handles were
                // added.
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(y3y / 12700L, t / 12700L, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(r / 12700L, dx3L / 12700L, false));
            }
            // End Adjust Handles

            this.m_shShape.GetGeometry().SetAdjustValues(null);

            // define the shape path from this
            ShapeGeometry.ShapePath[] pfl = new ShapeGeometry.ShapePath[1];
            PathFigure pathFigureBase;
            PathGeometry thisPathGeometry = new PathGeometry();
            pathFigureBase = DrawHelper.PathBegin();
            pathFigureBase = DrawHelper.PathBegin();
            // Open
            ShapeGeometry.ShapePath thisPFL = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // <a:moveTo><a:pt x="l" y="vc"/></a:moveTo>
            DrawHelper.MoveTo(pathFigureBase, this.l, vc, thisPathGeometry, out pathFigureBase); // Start
            // <a:lnTo><a:pt x="dx3L" y="x5"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dx3L, x5);
            // <a:lnTo><a:pt x="dx3L" y="x7"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dx3L, x7);
            // <a:lnTo><a:pt x="y1" y="x7"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y1, x7);
            // <a:lnTo><a:pt x="y1" y="dx3L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y1, dx3L);
            // <a:lnTo><a:pt x="y3y" y="dx3L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y3y, dx3L);
            // <a:lnTo><a:pt x="hc" y="t"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, hc, t);
            // <a:lnTo><a:pt x="y6" y="dx3L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y6, dx3L);
            // <a:lnTo><a:pt x="y2y" y="dx3L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y2y, dx3L);
            // <a:lnTo><a:pt x="y2y" y="x7"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y2y, x7);
            // <a:lnTo><a:pt x="x4" y="x7"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4, x7);
            // <a:lnTo><a:pt x="x4" y="x5"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4, x5);
            // <a:lnTo><a:pt x="r" y="vc"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, r, vc);
            // <a:lnTo><a:pt x="x4" y="x6"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4, x6);
            // <a:lnTo><a:pt x="x4" y="x8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4, x8);
            // <a:lnTo><a:pt x="y2y" y="x8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y2y, x8);
            // <a:lnTo><a:pt x="y2y" y="y8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y2y, y8);
            // <a:lnTo><a:pt x="y6" y="y8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y6, y8);
            // <a:lnTo><a:pt x="hc" y="b"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, hc, b);
            // <a:lnTo><a:pt x="y3y" y="y8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y3y, y8);
            // <a:lnTo><a:pt x="y1" y="y8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y1, y8);
            // <a:lnTo><a:pt x="y1" y="x8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, y1, x8);
            // <a:lnTo><a:pt x="dx3L" y="x8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dx3L, x8);
            // <a:lnTo><a:pt x="dx3L" y="x6"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dx3L, x6); // Close to Start
            // <a:close/>
            DrawHelper.Close(pathFigureBase);

            thisPathGeometry.Figures.Add(pathFigureBase);
            thisPFL.PathManager.Add(thisPathGeometry);
            pfl[0] = thisPFL;
            thisPathGeometry = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(pfl);
        }
    }
    /// <summary>
    /// A four-way arrow whose shaft runs into a central box. adj4 sets the box size as a share of w
    /// and h, not ss, so the box follows the aspect ratio while the arrows stay square.
    /// </summary>
    internal class QuadArrowCallout : NorvoZo.Drawing.ShapeObject
    {
        public QuadArrowCallout(Shape thisShape)
        {
            m_shShape = thisShape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // set default adjustments
            this.adj1 = Helper.FmlaLiteralValue(18515);
            this.adj2 = Helper.FmlaLiteralValue(18515);
            this.adj3 = Helper.FmlaLiteralValue(18515);
            this.adj4 = Helper.FmlaLiteralValue(48123);

            // load adjustment values
            this.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(m_shShape);

            // adj2
            double adj2x = Helper.FmlaPinTo(0, this.adj2, 50000);
            // y2 = *2/1
            double y2 = Helper.FmlaMultiplyDivide(adj2x, 2, 1);
            // adj1 is limited to twice the pinned adj2 so the shaft never exceeds the arrowhead
            // width. adj4 is then pinned with adj1x as its lower bound, so adj1 must be settled
            // first.
            double adj1x = Helper.FmlaPinTo(0, this.adj1, y2);
            // y4 = 50000 - adj2x
            double y4 = Helper.FmlaAddSubtract(50000, 0, adj2x);
            // adj3x = adj3 pin 0 y4
            double adj3x = Helper.FmlaPinTo(0, this.adj3, y4);
            // y3y = adj3x * 2 / 1
            double y3y = Helper.FmlaMultiplyDivide(adj3x, 2, 1);
            // y4y = 100000 - y3y
            double y4y = Helper.FmlaAddSubtract(100000, 0, y3y);
            // adj4 sets the callout box size. It is kept between the shaft width (adj1x) and
            // 100000 minus twice adj3x, so the box never swallows the arrowheads. For example,
            // adj1 18515 and adj3 18515 give a range of 18515 to 62970.
            double adj4x = Helper.FmlaPinTo(adj1x, this.adj4, y4y);
            // dy1 = adj2 * ss / 100000, PctPin Continued
            double dy1 = Helper.FmlaMultiplyDivide(ss, adj2x, 100000);
            // dx3L = adj3 * ss / 100000, PctPin continued
            double dx3L = Helper.FmlaMultiplyDivide(ss, adj3x, 100000);
            // dx5 = adj1 * ss / 200000
            double dx5 = Helper.FmlaMultiplyDivide(ss, adj1x, 200000);
            // dx4 = adj4 * w / 200000
            double dx4x = Helper.FmlaMultiplyDivide(w, adj4x, 200000);
            // dy2 = adj4 * h / 200000
            double dy2 = Helper.FmlaMultiplyDivide(h, adj4x, 200000);
            // x3 = r - dx3L
            double x3 = Helper.FmlaAddSubtract(r, 0, dx3L);
            // x4L = hc - dx4
            double x4L = Helper.FmlaAddSubtract(hc, 0, dx4x);
            // x4R = hc + dx4
            double x4R = Helper.FmlaAddSubtract(hc, dx4x, 0);
            // x5 = hc - dy1
            double x5 = Helper.FmlaAddSubtract(hc, 0, dy1);
            // x6 = hc + dy1
            double x6 = Helper.FmlaAddSubtract(hc, dy1, 0);
            // x7 = hc - dx5
            double x7 = Helper.FmlaAddSubtract(hc, 0, dx5);
            // x8 = hc + dx5
            double x8 = Helper.FmlaAddSubtract(hc, dx5, 0);
            // y9 = b - dx3L
            double y9 = Helper.FmlaAddSubtract(b, 0, dx3L);
            // y4L = vc - dy2
            double y4L = Helper.FmlaAddSubtract(vc, 0, dy2);
            // y4R = vc + dy2
            double y4R = Helper.FmlaAddSubtract(vc, dy2, 0);
            // y5 = vc - dy1
            double y5 = Helper.FmlaAddSubtract(vc, 0, dy1);
            // y6 = vc + dy1
            double y6 = Helper.FmlaAddSubtract(vc, dy1, 0);
            // y7 = vc - dx5
            double y7 = Helper.FmlaAddSubtract(vc, 0, dx5);
            // y8 = vc + dx5
            double y8 = Helper.FmlaAddSubtract(vc, dx5, 0);

            // Adjust Handles
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // A value loaded from the shape is used only when its key was present. Otherwise
                // the 18515 (or 48123) default seeds the handle.
                double adjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : 18515);
                NorvoZo.Drawing.AdjustObject adjustLeft = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(x7 / 12700L, dx3L / 12700L, false), "Adj1", 0, y2, adjValue, this.m_shShape, true);
                adjustLeft.DefaultValue = 18515;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustLeft);

                adjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 18515);
                NorvoZo.Drawing.AdjustObject adjustRight = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(x5 / 12700L, t / 12700L, false), "Adj2", 0, 50000, adjValue, this.m_shShape, true);
                adjustRight.DefaultValue = 18515;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustRight);

                adjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? this.adj3 : 18515);
                // The adj3 handle is bounded by y4, the same limit used when pinning adj3.
                NorvoZo.Drawing.AdjustObject adjustUp = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(r / 12700L, dx3L / 12700L, false), "Adj3", 0, y4, adjValue, this.m_shShape, false);
                adjustUp.DefaultValue = 18515;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustUp);

                adjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4") ? this.adj4 : 48123);
                // The adj4 handle uses the same bounds, adj1x to y4y, that pinned adj4 above. The
                // handle and the pin must keep these in step.
                NorvoZo.Drawing.AdjustObject adjustBottom = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(l / 12700L, y4L / 12700L, false), "Adj4", adj1x, y4y, adjValue, this.m_shShape, true);
                adjustBottom.DefaultValue = 48123;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjustBottom);
            }
            else
            {
                // Update existing AdjustValue positioning
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x7 / 12700L, dx3L / 12700L, false));
                // The positional indices depend on the handles having been added in the order adj1
                // to adj4.
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x5 / 12700L, t / 12700L, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(r / 12700L, dx3L / 12700L, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(l / 12700L, y4L / 12700L, false));
            }
            // End Adjust Handles

            this.m_shShape.GetGeometry().SetAdjustValues(null);

            // define the shape path from this
            ShapeGeometry.ShapePath[] pfl = new ShapeGeometry.ShapePath[1];
            PathFigure pathFigureBase;
            PathGeometry thisPathGeometry = new PathGeometry();
            pathFigureBase = DrawHelper.PathBegin();
            pathFigureBase = DrawHelper.PathBegin();
            // Open
            ShapeGeometry.ShapePath thisPFL = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // <a:moveTo><a:pt x="l" y="vc"/></a:moveTo>
            DrawHelper.MoveTo(pathFigureBase, this.l, vc, thisPathGeometry, out pathFigureBase); // Start
            // <a:lnTo><a:pt x="dx3L" y="y5"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dx3L, y5);
            // <a:lnTo><a:pt x="dx3L" y="y7"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dx3L, y7);
            // <a:lnTo><a:pt x="x4L" y="y7"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4L, y7);
            // <a:lnTo><a:pt x="x4L" y="y4L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4L, y4L);
            // <a:lnTo><a:pt x="x7" y="y4L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x7, y4L);
            // <a:lnTo><a:pt x="x7" y="dx3L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x7, dx3L);
            // <a:lnTo><a:pt x="x5" y="dx3L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x5, dx3L);
            // <a:lnTo><a:pt x="hc" y="t"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, hc, t);
            // <a:lnTo><a:pt x="x6" y="dx3L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x6, dx3L);
            // <a:lnTo><a:pt x="x8" y="dx3L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x8, dx3L);
            // <a:lnTo><a:pt x="x8" y="y4L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x8, y4L);
            // <a:lnTo><a:pt x="x4R" y="y4L"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4R, y4L);
            // <a:lnTo><a:pt x="x4R" y="y7"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4R, y7);
            // <a:lnTo><a:pt x="x3" y="y7"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x3, y7);
            // <a:lnTo><a:pt x="x3" y="y5"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x3, y5);
            // <a:lnTo><a:pt x="r" y="vc"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, r, vc);
            // <a:lnTo><a:pt x="x3" y="y6"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x3, y6);
            // <a:lnTo><a:pt x="x3" y="y8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x3, y8);
            // <a:lnTo><a:pt x="x4R" y="y8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4R, y8);
            // <a:lnTo><a:pt x="x4R" y="y4R"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4R, y4R);
            // <a:lnTo><a:pt x="x8" y="y4R"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x8, y4R);
            // <a:lnTo><a:pt x="x8" y="y9"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x8, y9);
            // <a:lnTo><a:pt x="x6" y="y9"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x6, y9);
            // <a:lnTo><a:pt x="hc" y="b"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, hc, b);
            // <a:lnTo><a:pt x="x5" y="y9"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x5, y9);
            // <a:lnTo><a:pt x="x7" y="y9"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x7, y9);
            // <a:lnTo><a:pt x="x7" y="y4R"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x7, y4R);
            // <a:lnTo><a:pt x="x4L" y="y4R"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4L, y4R);
            // <a:lnTo><a:pt x="x4L" y="y8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, x4L, y8);
            // <a:lnTo><a:pt x="dx3L" y="y8"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dx3L, y8);
            // <a:lnTo><a:pt x="dx3L" y="y6"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, dx3L, y6); // Close to Start
            // <a:close/>
            DrawHelper.Close(pathFigureBase);

            thisPathGeometry.Figures.Add(pathFigureBase);
            thisPFL.PathManager.Add(thisPathGeometry);
            pfl[0] = thisPFL;
            thisPathGeometry = new PathGeometry();
            // Assigning Paths replaces the previous outline, so each call yields exactly one path.
            this.m_shShape.GetGeometry().SetPaths(pfl);
        }
    }
    /// <summary>
    /// A plain rectangle with no adjustments, so no handles are ever created and the handle list
    /// stays empty.
    /// </summary>
    internal class RectangleShape2 : NorvoZo.Drawing.ShapeObject
    {
        public RectangleShape2(Shape thisShape)
        {
            m_shShape = thisShape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        /// <summary>
        /// Four corners from l,t to r,b, closed back to the start.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(m_shShape);
            // define the shape path from this
            ShapeGeometry.ShapePath[] pfl = new ShapeGeometry.ShapePath[1];
            PathFigure pathFigureBase;
            PathGeometry thisPathGeometry = new PathGeometry();
            pathFigureBase = DrawHelper.PathBegin();
            pathFigureBase = DrawHelper.PathBegin();
            // Open
            ShapeGeometry.ShapePath thisPFL = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // <a:moveTo><a:pt x="l" y="t"/></a:moveTo>
            DrawHelper.MoveTo(pathFigureBase, this.l, t, thisPathGeometry, out pathFigureBase);
            // <a:lnTo><a:pt x="r" y="t"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, r, t);
            // <a:lnTo><a:pt x="r" y="b"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, r, b);
            // <a:lnTo><a:pt x="l" y="b"/></a:lnTo>
            DrawHelper.LnTo(pathFigureBase, this.l, b);
            // <a:close/>
            DrawHelper.Close(pathFigureBase);

            thisPathGeometry.Figures.Add(pathFigureBase);
            thisPFL.PathManager.Add(thisPathGeometry);
            pfl[0] = thisPFL;
            thisPathGeometry = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(pfl);
        }
    }
    #endregion Shape adjustments
}
