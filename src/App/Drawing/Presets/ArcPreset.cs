/*
 * Builds a closed outline from two elliptical arcs, with the inner curve set by one adjust value.
 * The constructor clears any existing adjust handles and seeds the default. Because of that, the
 * first Compute call creates the single handle, and later calls only move its marker. Compute
 * derives every guide value from the measures that SetupShape prepares, places the handle, drops
 * the adjust value list, and hands a one-figure path to the geometry.
 */
using System.CodeDom.Compiler;
using System.Windows.Media;
using System.Windows;

namespace App.Drawing.Presets
{
	internal partial class ArcPreset : PresetShapeBase
	{
		public ArcPreset(NorvoZo.Drawing.Shape s)
		{
			this.shape = s;
			this.shape.GetGeometry().GetAdjustHandles().Clear();
			this.dDefaultAdj = GeometryMath.Value(50000d);
			this.CreateDefaultAdjustmentValues(shape);
		}

		internal override void Compute()
		{
			base.SetupShape(shape);

			// Clamping to 0..87500, the same limits the handle gets, keeps g1 = ss − g0 at no less
			// than an eighth of ss, so for a positive ss the divisions by g1 below stay finite.
			this.dAdj = GeometryMath.Pin(0d, this.dDefaultAdj, 87500d);
			// Worked through with ss = 100 and adj = 50000: g0 = 50, g1 = 50, g2 = 50, g3 = 200,
			// g4 = 400, g5 = 350, g6 = 300, g7 = 175, g8 = 125.
			this.g0 = GeometryMath.MulDiv(this._ss, this.dAdj, 100000d);
			this.g0w = GeometryMath.MulDiv(this.g0, this._w, this._ss);
			this.g1 = GeometryMath.AddSub(this._ss, 0d, this.g0);
			this.g2 = GeometryMath.MulDiv(this.g0, this.g0, this.g1);
			this.g3 = GeometryMath.MulDiv(this._ss, this._ss, this.g1);
			this.g4 = GeometryMath.MulDiv(this.g3, 2d, 1d);
			this.g5 = GeometryMath.AddSub(this.g4, 0d, this.g2);
			this.g6 = GeometryMath.AddSub(this.g5, 0d, this.g0);
			this.g6w = GeometryMath.MulDiv(this.g6, this._w, this._ss);
			this.g7 = GeometryMath.MulDiv(this.g5, 1d, 2d);
			this.g8 = GeometryMath.AddSub(this.g7, 0d, this.g0);
			this.dy1 = GeometryMath.MulDiv(this.g8, this._hd2, this._ss);
			this.g10h = GeometryMath.AddSub(this._VC, 0d, this.dy1);
			this.g11h = GeometryMath.AddSub(this._VC, this.dy1, 0d);
			this.g12 = GeometryMath.MulDiv(this.g0, 9598d, 32768d);
			this.g12w = GeometryMath.MulDiv(this.g12, this._w, this._ss);
			this.g13 = GeometryMath.AddSub(this._ss, 0d, this.g12);
			this.q1 = GeometryMath.MulDiv(this._ss, this._ss, 1d);
			this.q2 = GeometryMath.MulDiv(this.g13, this.g13, 1d);
			this.q3 = GeometryMath.AddSub(this.q1, 0d, this.q2);
			// g12 is under a third of g0, and g0 stays below ss, so g13 lies between 0 and ss and
			// q3 = ss² − g13² is never negative before the square root.
			this.q4 = GeometryMath.Sqrt(this.q3);
			this.dy4 = GeometryMath.MulDiv(this.q4, this._hd2, this._ss);
			this.g15h = GeometryMath.AddSub(this._VC, 0d, this.dy4);
			this.g16h = GeometryMath.AddSub(this._VC, this.dy4, 0d);
			this.g17w = GeometryMath.AddSub(this.g6w, 0d, this.g0w);
			this.g18w = GeometryMath.MulDiv(this.g17w, 1d, 2d);
			this.dx2p = GeometryMath.AddSub(this.g0w, this.g18w, this._w);
			this.dx2 = GeometryMath.MulDiv(this.dx2p, -1d, 1d);
			this.dy2 = GeometryMath.MulDiv(this._hd2, -1d, 1d);
			this.stAng1 = GeometryMath.At2(this.dx2, this.dy2);
			this.enAngp1 = GeometryMath.At2(this.dx2, this._hd2);
			this.enAng1 = GeometryMath.AddSub(this.enAngp1, 0d, 21600000d);
			this.swAng1 = GeometryMath.AddSub(this.enAng1, 0d, this.stAng1);

			ShapeAdjustment handle;
			double value;
			// Handles are created only while the list is empty, which after the constructor's
			// Clear means the first Compute. Later calls just move marker 0 to (g0w, VC), divided
			// by 12700 like every marker coordinate here.
			if (this.shape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				value = this.shape.GetGeometry().GetAdjustValueList() != null && this.shape.GetGeometry().GetAdjustValueList().ContainsKey("adj") ? this.dDefaultAdj : 50000d;
				handle = new AdjustHandle2(new ShapePoint(this.g0w / 12700d, this._VC / 12700d, false), "Adj", 0d, 87500d, value, this.shape, false);
				handle.SetDefaultValue(50000d);
				this.shape.GetGeometry().GetAdjustHandles().Add(handle);
			}
			else
			{
				this.shape.GetGeometry().GetAdjustHandles().GetItem(0).GetHandle().GetMarker().SetPosition(new ShapePoint(this.g0w / 12700d, this._VC / 12700d, false));
			}
			this.shape.GetGeometry().SetAdjustValueList(null);

			ShapePoint point;
			PathFigure figure;
			PathSegmentGroup seg;
			PathSegmentGroup[] arrSeg = new PathSegmentGroup[1];
			var gp = new PathGeometry();

			figure = PathBuilder.CreateFigure();
			seg = new PathSegmentGroup(true, SegmentKind.LineTo);
			// Each Setup call takes the current point and returns the next one, so the outer arc
			// from (r, b) must come before the inner arc, and both before the close.
			point = PathBuilder.SetupStart(figure, this._r, this._b, gp, out figure);
			point = PathBuilder.SetupArcTo(figure, this._w, this._hd2, this._cd4, this._cd2, point);
			point = PathBuilder.SetupArcTo(figure, this.g18w, this.dy1, this.stAng1, this.swAng1, point);
			PathBuilder.SetupClose(figure);
			gp.Figures.Add(figure);
			seg.GetPathData().Add(gp);
			arrSeg[0] = seg;

			this.shape.GetGeometry().SetupPathList(arrSeg);
		}
	}
}
