/*
 * Draws two horizontal bars separated by a gap and crossed by a slanted stroke, all as one
 * twenty-corner closed outline. Adj1 sets each bar's height, Adj3 sets the gap, and Adj2 sets the
 * stroke's tilt; Adj3's upper limit depends on Adj1. The constructor clears the handles, so the
 * first Compute adds Adj1, Adj2 and Adj3 in that order, and later runs move markers 0, 1 and 2 by
 * the same order.
 */
using System.CodeDom.Compiler;
using System.Windows.Media;
using System.Windows;

namespace App.Drawing.Presets
{
	internal partial class TripleAdjustPreset : PresetShapeBase
	{
		public TripleAdjustPreset(NorvoZo.Drawing.Shape s)
		{
			this.shape = s;
			this.shape.GetGeometry().GetAdjustHandles().Clear();
			this.dDefaultAdj1 = GeometryMath.Value(23520d);
			this.dDefaultAdj2 = GeometryMath.Value(6600000d);
			this.dDefaultAdj3 = GeometryMath.Value(11760d);
			this.CreateDefaultAdjustmentValues(shape);
		}

		internal override void Compute()
		{
			base.SetupShape(shape);

			this.dAdjY1 = GeometryMath.Pin(0d, this.dDefaultAdj1, 50000d);
			this.dAdjY2 = GeometryMath.Pin(4200000d, this.dDefaultAdj2, 6600000d);
			// d4 = 100000 − 2·adj1 caps the gap so that two bars plus the gap span at most h. With
			// h = 100 and adj1 = 23520: d6 = 23.52 and d4 = 52960, and adj3 = 11760 gives d7 =
			// 5.88, for a total of 2·23.52 + 2·5.88 = 58.8.
			this.d3 = GeometryMath.MulDiv(this.dAdjY1, 2d, 1d);
			this.d4 = GeometryMath.AddSub(100000d, 0d, this.d3);
			this.d5 = GeometryMath.Pin(0d, this.dDefaultAdj3, this.d4);
			this.d6 = GeometryMath.MulDiv(this._h, this.dAdjY1, 100000d);
			this.d7 = GeometryMath.MulDiv(this._h, this.d5, 200000d);
			this.d8 = GeometryMath.MulDiv(this._w, 73490d, 200000d);
			this.x1 = GeometryMath.AddSub(this._hc, 0d, this.d8);
			this.x8 = GeometryMath.AddSub(this._hc, this.d8, 0d);
			// y2 and y3 sit d7 above and below VC, and y1 and y4 lie a further d6 out, so the bars
			// span y1..y2 and y3..y4.
			this.y2 = GeometryMath.AddSub(this._VC, 0d, this.d7);
			this.y3 = GeometryMath.AddSub(this._VC, this.d7, 0d);
			this.y1 = GeometryMath.AddSub(this.y2, 0d, this.d6);
			this.y4 = GeometryMath.AddSub(this.y3, this.d6, 0d);
			// cadj2 measures adj2 against cd4, and its sign later chooses the tip points. xadj2
			// and len are the stroke's offset and slant length over hd2.
			this.cadj2 = GeometryMath.AddSub(this.dAdjY2, 0d, this._cd4);
			this.xadj2 = GeometryMath.Tan(this._hd2, this.cadj2);
			this.len = GeometryMath.Mod(this.xadj2, this._hd2, 0d);
			// bhw rescales len by d6/hd2 to give the stroke's horizontal width; x7 sits xadj2
			// minus half that width from hc.
			this.bhw = GeometryMath.MulDiv(this.len, this.d6, this._hd2);
			this.bhw2 = GeometryMath.MulDiv(this.bhw, 1d, 2d);
			this.x7 = GeometryMath.AddSub(this._hc, this.xadj2, this.bhw2);
			// Each of x6..x3 moves x7 back by xadj2·y/hd2 for the rows y1..y4, giving where the
			// stroke's left edge meets each bar line; the rx values add bhw to reach the right
			// edge.
			this.dx67 = GeometryMath.MulDiv(this.xadj2, this.y1, this._hd2);
			this.x6 = GeometryMath.AddSub(this.x7, 0d, this.dx67);
			this.dx57 = GeometryMath.MulDiv(this.xadj2, this.y2, this._hd2);
			this.x5 = GeometryMath.AddSub(this.x7, 0d, this.dx57);
			this.dx47 = GeometryMath.MulDiv(this.xadj2, this.y3, this._hd2);
			this.x4 = GeometryMath.AddSub(this.x7, 0d, this.dx47);
			this.dx37 = GeometryMath.MulDiv(this.xadj2, this.y4, this._hd2);
			this.x3 = GeometryMath.AddSub(this.x7, 0d, this.dx37);
			this.dx27 = GeometryMath.MulDiv(this.xadj2, 2d, 1d);
			this.x2 = GeometryMath.AddSub(this.x7, 0d, this.dx27);
			this.rx7 = GeometryMath.AddSub(this.x7, this.bhw, 0d);
			this.rx6 = GeometryMath.AddSub(this.x6, this.bhw, 0d);
			this.rx5 = GeometryMath.AddSub(this.x5, this.bhw, 0d);
			this.rx4 = GeometryMath.AddSub(this.x4, this.bhw, 0d);
			this.rx3 = GeometryMath.AddSub(this.x3, this.bhw, 0d);
			this.rx2 = GeometryMath.AddSub(this.x2, this.bhw, 0d);
			this.dx7 = GeometryMath.MulDiv(this.d6, this._hd2, this.len);
			this.rxt = GeometryMath.AddSub(this.x7, this.dx7, 0d);
			this.lxt = GeometryMath.AddSub(this.rx7, 0d, this.dx7);
			// Each IfElse pair chooses a top tip by cadj2: one tip stays on t, while the other
			// shifts by dx7 and dy3 or dy4.
			this.rx = GeometryMath.IfElse(this.cadj2, this.rxt, this.rx7);
			this.lx = GeometryMath.IfElse(this.cadj2, this.x7, this.lxt);
			this.dy3 = GeometryMath.MulDiv(this.d6, this.xadj2, this.len);
			this.dy4 = GeometryMath.AddSub(0d, 0d, this.dy3);
			this.ry = GeometryMath.IfElse(this.cadj2, this.dy3, this._t);
			this.ly = GeometryMath.IfElse(this.cadj2, this._t, this.dy4);
			// The bottom tips reflect the top ones as (w − x, h − y), with left and right swapped
			// so the outline keeps its order.
			this.dlx = GeometryMath.AddSub(this._w, 0d, this.rx);
			this.drx = GeometryMath.AddSub(this._w, 0d, this.lx);
			this.dly = GeometryMath.AddSub(this._h, 0d, this.ry);
			this.dry = GeometryMath.AddSub(this._h, 0d, this.ly);
			this.xC1 = GeometryMath.AddDiv(this.rx, this.lx, 2d);
			this.xC2 = GeometryMath.AddDiv(this.drx, this.dlx, 2d);
			this.yC1 = GeometryMath.AddDiv(this.ry, this.ly, 2d);
			this.yC2 = GeometryMath.AddDiv(this.y1, this.y2, 2d);
			this.yC3 = GeometryMath.AddDiv(this.y3, this.y4, 2d);
			this.yC4 = GeometryMath.AddDiv(this.dry, this.dly, 2d);

			ShapeAdjustment handle;
			double value;
			if (this.shape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				value = this.shape.GetGeometry().GetAdjustValueList() != null && this.shape.GetGeometry().GetAdjustValueList().ContainsKey("adj1") ? this.dDefaultAdj1 : 23520d;
				handle = new AngleAdjustHandle(new ShapePoint(this._l / 12700d, this.y1 / 12700d, false), "Adj1", 0d, 50000d, value, this.shape, true);
				handle.SetDefaultValue(23520d);
				this.shape.GetGeometry().GetAdjustHandles().Add(handle);
				value = this.shape.GetGeometry().GetAdjustValueList() != null && this.shape.GetGeometry().GetAdjustValueList().ContainsKey("adj2") ? this.dDefaultAdj2 : 6600000d;
				handle = new AdjustHandle(new ShapePoint(this.lx / 12700d, this._t / 12700d, false), "Adj2", 4200000d, 6600000d, value, this.shape, true);
				handle.SetDefaultValue(6600000d);
				this.shape.GetGeometry().GetAdjustHandles().Add(handle);
				value = this.shape.GetGeometry().GetAdjustValueList() != null && this.shape.GetGeometry().GetAdjustValueList().ContainsKey("adj3") ? this.dDefaultAdj3 : 11760d;
				// Adj3's handle takes d4 from this first run as its upper limit; later runs only
				// reposition the markers.
				handle = new AngleAdjustHandle(new ShapePoint(this._r / 12700d, this.y2 / 12700d, false), "Adj3", 0d, this.d4, value, this.shape, true);
				handle.SetDefaultValue(11760d);
				this.shape.GetGeometry().GetAdjustHandles().Add(handle);
			}
			else
			{
				this.shape.GetGeometry().GetAdjustHandles().GetItem(0).GetHandle().GetMarker().SetPosition(new ShapePoint(this._l / 12700d, this.y1 / 12700d, false));
				this.shape.GetGeometry().GetAdjustHandles().GetItem(1).GetHandle().GetMarker().SetPosition(new ShapePoint(this.lx / 12700d, this._t / 12700d, false));
				this.shape.GetGeometry().GetAdjustHandles().GetItem(2).GetHandle().GetMarker().SetPosition(new ShapePoint(this._r / 12700d, this.y2 / 12700d, false));
			}
			this.shape.GetGeometry().SetAdjustValueList(null);

			PathFigure figure;
			PathSegmentGroup seg;
			PathSegmentGroup[] arrSeg = new PathSegmentGroup[1];
			var gp = new PathGeometry();

			figure = PathBuilder.CreateFigure();
			seg = new PathSegmentGroup(true, SegmentKind.LineTo);
			// The outline crosses the top of the upper bar with a detour over the stroke's two top
			// tips. It then goes down the bars' right ends, with the stroke's right edge between
			// them, and under the lower bar around the bottom tips. Finally it climbs the left
			// ends, with the stroke's left edge between the bars.
			PathBuilder.SetupStart(figure, this.x1, this.y1, gp, out figure);
			PathBuilder.SetupLineTo(figure, this.x6, this.y1);
			PathBuilder.SetupLineTo(figure, this.lx, this.ly);
			PathBuilder.SetupLineTo(figure, this.rx, this.ry);
			PathBuilder.SetupLineTo(figure, this.rx6, this.y1);
			PathBuilder.SetupLineTo(figure, this.x8, this.y1);
			PathBuilder.SetupLineTo(figure, this.x8, this.y2);
			PathBuilder.SetupLineTo(figure, this.rx5, this.y2);
			PathBuilder.SetupLineTo(figure, this.rx4, this.y3);
			PathBuilder.SetupLineTo(figure, this.x8, this.y3);
			PathBuilder.SetupLineTo(figure, this.x8, this.y4);
			PathBuilder.SetupLineTo(figure, this.rx3, this.y4);
			PathBuilder.SetupLineTo(figure, this.drx, this.dry);
			PathBuilder.SetupLineTo(figure, this.dlx, this.dly);
			PathBuilder.SetupLineTo(figure, this.x3, this.y4);
			PathBuilder.SetupLineTo(figure, this.x1, this.y4);
			PathBuilder.SetupLineTo(figure, this.x1, this.y3);
			PathBuilder.SetupLineTo(figure, this.x4, this.y3);
			PathBuilder.SetupLineTo(figure, this.x5, this.y2);
			PathBuilder.SetupLineTo(figure, this.x1, this.y2);
			PathBuilder.SetupClose(figure);
			gp.Figures.Add(figure);
			seg.GetPathData().Add(gp);
			arrSeg[0] = seg;

			this.shape.GetGeometry().SetupPathList(arrSeg);
		}
	}
}
