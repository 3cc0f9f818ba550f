/*
 * Outlines a four-sided figure whose bottom edge runs corner to corner and whose top edge is inset
 * from the left by the first adjust value and from the right by the second. The constructor clears
 * the handles, so Compute adds both handles on its first run and afterwards only moves their
 * markers. That relies on index 0 being Adj1 and index 1 being Adj2.
 */
using System.CodeDom.Compiler;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace App.Drawing.Presets
{
	internal partial class DualAdjustPreset2 : PresetShapeBase
	{
		public DualAdjustPreset2(NorvoZo.Drawing.Shape s)
		{
			this.shape = s;
			this.shape.GetGeometry().GetAdjustHandles().Clear();
			this.dDefaultAdj1 = GeometryMath.Value(25000d);
			this.dDefaultAdj2 = GeometryMath.Value(25000d);
			this.CreateDefaultAdjustmentValues(shape);
		}

		internal override void Compute()
		{
			base.SetupShape(shape);

			// Both adjust values are clamped to 0..maxAdj, where maxAdj = 50000·w/ss, the same
			// range given to the handles; for example, w = 200 and ss = 100 give maxAdj = 100000.
			this.maxAdj = GeometryMath.MulDiv(50000d, this._w, this._ss);
			this.dAdjY1 = GeometryMath.Pin(0d, this.dDefaultAdj1, this.maxAdj);
			this.dAdjY2 = GeometryMath.Pin(0d, this.dDefaultAdj2, this.maxAdj);
			this.x1 = GeometryMath.MulDiv(this._ss, this.dAdjY1, 200000d);
			// With ss = 100 and both values at 25000, x2 = 25 and x3 = r − 25, so the top edge
			// starts 25 in from each side.
			this.x2 = GeometryMath.MulDiv(this._ss, this.dAdjY1, 100000d);
			this.dx3 = GeometryMath.MulDiv(this._ss, this.dAdjY2, 100000d);
			this.x3 = GeometryMath.AddSub(this._r, 0d, this.dx3);
			this.x4 = GeometryMath.AddDiv(this._r, this.x3, 2d);
			this.il = GeometryMath.MulDiv(this._wd3, this.dAdjY1, this.maxAdj);
			this.adjm = GeometryMath.Max(this.dAdjY1, this.dAdjY2);
			this.it = GeometryMath.MulDiv(this._hd3, this.adjm, this.maxAdj);
			this.ir = GeometryMath.MulDiv(this._wd3, this.dAdjY2, this.maxAdj);
			this.x5 = GeometryMath.AddSub(this._r, 0d, this.ir);

			ShapeAdjustment handle;
			double value;
			// The handles take maxAdj as computed on this first run as their upper limit; the else
			// branch only repositions the markers.
			if (this.shape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				value = this.shape.GetGeometry().GetAdjustValueList() != null && this.shape.GetGeometry().GetAdjustValueList().ContainsKey("adj1") ? this.dDefaultAdj1 : 25000d;
				handle = new AdjustHandle2(new ShapePoint(this.x2 / 12700d, this._t / 12700d, false), "Adj1", 0d, this.maxAdj, value, this.shape, false);
				handle.SetDefaultValue(25000d);
				this.shape.GetGeometry().GetAdjustHandles().Add(handle);
				value = this.shape.GetGeometry().GetAdjustValueList() != null && this.shape.GetGeometry().GetAdjustValueList().ContainsKey("adj2") ? this.dDefaultAdj2 : 25000d;
				handle = new AdjustHandle2(new ShapePoint(this.x3 / 12700d, this._t / 12700d, false), "Adj2", 0d, this.maxAdj, value, this.shape, true);
				handle.SetDefaultValue(25000d);
				this.shape.GetGeometry().GetAdjustHandles().Add(handle);
			}
			else
			{
				this.shape.GetGeometry().GetAdjustHandles().GetItem(0).GetHandle().GetMarker().SetPosition(new ShapePoint(this.x2 / 12700d, this._t / 12700d, false));
				this.shape.GetGeometry().GetAdjustHandles().GetItem(1).GetHandle().GetMarker().SetPosition(new ShapePoint(this.x3 / 12700d, this._t / 12700d, false));
			}
			this.shape.GetGeometry().SetAdjustValueList(null);

			PathFigure figure;
			PathSegmentGroup seg;
			PathSegmentGroup[] arrSeg = new PathSegmentGroup[1];
			var gp = new PathGeometry();

			figure = PathBuilder.CreateFigure();
			seg = new PathSegmentGroup(true, SegmentKind.LineTo);

			// The path runs (l, b) → (x2, t) → (x3, t) → (r, b), and the close returns along the
			// bottom edge.
			PathBuilder.SetupStart(figure, this._l, this._b, gp, out figure);
			PathBuilder.SetupLineTo(figure, this.x2, this._t);
			PathBuilder.SetupLineTo(figure, this.x3, this._t);
			PathBuilder.SetupLineTo(figure, this._r, this._b);
			PathBuilder.SetupClose(figure);
			gp.Figures.Add(figure);
			seg.GetPathData().Add(gp);
			arrSeg[0] = seg;

			this.shape.GetGeometry().SetupPathList(arrSeg);
		}
	}
}
