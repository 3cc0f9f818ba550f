/*
 * Builds a filled outline with an arrowhead at the top and another at the bottom, joined by a
 * centred shaft, driven by two adjust values. The constructor empties the handle list, sets the
 * defaults and calls InitializeGeometry. Build derives guides, creates two handles on the first
 * run or moves their anchors afterwards, clears the stored adjust values and replaces the shape's
 * path groups with one filled figure.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
	internal class TwoAdjustAltShape : PresetShapeBase
	{
		public TwoAdjustAltShape(Shape e)
		{
			shape = e;
			shape.GetGeometry().GetAdjustHandles().Clear();
			this.adj1 = GeometryMath.Value(50000d);
			this.adj2 = GeometryMath.Value(20000d);
			base.InitializeGeometry(shape);
		}

		internal override void Build()
		{
			base.UpdateMetrics(shape);
			// Each arrowhead may take at most half the Height. Example: Width 100, Height 200,
			// ShortSide 100 gives 100000.
			maxAdjust2C = GeometryMath.MultiplyDivide(50000d, base.Height, ShortSide);
			// adj1 is the shaft width as a share of Width, clamped to 0 to 100000.
			this.guide1 = GeometryMath.Pin(0d, this.adj1, 100000d);
			this.guide2 = GeometryMath.Pin(0d, this.adj2, maxAdjust2C);
			// The arrowhead height guide3 is used directly as the y of the upper base, and guide4
			// mirrors it from Bottom. Example: 20 and 180.
			this.guide3 = GeometryMath.MultiplyDivide(ShortSide, this.guide2, 100000d);
			this.guide4 = GeometryMath.AddSubtract(base.Bottom, 0d, this.guide3);
			// The shaft half-width gives sides guide6 and guide7 around HorizontalCenter. Example:
			// 25, giving 25 and 75 with a centre of 50.
			this.guide5 = GeometryMath.MultiplyDivide(this.Width, this.guide1, 200000d);
			this.guide6 = GeometryMath.AddSubtract(base.HorizontalCenter, 0d, this.guide5);
			this.guide7 = GeometryMath.AddSubtract(base.HorizontalCenter, this.guide5, 0d);
			this.guide8 = GeometryMath.MultiplyDivide(this.guide6, this.guide3, this.HalfWidth);
			this.guide9 = GeometryMath.AddSubtract(this.guide3, 0d, this.guide8);
			this.guide10 = GeometryMath.AddSubtract(this.guide4, this.guide8, 0d);
			// The else branch addresses handles by index, so the order they are created in here
			// matters.
			if (shape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				double formulaAdjustValue;
				// A stored value for the key seeds the handle from the adjust field; otherwise it
				// uses the constructor's default.
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj1"))
					formulaAdjustValue = this.adj1;
				else
					formulaAdjustValue = 50000;
				// Positions are divided by 12700 for ShapePoint. The adj1 handle sits on the
				// shaft's left side at the lower arrowhead base, ranging from 0 to 100000.
				var item = new AdjustHandle2(new ShapePoint(this.guide6 / 12700d, this.guide4 / 12700d, false), "Adj1", 0d, 100000d, formulaAdjustValue, shape, true);
				item.SetDefaultValue(50000d);
				shape.GetGeometry().GetAdjustHandles().Add(item);
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj2"))
					formulaAdjustValue = this.adj2;
				else
					formulaAdjustValue = 20000;
				// The adj2 handle sits on the left edge at the upper arrowhead base, ranging up to
				// maxAdjust2C.
				var item2 = new AngleAdjustHandle(new ShapePoint(Left / 12700d, this.guide3 / 12700d, false), "Adj2", 0d, maxAdjust2C, formulaAdjustValue, shape, false);
				item2.SetDefaultValue(20000d);
				shape.GetGeometry().GetAdjustHandles().Add(item2);
			}
			else
			{
				shape.GetGeometry().GetAdjustHandles().GetItem(0).GetHandle().GetAnchor().SetPosition(new ShapePoint(this.guide6 / 12700d, this.guide4 / 12700d, false));
				shape.GetGeometry().GetAdjustHandles().GetItem(1).GetHandle().GetAnchor().SetPosition(new ShapePoint(Left / 12700d, this.guide3 / 12700d, false));
			}
			// Clearing the stored values makes any later handle creation use the literal defaults.
			shape.GetGeometry().SetAdjustValues(null);
			PathFigure item3;
			PathSegmentGroup item4;
			PathSegmentGroup[] groups = new PathSegmentGroup[1];
			PathGeometry pathGeometry = new PathGeometry();
			item3 = PathBuilder.CreateFigure();
			item3 = PathBuilder.CreateFigure();
			item4 = new PathSegmentGroup(true, SegmentKind.Filled);
			// The outline traces the upper arrowhead, goes down the shaft's right side, traces the
			// lower arrowhead through its tip at Bottom, then goes back up the shaft's left side;
			// Close finishes the figure.
			PathBuilder.MoveTo(item3, Left, this.guide3, pathGeometry, out item3);
			PathBuilder.LineTo(item3, base.HorizontalCenter, Top);
			PathBuilder.LineTo(item3, Right, this.guide3);
			PathBuilder.LineTo(item3, this.guide7, this.guide3);
			PathBuilder.LineTo(item3, this.guide7, this.guide4);
			PathBuilder.LineTo(item3, Right, this.guide4);
			PathBuilder.LineTo(item3, base.HorizontalCenter, base.Bottom);
			PathBuilder.LineTo(item3, Left, this.guide4);
			PathBuilder.LineTo(item3, this.guide6, this.guide4);
			PathBuilder.LineTo(item3, this.guide6, this.guide3);
			PathBuilder.Close(item3);
			// The single figure is wrapped in one filled group, which replaces the shape's path
			// groups.
			pathGeometry.Figures.Add(item3);
			item4.GetGeometries().Add(pathGeometry);
			groups[0] = item4;
			shape.GetGeometry().SetPathGroups(groups);
		}
	}
}
