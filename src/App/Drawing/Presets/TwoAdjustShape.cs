/*
 * Builds a filled outline of an arrow pointing up from the bottom edge to the top centre, driven
 * by two adjust values. The constructor empties the handle list, sets the defaults and calls
 * InitializeGeometry. Build derives guides, creates two handles on the first run or repositions
 * them later, clears the stored adjust values and sets one filled path group on the shape.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
	internal class TwoAdjustShape : PresetShapeBase
	{
		public TwoAdjustShape(Shape e)
		{
			shape = e;
			shape.GetGeometry().GetAdjustHandles().Clear();
			this.adj1 = GeometryMath.Value(50000d);
			this.adj2 = GeometryMath.Value(50000d);
			base.InitializeGeometry(shape);
		}

		internal override void Build()
		{
			base.UpdateMetrics(shape);
			// The arrowhead may take the whole Height, so adj2's ceiling is
			// 100000*Height/ShortSide. Example: Width 100, Height 200, ShortSide 100 gives 200000.
			maxAdjust2A = GeometryMath.MultiplyDivide(100000d, base.Height, ShortSide);
			// adj1 is the shaft width as a share of Width, clamped to 0 to 100000.
			this.guide1 = GeometryMath.Pin(0d, this.adj1, 100000d);
			this.guide2 = GeometryMath.Pin(0d, this.adj2, maxAdjust2A);
			// The arrowhead height, added to Top, gives the base line guide4. Example: adj2 50000
			// gives 50, so the base is at Top+50.
			this.guide3 = GeometryMath.MultiplyDivide(ShortSide, this.guide2, 100000d);
			this.guide4 = GeometryMath.AddSubtract(Top, this.guide3, 0d);
			// The shaft half-width gives sides guide6 and guide7 around HorizontalCenter. Example:
			// 25, giving 25 and 75 with a centre of 50.
			this.guide5 = GeometryMath.MultiplyDivide(this.Width, this.guide1, 200000d);
			this.guide6 = GeometryMath.AddSubtract(base.HorizontalCenter, 0d, this.guide5);
			this.guide7 = GeometryMath.AddSubtract(base.HorizontalCenter, this.guide5, 0d);
			this.guide8 = GeometryMath.MultiplyDivide(this.guide6, this.guide3, this.HalfWidth);
			this.guide9 = GeometryMath.AddSubtract(this.guide4, 0d, this.guide8);
			// Handles are created in a fixed order that the else branch reads back by index.
			if (shape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				double formulaAdjustValue;
				// A stored value for the key seeds the handle from the adjust field; otherwise it
				// uses the constructor's default of 50000.
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj1"))
					formulaAdjustValue = this.adj1;
				else
					formulaAdjustValue = 50000;
				// Positions are divided by 12700 for ShapePoint. The adj1 handle sits at the
				// shaft's left foot on Bottom, ranging from 0 to 100000.
				var item = new AdjustHandle2(new ShapePoint(this.guide6 / 12700d, base.Bottom / 12700d, false), "Adj1", 0d, 100000d, formulaAdjustValue, shape, true);
				item.SetDefaultValue(50000d);
				shape.GetGeometry().GetAdjustHandles().Add(item);
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj2"))
					formulaAdjustValue = this.adj2;
				else
					formulaAdjustValue = 50000;
				// The adj2 handle sits on the left edge at the arrowhead base, ranging up to
				// maxAdjust2A.
				var item2 = new AngleAdjustHandle(new ShapePoint(Left / 12700d, this.guide4 / 12700d, false), "Adj2", 0d, maxAdjust2A, formulaAdjustValue, shape, false);
				item2.SetDefaultValue(50000d);
				shape.GetGeometry().GetAdjustHandles().Add(item2);
			}
			else
			{
				shape.GetGeometry().GetAdjustHandles().GetItem(0).GetHandle().GetAnchor().SetPosition(new ShapePoint(this.guide6 / 12700d, base.Bottom / 12700d, false));
				shape.GetGeometry().GetAdjustHandles().GetItem(1).GetHandle().GetAnchor().SetPosition(new ShapePoint(Left / 12700d, this.guide4 / 12700d, false));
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
			// The outline goes from the arrowhead's left corner to the apex at HorizontalCenter on
			// Top, to the right corner, and then down and across the shaft; Close returns to the
			// start.
			PathBuilder.MoveTo(item3, Left, this.guide4, pathGeometry, out item3);
			PathBuilder.LineTo(item3, base.HorizontalCenter, Top);
			PathBuilder.LineTo(item3, Right, this.guide4);
			PathBuilder.LineTo(item3, this.guide7, this.guide4);
			PathBuilder.LineTo(item3, this.guide7, base.Bottom);
			PathBuilder.LineTo(item3, this.guide6, base.Bottom);
			PathBuilder.LineTo(item3, this.guide6, this.guide4);
			PathBuilder.Close(item3);
			// The figure goes into one filled group, which replaces the shape's path groups.
			pathGeometry.Figures.Add(item3);
			item4.GetGeometries().Add(pathGeometry);
			groups[0] = item4;
			shape.GetGeometry().SetPathGroups(groups);
		}
	}
}
