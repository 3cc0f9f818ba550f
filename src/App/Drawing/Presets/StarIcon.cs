/*
 * Rebuilds a shape's preset geometry as four path groups drawn in a centred square icon box: one
 * closed six-point outline, three open strokes to its right, and the frame rectangle. Draw derives
 * eighth and sixteenth fractions of the box and fills slot 0 with the frame and the outline, and
 * slot 1 with the outline alone under kind Darken. Slot 2 gets the outline run backwards plus the
 * strokes, and slot 3 the frame alone, before SetPaths hands the array to the shape.
 */
using System.Collections;
using System.Collections.Generic;

namespace App.Drawing.Presets
{
	internal partial class StarIcon : PresetShapeBase
	{
		/// <summary>
		/// The Clear goes through a CollectionBase cast, so GetPaths must return such a collection.
		/// After it the shape has no paths until Draw.
		/// </summary>
		public StarIcon(global::NorvoZo.Drawing.Shape shape)
		{
			this.TargetShape = shape;
			((CollectionBase)this.TargetShape.GetPresetGeometry().GetPaths()).Clear();
		}

		internal override void Draw()
		{
			// This call must come before every read of the inherited measurements below.
			base.Initialize(this.TargetShape);
			// The icon box is a square of side ShortSide*3/4, centred on the shape's centre.
			// Example: ShortSide 80 and centre (50,40) give a box from (20,10) to (80,70) and
			// iconSize 60. That yields yOneEighth 17.5, yFiveSixteenths 28.75, yElevenSixteenths
			// 51.25, ySevenEighths 62.5, xFiveSixteenths 38.75, xFiveEighths 57.5 and
			// xThreeQuarters 65.
			this.iconHalfSize = GeometryMath.MulDiv(this.ShortSide, (double)3, (double)8);
			this.iconTop = GeometryMath.AddSub(this.VerticalCenter, (double)0, this.iconHalfSize);
			this.iconBottom = GeometryMath.AddSub(this.VerticalCenter, this.iconHalfSize, (double)0);
			this.iconLeft = GeometryMath.AddSub(this.HorizontalCenter, (double)0, this.iconHalfSize);
			this.iconRight = GeometryMath.AddSub(this.HorizontalCenter, this.iconHalfSize, (double)0);
			this.iconSize = GeometryMath.MulDiv(this.ShortSide, (double)3, (double)4);
			this.oneEighth = GeometryMath.MulDiv(this.iconSize, (double)1, (double)8);
			this.fiveSixteenths = GeometryMath.MulDiv(this.iconSize, (double)5, (double)16);
			this.fiveEighths = GeometryMath.MulDiv(this.iconSize, (double)5, (double)8);
			this.elevenSixteenths = GeometryMath.MulDiv(this.iconSize, (double)11, (double)16);
			this.threeQuarters = GeometryMath.MulDiv(this.iconSize, (double)3, (double)4);
			this.sevenEighths = GeometryMath.MulDiv(this.iconSize, (double)7, (double)8);
			this.yOneEighth = GeometryMath.AddSub(this.iconTop, this.oneEighth, (double)0);
			this.yFiveSixteenths = GeometryMath.AddSub(this.iconTop, this.fiveSixteenths, (double)0);
			this.yElevenSixteenths = GeometryMath.AddSub(this.iconTop, this.elevenSixteenths, (double)0);
			this.ySevenEighths = GeometryMath.AddSub(this.iconTop, this.sevenEighths, (double)0);
			this.xFiveSixteenths = GeometryMath.AddSub(this.iconLeft, this.fiveSixteenths, (double)0);
			this.xFiveEighths = GeometryMath.AddSub(this.iconLeft, this.fiveEighths, (double)0);
			this.xThreeQuarters = GeometryMath.AddSub(this.iconLeft, this.threeQuarters, (double)0);
			PathSegmentGroup[] array = new PathSegmentGroup[4];
			global::System.Windows.Media.PathGeometry pathGeometry = new global::System.Windows.Media.PathGeometry();
			global::System.Windows.Media.PathFigure pathFigure = PathBuilder.CreateFigure();
			PathSegmentGroup segmentGroup = new PathSegmentGroup(false, SegmentKind.Normal);
			// No PathBuilder result is kept, since there are no arcs needing a start point.
			// pathFigure is still replaced by every MoveTo, and only the figure current at
			// Figures.Add is added explicitly.
			PathBuilder.MoveTo(pathFigure, this.Left, this.Top, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.Right, this.Top);
			PathBuilder.LineTo(pathFigure, this.Right, this.Bottom);
			PathBuilder.LineTo(pathFigure, this.Left, this.Bottom);
			PathBuilder.Close(pathFigure);
			// In example numbers, the outline runs from (20,28.75) down to (20,51.25), right to
			// (38.75,51.25), out to (57.5,70) and up the full box height to (57.5,10). It then
			// comes back in to (38.75,28.75) and closes. The part left of xFiveSixteenths is a
			// rectangle, and the rest widens to the whole box height.
			PathBuilder.MoveTo(pathFigure, this.iconLeft, this.yFiveSixteenths, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.iconLeft, this.yElevenSixteenths);
			PathBuilder.LineTo(pathFigure, this.xFiveSixteenths, this.yElevenSixteenths);
			PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.iconBottom);
			PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.iconTop);
			PathBuilder.LineTo(pathFigure, this.xFiveSixteenths, this.yFiveSixteenths);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[0] = segmentGroup;
			pathGeometry = new global::System.Windows.Media.PathGeometry();
			pathFigure = PathBuilder.CreateFigure();
			// Slot 1 repeats the outline with identical calls under kind Darken, without the
			// frame.
			segmentGroup = new PathSegmentGroup(false, SegmentKind.Darken);
			PathBuilder.MoveTo(pathFigure, this.iconLeft, this.yFiveSixteenths, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.iconLeft, this.yElevenSixteenths);
			PathBuilder.LineTo(pathFigure, this.xFiveSixteenths, this.yElevenSixteenths);
			PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.iconBottom);
			PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.iconTop);
			PathBuilder.LineTo(pathFigure, this.xFiveSixteenths, this.yFiveSixteenths);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[1] = segmentGroup;
			pathGeometry = new global::System.Windows.Media.PathGeometry();
			pathFigure = PathBuilder.CreateFigure();
			segmentGroup = new PathSegmentGroup(true, SegmentKind.None);
			// Slot 2 traces the same six points in reverse order, starting from (iconLeft,
			// yFiveSixteenths).
			PathBuilder.MoveTo(pathFigure, this.iconLeft, this.yFiveSixteenths, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.xFiveSixteenths, this.yFiveSixteenths);
			PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.iconTop);
			PathBuilder.LineTo(pathFigure, this.xFiveEighths, this.iconBottom);
			PathBuilder.LineTo(pathFigure, this.xFiveSixteenths, this.yElevenSixteenths);
			PathBuilder.LineTo(pathFigure, this.iconLeft, this.yElevenSixteenths);
			PathBuilder.Close(pathFigure);
			// Three strokes run from xThreeQuarters to iconRight and are never closed. The first
			// rises from yFiveSixteenths to yOneEighth, the second stays level on VerticalCenter,
			// and the third falls from yElevenSixteenths to ySevenEighths. In the example they are
			// (65,28.75)-(80,17.5), (65,40)-(80,40) and (65,51.25)-(80,62.5). Only this group
			// contains them.
			PathBuilder.MoveTo(pathFigure, this.xThreeQuarters, this.yFiveSixteenths, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.iconRight, this.yOneEighth);
			PathBuilder.MoveTo(pathFigure, this.xThreeQuarters, this.VerticalCenter, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.iconRight, this.VerticalCenter);
			PathBuilder.MoveTo(pathFigure, this.xThreeQuarters, this.yElevenSixteenths, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.iconRight, this.ySevenEighths);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[2] = segmentGroup;
			pathGeometry = new global::System.Windows.Media.PathGeometry();
			pathFigure = PathBuilder.CreateFigure();
			// Slot 3 holds only the frame rectangle.
			segmentGroup = new PathSegmentGroup(true, SegmentKind.None);
			PathBuilder.MoveTo(pathFigure, this.Left, this.Top, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.Right, this.Top);
			PathBuilder.LineTo(pathFigure, this.Right, this.Bottom);
			PathBuilder.LineTo(pathFigure, this.Left, this.Bottom);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[3] = segmentGroup;
			this.TargetShape.GetPresetGeometry().SetPaths(array);
		}
	}
}
