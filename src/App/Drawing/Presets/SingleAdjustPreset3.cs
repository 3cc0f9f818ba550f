/*
 * Builds a twelve-corner plus outline centred on (hc, VC). Its arms reach a fixed fraction of the
 * width and height, and one adjust value sets the bar thickness. The constructor clears the
 * handles and seeds the default. Compute then clamps the value, derives the corner coordinates,
 * creates or moves the single handle, and stores one closed figure.
 */
using System.CodeDom.Compiler;
using System.Windows.Media;
using System.Windows;

namespace App.Drawing.Presets
{
	internal partial class SingleAdjustPreset3 : PresetShapeBase
	{
		public SingleAdjustPreset3(NorvoZo.Drawing.Shape s)
		{
			this.shape = s;
			this.shape.GetGeometry().GetAdjustHandles().Clear();
			this.dDefaultAdj1 = GeometryMath.Value(23520d);
			this.CreateDefaultAdjustmentValues(shape);
		}

		internal override void Compute()
		{
			base.SetupShape(shape);

			// The clamp range 0..73490 matches the handle's limits and the arm-reach factor, so
			// when ss is no larger than w and h, the bar half-width dx2 never exceeds dx1 or dy1.
			this.dAdjY1 = GeometryMath.Pin(0d, this.dDefaultAdj1, 73490d);

			this.dx1 = GeometryMath.MulDiv(this._w, 73490d, 200000d);
			this.dy1 = GeometryMath.MulDiv(this._h, 73490d, 200000d);
			// Example with w = h = ss = 200 and adj 23520: dx1 = dy1 = 73.49 and dx2 = 23.52, so
			// x1 = hc − 73.49, x2 = hc − 23.52, x3 = hc + 23.52 and x4 = hc + 73.49.
			this.dx2 = GeometryMath.MulDiv(this._ss, this.dAdjY1, 200000d);

			this.x1 = GeometryMath.AddSub(this._hc, 0d, this.dx1);
			this.x2 = GeometryMath.AddSub(this._hc, 0d, this.dx2);
			this.x3 = GeometryMath.AddSub(this._hc, this.dx2, 0d);
			this.x4 = GeometryMath.AddSub(this._hc, this.dx1, 0d);

			this.y1 = GeometryMath.AddSub(this._VC, 0d, this.dy1);
			// y2 and y3 reuse dx2 rather than a height-based value, so the horizontal arm is
			// exactly as thick as the vertical one.
			this.y2 = GeometryMath.AddSub(this._VC, 0d, this.dx2);
			this.y3 = GeometryMath.AddSub(this._VC, this.dx2, 0d);
			this.y4 = GeometryMath.AddSub(this._VC, this.dy1, 0d);

			ShapeAdjustment handle;
			double value;
			if (this.shape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				value = this.shape.GetGeometry().GetAdjustValueList() != null && this.shape.GetGeometry().GetAdjustValueList().ContainsKey("adj1") ? this.dDefaultAdj1 : 23520d;
				handle = new AngleAdjustHandle(new ShapePoint(this._l / 12700d, this.y2 / 12700d, false), "Adj1", 0d, 73490d, value, this.shape, true);
				handle.SetDefaultValue(23520d);
				this.shape.GetGeometry().GetAdjustHandles().Add(handle);
			}
			else
			{
				this.shape.GetGeometry().GetAdjustHandles().GetItem(0).GetHandle().GetMarker().SetPosition(new ShapePoint(this._l / 12700d, this.y2 / 12700d, false));
			}
			this.shape.GetGeometry().SetAdjustValueList(null);

			PathFigure figure;
			PathSegmentGroup seg;
			PathSegmentGroup[] arrSeg = new PathSegmentGroup[1];
			var gp = new PathGeometry();

			figure = PathBuilder.CreateFigure();
			seg = new PathSegmentGroup(true, SegmentKind.LineTo);
			// The twelve corners alternate between the inner lines x2/x3, y2/y3 and the outer ones
			// x1/x4, y1/y4, tracing each arm in turn before the close.
			PathBuilder.SetupStart(figure, this.x1, this.y2, gp, out figure);
			PathBuilder.SetupLineTo(figure, this.x2, this.y2);
			PathBuilder.SetupLineTo(figure, this.x2, this.y1);
			PathBuilder.SetupLineTo(figure, this.x3, this.y1);
			PathBuilder.SetupLineTo(figure, this.x3, this.y2);
			PathBuilder.SetupLineTo(figure, this.x4, this.y2);
			PathBuilder.SetupLineTo(figure, this.x4, this.y3);
			PathBuilder.SetupLineTo(figure, this.x3, this.y3);
			PathBuilder.SetupLineTo(figure, this.x3, this.y4);
			PathBuilder.SetupLineTo(figure, this.x2, this.y4);
			PathBuilder.SetupLineTo(figure, this.x2, this.y3);
			PathBuilder.SetupLineTo(figure, this.x1, this.y3);
			PathBuilder.SetupClose(figure);
			gp.Figures.Add(figure);
			seg.GetPathData().Add(gp);
			arrSeg[0] = seg;

			this.shape.GetGeometry().SetupPathList(arrSeg);
		}
	}
}
