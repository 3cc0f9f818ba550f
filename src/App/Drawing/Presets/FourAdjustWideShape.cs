/*
 * Builds a filled outline of a vertically centred box with an arrow rising from its top and
 * another falling from its bottom, both at the horizontal centre, driven by four adjust values.
 * The constructor empties the handle list, sets the defaults and calls InitializeGeometry. Build
 * refreshes metrics, derives guides, creates four handles on the first run or just repositions
 * them afterwards, clears the stored adjust values and writes one path group back to the shape.
 * Both arrowheads share the same width and height guides, so the figure is mirrored top to bottom.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
	internal class FourAdjustWideShape : PresetShapeBase
	{
		public FourAdjustWideShape(Shape e)
		{
			shape = e;
			// Emptying the handle list makes the first Build create the handles instead of
			// repositioning them.
			shape.GetGeometry().GetAdjustHandles().Clear();
			this.adj1 = GeometryMath.Value(25000d);
			this.adj2 = GeometryMath.Value(25000d);
			this.adj3 = GeometryMath.Value(12500d);
			this.adj4 = GeometryMath.Value(48123d);
			base.InitializeGeometry(shape);
		}

		internal override void Build()
		{
			// Every guide below reads the metrics refreshed here, so this call must come first.
			base.UpdateMetrics(shape);
			// This is the adj2 ceiling, the arrowhead width relative to ShortSide. Example: Width
			// 200, Height 100, ShortSide 100 gives 100000.
			maxAdjust2D = GeometryMath.MultiplyDivide(50000d, this.Width, ShortSide);
			this.guide1 = GeometryMath.Pin(0d, this.adj2, maxAdjust2D);
			// Doubling the clamped adj2 bounds adj1, so the shaft is never wider than the
			// arrowheads.
			this.guide2 = GeometryMath.MultiplyDivide(this.guide1, 2d, 1d);
			this.guide3 = GeometryMath.Pin(0d, this.adj1, this.guide2);
			// Each arrowhead may take at most half the Height, so this cap is
			// 50000*Height/ShortSide. Example: 50000.
			this.guide4 = GeometryMath.MultiplyDivide(50000d, base.Height, ShortSide);
			this.guide5 = GeometryMath.Pin(0d, this.adj3, this.guide4);
			// Dividing by HalfHeight expresses both arrowheads together as a share of Height, and
			// guide7 leaves the rest for the box. Example: guide5 12500 gives guide6 25000 and
			// guide7 75000, so adj4 48123 is kept.
			this.guide6 = GeometryMath.MultiplyDivide(this.guide5, ShortSide, base.HalfHeight);
			this.guide7 = GeometryMath.AddSubtract(100000d, 0d, this.guide6);
			this.guide8 = GeometryMath.Pin(0d, this.adj4, this.guide7);
			// guide9 and guide10 are the arrowhead and shaft half-widths. Example: 25 and 12.5,
			// giving x values 75, 87.5, 112.5 and 125 around a centre of 100.
			this.guide9 = GeometryMath.MultiplyDivide(ShortSide, this.guide1, 100000d);
			this.guide10 = GeometryMath.MultiplyDivide(ShortSide, this.guide3, 200000d);
			this.guide11 = GeometryMath.AddSubtract(base.HorizontalCenter, 0d, this.guide9);
			this.guide12 = GeometryMath.AddSubtract(base.HorizontalCenter, 0d, this.guide10);
			this.guide13 = GeometryMath.AddSubtract(base.HorizontalCenter, this.guide10, 0d);
			this.guide14 = GeometryMath.AddSubtract(base.HorizontalCenter, this.guide9, 0d);
			// guide15 is used directly as the upper arrowhead base y, and guide16 mirrors it up
			// from Bottom. Example: 12.5 and 87.5.
			this.guide15 = GeometryMath.MultiplyDivide(ShortSide, this.guide5, 100000d);
			this.guide16 = GeometryMath.AddSubtract(base.Bottom, 0d, this.guide15);
			// Half the box height is split evenly around VerticalCenter. Example: 24.06, so the
			// box spans 25.94 to 74.06 with a centre of 50.
			this.guide17 = GeometryMath.MultiplyDivide(base.Height, this.guide8, 200000d);
			calloutTopY = GeometryMath.AddSubtract(VerticalCenter, 0d, this.guide17);
			calloutBottomY = GeometryMath.AddSubtract(VerticalCenter, this.guide17, 0d);
			// Handles are added in a fixed order that the else branch reads back by index 0 to 3.
			if (shape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				double formulaAdjustValue;
				// A stored value for the key seeds the handle from the adjust field; otherwise it
				// uses the constructor's default.
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj1"))
					formulaAdjustValue = this.adj1;
				else
					formulaAdjustValue = 25000;
				// Positions are divided by 12700 for ShapePoint. The adj1 handle sits on the
				// shaft's left side at the upper arrowhead base.
				var item = new AdjustHandle2(new ShapePoint(this.guide12 / 12700d, this.guide15 / 12700d, false), "Adj1", 0d, this.guide2, formulaAdjustValue, shape, true);
				item.SetDefaultValue(25000d);
				shape.GetGeometry().GetAdjustHandles().Add(item);
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj2"))
					formulaAdjustValue = this.adj2;
				else
					formulaAdjustValue = 25000;
				var item2 = new AdjustHandle2(new ShapePoint(this.guide11 / 12700d, Top / 12700d, false), "Adj2", 0d, maxAdjust2D, formulaAdjustValue, shape, true);
				item2.SetDefaultValue(25000d);
				shape.GetGeometry().GetAdjustHandles().Add(item2);
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj3"))
					formulaAdjustValue = this.adj3;
				else
					formulaAdjustValue = 12500;
				// The adj3 handle sits on the right edge at the upper arrowhead base, limited to
				// guide4.
				var item3 = new AngleAdjustHandle(new ShapePoint(Right / 12700d, this.guide15 / 12700d, false), "Adj3", 0d, this.guide4, formulaAdjustValue, shape, false);
				item3.SetDefaultValue(12500d);
				shape.GetGeometry().GetAdjustHandles().Add(item3);
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj4"))
					formulaAdjustValue = this.adj4;
				else
					formulaAdjustValue = 48123;
				// The adj4 handle sits on the left edge at the box top, limited to guide7.
				var item4 = new AngleAdjustHandle(new ShapePoint(Left / 12700d, calloutTopY / 12700d, false), "Adj4", 0d, this.guide7, formulaAdjustValue, shape, true);
				item4.SetDefaultValue(48123d);
				shape.GetGeometry().GetAdjustHandles().Add(item4);
			}
			else
			{
				// Only the anchors move, in the same order the handles were created.
				shape.GetGeometry().GetAdjustHandles().GetItem(0).GetHandle().GetAnchor().SetPosition(new ShapePoint(this.guide12 / 12700d, this.guide15 / 12700d, false));
				shape.GetGeometry().GetAdjustHandles().GetItem(1).GetHandle().GetAnchor().SetPosition(new ShapePoint(this.guide11 / 12700d, Top / 12700d, false));
				shape.GetGeometry().GetAdjustHandles().GetItem(2).GetHandle().GetAnchor().SetPosition(new ShapePoint(Right / 12700d, this.guide15 / 12700d, false));
				shape.GetGeometry().GetAdjustHandles().GetItem(3).GetHandle().GetAnchor().SetPosition(new ShapePoint(Left / 12700d, calloutTopY / 12700d, false));
			}
			// Clearing the stored values makes any later handle creation fall back to the literal
			// defaults.
			shape.GetGeometry().SetAdjustValues(null);
			PathFigure item5;
			PathSegmentGroup item6;
			PathSegmentGroup[] groups = new PathSegmentGroup[1];
			PathGeometry pathGeometry = new PathGeometry();
			item5 = PathBuilder.CreateFigure();
			item5 = PathBuilder.CreateFigure();
			item6 = new PathSegmentGroup(true, SegmentKind.Filled);
			// The outline runs across the box top, up the shaft and around the upper arrowhead,
			// down the right side of the box, then around the lower arrowhead to Bottom. It comes
			// back up the shaft to the box's left bottom corner; Close returns to the start.
			PathBuilder.MoveTo(item5, Left, calloutTopY, pathGeometry, out item5);
			PathBuilder.LineTo(item5, this.guide12, calloutTopY);
			PathBuilder.LineTo(item5, this.guide12, this.guide15);
			PathBuilder.LineTo(item5, this.guide11, this.guide15);
			PathBuilder.LineTo(item5, base.HorizontalCenter, Top);
			PathBuilder.LineTo(item5, this.guide14, this.guide15);
			PathBuilder.LineTo(item5, this.guide13, this.guide15);
			PathBuilder.LineTo(item5, this.guide13, calloutTopY);
			PathBuilder.LineTo(item5, Right, calloutTopY);
			PathBuilder.LineTo(item5, Right, calloutBottomY);
			PathBuilder.LineTo(item5, this.guide13, calloutBottomY);
			PathBuilder.LineTo(item5, this.guide13, this.guide16);
			PathBuilder.LineTo(item5, this.guide14, this.guide16);
			PathBuilder.LineTo(item5, base.HorizontalCenter, base.Bottom);
			PathBuilder.LineTo(item5, this.guide11, this.guide16);
			PathBuilder.LineTo(item5, this.guide12, this.guide16);
			PathBuilder.LineTo(item5, this.guide12, calloutBottomY);
			PathBuilder.LineTo(item5, Left, calloutBottomY);
			PathBuilder.Close(item5);
			// The one figure goes into a single filled group that replaces the shape's path
			// groups.
			pathGeometry.Figures.Add(item5);
			item6.GetGeometries().Add(pathGeometry);
			groups[0] = item6;
			shape.GetGeometry().SetPathGroups(groups);
		}
	}
}
