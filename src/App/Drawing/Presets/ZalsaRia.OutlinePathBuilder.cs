/*
 * Fills the stored shape with five PathSegmentGroup entries and passes them to it together in one
 * call at the end. The constructor stores the shape and clears a collection reached from it.
 * BuildOutlinePaths then calls base.ᜀ on that shape, derives positions from fields with
 * GeometryMath, and builds groups[0] to groups[4] in order, each holding one PathGeometry. Later
 * groups reuse figure sequences from earlier ones. The four-call sequence over the
 * __ndaa…/__n6235… and __n956…/base.ᜄ fields opens group 0 and makes up group 4 on its own, and
 * one ten-position polygon appears in groups 1, 2 and 3.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ᜀ;
namespace App.Drawing.Presets
{
	internal class OutlinePathBuilder : PresetShapeBase
	{
		/// <summary>
		/// Stores the shape in the field that BuildOutlinePaths later passes to base.ᜀ and gives
		/// the groups to, then empties the collection reached through ᜀ().ᜀ(). The clearing happens
		/// only here, not at build time, so calling the build method twice on one instance does not
		/// clear in between.
		/// </summary>
		public OutlinePathBuilder(global::NorvoZo.Drawing.Shape shape)
		{
			__n595c7b38217c1132528da2a7 = shape;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
		}
		
		internal override void BuildOutlinePaths()
		{
			// Called on the stored shape before any field below is read, so it has to stay first.
			base.ᜀ(__n595c7b38217c1132528da2a7);
			// halfExtent and span both come from __n8e460346e8391531988bbcb9 through
			// GeometryMath.ᜀ, with the pairs 3, 8 and 3, 4. top and left then pass halfExtent as
			// the third argument of GeometryMath.ᜁ, with 0.0 in the middle.
			double halfExtent = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, 3.0, 8.0);
			double top = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, halfExtent);
			double left = GeometryMath.ᜁ(base.ᜉ, 0.0, halfExtent);
			double span = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, 3.0, 4.0);
			// Each fNofM value is GeometryMath.ᜀ(span, N, M), with the N and M that its name
			// spells.
			double f1of32 = GeometryMath.ᜀ(span, 1.0, 32.0);
			double f5of16 = GeometryMath.ᜀ(span, 5.0, 16.0);
			double f3of8 = GeometryMath.ᜀ(span, 3.0, 8.0);
			double f13of32 = GeometryMath.ᜀ(span, 13.0, 32.0);
			double f19of32 = GeometryMath.ᜀ(span, 19.0, 32.0);
			double f11of16 = GeometryMath.ᜀ(span, 11.0, 16.0);
			double f13of16 = GeometryMath.ᜀ(span, 13.0, 16.0);
			double f7of8 = GeometryMath.ᜀ(span, 7.0, 8.0);
			// yAt values are GeometryMath.ᜁ(top, fraction, 0.0) and xAt values are
			// GeometryMath.ᜁ(left, fraction, 0.0). A vertex at any other fraction needs a new pair
			// of lines like these.
			double yAt1of32 = GeometryMath.ᜁ(top, f1of32, 0.0);
			double yAt5of16 = GeometryMath.ᜁ(top, f5of16, 0.0);
			double yAt3of8 = GeometryMath.ᜁ(top, f3of8, 0.0);
			double yAt13of16 = GeometryMath.ᜁ(top, f13of16, 0.0);
			double yAt7of8 = GeometryMath.ᜁ(top, f7of8, 0.0);
			double xAt5of16 = GeometryMath.ᜁ(left, f5of16, 0.0);
			double xAt13of32 = GeometryMath.ᜁ(left, f13of32, 0.0);
			double xAt19of32 = GeometryMath.ᜁ(left, f19of32, 0.0);
			double xAt11of16 = GeometryMath.ᜁ(left, f11of16, 0.0);
			// Used only as the first two arguments of the six-argument calls that follow a start
			// at (base.ᜉ, yAt1of32).
			double f3of32 = GeometryMath.ᜀ(span, 3.0, 32.0);
			ShapePoint point;
			PathFigure figure;
			PathSegmentGroup group;
			// Holds exactly five groups. Each index from 0 to 4 is assigned once below, so the
			// array handed to the shape holds no null entry.
			PathSegmentGroup[] groups = new PathSegmentGroup[5];
			PathGeometry pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			figure = PathBuilder.ᜀ();
			group = new PathSegmentGroup(closed: false, (SegmentKind)5);
			// Each call that takes pathGeometry and out figure replaces figure. The calls after
			// it, up to the next such call, work on the figure it returns.
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
			point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, base.ᜄ);
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, base.ᜄ);
			PathBuilder.ᜀ(figure);
			point = PathBuilder.ᜀ(figure, base.ᜉ, top, pathGeometry, out figure);
			// Six-argument calls take the point returned by the call before them, and their result
			// replaces point. Here that input is the start at (base.ᜉ, top), so reordering these
			// calls changes what each one receives.
			point = PathBuilder.ᜀ(figure, halfExtent, halfExtent, base.ᜀ, 21600000.0, point);
			PathBuilder.ᜀ(figure);
			// Figures.Add gets whatever figure the last out parameter left behind. The cast
			// requires group.ᜀ() to return a List<object> at run time; otherwise it throws
			// InvalidCastException.
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[0] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 1 is open, with SegmentKind 0. It repeats the (base.ᜉ, top) figure, adds a
			// start at (base.ᜉ, yAt1of32) with f3of32 passed twice, and then the ten-position
			// polygon from (xAt5of16, yAt5of16).
			group = new PathSegmentGroup(closed: false, (SegmentKind)0);
			point = PathBuilder.ᜀ(figure, base.ᜉ, top, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, halfExtent, halfExtent, base.ᜀ, 21600000.0, point);
			PathBuilder.ᜀ(figure);
			point = PathBuilder.ᜀ(figure, base.ᜉ, yAt1of32, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, f3of32, f3of32, base.ᜀ, 21600000.0, point);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt5of16, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt3of8);
			point = PathBuilder.ᜀ(figure, xAt13of32, yAt3of8);
			point = PathBuilder.ᜀ(figure, xAt13of32, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt7of8);
			point = PathBuilder.ᜀ(figure, xAt11of16, yAt7of8);
			point = PathBuilder.ᜀ(figure, xAt11of16, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt19of32, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt19of32, yAt5of16);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[1] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 2 is open, with SegmentKind 2. It visits the same ten polygon positions as
			// group 1, in reverse order after the shared start.
			group = new PathSegmentGroup(closed: false, (SegmentKind)2);
			point = PathBuilder.ᜀ(figure, base.ᜉ, yAt1of32, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, f3of32, f3of32, base.ᜀ, 21600000.0, point);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt5of16, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, xAt19of32, yAt5of16);
			point = PathBuilder.ᜀ(figure, xAt19of32, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt11of16, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt11of16, yAt7of8);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt7of8);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt13of32, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt13of32, yAt3of8);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt3of8);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[2] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 3 is closed, with SegmentKind 4. It joins the (base.ᜉ, top) figure to group
			// 2's sequence, so an edit to either copy leaves the groups differing unless it is
			// made here too.
			group = new PathSegmentGroup(closed: true, (SegmentKind)4);
			point = PathBuilder.ᜀ(figure, base.ᜉ, top, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, halfExtent, halfExtent, base.ᜀ, 21600000.0, point);
			PathBuilder.ᜀ(figure);
			point = PathBuilder.ᜀ(figure, base.ᜉ, yAt1of32, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, f3of32, f3of32, base.ᜀ, 21600000.0, point);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt5of16, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, xAt19of32, yAt5of16);
			point = PathBuilder.ᜀ(figure, xAt19of32, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt11of16, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt11of16, yAt7of8);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt7of8);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt13of32, yAt13of16);
			point = PathBuilder.ᜀ(figure, xAt13of32, yAt3of8);
			point = PathBuilder.ᜀ(figure, xAt5of16, yAt3of8);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[3] = group;
			pathGeometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Group 4 repeats group 0's four-call sequence alone, closed, with SegmentKind 4.
			group = new PathSegmentGroup(closed: true, (SegmentKind)4);
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry, out figure);
			point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
			point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, base.ᜄ);
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, base.ᜄ);
			PathBuilder.ᜀ(figure);
			pathGeometry.Figures.Add(figure);
			((List<object>)group.ᜀ()).Add(pathGeometry);
			groups[4] = group;
			// Hands all five groups to the shape in one call, after every slot is filled.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
		}
	}
}
