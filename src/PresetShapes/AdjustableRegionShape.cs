/*
 * Turns three adjust values into a closed outline with pointed tips at (l, y4), (hc, t) and (r,
 * y4), and keeps three drag handles in step with it. The constructor empties the handle list and
 * sets each adjust value to 25000 before the base SetLoadedAvLstValues call. Each
 * CreateGraphicsPaths call clamps the values, derives coordinates from them, creates or moves the
 * handles, and stores one path on the shape's geometry.
 */
using NorvoZo.Drawing;
using System.Windows;
using System.Windows.Media;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    class AdjustableRegionShape : ShapeObject
    {
        /// <summary>
        /// Intermediate results, all rewritten on every CreateGraphicsPaths call.
        /// </summary>
        private double a2;
        private double maxAdj1;
        private double a1;
        private double adjRange;
        private double maxAdj3;
        private double a3;
        private double x1;
        private double dx2;
        private double x2;
        private double x5;
        private double dx3;
        private double x3;
        private double x4;
        private double x6;
        private double dy2;
        private double y2;
        private double y4;
        private double y3;
        private double y5;
        private double dx4;
        private double x7;

		/// <summary>
		/// Emptying the handle list makes the first CreateGraphicsPaths take its creation branch.
		/// </summary>
		public AdjustableRegionShape(Shape e) { m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = Helper.FmlaLiteralValue(25000);
			adj2 = Helper.FmlaLiteralValue(25000);
			adj3 = Helper.FmlaLiteralValue(25000);
			base.SetLoadedAvLstValues(m_shShape);
        }

		internal override void CreateGraphicsPaths()
		{
			// Must come first, since ss, hc, l, t, r and b are read only after it.
			base.CreateBaseVariables(m_shShape);
			// Clamping chain: a2 in [0, 50000], a1 up to 2*a2, a3 up to half of what 2*a2 leaves
			// of 100000; with all at 25000, maxAdj1 = 50000 and maxAdj3 = 25000, so nothing is
			// cut.
			a2 = Helper.FmlaPinTo(0, adj2, 50000);
			maxAdj1 = Helper.FmlaMultiplyDivide(a2, 2, 1);
			a1 = Helper.FmlaPinTo(0, adj1, maxAdj1);
			adjRange = Helper.FmlaAddSubtract(100000, 0, maxAdj1);
			maxAdj3 = Helper.FmlaMultiplyDivide(adjRange, 1, 2);
			a3 = Helper.FmlaPinTo(0, adj3, maxAdj3);
			// With ss = 100 and all adjusts 25000: x1 = 25, dx2 = 25, dx3 = 12.5 (a1 over 200000),
			// dy2 = 50 (twice dx2).
			x1 = Helper.FmlaMultiplyDivide(ss, a3, 100000);
			dx2 = Helper.FmlaMultiplyDivide(ss, a2, 100000);
			x2 = Helper.FmlaAddSubtract(hc, 0, dx2);
			x5 = Helper.FmlaAddSubtract(hc, dx2, 0);
			dx3 = Helper.FmlaMultiplyDivide(ss, a1, 200000);
			x3 = Helper.FmlaAddSubtract(hc, 0, dx3);
			x4 = Helper.FmlaAddSubtract(hc, dx3, 0);
			x6 = Helper.FmlaAddSubtract(r, 0, x1);
			dy2 = Helper.FmlaMultiplyDivide(ss, a2, 50000);
			y2 = Helper.FmlaAddSubtract(b, 0, dy2);
			y4 = Helper.FmlaAddSubtract(b, 0, dx2);
			y3 = Helper.FmlaAddSubtract(y4, 0, dx3);
			y5 = Helper.FmlaAddSubtract(y4, dx3, 0);
			// Scales dx3 by x1/dx2: 12.5 * 25 / 25 = 12.5 with the numbers above.
			dx4 = Helper.FmlaMultiplyDivide(dx3, x1, dx2);
			x7 = Helper.FmlaAddSubtract(r, 0, dx4);

			PathFigure Path = default(PathFigure);
			ShapeGeometry.ShapePath[] AvResults = default(ShapeGeometry.ShapePath[]);
			PathGeometry PathGeom = default(PathGeometry);
			// Handles start at the loaded value when the adjust values carry that key, otherwise
			// at 25000, with the same range their value is pinned to.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				m_shShape.GetGeometry().GetAdjustHandles().Add(new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(x3 / 12700, x1 / 12700, false) , "Adj1", 0, maxAdj1, m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 :  25000 , m_shShape, true) {DefaultValue = 25000});
				m_shShape.GetGeometry().GetAdjustHandles().Add(new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(x2 / 12700, t / 12700, false) , "Adj2", 0, 50000, m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 :  25000 , m_shShape, true) {DefaultValue = 25000});
				m_shShape.GetGeometry().GetAdjustHandles().Add(new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(r / 12700, x1 / 12700, false) , "Adj3", 0, maxAdj3, m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 :  25000 , m_shShape, false) {DefaultValue = 25000});
			} else {
				// Later calls keep the handles and move each, in the order added, to its newly
				// derived point.
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x3 / 12700, x1 / 12700, false) );
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(x2 / 12700, t / 12700, false) );
				m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(r / 12700, x1 / 12700, false) );
			}
			m_shShape.GetGeometry().SetAdjustValues(null);
			AvResults = new ShapeGeometry.ShapePath[1];
			PathGeom = new PathGeometry();
			Path = DrawHelper.PathBegin();
			Path = DrawHelper.PathBegin();
			var ShapeDef = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			// Outline runs from the (l, y4) tip past the (hc, t) and (r, y4) tips, then back along
			// the bottom stems at x6 and x1.
			DrawHelper.MoveTo(Path, l, y4, PathGeom, out Path);
			DrawHelper.LnTo(Path, x1, y2);
			DrawHelper.LnTo(Path, x1, y3);
			DrawHelper.LnTo(Path, x3, y3);
			DrawHelper.LnTo(Path, x3, x1);
			DrawHelper.LnTo(Path, x2, x1);
			DrawHelper.LnTo(Path, hc, t);
			DrawHelper.LnTo(Path, x5, x1);
			DrawHelper.LnTo(Path, x4, x1);
			DrawHelper.LnTo(Path, x4, y3);
			DrawHelper.LnTo(Path, x6, y3);
			DrawHelper.LnTo(Path, x6, y2);
			DrawHelper.LnTo(Path, r, y4);
			DrawHelper.LnTo(Path, x6, b);
			DrawHelper.LnTo(Path, x6, y5);
			DrawHelper.LnTo(Path, x1, y5);
			DrawHelper.LnTo(Path, x1, b);
			DrawHelper.Close(Path);
			PathGeom.Figures.Add(Path);
			ShapeDef.PathManager.Add(PathGeom);
			AvResults[0] = ShapeDef;
			PathGeom = new PathGeometry();
			m_shShape.GetGeometry().SetPaths(AvResults);
		} // CreateGraphicsPaths
    }
}
