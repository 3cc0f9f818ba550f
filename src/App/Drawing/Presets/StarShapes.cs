/*
 * Three PresetShapeBase subclasses each turn one adjust value into an outline on the
 * NorvoZo.Drawing.Shape passed to their constructor. The constructor stores that shape in
 * __n595c7b38217c1132528da2a7 and seeds ᜩ, so it has to run before Render. Each Render recomputes
 * a set of coordinate fields through GeometryMath. It then either creates an AngleAdjustHandle or
 * moves the first existing one to the recomputed position. Finally it feeds the coordinates in a
 * fixed order through PathBuilder into one PathGeometry, wrapped in a one-element PathSegmentGroup
 * array that is handed back to the shape.
 */
using System.Collections.Generic;
using ᜀ;

namespace App.Drawing.Presets
{
	/// <summary>
	/// The outline has four pairs built only from base fields. Between each two of them it
	/// alternates an adjust-scaled s-pair with an unscaled x/y pair, starting and ending with an
	/// s-pair, giving 4 + 32 + 28 = 64 coordinate pairs per Render.
	/// </summary>
	internal class PieShape : PresetShapeBase
	{
		/// <summary>
		/// Built from ᜩ with the bounds 0 and 50000, the same range given to the handle. It feeds
		/// only innerWidth and innerHeight.
		/// </summary>
		private double adjust;
		/// <summary>
		/// These offsets come from ᜠ and ᜊ with fixed ratios and never read adjust, so they do not
		/// change when only ᜩ changes.
		/// </summary>
		private double dx1, dx2, dx3, dx4, dx5, dx6, dx7;
		private double dy1, dy2, dy3, dy4, dy5, dy6, dy7;
		/// <summary>
		/// Index k and index 15−k use the same offset with the two trailing arguments swapped; for
		/// example, x1 takes (ᜉ, 0, dx1) and x14 takes (ᜉ, dx1, 0).
		/// </summary>
		private double x1, x2, x3, x4, x5, x6, x7, x8, x9, x10, x11, x12, x13, x14;
		private double y1, y2, y3, y4, y5, y6, y7, y8, y9, y10, y11, y12, y13, y14;
		private double innerWidth, innerHeight;
		/// <summary>
		/// These come from innerWidth/innerHeight, so unlike dx/dy they follow adjust. The s-fields
		/// mirror as k and 17−k in the same way, so sx1 and sx16 share sdx1.
		/// </summary>
		private double sdx1, sdx2, sdx3, sdx4, sdx5, sdx6, sdx7, sdx8;
		private double sdy1, sdy2, sdy3, sdy4, sdy5, sdy6, sdy7, sdy8;
		private double sx1, sx2, sx3, sx4, sx5, sx6, sx7, sx8, sx9, sx10, sx11, sx12, sx13, sx14, sx15, sx16;
		private double sy1, sy2, sy3, sy4, sy5, sy6, sy7, sy8, sy9, sy10, sy11, sy12, sy13, sy14, sy15, sy16;
		/// <summary>
		/// idx and idy pass the inner size with the same second argument that dx4 and dy4 use. The
		/// four text fields are built from them in the same mirrored argument order as x/y.
		/// </summary>
		private double idx, idy, textLeft, textTop, textRight, textBottom, adjustY;

		/// <summary>
		/// Clears the shape's ᜀ().ᜀ() collection, the one Render checks to decide whether to create
		/// a handle, before passing the shape to the base ᜁ.
		/// </summary>
		public PieShape(NorvoZo.Drawing.Shape e)
		{
			__n595c7b38217c1132528da2a7 = e;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
			// 37500 is also Render's fallback and the value passed to handle.ᜀ, so a new default
			// has to change all three places.
			ᜩ = GeometryMath.ᜂ(37500.0);
			ᜁ(__n595c7b38217c1132528da2a7);
		}

