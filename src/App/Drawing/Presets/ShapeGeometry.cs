/*
 * Builds path geometry for seven preset shapes that share one pattern. Each constructor stores the
 * drawing shape in a field and clears the handle collection reached through it. Each BuildGeometry
 * first hands the shape to an inherited call, derives values through GeometryMath into instance
 * fields, and traces PathFigures with PathBuilder into PathGeometry objects. It then files those
 * in a PathSegmentGroup array and passes the array back to the shape. Only ThreeHandlePresetShape
 * reads adjustment values and creates handles; the rest draw from constants and instance or
 * inherited values.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
	internal partial class ThreeHandlePresetShape : global::ᜀ.PresetShapeBase
	{
		/// <summary>
		/// Stores the shape and empties its handle collection, so the first BuildGeometry call
		/// finds a count of zero and creates fresh handles. It then seeds the three inherited
		/// adjustment members from the constants 25000, 50000 and 12500 before the inherited call
		/// receives the shape.
		/// </summary>
		public ThreeHandlePresetShape(NorvoZo.Drawing.Shape e)
		{
			__n595c7b38217c1132528da2a7 = e;
			((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
			base.ᜪ = global::ᜀ.GeometryMath.ᜂ(25000d);
			base.ᜫ = global::ᜀ.GeometryMath.ᜂ(50000d);
			base.ᜬ = global::ᜀ.GeometryMath.ᜂ(12500d);
			base.ᜁ(__n595c7b38217c1132528da2a7);
		}

		/// <summary>
		/// Recomputes every derived value from the three adjustments and inherited values, then
		/// creates or repositions the three handles. It then builds three groups: an unstroked
		/// body, an unstroked DarkenLess region and a stroked outline.
		/// </summary>
		internal override void BuildGeometry()
		{
			// Runs before any inherited value such as base.ᜄ or base.ᜉ is read below.
			base.ᜀ(__n595c7b38217c1132528da2a7);
			global::ᜀ.ShapeAdjustment handle;
			double initialValue;
			// sa is derived from the first adjustment with 0 and 100000, and ᜁ from the second
			// with 25000 and 75000. Nearly every later value depends on these two, so they come
			// first.
			sa = global::ᜀ.GeometryMath.ᜆ(0d, base.ᜪ, 100000d);
			ᜁ = global::ᜀ.GeometryMath.ᜆ(25000d, base.ᜫ, 75000d);
			ᜂ = global::ᜀ.GeometryMath.ᜁ(100000d, 0d, sa);
			ᜃ = global::ᜀ.GeometryMath.ᜀ(ᜂ, 1d, 2d);
			ᜄ = global::ᜀ.GeometryMath.ᜁ(sa, 0d, ᜃ);
			// ᜅ and sa also become the lower and upper limits of the Adj3 handle, and ᜆ reads the
			// third adjustment against that same pair.
			ᜅ = global::ᜀ.GeometryMath.ᜂ(0d, ᜄ);
			ᜆ = global::ᜀ.GeometryMath.ᜆ(ᜅ, base.ᜬ, sa);
			// The base-qualified members read inherited values. Where this class also declares a
			// member of the same name, the unqualified assignments in this method leave the
			// inherited one untouched, so keep each qualifier exactly as written.
			ᜇ = global::ᜀ.GeometryMath.ᜀ(base.ᜟ, ᜁ, 200000d);
			ᜈ = global::ᜀ.GeometryMath.ᜁ(base.ᜉ, 0d, ᜇ);
			ᜉ = global::ᜀ.GeometryMath.ᜁ(ᜈ, base.ᜥ, 0d);
			// ᜊ, ᜋ, ᜌ, sf and ᜭ pair __n6235e2d6b703075f237d6e78 with ᜉ, ᜈ, base.ᜥ, sc and ᜩ. The
			// paths visit each member of such a pair at matching places in their two halves.
			ᜊ = global::ᜀ.GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, ᜉ);
			ᜋ = global::ᜀ.GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, ᜈ);
			ᜌ = global::ᜀ.GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, base.ᜥ);
			ᜍ = global::ᜀ.GeometryMath.ᜀ(base.ᜈ, ᜆ, 100000d);
			ᜎ = global::ᜀ.GeometryMath.ᜀ(4d, ᜍ, base.ᜟ);
			// ᜏ first serves as an intermediate for ᜐ, ᜑ and sb, and is reassigned further down.
			// These three must stay ahead of that reassignment, or they would read the wrong
			// value.
			ᜏ = global::ᜀ.GeometryMath.ᜀ(ᜉ, ᜉ, base.ᜟ);
			ᜐ = global::ᜀ.GeometryMath.ᜁ(ᜉ, 0d, ᜏ);
			ᜑ = global::ᜀ.GeometryMath.ᜀ(ᜎ, ᜐ, 1d);
			// The form GeometryMath.ᜁ(base.ᜄ, 0d, x) recurs for sb, se, sl, ᜠ, ᜡ, ᜤ, ᜦ, ᜨ, ᜬ, ᜯ, ᜱ
			// and sp. Each of these is built from base.ᜄ and one earlier value in the same way.
			sb = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, ᜑ);
			sc = global::ᜀ.GeometryMath.ᜀ(ᜉ, 1d, 2d);
			sd = global::ᜀ.GeometryMath.ᜀ(ᜎ, sc, 1d);
			se = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, sd);
			sf = global::ᜀ.GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, sc);
			// From here on ᜏ holds its second value, which is what ᜡ, sg, so and the path points
			// read.
			ᜏ = global::ᜀ.GeometryMath.ᜀ(base.ᜈ, sa, 100000d);
			sg = global::ᜀ.GeometryMath.ᜁ(ᜏ, 0d, ᜍ);
			sh = global::ᜀ.GeometryMath.ᜀ(ᜈ, ᜈ, base.ᜟ);
			si = global::ᜀ.GeometryMath.ᜁ(ᜈ, 0d, sh);
			sj = global::ᜀ.GeometryMath.ᜀ(ᜎ, si, 1d);
			sk = global::ᜀ.GeometryMath.ᜁ(sj, sg, 0d);
			sl = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, sk);
			sm = global::ᜀ.GeometryMath.ᜁ(ᜍ, sg, sk);
			sn = global::ᜀ.GeometryMath.ᜁ(sm, ᜍ, 0d);
			ᜟ = global::ᜀ.GeometryMath.ᜁ(sn, sg, 0d);
			ᜠ = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, ᜟ);
			ᜡ = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, ᜏ);
			ᜢ = global::ᜀ.GeometryMath.ᜀ(ᜍ, 14d, 16d);
			ᜣ = global::ᜀ.GeometryMath.ᜂ(ᜢ, ᜡ, 2d);
			ᜤ = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, ᜣ);
			ᜥ = global::ᜀ.GeometryMath.ᜁ(sj, ᜡ, 0d);
			ᜦ = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, ᜥ);
			ᜧ = global::ᜀ.GeometryMath.ᜁ(sk, ᜡ, 0d);
			ᜨ = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, ᜧ);
			ᜩ = global::ᜀ.GeometryMath.ᜀ(ᜈ, 1d, 2d);
			ᜪ = global::ᜀ.GeometryMath.ᜀ(ᜎ, ᜩ, 1d);
			ᜫ = global::ᜀ.GeometryMath.ᜁ(ᜪ, ᜡ, 0d);
			ᜬ = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, ᜫ);
			ᜭ = global::ᜀ.GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, ᜩ);
			ᜮ = global::ᜀ.GeometryMath.ᜁ(ᜟ, ᜡ, 0d);
			ᜯ = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, ᜮ);
			ᜰ = global::ᜀ.GeometryMath.ᜁ(ᜑ, sg, 0d);
			ᜱ = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, ᜰ);
			so = global::ᜀ.GeometryMath.ᜁ(ᜏ, ᜏ, ᜰ);
			sp = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, so);
			// The constructor emptied this collection, so the first build takes this branch and
			// creates the handles; later builds only move them.
			if (((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Count == 0)
			{
				// Uses the inherited first adjustment when the shape's dictionary exists and has
				// an "adj1" key. Otherwise it falls back to 25000, the same constant passed to
				// handle.ᜀ next and seeded by the constructor. Example: no dictionary gives an
				// initial value of 25000.
				initialValue = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1")) ? base.ᜪ : 25000d);
				// Handle positions divide their values by 12700 and pass false, unlike the path
				// points, which use raw values with isAbsolute true. Adj1 and Adj3 use
				// AngleAdjustHandle and Adj2 uses AdjustHandle2. Only Adj1 and Adj2 set
				// flipVertical.
				handle = new global::ᜀ.AngleAdjustHandle(new global::ᜀ.ShapePoint(base.ᜉ / 12700d, ᜡ / 12700d, false), "Adj1", 0d, 100000d, initialValue, __n595c7b38217c1132528da2a7, flipVertical: true);
				handle.ᜀ(25000d);
				// Handles are added in the order Adj1, Adj2, Adj3, and the else branch reaches
				// them by index 0, 1 and 2, so that order must hold.
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
				// Example: without an "adj2" key the initial value is 50000, inside this handle's
				// range of 25000 to 100000.
				initialValue = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2")) ? base.ᜫ : 50000d);
				handle = new global::ᜀ.AdjustHandle2(new global::ᜀ.ShapePoint(ᜈ / 12700d, __n956e6de7a9f35b6174829277 / 12700d, false), "Adj2", 25000d, 100000d, initialValue, __n595c7b38217c1132528da2a7, flipVertical: true);
				handle.ᜀ(50000d);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
				initialValue = ((__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3")) ? base.ᜬ : 12500d);
				// Adj3's limits are the computed ᜅ and sa rather than constants, taken at the
				// moment the handle is created.
				handle = new global::ᜀ.AngleAdjustHandle(new global::ᜀ.ShapePoint(__ndaa8f60f065c43639695d66b / 12700d, ᜍ / 12700d, false), "Adj3", ᜅ, sa, initialValue, __n595c7b38217c1132528da2a7, flipVertical: false);
				handle.ᜀ(12500d);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
			}
			else
			{
				// Each point here repeats the one given to the matching handle at creation; keep
				// both sets of positions in step when editing either.
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ()
					.ᜁ(new global::ᜀ.ShapePoint(base.ᜉ / 12700d, ᜡ / 12700d, false));
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ()
					.ᜁ(new global::ᜀ.ShapePoint(ᜈ / 12700d, __n956e6de7a9f35b6174829277 / 12700d, false));
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ()
					.ᜁ(new global::ᜀ.ShapePoint(__ndaa8f60f065c43639695d66b / 12700d, ᜍ / 12700d, false));
			}
			// Passes a null dictionary through the shape's accessor. It follows the handle block,
			// the last code here that reads that dictionary.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(default(Dictionary<string, string>));
			PathFigure figure = PathBuilder.ᜀ();
			global::ᜀ.PathSegmentGroup group = new global::ᜀ.PathSegmentGroup(isStroked: false, global::ᜀ.SegmentKind.Normal);
			// Slots 0 and 2 start as the same group object. Slot 2 is replaced with a stroked
			// group only after the body geometry has gone into slot 0, so the body does not also
			// land in the outline slot.
			global::ᜀ.PathSegmentGroup[] groups = new global::ᜀ.PathSegmentGroup[3] { group,
			new global::ᜀ.PathSegmentGroup(isStroked: false, global::ᜀ.SegmentKind.DarkenLess), group };
			PathGeometry geometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// The body starts at (__ndaa8f60f065c43639695d66b, base.ᜄ), the same start the stroked
			// outline uses later.
			PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, base.ᜄ, geometry, out figure);
			// These two ShapePoint fields are reused for every two-point call and rebuilt right
			// before each one, so values from one segment never carry into the next.
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(sc, se, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(ᜉ, sb, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜈ, sl);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(base.ᜉ, ᜠ, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(ᜋ, sl, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜊ, sb);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(sf, se, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(__n6235e2d6b703075f237d6e78, base.ᜄ, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜌ, ᜤ);
			PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, ᜏ);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(ᜭ, ᜬ, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(ᜋ, ᜦ, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜋ, ᜨ);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(base.ᜉ, ᜯ, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(ᜈ, ᜨ, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜈ, ᜦ);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(ᜩ, ᜬ, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(__ndaa8f60f065c43639695d66b, ᜏ, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, base.ᜥ, ᜤ);
			// The one-argument call ends the body figure before it is added to the geometry.
			PathBuilder.ᜀ(figure);
			geometry.Figures.Add(figure);
			groups[0].ᜀ().Add(geometry);
			geometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Starts at (ᜉ, ᜱ) and passes through the body points (ᜉ, sb), (ᜈ, sl) and (ᜊ, sb). It
			// then returns through (base.ᜉ, sp) before being ended.
			PathBuilder.ᜀ(figure, ᜉ, ᜱ, geometry, out figure);
			PathBuilder.ᜀ(figure, ᜉ, sb);
			PathBuilder.ᜀ(figure, ᜈ, sl);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(base.ᜉ, ᜠ, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(ᜋ, sl, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜊ, sb);
			PathBuilder.ᜀ(figure, ᜊ, ᜱ);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(base.ᜉ, sp, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(ᜉ, ᜱ, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure);
			geometry.Figures.Add(figure);
			groups[1].ᜀ().Add(geometry);
			geometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			// Replaces the shared object in slot 2 with a stroked group of kind None before the
			// outline geometry is built.
			groups[2] = new global::ᜀ.PathSegmentGroup(isStroked: true, global::ᜀ.SegmentKind.None);
			// Traces the body points in reverse, from (base.ᜥ, ᜤ) round to the pair ending at the
			// start point, then ends with the one-argument call.
			PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, base.ᜄ, geometry, out figure);
			PathBuilder.ᜀ(figure, base.ᜥ, ᜤ);
			PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, ᜏ);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(ᜩ, ᜬ, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(ᜈ, ᜦ, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜈ, ᜨ);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(base.ᜉ, ᜯ, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(ᜋ, ᜨ, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜋ, ᜦ);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(ᜭ, ᜬ, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(__n6235e2d6b703075f237d6e78, ᜏ, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜌ, ᜤ);
			PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, base.ᜄ);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(sf, se, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(ᜊ, sb, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜋ, sl);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(base.ᜉ, ᜠ, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(ᜈ, sl, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure, ᜉ, sb);
			__nd1d331877692f8f41256dc49 = new global::ᜀ.ShapePoint(sc, se, isAbsolute: true);
			__n353581f5e56762bc03effb33 = new global::ᜀ.ShapePoint(__ndaa8f60f065c43639695d66b, base.ᜄ, isAbsolute: true);
			PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
			PathBuilder.ᜀ(figure);
			// Four further two-point runs each begin with the overload that takes the geometry and
			// returns a new figure through out. They are (ᜈ, sl)-(ᜈ, ᜦ), (ᜋ, ᜦ)-(ᜋ, sl), (ᜉ,
			// ᜱ)-(ᜉ, sb) and (ᜊ, sb)-(ᜊ, ᜱ). Only the last figure is added explicitly below.
			PathBuilder.ᜀ(figure, ᜈ, sl, geometry, out figure);
			PathBuilder.ᜀ(figure, ᜈ, ᜦ);
			PathBuilder.ᜀ(figure, ᜋ, ᜦ, geometry, out figure);
			PathBuilder.ᜀ(figure, ᜋ, sl);
			PathBuilder.ᜀ(figure, ᜉ, ᜱ, geometry, out figure);
			PathBuilder.ᜀ(figure, ᜉ, sb);
			PathBuilder.ᜀ(figure, ᜊ, sb, geometry, out figure);
			PathBuilder.ᜀ(figure, ᜊ, ᜱ);
			geometry.Figures.Add(figure);
			groups[2].ᜀ().Add(geometry);
			geometry = new PathGeometry();
			// The groups go to the shape only after all three geometries are filled.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
		}
	}
	internal partial class SingleStrokeShape : global::ᜀ.PresetShapeBase
	{
		/// <summary>
		/// Stores the shape and clears its handle collection; this shape adds no handles.
		/// </summary>
		public SingleStrokeShape(NorvoZo.Drawing.Shape e)
		{
			__n595c7b38217c1132528da2a7 = e;
			((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
		}

		/// <summary>
		/// Derives values from __n72e339a6c48df2d7f70e5ceb and traces one stroked, closed figure
		/// that alternates straight segments with six-argument calls.
		/// </summary>
		internal override void BuildGeometry()
		{
			base.ᜀ(__n595c7b38217c1132528da2a7);
			sq = global::ᜀ.GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, __n72e339a6c48df2d7f70e5ceb);
			ᜁ = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, __n72e339a6c48df2d7f70e5ceb);
			ᜂ = global::ᜀ.GeometryMath.ᜀ(__n72e339a6c48df2d7f70e5ceb, 29289d, 100000d);
			ᜃ = global::ᜀ.GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, ᜂ);
			ᜄ = global::ᜀ.GeometryMath.ᜁ(base.ᜄ, 0d, ᜂ);
			global::ᜀ.ShapePoint point;
			PathFigure figure = PathBuilder.ᜀ();
			global::ᜀ.PathSegmentGroup group = new global::ᜀ.PathSegmentGroup(isStroked: true, global::ᜀ.SegmentKind.Normal);
			global::ᜀ.PathSegmentGroup[] groups = new global::ᜀ.PathSegmentGroup[1] { group };
			PathGeometry geometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n72e339a6c48df2d7f70e5ceb, geometry, out figure);
			// Each six-argument call takes the point returned by the previous call as its last
			// argument, so the calls must stay in order. The fourth argument varies per call (ᜅ,
			// base.ᜀ, 0, ᜆ) and the fifth is always ᜆ, none of which this method assigns.
			point = PathBuilder.ᜀ(figure, __n72e339a6c48df2d7f70e5ceb, __n72e339a6c48df2d7f70e5ceb, ᜅ, ᜆ, point);
			point = PathBuilder.ᜀ(figure, sq, __n956e6de7a9f35b6174829277);
			point = PathBuilder.ᜀ(figure, __n72e339a6c48df2d7f70e5ceb, __n72e339a6c48df2d7f70e5ceb, base.ᜀ, ᜆ, point);
			point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, ᜁ);
			point = PathBuilder.ᜀ(figure, __n72e339a6c48df2d7f70e5ceb, __n72e339a6c48df2d7f70e5ceb, 0d, ᜆ, point);
			point = PathBuilder.ᜀ(figure, __n72e339a6c48df2d7f70e5ceb, base.ᜄ);
			point = PathBuilder.ᜀ(figure, __n72e339a6c48df2d7f70e5ceb, __n72e339a6c48df2d7f70e5ceb, ᜆ, ᜆ, point);
			PathBuilder.ᜀ(figure);
			geometry.Figures.Add(figure);
			groups[0].ᜀ().Add(geometry);
			geometry = new PathGeometry();
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
		}
	}
	internal partial class ArrowChevronShape : global::ᜀ.PresetShapeBase
	{
		public ArrowChevronShape(NorvoZo.Drawing.Shape e)
		{
			__n595c7b38217c1132528da2a7 = e;
			((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
		}

		/// <summary>
		/// Draws from fixed coordinates. A single figure runs through (0,0), (25400,0),
		/// (12700,12700), (25400,25400) and (0,25400), back to (12700,12700), forming two triangles
		/// that meet at the centre of a 25400 square.
		/// </summary>
		internal override void BuildGeometry()
		{
			base.ᜀ(__n595c7b38217c1132528da2a7);
			sr = global::ᜀ.GeometryMath.ᜀ(ᜟ, 3d, 4d);
			ᜁ = global::ᜀ.GeometryMath.ᜀ(ᜈ, 3d, 4d);
			PathFigure figure = PathBuilder.ᜀ();
			global::ᜀ.PathSegmentGroup group = new global::ᜀ.PathSegmentGroup(isStroked: true, global::ᜀ.SegmentKind.Normal);
			global::ᜀ.PathSegmentGroup[] groups = new global::ᜀ.PathSegmentGroup[1] { group };
			PathGeometry geometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			PathBuilder.ᜀ(figure, 0d, 0d, geometry, out figure);
			PathBuilder.ᜀ(figure, 25400d, 0d);
			PathBuilder.ᜀ(figure, 12700d, 12700d);
			PathBuilder.ᜀ(figure, 25400d, 25400d);
			PathBuilder.ᜀ(figure, 0d, 25400d);
			PathBuilder.ᜀ(figure, 12700d, 12700d);
			PathBuilder.ᜀ(figure);
			geometry.Figures.Add(figure);
			groups[0].ᜀ().Add(geometry);
			geometry = new PathGeometry();
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
		}
	}
	internal partial class DiagonalPairShape : global::ᜀ.PresetShapeBase
	{
		public DiagonalPairShape(NorvoZo.Drawing.Shape e)
		{
			__n595c7b38217c1132528da2a7 = e;
			((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
		}

		/// <summary>
		/// Builds two pairs of values with the constant 2700000, one pair from ᜠ with ᜉ and one
		/// from ᜊ with __n7e6de8310002e8a3b1672ab1. It then traces one figure of four six-argument
		/// calls on ᜠ and ᜊ.
		/// </summary>
		internal override void BuildGeometry()
		{
			base.ᜀ(__n595c7b38217c1132528da2a7);
			ss = global::ᜀ.GeometryMath.ᜁ(ᜠ, 2700000d);
			ᜁ = global::ᜀ.GeometryMath.ᜄ(ᜊ, 2700000d);
			// ᜂ and ᜃ swap ss and 0 in the same call, as ᜄ and ᜅ do with ᜁ, so each pair is built
			// symmetrically.
			ᜂ = global::ᜀ.GeometryMath.ᜁ(ᜉ, 0d, ss);
			ᜃ = global::ᜀ.GeometryMath.ᜁ(ᜉ, ss, 0d);
			ᜄ = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0d, ᜁ);
			ᜅ = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ᜁ, 0d);
			global::ᜀ.ShapePoint point;
			PathFigure figure = PathBuilder.ᜀ();
			global::ᜀ.PathSegmentGroup group = new global::ᜀ.PathSegmentGroup(isStroked: true, global::ᜀ.SegmentKind.Normal);
			global::ᜀ.PathSegmentGroup[] groups = new global::ᜀ.PathSegmentGroup[1] { group };
			PathGeometry geometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n7e6de8310002e8a3b1672ab1, geometry, out figure);
			// The four calls differ only in their fourth argument (base.ᜅ, base.ᜀ, 0, ᜆ), and each
			// takes the point the previous call returned. base.ᜅ reads the inherited member, which
			// the unqualified assignment above does not reach if this class declares its own ᜅ.
			point = PathBuilder.ᜀ(figure, ᜠ, ᜊ, base.ᜅ, ᜆ, point);
			point = PathBuilder.ᜀ(figure, ᜠ, ᜊ, base.ᜀ, ᜆ, point);
			point = PathBuilder.ᜀ(figure, ᜠ, ᜊ, 0d, ᜆ, point);
			point = PathBuilder.ᜀ(figure, ᜠ, ᜊ, ᜆ, ᜆ, point);
			PathBuilder.ᜀ(figure);
			geometry.Figures.Add(figure);
			groups[0].ᜀ().Add(geometry);
			geometry = new PathGeometry();
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
		}
	}
	internal partial class QuarterStarShape : global::ᜀ.PresetShapeBase
	{
		public QuarterStarShape(NorvoZo.Drawing.Shape e)
		{
			__n595c7b38217c1132528da2a7 = e;
			((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
		}

		/// <summary>
		/// Draws from fixed coordinates. One closed figure runs through (0,12700), (12700,0),
		/// (25400,12700) and (12700,25400), the midpoints of a 25400 square's edges, giving a
		/// diamond.
		/// </summary>
		internal override void BuildGeometry()
		{
			base.ᜀ(__n595c7b38217c1132528da2a7);
			st = global::ᜀ.GeometryMath.ᜀ(ᜟ, 3d, 4d);
			ᜁ = global::ᜀ.GeometryMath.ᜀ(ᜈ, 3d, 4d);
			PathFigure figure = PathBuilder.ᜀ();
			global::ᜀ.PathSegmentGroup group = new global::ᜀ.PathSegmentGroup(isStroked: true, global::ᜀ.SegmentKind.Normal);
			global::ᜀ.PathSegmentGroup[] groups = new global::ᜀ.PathSegmentGroup[1] { group };
			PathGeometry geometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			PathBuilder.ᜀ(figure, 0d, 12700d, geometry, out figure);
			PathBuilder.ᜀ(figure, 12700d, 0d);
			PathBuilder.ᜀ(figure, 25400d, 12700d);
			PathBuilder.ᜀ(figure, 12700d, 25400d);
			PathBuilder.ᜀ(figure);
			geometry.Figures.Add(figure);
			groups[0].ᜀ().Add(geometry);
			geometry = new PathGeometry();
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
		}
	}
	internal partial class DualPathShape : global::ᜀ.PresetShapeBase
	{
		public DualPathShape(NorvoZo.Drawing.Shape e)
		{
			__n595c7b38217c1132528da2a7 = e;
			((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
		}

		/// <summary>
		/// Derives values the way DiagonalPairShape does, with su in place of ss. The single figure
		/// goes from (__ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277) straight to (ᜉ,
		/// that same value), then one six-argument call on ᜠ and ᜊ, then straight to
		/// (__ndaa8f60f065c43639695d66b, base.ᜄ).
		/// </summary>
		internal override void BuildGeometry()
		{
			base.ᜀ(__n595c7b38217c1132528da2a7);
			su = global::ᜀ.GeometryMath.ᜁ(ᜠ, 2700000d);
			ᜁ = global::ᜀ.GeometryMath.ᜄ(ᜊ, 2700000d);
			ᜂ = global::ᜀ.GeometryMath.ᜁ(ᜉ, su, 0d);
			ᜃ = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0d, ᜁ);
			ᜄ = global::ᜀ.GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ᜁ, 0d);
			global::ᜀ.ShapePoint point;
			PathFigure figure = PathBuilder.ᜀ();
			global::ᜀ.PathSegmentGroup group = new global::ᜀ.PathSegmentGroup(isStroked: true, global::ᜀ.SegmentKind.Normal);
			global::ᜀ.PathSegmentGroup[] groups = new global::ᜀ.PathSegmentGroup[1] { group };
			PathGeometry geometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, geometry, out figure);
			point = PathBuilder.ᜀ(figure, ᜉ, __n956e6de7a9f35b6174829277);
			// ᜅ is not assigned in this method, so this call uses whatever value the instance
			// already holds.
			point = PathBuilder.ᜀ(figure, ᜠ, ᜊ, base.ᜀ, ᜅ, point);
			point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, base.ᜄ);
			PathBuilder.ᜀ(figure);
			geometry.Figures.Add(figure);
			groups[0].ᜀ().Add(geometry);
			geometry = new PathGeometry();
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
		}
	}
	internal partial class HookShape : global::ᜀ.PresetShapeBase
	{
		public HookShape(NorvoZo.Drawing.Shape e)
		{
			__n595c7b38217c1132528da2a7 = e;
			((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
		}

		/// <summary>
		/// Uses fixed coordinates in multiples of 12700. It starts at (0,38100), which is 3×12700,
		/// and runs to (12700,0) and (63500,0), which is 5×12700. A six-argument call on 12700 and
		/// 38100 follows, then a last segment to (12700,76200), which is 6×12700.
		/// </summary>
		internal override void BuildGeometry()
		{
			base.ᜀ(__n595c7b38217c1132528da2a7);
			sv = global::ᜀ.GeometryMath.ᜀ(ᜟ, 5d, 6d);
			global::ᜀ.ShapePoint point;
			PathFigure figure = PathBuilder.ᜀ();
			global::ᜀ.PathSegmentGroup group = new global::ᜀ.PathSegmentGroup(isStroked: true, global::ᜀ.SegmentKind.Normal);
			global::ᜀ.PathSegmentGroup[] groups = new global::ᜀ.PathSegmentGroup[1] { group };
			PathGeometry geometry = new PathGeometry();
			figure = PathBuilder.ᜀ();
			point = PathBuilder.ᜀ(figure, 0d, 38100d, geometry, out figure);
			point = PathBuilder.ᜀ(figure, 12700d, 0d);
			point = PathBuilder.ᜀ(figure, 63500d, 0d);
			point = PathBuilder.ᜀ(figure, 12700d, 38100d, base.ᜀ, ᜅ, point);
			point = PathBuilder.ᜀ(figure, 12700d, 76200d);
			PathBuilder.ᜀ(figure);
			geometry.Figures.Add(figure);
			groups[0].ᜀ().Add(geometry);
			geometry = new PathGeometry();
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
		}
	}
}
