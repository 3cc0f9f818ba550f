/*
 * Builds the outline and drag handles for two arrow shapes derived from ShapeObject. Each
 * constructor clears the shape's adjust handles, assigns default adjust values and then calls
 * SetLoadedAvLstValues. CreateGraphicsPaths then calls CreateBaseVariables and derives guide
 * values from the adjust values, each built only from values computed before it. It then either
 * creates the adjust handles or moves the existing ones, and passes one closed path to the shape's
 * geometry through SetPaths. Handles are created in a fixed order and later found only by index,
 * so both branches must list them in the same order.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes {


	/// <summary>
	/// leftRightArrow
	/// </summary>
	internal class RightArrowShape : ShapeObject {
	
		/// <summary>
		/// Guide values are recomputed from the adjust values and base variables on every
		/// CreateGraphicsPaths call, so they carry nothing from one call to the next.
		/// </summary>
		double maxAdj2;
		double a1;
		double a2;
		double x1;
		double x2;
		double dy;
		double y1;
		double y2;
		double dx1;
		double x3;
		double x4;
		/// <summary>
		/// Clearing the handles here makes the next CreateGraphicsPaths call take its creation
		/// branch. The defaults are assigned before SetLoadedAvLstValues runs, so anything that
		/// call sets is applied on top of them.
		/// </summary>
		public RightArrowShape(Shape e) {
			this.m_shShape = e;
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = Helper.FmlaLiteralValue(50000);
			adj2 = Helper.FmlaLiteralValue(20000);
			this.SetLoadedAvLstValues(this.m_shShape);
		}
	
		internal override void CreateGraphicsPaths() {
			base.CreateBaseVariables(this.m_shShape);
			// maxAdj2 must be computed before a2, because a2 is pinned between 0 and maxAdj2. a1
			// uses the fixed range 0 to 100000, the same range its handle is given.
			this.maxAdj2 = Helper.FmlaMultiplyDivide(50000, w, ss);
			this.a1 = Helper.FmlaPinTo(0, adj1, 100000);
			this.a2 = Helper.FmlaPinTo(0, adj2, maxAdj2);
			// x1 is the head base on the left and x2 is the head base on the right, set back from
			// r by the same x1. This makes the two heads mirror images.
			this.x1 = Helper.FmlaMultiplyDivide(ss, a2, 100000);
			this.x2 = Helper.FmlaAddSubtract(r, 0, x1);
			// dy is an offset on each side of vc, so y1 and y2 are the top and bottom edges of the
			// shaft.
			this.dy = Helper.FmlaMultiplyDivide(h, a1, 200000);
			this.y1 = Helper.FmlaAddSubtract(vc, 0, dy);
			this.y2 = Helper.FmlaAddSubtract(vc, dy, 0);
			this.dx1 = Helper.FmlaMultiplyDivide(y1, x1, hd2);
			this.x3 = Helper.FmlaAddSubtract(x1, 0, dx1);
			this.x4 = Helper.FmlaAddSubtract(x2, dx1, 0);
			System.Windows.Media.PathFigure path;
			global::ShapeGeometry.ShapePath dmgp;
			global::ShapeGeometry.ShapePath[] dmgpa;
			System.Windows.Media.PathGeometry p;
	
	
			// An empty handle list means the handles were cleared in the constructor, so they are
			// built here in the order Adj1, Adj2. The else branch relies on that order.
			if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				AdjustObject adjv;
				// The loaded adj1 is used as the handle's start value only when the stored adjust
				// values hold that key; otherwise the literal default is used.
				double value = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : 50000;
				adjv = new global::ShapeGeometry.AdjustHandle3(new global::ShapeGeometry.AdjustPoint(this.x2 / 12700.0, y1 / 12700.0, false), "Adj1", 0.0, 100000.0, value, this.m_shShape, true);
				adjv.DefaultValue = 50000;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjv);
				value = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.adj2 : 20000;
				adjv = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint(x1 / 12700.0, t / 12700.0, false), "Adj2", 0.0, maxAdj2, value, this.m_shShape, false);
				adjv.DefaultValue = 20000;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjv);
			}
			else {
				// When the handles already exist, only their positions are moved to the newly
				// derived points. Their ranges stay as they were when created, including the
				// maxAdj2 bound for Adj2.
				this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(x2 / 12700.0, y1 / 12700.0, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(x1 / 12700.0, t / 12700.0, false));
			}
	
			// The stored adjust values are cleared once the handle values have been read, so only
			// the creation branch above ever reads them.
			this.m_shShape.GetGeometry().SetAdjustValues(null);
			dmgpa = new global::ShapeGeometry.ShapePath[1];
			p = new System.Windows.Media.PathGeometry();
			path = DrawHelper.PathBegin();
			path = DrawHelper.PathBegin();
			dmgp = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
			// The outline starts at the left tip, runs along the top of the left head and shaft to
			// the right head, reaches the right tip at (r, vc), and comes back along the bottom
			// edge.
			DrawHelper.MoveTo(path, l, vc, p, out path);
			DrawHelper.LnTo(path, x1, t);
			DrawHelper.LnTo(path, x1, y1);
			DrawHelper.LnTo(path, x2, y1);
			DrawHelper.LnTo(path, x2, t);
			DrawHelper.LnTo(path, r, vc);
			DrawHelper.LnTo(path, x2, b);
			DrawHelper.LnTo(path, x2, y2);
			DrawHelper.LnTo(path, x1, y2);
			DrawHelper.LnTo(path, x1, b);
			DrawHelper.Close(path);
			p.Figures.Add(path);
			dmgp.PathManager.Add(p);
			dmgpa[0] = dmgp;
			p = new System.Windows.Media.PathGeometry();
			this.m_shShape.GetGeometry().SetPaths(dmgpa);
	
		}
	}
	
	/// <summary>
	/// left-right arrow crossed by a vertical bar
	/// </summary>
	internal class QuadArrowShape : ShapeObject {
	
		double maxAdj2;
		double a2;
		double maxAdj1;
		double a1;
		double maxAdj3;
		double a3;
		double q1;
		double maxAdj4;
		double a4;
		double dy2;
		double dy1;
		double y1;
		double y2;
		double y3;
		double y4;
		double x1;
		double x4;
		double dx;
		double x2;
		double x3;
		public QuadArrowShape(Shape e) {
			this.m_shShape = e;
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = Helper.FmlaLiteralValue(25000);
			adj2 = Helper.FmlaLiteralValue(25000);
			adj3 = Helper.FmlaLiteralValue(12500);
			adj4 = Helper.FmlaLiteralValue(48123);
			this.SetLoadedAvLstValues(this.m_shShape);
		}
	
		internal override void CreateGraphicsPaths() {
			base.CreateBaseVariables(this.m_shShape);
			// a2 is pinned first because maxAdj1 is derived from the pinned a2. maxAdj4 is in turn
			// derived from a3 through q1, so these lines cannot be reordered.
			this.maxAdj2 = Helper.FmlaMultiplyDivide(50000, h, ss);
			this.a2 = Helper.FmlaPinTo(0, adj2, maxAdj2);
			this.maxAdj1 = Helper.FmlaMultiplyDivide(a2, 2, 1);
			this.a1 = Helper.FmlaPinTo(0, adj1, maxAdj1);
			this.maxAdj3 = Helper.FmlaMultiplyDivide(50000, w, ss);
			this.a3 = Helper.FmlaPinTo(0, adj3, maxAdj3);
			this.q1 = Helper.FmlaMultiplyDivide(a3, ss, wd2);
			this.maxAdj4 = Helper.FmlaAddSubtract(100000, 0, q1);
			this.a4 = Helper.FmlaPinTo(0, adj4, maxAdj4);
			// dy2 sets how far the arrowheads reach above and below vc (y1, y4), and dy1 sets the
			// shaft edges (y2, y3).
			this.dy2 = Helper.FmlaMultiplyDivide(ss, a2, 100000);
			this.dy1 = Helper.FmlaMultiplyDivide(ss, a1, 200000);
			this.y1 = Helper.FmlaAddSubtract(vc, 0, dy2);
			this.y2 = Helper.FmlaAddSubtract(vc, 0, dy1);
			this.y3 = Helper.FmlaAddSubtract(vc, dy1, 0);
			this.y4 = Helper.FmlaAddSubtract(vc, dy2, 0);
			// x1 and x4 are the head bases at the left and right, mirrored about the width.
			this.x1 = Helper.FmlaMultiplyDivide(ss, a3, 100000);
			this.x4 = Helper.FmlaAddSubtract(r, 0, x1);
			// x2 and x3 are the left and right edges of the vertical bar, placed at equal
			// distances on each side of hc.
			this.dx = Helper.FmlaMultiplyDivide(w, a4, 200000);
			this.x2 = Helper.FmlaAddSubtract(hc, 0, dx);
			this.x3 = Helper.FmlaAddSubtract(hc, dx, 0);
			System.Windows.Media.PathFigure path;
			global::ShapeGeometry.ShapePath dmgp;
			global::ShapeGeometry.ShapePath[] dmgpa;
			System.Windows.Media.PathGeometry p;
	
	
			// There are four handles, created in the order Adj1 to Adj4. Indices 0 to 3 in the
			// else branch refer to them in the same order.
			if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				AdjustObject adjv;
				// Each start value comes from the loaded adjust value when its key is present, and
				// falls back to the same literal used in the constructor.
				double value = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : 25000;
				adjv = new global::ShapeGeometry.AdjustHandle3(new global::ShapeGeometry.AdjustPoint(x1 / 12700.0, y2 / 12700.0, false), "Adj1", 0.0, maxAdj1, value, this.m_shShape, true);
				adjv.DefaultValue = 25000;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjv);
				value = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.adj2 : 25000;
				adjv = new global::ShapeGeometry.AdjustHandle3(new global::ShapeGeometry.AdjustPoint(l / 12700.0, y1 / 12700.0, false), "Adj2", 0.0, maxAdj2, value, this.m_shShape, true);
				adjv.DefaultValue = 25000;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjv);
				value = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? this.adj3 : 12500;
				adjv = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint(x1 / 12700.0, t / 12700.0, false), "Adj3", 0.0, maxAdj3, value, this.m_shShape, false);
				adjv.DefaultValue = 12500;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjv);
				value = (this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? this.adj4 : 48123;
				adjv = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint(x2 / 12700.0, b / 12700.0, false), "Adj4", 0.0, maxAdj4, value, this.m_shShape, true);
				adjv.DefaultValue = 48123;
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjv);
			}
			else {
				// Only the positions are updated here. Ranges such as maxAdj1 and maxAdj4 are
				// fixed when the handles are created, even though the current call recomputes
				// them.
				this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(x1 / 12700.0, y2 / 12700.0, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(l / 12700.0, y1 / 12700.0, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(x1 / 12700.0, t / 12700.0, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(x2 / 12700.0, b / 12700.0, false));
			}
	
			this.m_shShape.GetGeometry().SetAdjustValues(null);
			dmgpa = new global::ShapeGeometry.ShapePath[1];
			p = new System.Windows.Media.PathGeometry();
			path = DrawHelper.PathBegin();
			path = DrawHelper.PathBegin();
			dmgp = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
			// The outline goes from the left tip along the top edge and rises over the vertical
			// bar from y2 up to t. It then goes around the right head and runs back along the
			// bottom, dropping to b under the bar, before it closes.
			DrawHelper.MoveTo(path, l, vc, p, out path);
			DrawHelper.LnTo(path, x1, y1);
			DrawHelper.LnTo(path, x1, y2);
			DrawHelper.LnTo(path, x2, y2);
			DrawHelper.LnTo(path, x2, t);
			DrawHelper.LnTo(path, x3, t);
			DrawHelper.LnTo(path, x3, y2);
			DrawHelper.LnTo(path, x4, y2);
			DrawHelper.LnTo(path, x4, y1);
			DrawHelper.LnTo(path, r, vc);
			DrawHelper.LnTo(path, x4, y4);
			DrawHelper.LnTo(path, x4, y3);
			DrawHelper.LnTo(path, x3, y3);
			DrawHelper.LnTo(path, x3, b);
			DrawHelper.LnTo(path, x2, b);
			DrawHelper.LnTo(path, x2, y3);
			DrawHelper.LnTo(path, x1, y3);
			DrawHelper.LnTo(path, x1, y4);
			DrawHelper.Close(path);
			p.Figures.Add(path);
			dmgp.PathManager.Add(p);
			dmgpa[0] = dmgp;
			p = new System.Windows.Media.PathGeometry();
			this.m_shShape.GetGeometry().SetPaths(dmgpa);
	
		}
	}
}