		/// <summary>
		/// Every x derives from ᜉ and every y from __n7e6de8310002e8a3b1672ab1. Once the handle
		/// collection is non-empty, repeated calls take the else branch and only move the handle.
		/// </summary>
		internal override void Render()
		{
			ᜀ(__n595c7b38217c1132528da2a7);
			adjust = GeometryMath.ᜆ(0.0, ᜩ, 50000.0);
			dx1 = GeometryMath.ᜀ(ᜠ, 98079.0, 100000.0);
			dx2 = GeometryMath.ᜀ(ᜠ, 92388.0, 100000.0);
			dx3 = GeometryMath.ᜀ(ᜠ, 83147.0, 100000.0);
			dx4 = GeometryMath.ᜁ(ᜠ, 2700000.0);
			dx5 = GeometryMath.ᜀ(ᜠ, 55557.0, 100000.0);
			dx6 = GeometryMath.ᜀ(ᜠ, 38268.0, 100000.0);
			dx7 = GeometryMath.ᜀ(ᜠ, 19509.0, 100000.0);
			// The dy values repeat the dx ratios on ᜊ, except that dy4 uses ᜄ where dx4 uses ᜁ,
			// with the same 2700000 argument.
			dy1 = GeometryMath.ᜀ(ᜊ, 98079.0, 100000.0);
			dy2 = GeometryMath.ᜀ(ᜊ, 92388.0, 100000.0);
			dy3 = GeometryMath.ᜀ(ᜊ, 83147.0, 100000.0);
			dy4 = GeometryMath.ᜄ(ᜊ, 2700000.0);
			dy5 = GeometryMath.ᜀ(ᜊ, 55557.0, 100000.0);
			dy6 = GeometryMath.ᜀ(ᜊ, 38268.0, 100000.0);
			dy7 = GeometryMath.ᜀ(ᜊ, 19509.0, 100000.0);
			x1 = GeometryMath.ᜁ(ᜉ, 0.0, dx1);
			x2 = GeometryMath.ᜁ(ᜉ, 0.0, dx2);
			x3 = GeometryMath.ᜁ(ᜉ, 0.0, dx3);
			x4 = GeometryMath.ᜁ(ᜉ, 0.0, dx4);
			x5 = GeometryMath.ᜁ(ᜉ, 0.0, dx5);
			x6 = GeometryMath.ᜁ(ᜉ, 0.0, dx6);
			x7 = GeometryMath.ᜁ(ᜉ, 0.0, dx7);
			x8 = GeometryMath.ᜁ(ᜉ, dx7, 0.0);
			x9 = GeometryMath.ᜁ(ᜉ, dx6, 0.0);
			x10 = GeometryMath.ᜁ(ᜉ, dx5, 0.0);
			x11 = GeometryMath.ᜁ(ᜉ, dx4, 0.0);
			x12 = GeometryMath.ᜁ(ᜉ, dx3, 0.0);
			x13 = GeometryMath.ᜁ(ᜉ, dx2, 0.0);
			x14 = GeometryMath.ᜁ(ᜉ, dx1, 0.0);
			y1 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, dy1);
			y2 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, dy2);
			y3 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, dy3);
			y4 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, dy4);
			y5 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, dy5);
			y6 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, dy6);
			y7 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, dy7);
			y8 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dy7, 0.0);
			y9 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dy6, 0.0);
			y10 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dy5, 0.0);
			y11 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dy4, 0.0);
			y12 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dy3, 0.0);
			y13 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dy2, 0.0);
			y14 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, dy1, 0.0);
			innerWidth = GeometryMath.ᜀ(ᜠ, adjust, 50000.0);
			innerHeight = GeometryMath.ᜀ(ᜊ, adjust, 50000.0);
			// There are eight inner ratios against seven outer ones, which is why each quarter of
			// the path starts and ends with an s-pair.
			sdx1 = GeometryMath.ᜀ(innerWidth, 99518.0, 100000.0);
			sdx2 = GeometryMath.ᜀ(innerWidth, 95694.0, 100000.0);
			sdx3 = GeometryMath.ᜀ(innerWidth, 88192.0, 100000.0);
			sdx4 = GeometryMath.ᜀ(innerWidth, 77301.0, 100000.0);
			sdx5 = GeometryMath.ᜀ(innerWidth, 63439.0, 100000.0);
			sdx6 = GeometryMath.ᜀ(innerWidth, 47140.0, 100000.0);
			sdx7 = GeometryMath.ᜀ(innerWidth, 29028.0, 100000.0);
			sdx8 = GeometryMath.ᜀ(innerWidth, 9802.0, 100000.0);
			sdy1 = GeometryMath.ᜀ(innerHeight, 99518.0, 100000.0);
			sdy2 = GeometryMath.ᜀ(innerHeight, 95694.0, 100000.0);
			sdy3 = GeometryMath.ᜀ(innerHeight, 88192.0, 100000.0);
			sdy4 = GeometryMath.ᜀ(innerHeight, 77301.0, 100000.0);
			sdy5 = GeometryMath.ᜀ(innerHeight, 63439.0, 100000.0);
			sdy6 = GeometryMath.ᜀ(innerHeight, 47140.0, 100000.0);
			sdy7 = GeometryMath.ᜀ(innerHeight, 29028.0, 100000.0);
			sdy8 = GeometryMath.ᜀ(innerHeight, 9802.0, 100000.0);
			sx1 = GeometryMath.ᜁ(ᜉ, 0.0, sdx1);
			sx2 = GeometryMath.ᜁ(ᜉ, 0.0, sdx2);
			sx3 = GeometryMath.ᜁ(ᜉ, 0.0, sdx3);
			sx4 = GeometryMath.ᜁ(ᜉ, 0.0, sdx4);
			sx5 = GeometryMath.ᜁ(ᜉ, 0.0, sdx5);
			sx6 = GeometryMath.ᜁ(ᜉ, 0.0, sdx6);
			sx7 = GeometryMath.ᜁ(ᜉ, 0.0, sdx7);
			sx8 = GeometryMath.ᜁ(ᜉ, 0.0, sdx8);
			sx9 = GeometryMath.ᜁ(ᜉ, sdx8, 0.0);
			sx10 = GeometryMath.ᜁ(ᜉ, sdx7, 0.0);
			sx11 = GeometryMath.ᜁ(ᜉ, sdx6, 0.0);
			sx12 = GeometryMath.ᜁ(ᜉ, sdx5, 0.0);
			sx13 = GeometryMath.ᜁ(ᜉ, sdx4, 0.0);
			sx14 = GeometryMath.ᜁ(ᜉ, sdx3, 0.0);
			sx15 = GeometryMath.ᜁ(ᜉ, sdx2, 0.0);
			sx16 = GeometryMath.ᜁ(ᜉ, sdx1, 0.0);
			sy1 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, sdy1);
			sy2 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, sdy2);
			sy3 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, sdy3);
			sy4 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, sdy4);
			sy5 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, sdy5);
			sy6 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, sdy6);
			sy7 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, sdy7);
			sy8 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, sdy8);
			sy9 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdy8, 0.0);
			sy10 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdy7, 0.0);
			sy11 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdy6, 0.0);
			sy12 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdy5, 0.0);
			sy13 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdy4, 0.0);
			sy14 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdy3, 0.0);
			sy15 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdy2, 0.0);
			sy16 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdy1, 0.0);
			idx = GeometryMath.ᜁ(innerWidth, 2700000.0);
			idy = GeometryMath.ᜄ(innerHeight, 2700000.0);
			textLeft = GeometryMath.ᜁ(ᜉ, 0.0, idx);
			textTop = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, idy);
			textRight = GeometryMath.ᜁ(ᜉ, idx, 0.0);
			textBottom = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, idy, 0.0);
			// The handle's vertical position is recomputed here on every Render, so the else
			// branch below follows adjust.
			adjustY = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, innerHeight);
			// An empty collection means no handle has been added yet. Otherwise only index 0 is
			// updated, so this shape relies on its handle being first.
			if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
			{
				// ᜩ is kept as the starting value only when the collection reports an "adj" key;
				// otherwise the handle starts at the 37500 default.
				double initialValue = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj")) ? ᜩ : 37500.0;
				// The handle range of 0 to 50000 matches the adjust bounds. Its position is ᜉ and
				// adjustY each divided by 12700; for example, ᜉ = 1270000 gives 100.
				ShapeAdjustment handle = new AngleAdjustHandle(new ShapePoint(ᜉ / 12700.0, adjustY / 12700.0, false), "Adj", 0.0, 50000.0, initialValue, __n595c7b38217c1132528da2a7, true);
				handle.ᜀ(37500.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
			}
			else
			{
				// This uses the same division by 12700 as the create branch, so the two branches
				// must be changed together.
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ()
					.ᜁ(new ShapePoint(ᜉ / 12700.0, adjustY / 12700.0, false));
			}
			// The cast fixes which overload of ᜀ receives the null.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);
			PathSegmentGroup segmentGroup;
			PathSegmentGroup[] segmentGroups = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();
			System.Windows.Media.PathFigure figure;
			figure = PathBuilder.ᜀ();
			figure = PathBuilder.ᜀ();
			segmentGroup = new PathSegmentGroup(true, SegmentKind.ᜅ);
			// Starts from the first base-field pair and passes path in. The out parameter replaces
			// figure, so every later call works on the figure this call returns.
			PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n7e6de8310002e8a3b1672ab1, path, out figure);
			// In the first quarter, sx1..sx8 run with sy8..sy1 and x1..x7 with y7..y1,
			// interleaved.
			PathBuilder.ᜀ(figure, sx1, sy8);
			PathBuilder.ᜀ(figure, x1, y7);
			PathBuilder.ᜀ(figure, sx2, sy7);
			PathBuilder.ᜀ(figure, x2, y6);
			PathBuilder.ᜀ(figure, sx3, sy6);
			PathBuilder.ᜀ(figure, x3, y5);
			PathBuilder.ᜀ(figure, sx4, sy5);
			PathBuilder.ᜀ(figure, x4, y4);
			PathBuilder.ᜀ(figure, sx5, sy4);
			PathBuilder.ᜀ(figure, x5, y3);
			PathBuilder.ᜀ(figure, sx6, sy3);
			PathBuilder.ᜀ(figure, x6, y2);
			PathBuilder.ᜀ(figure, sx7, sy2);
			PathBuilder.ᜀ(figure, x7, y1);
			PathBuilder.ᜀ(figure, sx8, sy1);
			PathBuilder.ᜀ(figure, ᜉ, __n956e6de7a9f35b6174829277);
			// The later quarters reuse the same columns with mirrored rows. The second pairs
			// sx9..sx16 with sy1..sy8, the third sx16..sx9 with sy9..sy16, and the fourth sx8..sx1
			// with sy16..sy9.
			PathBuilder.ᜀ(figure, sx9, sy1);
			PathBuilder.ᜀ(figure, x8, y1);
			PathBuilder.ᜀ(figure, sx10, sy2);
			PathBuilder.ᜀ(figure, x9, y2);
			PathBuilder.ᜀ(figure, sx11, sy3);
			PathBuilder.ᜀ(figure, x10, y3);
			PathBuilder.ᜀ(figure, sx12, sy4);
			PathBuilder.ᜀ(figure, x11, y4);
			PathBuilder.ᜀ(figure, sx13, sy5);
			PathBuilder.ᜀ(figure, x12, y5);
			PathBuilder.ᜀ(figure, sx14, sy6);
			PathBuilder.ᜀ(figure, x13, y6);
			PathBuilder.ᜀ(figure, sx15, sy7);
			PathBuilder.ᜀ(figure, x14, y7);
			PathBuilder.ᜀ(figure, sx16, sy8);
			PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, sx16, sy9);
			PathBuilder.ᜀ(figure, x14, y8);
			PathBuilder.ᜀ(figure, sx15, sy10);
			PathBuilder.ᜀ(figure, x13, y9);
			PathBuilder.ᜀ(figure, sx14, sy11);
			PathBuilder.ᜀ(figure, x12, y10);
			PathBuilder.ᜀ(figure, sx13, sy12);
			PathBuilder.ᜀ(figure, x11, y11);
			PathBuilder.ᜀ(figure, sx12, sy13);
			PathBuilder.ᜀ(figure, x10, y12);
			PathBuilder.ᜀ(figure, sx11, sy14);
			PathBuilder.ᜀ(figure, x9, y13);
			PathBuilder.ᜀ(figure, sx10, sy15);
			PathBuilder.ᜀ(figure, x8, y14);
			PathBuilder.ᜀ(figure, sx9, sy16);
			PathBuilder.ᜀ(figure, ᜉ, ᜄ);
			PathBuilder.ᜀ(figure, sx8, sy16);
			PathBuilder.ᜀ(figure, x7, y14);
			PathBuilder.ᜀ(figure, sx7, sy15);
			PathBuilder.ᜀ(figure, x6, y13);
			PathBuilder.ᜀ(figure, sx6, sy14);
			PathBuilder.ᜀ(figure, x5, y12);
			PathBuilder.ᜀ(figure, sx5, sy13);
			PathBuilder.ᜀ(figure, x4, y11);
			PathBuilder.ᜀ(figure, sx4, sy12);
			PathBuilder.ᜀ(figure, x3, y10);
			PathBuilder.ᜀ(figure, sx3, sy11);
			PathBuilder.ᜀ(figure, x2, y9);
			PathBuilder.ᜀ(figure, sx2, sy10);
			PathBuilder.ᜀ(figure, x1, y8);
			PathBuilder.ᜀ(figure, sx1, sy9);
			PathBuilder.ᜀ(figure);
			path.Figures.Add(figure);
			((List<object>)segmentGroup.ᜀ()).Add(path);
			segmentGroups[0] = segmentGroup;
			// The array always holds one element, so the shape receives one segment group per
			// Render.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);
		}
	}
	/// <summary>
	/// Follows the same pipeline as PieShape with a 12500 default and no unscaled points. Its eight
	/// pairs alternate four base-field pairs with four inner pairs.
	/// </summary>
	internal class ArcShape3 : PresetShapeBase
	{
		private double adjust;
		private double innerWidth, innerHeight;
		private double sdx, sdy;
		private double sx1, sx2, sy1, sy2;
		private double adjustY;

		public ArcShape3(NorvoZo.Drawing.Shape e)
		{
			__n595c7b38217c1132528da2a7 = e;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
			// 12500 must match Render's fallback and the value passed to handle.ᜀ.
			ᜩ = GeometryMath.ᜂ(12500.0);
			ᜁ(__n595c7b38217c1132528da2a7);
		}

		internal override void Render()
		{
			ᜀ(__n595c7b38217c1132528da2a7);
			adjust = GeometryMath.ᜆ(0.0, ᜩ, 50000.0);
			innerWidth = GeometryMath.ᜀ(ᜠ, adjust, 50000.0);
			innerHeight = GeometryMath.ᜀ(ᜊ, adjust, 50000.0);
			// There is one offset per axis, with the same ᜁ/ᜄ split and 2700000 argument that
			// PieShape uses for dx4/dy4. sx1/sx2 and sy1/sy2 are its mirrored pairs.
			sdx = GeometryMath.ᜁ(innerWidth, 2700000.0);
			sdy = GeometryMath.ᜄ(innerHeight, 2700000.0);
			sx1 = GeometryMath.ᜁ(ᜉ, 0.0, sdx);
			sx2 = GeometryMath.ᜁ(ᜉ, sdx, 0.0);
			sy1 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, sdy);
			sy2 = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, sdy, 0.0);
			adjustY = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, innerHeight);
			// Follows the same create-or-move rule as PieShape: a handle is created only when the
			// collection is empty; otherwise index 0 moves to ᜉ and adjustY over 12700.
			if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
			{
				double initialValue = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj")) ? ᜩ : 12500.0;
				ShapeAdjustment handle = new AngleAdjustHandle(new ShapePoint(ᜉ / 12700.0, adjustY / 12700.0, false), "Adj", 0.0, 50000.0, initialValue, __n595c7b38217c1132528da2a7, true);
				handle.ᜀ(12500.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
			}
			else
			{
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ()
					.ᜁ(new ShapePoint(ᜉ / 12700.0, adjustY / 12700.0, false));
			}
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);
			PathSegmentGroup segmentGroup;
			PathSegmentGroup[] segmentGroups = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();
			System.Windows.Media.PathFigure figure;
			figure = PathBuilder.ᜀ();
			figure = PathBuilder.ᜀ();
			segmentGroup = new PathSegmentGroup(true, SegmentKind.ᜅ);
			PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n7e6de8310002e8a3b1672ab1, path, out figure);
			// The inner pairs run (sx1, sy1), (sx2, sy1), (sx2, sy2), (sx1, sy2), each placed
			// between two base-field pairs.
			PathBuilder.ᜀ(figure, sx1, sy1);
			PathBuilder.ᜀ(figure, ᜉ, __n956e6de7a9f35b6174829277);
			PathBuilder.ᜀ(figure, sx2, sy1);
			PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, __n7e6de8310002e8a3b1672ab1);
			PathBuilder.ᜀ(figure, sx2, sy2);
			PathBuilder.ᜀ(figure, ᜉ, ᜄ);
			PathBuilder.ᜀ(figure, sx1, sy2);
			PathBuilder.ᜀ(figure);
			path.Figures.Add(figure);
			((List<object>)segmentGroup.ᜀ()).Add(path);
			segmentGroups[0] = segmentGroup;
			// One group per call, as in PieShape.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);
		}
	}
	/// <summary>
	/// Builds a ten-pair outline whose vertical values come from scaledCenterY rather than
	/// __n7e6de8310002e8a3b1672ab1 directly. Only the top pair (ᜉ, __n956e6de7a9f35b6174829277)
	/// uses a base field unchanged.
	/// </summary>
	internal class RingShape : PresetShapeBase
	{
		private double adjust;
		private double scaledWidth, scaledHeight, scaledCenterY;
		private double dx1, dx2, dy1, dy2;
		private double x1, x2, x3, x4, y1, y2;
		private double innerWidth, innerHeight;
		private double sdx1, sdx2, sdy1, sdy2;
		private double sx1, sx2, sx3, sx4, sy1, sy2, sy3;
		private double adjustY;

		public RingShape(NorvoZo.Drawing.Shape e)
		{
			__n595c7b38217c1132528da2a7 = e;
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
			// Seeds the 19098 adjust default shared with Render, plus __n9d088a6996e792cf3545a42f
			// and __nf1d07b80994e46a0992108fb, which Render passes with 100000 against the width
			// and height.
			ᜩ = GeometryMath.ᜂ(19098.0);
			__n9d088a6996e792cf3545a42f = GeometryMath.ᜂ(105146.0);
			ᜀ(true);
			__nf1d07b80994e46a0992108fb = GeometryMath.ᜂ(110557.0);
			ᜁ(true);
			ᜁ(__n595c7b38217c1132528da2a7);
		}

		internal override void Render()
		{
			ᜀ(__n595c7b38217c1132528da2a7);
			adjust = GeometryMath.ᜆ(0.0, ᜩ, 50000.0);
			scaledWidth = GeometryMath.ᜀ(ᜠ, __n9d088a6996e792cf3545a42f, 100000.0);
			scaledHeight = GeometryMath.ᜀ(ᜊ, __nf1d07b80994e46a0992108fb, 100000.0);
			// __nf1d07b80994e46a0992108fb feeds both scaledHeight and scaledCenterY, so the
			// vertical base and the height depend on the same value.
			scaledCenterY = GeometryMath.ᜀ(__n7e6de8310002e8a3b1672ab1, __nf1d07b80994e46a0992108fb, 100000.0);
			// The outer pairs match by argument: x1/x4 and y1 share 1080000, and x2/x3 and y2
			// share 18360000.
			dx1 = GeometryMath.ᜁ(scaledWidth, 1080000.0);
			dx2 = GeometryMath.ᜁ(scaledWidth, 18360000.0);
			dy1 = GeometryMath.ᜄ(scaledHeight, 1080000.0);
			dy2 = GeometryMath.ᜄ(scaledHeight, 18360000.0);
			x1 = GeometryMath.ᜁ(ᜉ, 0.0, dx1);
			x2 = GeometryMath.ᜁ(ᜉ, 0.0, dx2);
			x3 = GeometryMath.ᜁ(ᜉ, dx2, 0.0);
			x4 = GeometryMath.ᜁ(ᜉ, dx1, 0.0);
			y1 = GeometryMath.ᜁ(scaledCenterY, 0.0, dy1);
			y2 = GeometryMath.ᜁ(scaledCenterY, 0.0, dy2);
			// Unlike PieShape, the inner size is built from scaledWidth/scaledHeight rather than
			// ᜠ/ᜊ, so both the constructor factors and adjust feed into it.
			innerWidth = GeometryMath.ᜀ(scaledWidth, adjust, 50000.0);
			innerHeight = GeometryMath.ᜀ(scaledHeight, adjust, 50000.0);
			// sdx1 and sdy2 share 20520000, and sdx2 and sdy1 share 3240000. The path pairs
			// sx2/sx3 with sy1 and sx1/sx4 with sy2, so each inner point combines x and y values
			// from the same argument.
			sdx1 = GeometryMath.ᜁ(innerWidth, 20520000.0);
			sdx2 = GeometryMath.ᜁ(innerWidth, 3240000.0);
			sdy1 = GeometryMath.ᜄ(innerHeight, 3240000.0);
			sdy2 = GeometryMath.ᜄ(innerHeight, 20520000.0);
			sx1 = GeometryMath.ᜁ(ᜉ, 0.0, sdx1);
			sx2 = GeometryMath.ᜁ(ᜉ, 0.0, sdx2);
			sx3 = GeometryMath.ᜁ(ᜉ, sdx2, 0.0);
			sx4 = GeometryMath.ᜁ(ᜉ, sdx1, 0.0);
			sy1 = GeometryMath.ᜁ(scaledCenterY, 0.0, sdy1);
			sy2 = GeometryMath.ᜁ(scaledCenterY, 0.0, sdy2);
			// sy3 and adjustY take the same inputs with the trailing arguments swapped. sy3 is the
			// path's bottom pair and adjustY places the handle.
			sy3 = GeometryMath.ᜁ(scaledCenterY, innerHeight, 0.0);
			adjustY = GeometryMath.ᜁ(scaledCenterY, 0.0, innerHeight);
			// The create-or-move rule is the same as in the other two shapes, and it also relies
			// on the handle sitting at index 0.
			if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
			{
				double initialValue = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj")) ? ᜩ : 19098.0;
				ShapeAdjustment handle = new AngleAdjustHandle(new ShapePoint(ᜉ / 12700.0, adjustY / 12700.0, false), "Adj", 0.0, 50000.0, initialValue, __n595c7b38217c1132528da2a7, true);
				handle.ᜀ(19098.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
			}
			else
			{
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ()
					.ᜁ(new ShapePoint(ᜉ / 12700.0, adjustY / 12700.0, false));
			}
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);
			PathSegmentGroup segmentGroup;
			PathSegmentGroup[] segmentGroups = new PathSegmentGroup[1];
			System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();
			System.Windows.Media.PathFigure figure;
			figure = PathBuilder.ᜀ();
			figure = PathBuilder.ᜀ();
			segmentGroup = new PathSegmentGroup(true, SegmentKind.ᜅ);
			// The path starts at the outer (x1, y1) rather than a base-field pair. It then runs
			// through sx2, the top pair, sx3, x4, sx4, x3, (ᜉ, sy3), x2 and sx1.
			PathBuilder.ᜀ(figure, x1, y1, path, out figure);
			PathBuilder.ᜀ(figure, sx2, sy1);
			PathBuilder.ᜀ(figure, ᜉ, __n956e6de7a9f35b6174829277);
			PathBuilder.ᜀ(figure, sx3, sy1);
			PathBuilder.ᜀ(figure, x4, y1);
			PathBuilder.ᜀ(figure, sx4, sy2);
			PathBuilder.ᜀ(figure, x3, y2);
			PathBuilder.ᜀ(figure, ᜉ, sy3);
			PathBuilder.ᜀ(figure, x2, y2);
			PathBuilder.ᜀ(figure, sx1, sy2);
			PathBuilder.ᜀ(figure);
			path.Figures.Add(figure);
			((List<object>)segmentGroup.ᜀ()).Add(path);
			segmentGroups[0] = segmentGroup;
			// One group per call, as in the other shapes.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);
		}
	}
}
