/*
 * Rewrites a shape's preset geometry as four path groups built around one 19-corner closed polygon
 * inside a centred square icon box. Draw turns fixed numerators over 21600 into fractions of the
 * box size and offsets them from the box's left and top edges. It then fills slot 0 with the frame
 * rectangle and the polygon, slot 1 with the polygon alone under kind Darken, slot 2 with the
 * polygon walked in reverse, and slot 3 with the frame alone. The constructor binds the shape and
 * clears its old paths, and SetPaths at the end installs the new ones.
 */
using System.Collections;
using System.Collections.Generic;

namespace App.Drawing.Presets
{
	internal partial class SunIcon : PresetShapeBase
	{
		/// <summary>
		/// The Clear goes through a CollectionBase cast, which throws InvalidCastException if
		/// GetPaths returns any other type.
		/// </summary>
		public SunIcon(global::NorvoZo.Drawing.Shape shape)
		{
			this.TargetShape = shape;
			((CollectionBase)this.TargetShape.GetPresetGeometry().GetPaths()).Clear();
		}

		internal override void Draw()
		{
			// Left, Top, Right, Bottom, ShortSide and the centre values read later are inherited,
			// and this call is the one given the shape, so it runs first.
			base.Initialize(this.TargetShape);
			// The icon box is a square of side iconSize = ShortSide*3/4, centred on the shape's
			// centre, and iconHalfSize is half of that side.
			this.iconHalfSize = GeometryMath.MulDiv(this.ShortSide, (double)3, (double)8);
			this.iconTop = GeometryMath.AddSub(this.VerticalCenter, (double)0, this.iconHalfSize);
			this.iconBottom = GeometryMath.AddSub(this.VerticalCenter, this.iconHalfSize, (double)0);
			this.iconLeft = GeometryMath.AddSub(this.HorizontalCenter, (double)0, this.iconHalfSize);
			this.iconRight = GeometryMath.AddSub(this.HorizontalCenter, this.iconHalfSize, (double)0);
			this.iconSize = GeometryMath.MulDiv(this.ShortSide, (double)3, (double)4);
			// Every offset is iconSize times a numerator over 21600, so each offset equals its
			// numerator when iconSize is 21600 (ShortSide 28800): offsetX1 1455, offsetX8 20595,
			// offsetY9 15592. At ShortSide 80, iconSize is 60 and offsetX1 is 60*1455/21600, about
			// 4.04. All numerators are below 21600, so every offset lies inside the box.
			this.offsetX1 = GeometryMath.MulDiv(this.iconSize, (double)1455, (double)21600);
			this.offsetX2 = GeometryMath.MulDiv(this.iconSize, (double)1905, (double)21600);
			this.offsetX3 = GeometryMath.MulDiv(this.iconSize, (double)2325, (double)21600);
			this.offsetX4 = GeometryMath.MulDiv(this.iconSize, (double)16155, (double)21600);
			this.offsetX5 = GeometryMath.MulDiv(this.iconSize, (double)17010, (double)21600);
			this.offsetX6 = GeometryMath.MulDiv(this.iconSize, (double)19335, (double)21600);
			this.offsetX7 = GeometryMath.MulDiv(this.iconSize, (double)19725, (double)21600);
			this.offsetX8 = GeometryMath.MulDiv(this.iconSize, (double)20595, (double)21600);
			this.offsetY1 = GeometryMath.MulDiv(this.iconSize, (double)5280, (double)21600);
			this.offsetY2 = GeometryMath.MulDiv(this.iconSize, (double)5730, (double)21600);
			this.offsetY3 = GeometryMath.MulDiv(this.iconSize, (double)6630, (double)21600);
			this.offsetY4 = GeometryMath.MulDiv(this.iconSize, (double)7492, (double)21600);
			this.offsetY5 = GeometryMath.MulDiv(this.iconSize, (double)9067, (double)21600);
			this.offsetY6 = GeometryMath.MulDiv(this.iconSize, (double)9555, (double)21600);
			this.offsetY7 = GeometryMath.MulDiv(this.iconSize, (double)13342, (double)21600);
			this.offsetY8 = GeometryMath.MulDiv(this.iconSize, (double)14580, (double)21600);
			this.offsetY9 = GeometryMath.MulDiv(this.iconSize, (double)15592, (double)21600);
			// Offsets become coordinates by adding iconLeft for X and iconTop for Y. The X values
			// rise steadily from pointX1 to pointX8 and the Y values from pointY1 to pointY9. The
			// Y values span only 5280 to 15592 of 21600, so the polygon fills a horizontal band
			// through the middle of the box.
			this.pointX1 = GeometryMath.AddSub(this.iconLeft, this.offsetX1, (double)0);
			this.pointX2 = GeometryMath.AddSub(this.iconLeft, this.offsetX2, (double)0);
			this.pointX3 = GeometryMath.AddSub(this.iconLeft, this.offsetX3, (double)0);
			this.pointX4 = GeometryMath.AddSub(this.iconLeft, this.offsetX4, (double)0);
			this.pointX5 = GeometryMath.AddSub(this.iconLeft, this.offsetX5, (double)0);
			this.pointX6 = GeometryMath.AddSub(this.iconLeft, this.offsetX6, (double)0);
			this.pointX7 = GeometryMath.AddSub(this.iconLeft, this.offsetX7, (double)0);
			this.pointX8 = GeometryMath.AddSub(this.iconLeft, this.offsetX8, (double)0);
			this.pointY1 = GeometryMath.AddSub(this.iconTop, this.offsetY1, (double)0);
			this.pointY2 = GeometryMath.AddSub(this.iconTop, this.offsetY2, (double)0);
			this.pointY3 = GeometryMath.AddSub(this.iconTop, this.offsetY3, (double)0);
			this.pointY4 = GeometryMath.AddSub(this.iconTop, this.offsetY4, (double)0);
			this.pointY5 = GeometryMath.AddSub(this.iconTop, this.offsetY5, (double)0);
			this.pointY6 = GeometryMath.AddSub(this.iconTop, this.offsetY6, (double)0);
			this.pointY7 = GeometryMath.AddSub(this.iconTop, this.offsetY7, (double)0);
			this.pointY8 = GeometryMath.AddSub(this.iconTop, this.offsetY8, (double)0);
			this.pointY9 = GeometryMath.AddSub(this.iconTop, this.offsetY9, (double)0);
			this.pointY10 = GeometryMath.AddSub(this.iconTop, this.pointX1, (double)0);
			PathSegmentGroup[] array = new PathSegmentGroup[4];
			global::System.Windows.Media.PathGeometry pathGeometry = new global::System.Windows.Media.PathGeometry();
			global::System.Windows.Media.PathFigure pathFigure = PathBuilder.CreateFigure();
			PathSegmentGroup segmentGroup = new PathSegmentGroup(false, SegmentKind.Normal);
			PathBuilder.MoveTo(pathFigure, this.Left, this.Top, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.Right, this.Top);
			PathBuilder.LineTo(pathFigure, this.Right, this.Bottom);
			PathBuilder.LineTo(pathFigure, this.Left, this.Bottom);
			PathBuilder.Close(pathFigure);
			// In box units (iconSize 21600, origin at iconLeft, iconTop), the polygon goes down
			// the left edge from (0,5280) to (0,9555), in through (1455,9555), (1905,9067) and
			// (2325,9067), down to (2325,15592), and across to (17010,15592). It goes up to
			// (17010,13342), out through (19335,13342) and (20595,14580) to the right edge, and up
			// that edge to 6630. It returns through (20595,6630), (19725,7492), (17010,7492),
			// (17010,6630), (16155,5730), (1905,5730) and (1455,5280), then closes.
			PathBuilder.MoveTo(pathFigure, this.iconLeft, this.pointY1, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.iconLeft, this.pointY6);
			PathBuilder.LineTo(pathFigure, this.pointX1, this.pointY6);
			PathBuilder.LineTo(pathFigure, this.pointX2, this.pointY5);
			PathBuilder.LineTo(pathFigure, this.pointX3, this.pointY5);
			PathBuilder.LineTo(pathFigure, this.pointX3, this.pointY9);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY9);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY7);
			PathBuilder.LineTo(pathFigure, this.pointX6, this.pointY7);
			PathBuilder.LineTo(pathFigure, this.pointX8, this.pointY8);
			PathBuilder.LineTo(pathFigure, this.iconRight, this.pointY8);
			PathBuilder.LineTo(pathFigure, this.iconRight, this.pointY3);
			PathBuilder.LineTo(pathFigure, this.pointX8, this.pointY3);
			PathBuilder.LineTo(pathFigure, this.pointX7, this.pointY4);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY4);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY3);
			PathBuilder.LineTo(pathFigure, this.pointX4, this.pointY2);
			PathBuilder.LineTo(pathFigure, this.pointX2, this.pointY2);
			PathBuilder.LineTo(pathFigure, this.pointX1, this.pointY1);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[0] = segmentGroup;
			pathGeometry = new global::System.Windows.Media.PathGeometry();
			pathFigure = PathBuilder.CreateFigure();
			// Slot 1 repeats the polygon with the same calls in the same order, under kind Darken
			// and without the frame, so the two copies must be kept identical by hand.
			segmentGroup = new PathSegmentGroup(false, SegmentKind.Darken);
			PathBuilder.MoveTo(pathFigure, this.iconLeft, this.pointY1, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.iconLeft, this.pointY6);
			PathBuilder.LineTo(pathFigure, this.pointX1, this.pointY6);
			PathBuilder.LineTo(pathFigure, this.pointX2, this.pointY5);
			PathBuilder.LineTo(pathFigure, this.pointX3, this.pointY5);
			PathBuilder.LineTo(pathFigure, this.pointX3, this.pointY9);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY9);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY7);
			PathBuilder.LineTo(pathFigure, this.pointX6, this.pointY7);
			PathBuilder.LineTo(pathFigure, this.pointX8, this.pointY8);
			PathBuilder.LineTo(pathFigure, this.iconRight, this.pointY8);
			PathBuilder.LineTo(pathFigure, this.iconRight, this.pointY3);
			PathBuilder.LineTo(pathFigure, this.pointX8, this.pointY3);
			PathBuilder.LineTo(pathFigure, this.pointX7, this.pointY4);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY4);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY3);
			PathBuilder.LineTo(pathFigure, this.pointX4, this.pointY2);
			PathBuilder.LineTo(pathFigure, this.pointX2, this.pointY2);
			PathBuilder.LineTo(pathFigure, this.pointX1, this.pointY1);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[1] = segmentGroup;
			pathGeometry = new global::System.Windows.Media.PathGeometry();
			pathFigure = PathBuilder.CreateFigure();
			segmentGroup = new PathSegmentGroup(true, SegmentKind.None);
			// Slot 2 visits the same 19 corners in exactly the reverse order from the same first
			// corner (iconLeft, pointY1), so it winds the opposite way to slots 0 and 1.
			PathBuilder.MoveTo(pathFigure, this.iconLeft, this.pointY1, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.pointX1, this.pointY1);
			PathBuilder.LineTo(pathFigure, this.pointX2, this.pointY2);
			PathBuilder.LineTo(pathFigure, this.pointX4, this.pointY2);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY3);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY4);
			PathBuilder.LineTo(pathFigure, this.pointX7, this.pointY4);
			PathBuilder.LineTo(pathFigure, this.pointX8, this.pointY3);
			PathBuilder.LineTo(pathFigure, this.iconRight, this.pointY3);
			PathBuilder.LineTo(pathFigure, this.iconRight, this.pointY8);
			PathBuilder.LineTo(pathFigure, this.pointX8, this.pointY8);
			PathBuilder.LineTo(pathFigure, this.pointX6, this.pointY7);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY7);
			PathBuilder.LineTo(pathFigure, this.pointX5, this.pointY9);
			PathBuilder.LineTo(pathFigure, this.pointX3, this.pointY9);
			PathBuilder.LineTo(pathFigure, this.pointX3, this.pointY5);
			PathBuilder.LineTo(pathFigure, this.pointX2, this.pointY5);
			PathBuilder.LineTo(pathFigure, this.pointX1, this.pointY6);
			PathBuilder.LineTo(pathFigure, this.iconLeft, this.pointY6);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[2] = segmentGroup;
			pathGeometry = new global::System.Windows.Media.PathGeometry();
			pathFigure = PathBuilder.CreateFigure();
			segmentGroup = new PathSegmentGroup(true, SegmentKind.None);
			// Slot 3 is the frame rectangle alone, with the same corners as the first figure of
			// slot 0.
			PathBuilder.MoveTo(pathFigure, this.Left, this.Top, pathGeometry, out pathFigure);
			PathBuilder.LineTo(pathFigure, this.Right, this.Top);
			PathBuilder.LineTo(pathFigure, this.Right, this.Bottom);
			PathBuilder.LineTo(pathFigure, this.Left, this.Bottom);
			PathBuilder.Close(pathFigure);
			pathGeometry.Figures.Add(pathFigure);
			((List<object>)segmentGroup.GetGeometries()).Add(pathGeometry);
			array[3] = segmentGroup;
			// All four slots are handed to the preset geometry in this one call.
			this.TargetShape.GetPresetGeometry().SetPaths(array);
		}
	}
}
