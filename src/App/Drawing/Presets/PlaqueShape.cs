/*
 * Builds a twelve-cornered cross whose arms are inset from each side by a share of the short side,
 * set by one adjustment clamped to 0..50000. CalculateBaseGuides runs first. The inset then drives
 * both the outline and the single drag handle, which is created once and only moved on later
 * calls, and the one path group replaces the geometry's groups.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
	internal class PlaqueShape : PresetShapeBase
	{
		private double adjValue;
		private double inset;
		private double insetRight;
		private double insetBottom;
		private double sizeDelta;
		private double innerLeft;
		private double innerRight;
		private double innerTop;
		private double innerBottom;

		public PlaqueShape(NorvoZo.Drawing.Shape shape)
		{
			ownerShape = shape;

			ownerShape.GetPresetGeometry().GetAdjustments().Clear();

			this.adj = GeometryMath.Value(25000);

			base.ApplyAdjustValues(ownerShape);
		}

		internal override void BuildGeometry()
		{
			base.CalculateBaseGuides(ownerShape);

			adjValue = GeometryMath.Pin(0, this.adj, 50000);
			// Example: 200 × 100 with adj 25000 gives inset 100 × 25000 / 100000 = 25, insetRight
			// 175 and insetBottom 75.
			this.inset = GeometryMath.MultiplyDivide(shortSide, adjValue, 100000);

			this.insetRight = GeometryMath.AddSubtract(right, 0, this.inset);
			this.insetBottom = GeometryMath.AddSubtract(bottom, 0, this.inset);
			// sizeDelta is width minus height. When it is positive, the inner box spans left to
			// right and inset to insetBottom; otherwise its sides come from inset and insetRight
			// and its top and bottom from the bounds. In the 200 × 100 example it is 100.
			this.sizeDelta = GeometryMath.AddSubtract(this.width, 0, height);
			this.innerLeft = GeometryMath.IfElse(this.sizeDelta, left, this.inset);
			this.innerRight = GeometryMath.IfElse(this.sizeDelta, right, this.insetRight);
			this.innerTop = GeometryMath.IfElse(this.sizeDelta, this.inset, top);
			this.innerBottom = GeometryMath.IfElse(this.sizeDelta, this.insetBottom, bottom);

			if (ownerShape.GetPresetGeometry().GetAdjustments().Count == 0)
			{
				// The start value is the loaded adj when that key exists, otherwise 25000. The
				// marker sits at (inset, top) in points.
				var oldValue = (ownerShape.GetPresetGeometry().GetAdjustValues() != null && ownerShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj")) ? this.adj : 25000;
				ShapeAdjustment adjustmentValue = new AdjustHandle2(new ShapePoint(this.inset / 12700f, top / 12700f), "Adj", 0, 50000, oldValue, ownerShape);
				adjustmentValue.SetDefaultValue(25000);

				ownerShape.GetPresetGeometry().GetAdjustments().Add(adjustmentValue);
			}
			else
			{
				ownerShape.GetPresetGeometry().GetAdjustments().GetAt(0).GetHandle().GetMarker().SetLocation(new ShapePoint(this.inset / 12700f, top / 12700f));
			}

			ownerShape.GetPresetGeometry().SetHandleData(null);

			System.Windows.Media.PathFigure pathFigure;
			PathSegmentGroup arc;
			PathSegmentGroup[] arcs = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();

			pathFigure = PathBuilder.CreateFigure();

			pathFigure = PathBuilder.CreateFigure();

			arc = new PathSegmentGroup(true, SegmentKind.Path);

			// Traces from the top of the left arm round the top, right, bottom and left arms.
			// inset doubles as an x and a y coordinate, which takes left and top as 0.
			PathBuilder.MoveTo(pathFigure, left, this.inset, path, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.inset, this.inset);
			PathBuilder.LineTo(pathFigure, this.inset, top);
			PathBuilder.LineTo(pathFigure, this.insetRight, top);
			PathBuilder.LineTo(pathFigure, this.insetRight, this.inset);
			PathBuilder.LineTo(pathFigure, right, this.inset);
			PathBuilder.LineTo(pathFigure, right, this.insetBottom);
			PathBuilder.LineTo(pathFigure, this.insetRight, this.insetBottom);
			PathBuilder.LineTo(pathFigure, this.insetRight, bottom);
			PathBuilder.LineTo(pathFigure, this.inset, bottom);
			PathBuilder.LineTo(pathFigure, this.inset, this.insetBottom);
			PathBuilder.LineTo(pathFigure, left, this.insetBottom);
			PathBuilder.Close(pathFigure);

			path.Figures.Add(pathFigure);
			arc.GetGeometries().Add(path);
			arcs[0] = arc;

			path = new PathGeometry();

			ownerShape.GetPresetGeometry().SetPathGroups(arcs);
		}
	}
}
