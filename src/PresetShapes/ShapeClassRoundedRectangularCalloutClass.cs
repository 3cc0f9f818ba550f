#if (TX_VS2008 || TX_VS2010 || TX_VS2012 || TX_VS2015 || TX_VS2017)
#else
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using NorvoZo.WPF;
#endif
namespace PresetShapes {
	internal class TopCornerRoundShape : NorvoZo.Drawing.ShapeObject {
		private double pinnedAdj1;
		private double pinnedAdj2;
		private double x1;
		private double x2;
		private double y2;
		private double x3;
		private double x4;
		private double y4;
		private double delta;
		private double inset;
		private double halfInset;
		private double textRight;
		private double textBottom;
		public TopCornerRoundShape(NorvoZo.Drawing.Shape e) {
			m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = NorvoZo.Drawing.Helper.FmlaLiteralValue(0);
			adj2 = NorvoZo.Drawing.Helper.FmlaLiteralValue(16667);
			base.SetLoadedAvLstValues(m_shShape);
		}
		internal override void CreateGraphicsPaths() {
			base.CreateBaseVariables(m_shShape);
			this.pinnedAdj1 = NorvoZo.Drawing.Helper.FmlaPinTo(0, adj1, 50000);
			this.pinnedAdj2 = NorvoZo.Drawing.Helper.FmlaPinTo(0, adj2, 50000);
			this.x1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, this.pinnedAdj1, 100000);
			this.x2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(r, 0, this.x1);
			this.y2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(b, 0, this.x1);
			this.x3 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, this.pinnedAdj2, 100000);
			this.x4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(r, 0, this.x3);
			this.y4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(b, 0, this.x3);
			this.delta = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.x1, 0, this.x3);
			this.inset = NorvoZo.Drawing.Helper.FmlaIfElse(this.delta, this.x1, this.x3);
			this.halfInset = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.inset, 1, 2);
			this.textRight = NorvoZo.Drawing.Helper.FmlaAddSubtract(r, 0, this.halfInset);
			this.textBottom = NorvoZo.Drawing.Helper.FmlaAddSubtract(b, 0, this.halfInset);
			System.Windows.Media.PathFigure VshActiveFig;
			global::ShapeGeometry.ShapePath VshPath;
			global::ShapeGeometry.ShapePath[] VpGraphObjPathLst;
			System.Windows.Media.PathGeometry VgpPath;
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				NorvoZo.Drawing.AdjustObject VaoAdjust;
				double VdAdjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 0;
				VaoAdjust = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint(this.x1 / 12700, t / 12700, false), "Adj1", 0, 50000, VdAdjustValue, m_shShape, false);
				VaoAdjust.DefaultValue = 0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(VaoAdjust);
				VdAdjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 16667;
				VaoAdjust = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint(this.x4 / 12700, t / 12700, false), "Adj2", 0, 50000, VdAdjustValue, m_shShape, true);
				VaoAdjust.DefaultValue = 16667;
				m_shShape.GetGeometry().GetAdjustHandles().Add(VaoAdjust);
			}
			else {
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(this.x1 / 12700, t / 12700, false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(this.x4 / 12700, t / 12700, false));
			}
			m_shShape.GetGeometry().SetAdjustValues(null);
			VpGraphObjPathLst = new global::ShapeGeometry.ShapePath[1];
			VgpPath = new System.Windows.Media.PathGeometry();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshPath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(VshActiveFig, this.x1, t, VgpPath, out VshActiveFig);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x4, t);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, r, this.x3);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, r, this.y2);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x2, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x3, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, l, this.y4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, l, this.x1);
			NorvoZo.WPF.Drawing.DrawHelper.Close(VshActiveFig);
			VgpPath.Figures.Add(VshActiveFig);
			VshPath.PathManager.Add(VgpPath);
			VpGraphObjPathLst[0] = VshPath;
			VgpPath = new System.Windows.Media.PathGeometry();
			m_shShape.GetGeometry().SetPaths(VpGraphObjPathLst);
		}
	}
	internal class BottomCornerRoundShape : NorvoZo.Drawing.ShapeObject {
		private double pinnedAdj1;
		private double pinnedAdj2;
		private double x1;
		private double x2;
		private double x3;
		private double x4;
		private double y4;
		private double delta;
		private double inset;
		private double halfInset;
		private double textRight;
		private double halfX1;
		private double textBottom;
		public BottomCornerRoundShape(NorvoZo.Drawing.Shape e) {
			m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = NorvoZo.Drawing.Helper.FmlaLiteralValue(16667);
			adj2 = NorvoZo.Drawing.Helper.FmlaLiteralValue(0);
			base.SetLoadedAvLstValues(m_shShape);
		}
		internal override void CreateGraphicsPaths() {
			base.CreateBaseVariables(m_shShape);
			this.pinnedAdj1 = NorvoZo.Drawing.Helper.FmlaPinTo(0, adj1, 50000);
			this.pinnedAdj2 = NorvoZo.Drawing.Helper.FmlaPinTo(0, adj2, 50000);
			this.x1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, this.pinnedAdj1, 100000);
			this.x2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(r, 0, this.x1);
			this.x3 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, this.pinnedAdj2, 100000);
			this.x4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(r, 0, this.x3);
			this.y4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(b, 0, this.x3);
			this.delta = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.x1, 0, this.x3);
			this.inset = NorvoZo.Drawing.Helper.FmlaIfElse(this.delta, this.x1, this.x3);
			this.halfInset = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.inset, 1, 2);
			this.textRight = NorvoZo.Drawing.Helper.FmlaAddSubtract(r, 0, this.halfInset);
			this.halfX1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.x1, 1, 2);
			this.textBottom = NorvoZo.Drawing.Helper.FmlaAddDivide(this.y4, b, 2);
			System.Windows.Media.PathFigure VshActiveFig;
			global::ShapeGeometry.ShapePath VshPath;
			global::ShapeGeometry.ShapePath[] VpGraphObjPathLst;
			System.Windows.Media.PathGeometry VgpPath;
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				NorvoZo.Drawing.AdjustObject VaoAdjust;
				double VdAdjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 16667;
				VaoAdjust = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint(this.x2 / 12700, t / 12700, false), "Adj1", 0, 50000, VdAdjustValue, m_shShape, true);
				VaoAdjust.DefaultValue = 16667;
				m_shShape.GetGeometry().GetAdjustHandles().Add(VaoAdjust);
				VdAdjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 0;
				VaoAdjust = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint(this.x3 / 12700, b / 12700, false), "Adj2", 0, 50000, VdAdjustValue, m_shShape, false);
				VaoAdjust.DefaultValue = 0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(VaoAdjust);
			}
			else {
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(this.x2 / 12700, t / 12700, false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(this.x3 / 12700, b / 12700, false));
			}
			m_shShape.GetGeometry().SetAdjustValues(null);
			VpGraphObjPathLst = new global::ShapeGeometry.ShapePath[1];
			VgpPath = new System.Windows.Media.PathGeometry();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshPath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(VshActiveFig, this.x1, t, VgpPath, out VshActiveFig);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x2, t);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, r, this.x1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, r, this.y4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x4, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x3, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, l, this.y4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, l, this.x1);
			NorvoZo.WPF.Drawing.DrawHelper.Close(VshActiveFig);
			VgpPath.Figures.Add(VshActiveFig);
			VshPath.PathManager.Add(VgpPath);
			VpGraphObjPathLst[0] = VshPath;
			VgpPath = new System.Windows.Media.PathGeometry();
			m_shShape.GetGeometry().SetPaths(VpGraphObjPathLst);
		}
	}
	internal class RoundedArcShape2 : NorvoZo.Drawing.ShapeObject {
		private double pinnedAdj1;
		private double pinnedAdj2;
		private double x1;
		private double x2;
		private double x3;
		private double textLeft;
		private double textRight;
		public RoundedArcShape2(NorvoZo.Drawing.Shape e) {
			m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj1 = NorvoZo.Drawing.Helper.FmlaLiteralValue(16667);
			adj2 = NorvoZo.Drawing.Helper.FmlaLiteralValue(16667);
			base.SetLoadedAvLstValues(m_shShape);
		}
		internal override void CreateGraphicsPaths() {
			base.CreateBaseVariables(m_shShape);
			this.pinnedAdj1 = NorvoZo.Drawing.Helper.FmlaPinTo(0, adj1, 50000);
			this.pinnedAdj2 = NorvoZo.Drawing.Helper.FmlaPinTo(0, adj2, 50000);
			this.x1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, this.pinnedAdj1, 100000);
			this.x2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, this.pinnedAdj2, 100000);
			this.x3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(r, 0, this.x2);
			this.textLeft = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.x1, 29289, 100000);
			this.textRight = NorvoZo.Drawing.Helper.FmlaAddDivide(this.x3, r, 2);
			global::ShapeGeometry.AdjustPoint VpPoint;
			System.Windows.Media.PathFigure VshActiveFig;
			global::ShapeGeometry.ShapePath VshPath;
			global::ShapeGeometry.ShapePath[] VpGraphObjPathLst;
			System.Windows.Media.PathGeometry VgpPath;
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				NorvoZo.Drawing.AdjustObject VaoAdjust;
				double VdAdjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 16667;
				VaoAdjust = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint(this.x1 / 12700, t / 12700, false), "Adj1", 0, 50000, VdAdjustValue, m_shShape, false);
				VaoAdjust.DefaultValue = 16667;
				m_shShape.GetGeometry().GetAdjustHandles().Add(VaoAdjust);
				VdAdjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 16667;
				VaoAdjust = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint(this.x3 / 12700, t / 12700, false), "Adj2", 0, 50000, VdAdjustValue, m_shShape, true);
				VaoAdjust.DefaultValue = 16667;
				m_shShape.GetGeometry().GetAdjustHandles().Add(VaoAdjust);
			}
			else {
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(this.x1 / 12700, t / 12700, false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(this.x3 / 12700, t / 12700, false));
			}
			m_shShape.GetGeometry().SetAdjustValues(null);
			VpGraphObjPathLst = new global::ShapeGeometry.ShapePath[1];
			VgpPath = new System.Windows.Media.PathGeometry();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshPath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
			VpPoint = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(VshActiveFig, this.x1, t, VgpPath, out VshActiveFig);
			VpPoint = NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x3, t);
			VpPoint = NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, r, this.x2);
			VpPoint = NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, r, b);
			VpPoint = NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, l, b);
			VpPoint = NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, l, this.x1);
			VpPoint = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(VshActiveFig, this.x1, this.x1, cd2, cd4, VpPoint);
			NorvoZo.WPF.Drawing.DrawHelper.Close(VshActiveFig);
			VgpPath.Figures.Add(VshActiveFig);
			VshPath.PathManager.Add(VgpPath);
			VpGraphObjPathLst[0] = VshPath;
			VgpPath = new System.Windows.Media.PathGeometry();
			m_shShape.GetGeometry().SetPaths(VpGraphObjPathLst);
		}
	}
	internal class CornerSquaresShape : NorvoZo.Drawing.ShapeObject {
		private double diagonal;
		private double squareSize;
		private double bottomSquareTop;
		private double rightSquareLeft;
		public CornerSquaresShape(NorvoZo.Drawing.Shape e) {
			m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}
		internal override void CreateGraphicsPaths() {
			base.CreateBaseVariables(m_shShape);
			this.diagonal = NorvoZo.Drawing.Helper.FmlaModulo(w, h, 0);
			this.squareSize = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(1, this.diagonal, 20);
			this.bottomSquareTop = NorvoZo.Drawing.Helper.FmlaAddSubtract(0, b, this.squareSize);
			this.rightSquareLeft = NorvoZo.Drawing.Helper.FmlaAddSubtract(0, r, this.squareSize);
			System.Windows.Media.PathFigure VshActiveFig;
			global::ShapeGeometry.ShapePath VshPath;
			global::ShapeGeometry.ShapePath[] VpGraphObjPathLst = new global::ShapeGeometry.ShapePath[4];
			System.Windows.Media.PathGeometry VgpPath = new System.Windows.Media.PathGeometry();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshPath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(VshActiveFig, l, t, VgpPath, out VshActiveFig);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.squareSize, t);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.squareSize, this.squareSize);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, l, this.squareSize);
			NorvoZo.WPF.Drawing.DrawHelper.Close(VshActiveFig);
			VgpPath.Figures.Add(VshActiveFig);
			VshPath.PathManager.Add(VgpPath);
			VpGraphObjPathLst[0] = VshPath;
			VgpPath = new System.Windows.Media.PathGeometry();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshPath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(VshActiveFig, l, this.bottomSquareTop, VgpPath, out VshActiveFig);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.squareSize, this.bottomSquareTop);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.squareSize, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, l, b);
			NorvoZo.WPF.Drawing.DrawHelper.Close(VshActiveFig);
			VgpPath.Figures.Add(VshActiveFig);
			VshPath.PathManager.Add(VgpPath);
			VpGraphObjPathLst[1] = VshPath;
			VgpPath = new System.Windows.Media.PathGeometry();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshPath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(VshActiveFig, this.rightSquareLeft, t, VgpPath, out VshActiveFig);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, r, t);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, r, this.squareSize);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.rightSquareLeft, this.squareSize);
			NorvoZo.WPF.Drawing.DrawHelper.Close(VshActiveFig);
			VgpPath.Figures.Add(VshActiveFig);
			VshPath.PathManager.Add(VgpPath);
			VpGraphObjPathLst[2] = VshPath;
			VgpPath = new System.Windows.Media.PathGeometry();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshPath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(VshActiveFig, this.rightSquareLeft, this.bottomSquareTop, VgpPath, out VshActiveFig);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, r, this.bottomSquareTop);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, r, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.rightSquareLeft, b);
			NorvoZo.WPF.Drawing.DrawHelper.Close(VshActiveFig);
			VgpPath.Figures.Add(VshActiveFig);
			VshPath.PathManager.Add(VgpPath);
			VpGraphObjPathLst[3] = VshPath;
			VgpPath = new System.Windows.Media.PathGeometry();
			m_shShape.GetGeometry().SetPaths(VpGraphObjPathLst);
		}
	}
	internal class StarShape : NorvoZo.Drawing.ShapeObject {
		private double pinnedAdj;
		private double scaledHalfWidth;
		private double outerDx1;
		private double outerDx2;
		private double x1;
		private double x2;
		private double x3;
		private double x4;
		private double outerDy1;
		private double outerDy2;
		private double y1;
		private double y2;
		private double y3;
		private double y4;
		private double innerHalfWidth;
		private double innerHalfHeight;
		private double innerDx1;
		private double innerDx2;
		private double innerDy1;
		private double innerDy2;
		private double innerX1;
		private double innerX2;
		private double innerX3;
		private double innerX4;
		private double innerX5;
		private double innerX6;
		private double innerY1;
		private double innerY2;
		private double innerY3;
		private double innerY4;
		private double adjustY;
		public StarShape(NorvoZo.Drawing.Shape e) {
			m_shShape = e;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
			adj = NorvoZo.Drawing.Helper.FmlaLiteralValue(42533);
			hf = NorvoZo.Drawing.Helper.FmlaLiteralValue(105146);
			base.SaveHF = true;
			base.SetLoadedAvLstValues(m_shShape);
		}
		internal override void CreateGraphicsPaths() {
			base.CreateBaseVariables(m_shShape);
			this.pinnedAdj = NorvoZo.Drawing.Helper.FmlaPinTo(0, adj, 50000);
			this.scaledHalfWidth = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(wd2, hf, 100000);
			this.outerDx1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.scaledHalfWidth, 95106, 100000);
			this.outerDx2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.scaledHalfWidth, 58779, 100000);
			this.x1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0, this.outerDx1);
			this.x2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0, this.outerDx2);
			this.x3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.outerDx2, 0);
			this.x4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.outerDx1, 0);
			this.outerDy1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(hd2, 80902, 100000);
			this.outerDy2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(hd2, 30902, 100000);
			this.y1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, 0, this.outerDy1);
			this.y2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, 0, this.outerDy2);
			this.y3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, this.outerDy2, 0);
			this.y4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, this.outerDy1, 0);
			this.innerHalfWidth = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.scaledHalfWidth, this.pinnedAdj, 50000);
			this.innerHalfHeight = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(hd2, this.pinnedAdj, 50000);
			this.innerDx1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.innerHalfWidth, 80902, 100000);
			this.innerDx2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.innerHalfWidth, 30902, 100000);
			innerDy1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.innerHalfHeight, 95106, 100000);
			innerDy2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.innerHalfHeight, 58779, 100000);
			innerX1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0, this.innerHalfWidth);
			innerX2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0, this.innerDx1);
			innerX3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0, this.innerDx2);
			innerX4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.innerDx2, 0);
			innerX5 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.innerDx1, 0);
			innerX6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.innerHalfWidth, 0);
			innerY1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, 0, innerDy1);
			innerY2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, 0, innerDy2);
			innerY3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, innerDy2, 0);
			innerY4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, innerDy1, 0);
			adjustY = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, 0, this.innerHalfHeight);
			System.Windows.Media.PathFigure VshActiveFig;
			global::ShapeGeometry.ShapePath VshPath;
			global::ShapeGeometry.ShapePath[] VpGraphObjPathLst;
			System.Windows.Media.PathGeometry VgpPath;
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
				NorvoZo.Drawing.AdjustObject VaoAdjust;
				double VdAdjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? adj : 42533;
				VaoAdjust = new global::ShapeGeometry.AdjustHandle3(new global::ShapeGeometry.AdjustPoint(hc / 12700, adjustY / 12700, false), "Adj", 0, 50000, VdAdjustValue, m_shShape, true);
				VaoAdjust.DefaultValue = 42533;
				m_shShape.GetGeometry().GetAdjustHandles().Add(VaoAdjust);
			}
			else {
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(hc / 12700, adjustY / 12700, false));
			}
			m_shShape.GetGeometry().SetAdjustValues(null);
			VpGraphObjPathLst = new global::ShapeGeometry.ShapePath[1];
			VgpPath = new System.Windows.Media.PathGeometry();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshActiveFig = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			VshPath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(VshActiveFig, this.x1, this.y2, VgpPath, out VshActiveFig);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, innerX2, innerY2);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x2, this.y1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, innerX3, innerY1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, hc, t);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, innerX4, innerY1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x3, this.y1);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, innerX5, innerY2);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x4, this.y2);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, innerX6, vc);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x4, this.y3);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, innerX5, innerY3);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x3, this.y4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, innerX4, innerY4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, hc, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, innerX3, innerY4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x2, this.y4);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, innerX2, innerY3);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, this.x1, this.y3);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(VshActiveFig, innerX1, vc);
			NorvoZo.WPF.Drawing.DrawHelper.Close(VshActiveFig);
			VgpPath.Figures.Add(VshActiveFig);
			VshPath.PathManager.Add(VgpPath);
			VpGraphObjPathLst[0] = VshPath;
			VgpPath = new System.Windows.Media.PathGeometry();
			m_shShape.GetGeometry().SetPaths(VpGraphObjPathLst);
		}
	}
}
