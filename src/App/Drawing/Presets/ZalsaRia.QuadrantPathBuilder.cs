/*
 * Builds four PathSegmentGroup entries for the stored shape and hands them over together at the
 * end. The constructor stores the shape and clears a collection reached from it.
 * BuildQuadrantPaths calls base.ᜀ before reading any field, then derives positions from __n8e…,
 * __n7e… and base.ᜉ through fractions of span with denominators of 7, 14 and 28. Groups 0, 1 and 2
 * share one run of chained six-argument calls. The four-call sequence over the __ndaa…/__n6235…
 * fields opens group 0 and forms group 3 on its own.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ᜀ;
namespace App.Drawing.Presets
{
	internal class QuadrantPathBuilder : PresetShapeBase
	{
		/// <summary>
		/// The stored shape is what the build method passes to base.ᜀ and gives the groups to.
		/// Clearing happens only at construction.
		/// </summary>
		public QuadrantPathBuilder(global::NorvoZo.Drawing.Shape shape)
		{
			__n595c7b38217c1132528da2a7 = shape;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
		}
		
		internal override void BuildQuadrantPaths()
		{
			// Must come before the field reads below.
			base.ᜀ(__n595c7b38217c1132528da2a7);
			double halfExtent = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, 3.0, 8.0);
			double top = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, halfExtent);
			double left = GeometryMath.ᜁ(base.ᜉ, 0.0, halfExtent);
			double span = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, 3.0, 4.0);
			// Every fNofM is GeometryMath.ᜀ(span, N, M). f1of7, f3of14, f1of14, f3of28 and f2of7
			// also go straight into the six-argument calls as their first two arguments.
			double f1of7 = GeometryMath.ᜀ(span, 1.0, 7.0);
			double f3of14 = GeometryMath.ᜀ(span, 3.0, 14.0);
			double f2of7 = GeometryMath.ᜀ(span, 2.0, 7.0);
			double f3of7 = GeometryMath.ᜀ(span, 3.0, 7.0);
			double f4of7 = GeometryMath.ᜀ(span, 4.0, 7.0);
			double f17of28 = GeometryMath.ᜀ(span, 17.0, 28.0);
			double f21of28 = GeometryMath.ᜀ(span, 21.0, 28.0);
			double f11of14 = GeometryMath.ᜀ(span, 11.0, 14.0);
			// Only f2of7, f17of28, f21of28 and f11of14 become positions from top, and only f3of14,
			// f3of7 and f4of7 become positions from left.
			double yAt2of7 = GeometryMath.ᜁ(top, f2of7, 0.0);
			double yAt17of28 = GeometryMath.ᜁ(top, f17of28, 0.0);
			double yAt21of28 = GeometryMath.ᜁ(top, f21of28, 0.0);
			double yAt11of14 = GeometryMath.ᜁ(top, f11of14, 0.0);
			double xAt3of14 = GeometryMath.ᜁ(left, f3of14, 0.0);
			double xAt3of7 = GeometryMath.ᜁ(left, f3of7, 0.0);
			double xAt4of7 = GeometryMath.ᜁ(left, f4of7, 0.0);
			double f1of14 = GeometryMath.ᜀ(span, 1.0, 14.0);
			double f3of28 = GeometryMath.ᜀ(span, 3.0, 28.0);
			ShapePoint point;
			PathFigure figure;
			PathSegmentGroup group;
			// Four slots, each assigned once in index order below.
			PathSegmentGroup[] groups = new PathSegmentGroup[4];
			PathGeometry pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			figure = PathBuilder.ᜀ();
			// Group 0 is open, with SegmentKind 5. It holds the four-call sequence, then the
			// chained figure from (xAt3of14, yAt2of7), then a start at (base.ᜉ, yAt11of14) with
			// f3of28 passed twice.
			group = new PathSegmentGroup(closed: false, (SegmentKind)5);
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
			point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, base.ᜄ);
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, base.ᜄ);
			PathBuilder.ᜀ(figure);
			point = PathBuilder.ᜀ(figure, xAt3of14, yAt2of7, pathGeometry, out figure);
			// From here every call's result lands in point, and each six-argument call receives
			// it. Inserting a call anywhere in this run changes the input of every later one.
			point = PathBuilder.ᜀ(figure, f2of7, f2of7, base.ᜅ, base.ᜅ, point);
			point = PathBuilder.ᜀ(figure, f1of7, f3of14, 0.0, base.ᜆ, point);
			point = PathBuilder.ᜀ(figure, f1of14, f3of28, base.ᜀ, -5400000.0, point);
			// These three four-argument calls change one coordinate at a time, (xAt4of7,
			// yAt21of28), (xAt3of7, yAt21of28), (xAt3of7, yAt17of28), between the six-argument
			// calls.
			point = PathBuilder.ᜀ(figure, xAt4of7, yAt21of28);
			point = PathBuilder.ᜀ(figure, xAt3of7, yAt21of28);
			point = PathBuilder.ᜀ(figure, xAt3of7, yAt17of28);
			point = PathBuilder.ᜀ(figure, f1of7, f3of14, base.ᜅ, base.ᜆ, point);
			point = PathBuilder.ᜀ(figure, f1of14, f3of28, base.ᜆ, -5400000.0, point);
			point = PathBuilder.ᜀ(figure, f1of7, f1of7, 0.0, -10800000.0, point);
			PathBuilder.ᜀ(figure);
			// A separate figure, started after the single-argument call on the previous one.
			point = PathBuilder.ᜀ(figure, base.ᜉ, yAt11of14, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, f3of28, f3of28, base.ᜀ, 21600000.0, point);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[0] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 1 is open, with SegmentKind 0. It is group 0 without the leading four-call
			// sequence: the same thirteen calls follow in the same order.
			group = new PathSegmentGroup(closed: false, (SegmentKind)0);
			point = PathBuilder.ᜀ(figure, xAt3of14, yAt2of7, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, f2of7, f2of7, base.ᜅ, base.ᜅ, point);
			point = PathBuilder.ᜀ(figure, f1of7, f3of14, 0.0, base.ᜆ, point);
			point = PathBuilder.ᜀ(figure, f1of14, f3of28, base.ᜀ, -5400000.0, point);
			point = PathBuilder.ᜀ(figure, xAt4of7, yAt21of28);
			point = PathBuilder.ᜀ(figure, xAt3of7, yAt21of28);
			point = PathBuilder.ᜀ(figure, xAt3of7, yAt17of28);
			point = PathBuilder.ᜀ(figure, f1of7, f3of14, base.ᜅ, base.ᜆ, point);
			point = PathBuilder.ᜀ(figure, f1of14, f3of28, base.ᜆ, -5400000.0, point);
			point = PathBuilder.ᜀ(figure, f1of7, f1of7, 0.0, -10800000.0, point);
			PathBuilder.ᜀ(figure);
			point = PathBuilder.ᜀ(figure, base.ᜉ, yAt11of14, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, f3of28, f3of28, base.ᜀ, 21600000.0, point);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[1] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 2 repeats that sequence once more, closed, with SegmentKind 4. A change to one
			// of the three copies leaves the groups differing unless it is made in all of them.
			group = new PathSegmentGroup(closed: true, (SegmentKind)4);
			point = PathBuilder.ᜀ(figure, xAt3of14, yAt2of7, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, f2of7, f2of7, base.ᜅ, base.ᜅ, point);
			point = PathBuilder.ᜀ(figure, f1of7, f3of14, 0.0, base.ᜆ, point);
			point = PathBuilder.ᜀ(figure, f1of14, f3of28, base.ᜀ, -5400000.0, point);
			point = PathBuilder.ᜀ(figure, xAt4of7, yAt21of28);
			point = PathBuilder.ᜀ(figure, xAt3of7, yAt21of28);
			point = PathBuilder.ᜀ(figure, xAt3of7, yAt17of28);
			point = PathBuilder.ᜀ(figure, f1of7, f3of14, base.ᜅ, base.ᜆ, point);
			point = PathBuilder.ᜀ(figure, f1of14, f3of28, base.ᜆ, -5400000.0, point);
			point = PathBuilder.ᜀ(figure, f1of7, f1of7, 0.0, -10800000.0, point);
			PathBuilder.ᜀ(figure);
			point = PathBuilder.ᜀ(figure, base.ᜉ, yAt11of14, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, f3of28, f3of28, base.ᜀ, 21600000.0, point);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[2] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 3 is the four-call sequence alone, closed, with SegmentKind 4.
			group = new PathSegmentGroup(closed: true, (SegmentKind)4);
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
			point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, base.ᜄ);
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, base.ᜄ);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[3] = group;
			// Passes the filled four-slot array to the shape in a single call.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
		}
	}
}
