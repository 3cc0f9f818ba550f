/*
 * Derives positions from the same fields as the other builders, adding bottom and right beside top
 * and left. It assembles five PathSegmentGroup entries and hands them to the stored shape in one
 * call at the end. The constructor stores the shape and clears a collection reached from it.
 * BuildStrokePaths calls base.ᜀ first, then builds groups 0 to 4 in order, each holding one
 * PathGeometry. No call here takes a previous point, so return values are dropped. Groups 0 and 3
 * visit the same eleven positions; groups 1 and 2 reuse some of them together with positions at
 * xAt7of16 and xAt9of16.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ᜀ;
namespace App.Drawing.Presets
{
	internal class StrokePathBuilder : PresetShapeBase
	{
		/// <summary>
		/// Stores the shape the build method reads and clears the collection reached through
		/// ᜀ().ᜀ(). This clearing happens once per construction, not per build.
		/// </summary>
		public StrokePathBuilder(global::NorvoZo.Drawing.Shape shape)
		{
			__n595c7b38217c1132528da2a7 = shape;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
		}
		
		internal override void BuildStrokePaths()
		{
			// Runs before any field read below, so keep it first.
			base.ᜀ(__n595c7b38217c1132528da2a7);
			double halfExtent = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, 3.0, 8.0);
			double top = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, halfExtent);
			// bottom and right call GeometryMath.ᜁ with halfExtent second and 0.0 third, the
			// reverse of top and left. Each pair differs only by that argument order.
			double bottom = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, halfExtent, 0.0);
			double left = GeometryMath.ᜁ(base.ᜉ, 0.0, halfExtent);
			double right = GeometryMath.ᜁ(base.ᜉ, halfExtent, 0.0);
			double span = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, 3.0, 4.0);
			// Every fNofM is GeometryMath.ᜀ(span, N, M). All of them are used only to form the yAt
			// and xAt positions.
			double f1of16 = GeometryMath.ᜀ(span, 1.0, 16.0);
			double f1of8 = GeometryMath.ᜀ(span, 1.0, 8.0);
			double f3of16 = GeometryMath.ᜀ(span, 3.0, 16.0);
			double f5of16 = GeometryMath.ᜀ(span, 5.0, 16.0);
			double f7of16 = GeometryMath.ᜀ(span, 7.0, 16.0);
			double f9of16 = GeometryMath.ᜀ(span, 9.0, 16.0);
			double f11of16 = GeometryMath.ᜀ(span, 11.0, 16.0);
			double f3of4 = GeometryMath.ᜀ(span, 3.0, 4.0);
			double f13of16 = GeometryMath.ᜀ(span, 13.0, 16.0);
			double f7of8 = GeometryMath.ᜀ(span, 7.0, 8.0);
			// yAt values are offsets from top and xAt values are offsets from left. bottom and
			// right get no fractional offsets of their own.
			double yAt1of16 = GeometryMath.ᜁ(top, f1of16, 0.0);
			double yAt3of16 = GeometryMath.ᜁ(top, f3of16, 0.0);
			double yAt5of16 = GeometryMath.ᜁ(top, f5of16, 0.0);
			double yAt3of4 = GeometryMath.ᜁ(top, f3of4, 0.0);
			double xAt1of8 = GeometryMath.ᜁ(left, f1of8, 0.0);
			double xAt7of16 = GeometryMath.ᜁ(left, f7of16, 0.0);
			double xAt9of16 = GeometryMath.ᜁ(left, f9of16, 0.0);
			double xAt11of16 = GeometryMath.ᜁ(left, f11of16, 0.0);
			double xAt13of16 = GeometryMath.ᜁ(left, f13of16, 0.0);
			double xAt7of8 = GeometryMath.ᜁ(left, f7of8, 0.0);
			PathFigure figure;
			PathSegmentGroup group;
			// Five slots, each filled once in index order.
			PathSegmentGroup[] groups = new PathSegmentGroup[5];
			PathGeometry pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			figure = PathBuilder.ᜀ();
			// Group 0 is open, with SegmentKind 5. It holds the four-call sequence, then an
			// eleven-position figure from (base.ᜉ, top) that pairs __n7e… with left, xAt1of8,
			// xAt7of8 and right, reaches bottom, and ends on the 13/16 and 11/16 steps.
			group = new PathSegmentGroup(closed: false, (SegmentKind)5);
			PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
			PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, base.ᜄ);
			PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, base.ᜄ);
			PathBuilder.ᜀ(figure);
			PathBuilder.ᜀ(figure, base.ᜉ, top, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, left, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, xAt1of8, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, xAt1of8, bottom);
			PathBuilder.ᜀ(figure, xAt7of8, bottom);
			PathBuilder.ᜀ(figure, xAt7of8, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, right, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, xAt13of16, yAt5of16);
			PathBuilder.ᜀ(figure, xAt13of16, yAt1of16);
			PathBuilder.ᜀ(figure, xAt11of16, yAt1of16);
			PathBuilder.ᜀ(figure, xAt11of16, yAt3of16);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[0] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 1 is open, with SegmentKind 1. Its first figure is the four positions that end
			// group 0's figure. Its second runs from (xAt1of8, __n7e…) through bottom, stepping to
			// yAt3of4 between xAt7of16 and xAt9of16.
			group = new PathSegmentGroup(closed: false, (SegmentKind)1);
			PathBuilder.ᜀ(figure, xAt13of16, yAt5of16, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, xAt13of16, yAt1of16);
			PathBuilder.ᜀ(figure, xAt11of16, yAt1of16);
			PathBuilder.ᜀ(figure, xAt11of16, yAt3of16);
			PathBuilder.ᜀ(figure);
			PathBuilder.ᜀ(figure, xAt1of8, __n7e6de8310002e8a3b1672ab1, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, xAt1of8, bottom);
			PathBuilder.ᜀ(figure, xAt7of16, bottom);
			PathBuilder.ᜀ(figure, xAt7of16, yAt3of4);
			PathBuilder.ᜀ(figure, xAt9of16, yAt3of4);
			PathBuilder.ᜀ(figure, xAt9of16, bottom);
			PathBuilder.ᜀ(figure, xAt7of8, bottom);
			PathBuilder.ᜀ(figure, xAt7of8, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[1] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 2 is open, with SegmentKind 0. It has a three-position figure through left and
			// right on __n7e…, and a four-position figure on xAt7of16, xAt9of16, yAt3of4 and
			// bottom.
			group = new PathSegmentGroup(closed: false, (SegmentKind)0);
			PathBuilder.ᜀ(figure, base.ᜉ, top, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, left, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, right, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure);
			PathBuilder.ᜀ(figure, xAt7of16, yAt3of4, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, xAt9of16, yAt3of4);
			PathBuilder.ᜀ(figure, xAt9of16, bottom);
			PathBuilder.ᜀ(figure, xAt7of16, bottom);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[2] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 3 is closed, with SegmentKind 4. After the shared start it visits group 0's
			// positions in reverse order.
			group = new PathSegmentGroup(closed: true, (SegmentKind)4);
			PathBuilder.ᜀ(figure, base.ᜉ, top, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, xAt11of16, yAt3of16);
			PathBuilder.ᜀ(figure, xAt11of16, yAt1of16);
			PathBuilder.ᜀ(figure, xAt13of16, yAt1of16);
			PathBuilder.ᜀ(figure, xAt13of16, yAt5of16);
			PathBuilder.ᜀ(figure, right, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, xAt7of8, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, xAt7of8, bottom);
			PathBuilder.ᜀ(figure, xAt1of8, bottom);
			PathBuilder.ᜀ(figure, xAt1of8, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, left, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure);
			// Three more starts follow, each replacing figure through out. No single-argument call
			// comes after them, and only the figure from the last start reaches Figures.Add
			// directly.
			PathBuilder.ᜀ(figure, xAt11of16, yAt3of16, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, xAt13of16, yAt5of16);
			PathBuilder.ᜀ(figure, xAt7of8, __n7e6de8310002e8a3b1672ab1, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, xAt1of8, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, xAt7of16, bottom, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, xAt7of16, yAt3of4);
			PathBuilder.ᜀ(figure, xAt9of16, yAt3of4);
			PathBuilder.ᜀ(figure, xAt9of16, bottom);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[3] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 4 is group 0's four-call sequence alone, closed, with SegmentKind 4.
			group = new PathSegmentGroup(closed: true, (SegmentKind)4);
			PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry, out figure);
			PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
			PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, base.ᜄ);
			PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, base.ᜄ);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[4] = group;
			// Passes all five groups to the shape in one call once every slot is set.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
		}
	}
}
