/*
 * Builds a filled outline of a box along the bottom of the shape with an arrow rising from it to
 * the top centre, driven by four adjust values. The constructor empties the shape's handle list,
 * sets the four adjust defaults and calls InitializeGeometry. Build refreshes the metrics, derives
 * guide values from the adjusts, creates or repositions four handles, and then writes one path
 * group back to the shape. Handles are created only while the handle list is empty, so later
 * builds just move their anchors.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
	internal class FourAdjustShape : PresetShapeBase
	{
		public FourAdjustShape(Shape e)
		{
			shape = e;
			// Emptying the handle list here is what sends the first Build into its handle-creation
			// branch.
			shape.GetGeometry().GetAdjustHandles().Clear();
			this.adj1 = GeometryMath.Value(25000d);
			this.adj2 = GeometryMath.Value(25000d);
			this.adj3 = GeometryMath.Value(25000d);
			this.adj4 = GeometryMath.Value(64977d);
			base.InitializeGeometry(shape);
		}

		internal override void Build()
		{
			// Metrics must be refreshed first because every guide below reads Width, Height,
			// ShortSide and the edge coordinates.
			base.UpdateMetrics(shape);
			// The upper bound for adj2 scales with the aspect. Example: with Width 200, Height 100
			// and ShortSide 100, it is 100000.
			maxAdjust2B = GeometryMath.MultiplyDivide(50000d, this.Width, ShortSide);
			this.guide1 = GeometryMath.Pin(0d, this.adj2, maxAdjust2B);
			// Doubling the clamped adj2 caps adj1, so the shaft (2*guide10) can never be wider
			// than the arrowhead (2*guide9). Example: 25000 becomes 50000.
			this.guide2 = GeometryMath.MultiplyDivide(this.guide1, 2d, 1d);
			this.guide3 = GeometryMath.Pin(0d, this.adj1, this.guide2);
			// guide4 caps adj3 so that the arrowhead height, ShortSide*guide5/100000, cannot
			// exceed Height. Example: 100000.
			this.guide4 = GeometryMath.MultiplyDivide(100000d, base.Height, ShortSide);
			this.guide5 = GeometryMath.Pin(0d, this.adj3, this.guide4);
			// guide6 restates the arrowhead height as a share of Height, and guide7 is what
			// remains, so pinning adj4 to guide7 keeps arrowhead plus box within the shape.
			// Example: guide6 25000, guide7 75000, guide8 stays 64977.
			this.guide6 = GeometryMath.MultiplyDivide(this.guide5, ShortSide, base.Height);
			this.guide7 = GeometryMath.AddSubtract(100000d, 0d, this.guide6);
			this.guide8 = GeometryMath.Pin(0d, this.adj4, this.guide7);
			// guide9 is the arrowhead's half-width and guide10 the shaft's half-width. Example: 25
			// and 12.5.
			this.guide9 = GeometryMath.MultiplyDivide(ShortSide, this.guide1, 100000d);
			this.guide10 = GeometryMath.MultiplyDivide(ShortSide, this.guide3, 200000d);
			// Outer arrowhead x values are guide11 and guide14, and the shaft sides are guide12
			// and guide13, around HorizontalCenter. Example: with a centre of 100 they are 75,
			// 112.5, 87.5 and 125.
			this.guide11 = GeometryMath.AddSubtract(base.HorizontalCenter, 0d, this.guide9);
			this.guide12 = GeometryMath.AddSubtract(base.HorizontalCenter, 0d, this.guide10);
			this.guide13 = GeometryMath.AddSubtract(base.HorizontalCenter, this.guide10, 0d);
			this.guide14 = GeometryMath.AddSubtract(base.HorizontalCenter, this.guide9, 0d);
			// guide15 is used directly as the y of the arrowhead base, guide16 is the box height
			// and guide17 the box top. Example with Bottom 100: 25, 64.977 and 35.023.
			this.guide15 = GeometryMath.MultiplyDivide(ShortSide, this.guide5, 100000d);
			this.guide16 = GeometryMath.MultiplyDivide(base.Height, this.guide8, 100000d);
			this.guide17 = GeometryMath.AddSubtract(base.Bottom, 0d, this.guide16);
			calloutMidY = GeometryMath.AddDivide(this.guide17, base.Bottom, 2d);
			// Handles are created in a fixed order, and the else branch relies on indices 0 to 3
			// matching that order.
			if (shape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				double formulaAdjustValue;
				// If the stored values hold this key, the handle starts from the adjust field;
				// otherwise it starts from the same default the constructor set.
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj1"))
					formulaAdjustValue = this.adj1;
				else
					formulaAdjustValue = 25000;
				// Coordinates are divided by 12700 for ShapePoint. The adj1 handle sits on the
				// shaft's left side at the arrowhead base and ranges from 0 to guide2.
				var item = new AdjustHandle2(new ShapePoint(this.guide12 / 12700d, this.guide15 / 12700d, false), "Adj1", 0d, this.guide2, formulaAdjustValue, shape, true);
				item.SetDefaultValue(25000d);
				shape.GetGeometry().GetAdjustHandles().Add(item);
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj2"))
					formulaAdjustValue = this.adj2;
				else
					formulaAdjustValue = 25000;
				// The adj2 handle sits at the arrowhead's left tip on the top edge and ranges up
				// to maxAdjust2B.
				var item2 = new AdjustHandle2(new ShapePoint(this.guide11 / 12700d, Top / 12700d, false), "Adj2", 0d, maxAdjust2B, formulaAdjustValue, shape, true);
				item2.SetDefaultValue(25000d);
				shape.GetGeometry().GetAdjustHandles().Add(item2);
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj3"))
					formulaAdjustValue = this.adj3;
				else
					formulaAdjustValue = 25000;
				var item3 = new AngleAdjustHandle(new ShapePoint(Right / 12700d, this.guide15 / 12700d, false), "Adj3", 0d, this.guide4, formulaAdjustValue, shape, false);
				item3.SetDefaultValue(25000d);
				shape.GetGeometry().GetAdjustHandles().Add(item3);
				if (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj4"))
					formulaAdjustValue = this.adj4;
				else
					formulaAdjustValue = 64977;
				// The adj4 handle sits on the left edge at the box top, and its range guide7 is
				// the share left after the arrowhead.
				var item4 = new AngleAdjustHandle(new ShapePoint(Left / 12700d, this.guide17 / 12700d, false), "Adj4", 0d, this.guide7, formulaAdjustValue, shape, true);
				item4.SetDefaultValue(64977d);
				shape.GetGeometry().GetAdjustHandles().Add(item4);
			}
			else
			{
				// Existing handles are only moved to the freshly computed guides, in the same
				// index order as when they were created.
				shape.GetGeometry().GetAdjustHandles().GetItem(0).GetHandle().GetAnchor().SetPosition(new ShapePoint(this.guide12 / 12700d, this.guide15 / 12700d, false));
				shape.GetGeometry().GetAdjustHandles().GetItem(1).GetHandle().GetAnchor().SetPosition(new ShapePoint(this.guide11 / 12700d, Top / 12700d, false));
				shape.GetGeometry().GetAdjustHandles().GetItem(2).GetHandle().GetAnchor().SetPosition(new ShapePoint(Right / 12700d, this.guide15 / 12700d, false));
				shape.GetGeometry().GetAdjustHandles().GetItem(3).GetHandle().GetAnchor().SetPosition(new ShapePoint(Left / 12700d, this.guide17 / 12700d, false));
			}
			// Once cleared, the stored values no longer apply, so any handle list created later
			// starts from the literal defaults.
			shape.GetGeometry().SetAdjustValues(null);
			PathFigure item5;
			PathSegmentGroup item6;
			PathSegmentGroup[] groups = new PathSegmentGroup[1];
			PathGeometry pathGeometry = new PathGeometry();
			item5 = PathBuilder.CreateFigure();
			item5 = PathBuilder.CreateFigure();
			item6 = new PathSegmentGroup(true, SegmentKind.Filled);
			// The outline starts at the box's top-left corner and goes along to the shaft, up to
			// the arrowhead base, out to the tip, to the apex at HorizontalCenter on Top, and back
			// down the mirrored side. It then goes around the box; Close joins Left,Bottom back to
			// the start.
			PathBuilder.MoveTo(item5, Left, this.guide17, pathGeometry, out item5);
			PathBuilder.LineTo(item5, this.guide12, this.guide17);
			PathBuilder.LineTo(item5, this.guide12, this.guide15);
			PathBuilder.LineTo(item5, this.guide11, this.guide15);
			PathBuilder.LineTo(item5, base.HorizontalCenter, Top);
			PathBuilder.LineTo(item5, this.guide14, this.guide15);
			PathBuilder.LineTo(item5, this.guide13, this.guide15);
			PathBuilder.LineTo(item5, this.guide13, this.guide17);
			PathBuilder.LineTo(item5, Right, this.guide17);
			PathBuilder.LineTo(item5, Right, base.Bottom);
			PathBuilder.LineTo(item5, Left, base.Bottom);
			PathBuilder.Close(item5);
			// The single figure goes into one filled segment group, which replaces the shape's
			// path groups.
			pathGeometry.Figures.Add(item5);
			item6.GetGeometries().Add(pathGeometry);
			groups[0] = item6;
			shape.GetGeometry().SetPathGroups(groups);
		}
	}
}
