/*
 * Builds one closed figure for a preset shape driven by two adjust values, and places two handles
 * on it. The constructor clears a collection reached from the shape, assigns the start values
 * 15000 and 3526, and loads stored values. BuildGeometry derives a long chain of intermediates
 * from those values and the base variables, creates the two handles or moves them, then hands a
 * one-slot path array to the shape. Each handle position and each path point comes from that
 * chain, so the chain must finish before the handle or path code runs.
 */
using ᜀ;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;


namespace App.Drawing.Presets
{
	internal partial class DualAdjustShape
		: PresetShapeBase
	{
		
		
		public DualAdjustShape(NorvoZo.Drawing.Shape shape)
		{
			__n595c7b38217c1132528da2a7 = shape;



			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();



			base.ᜪ = GeometryMath.ᜂ(15000.0);

			base.ᜫ = GeometryMath.ᜂ(3526.0);

			base.ᜁ(__n595c7b38217c1132528da2a7);
		}

		internal override void BuildGeometry()
		{

			base.ᜀ(__n595c7b38217c1132528da2a7);



			// base.ᜪ is passed with the bounds 0 and 20000 and base.ᜫ with 0 and 5358, the same
			// limits given to the Adj1 and Adj2 handles further down. Changing one set without the
			// other puts a handle's range out of step with this step.
			uf = GeometryMath.ᜆ(0.0, base.ᜪ, 20000.0);

			this.ᜁ = GeometryMath.ᜆ(0.0, base.ᜫ, 5358.0);

			this.ᜂ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, uf, 100000.0);

			this.ᜃ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, this.ᜁ, 100000.0);

			this.ᜄ = GeometryMath.ᜀ(this.ᜂ, 1.0, 2.0);

			this.ᜅ = GeometryMath.ᜀ(this.ᜃ, 1.0, 2.0);

			this.ᜆ = GeometryMath.ᜁ(this.ᜄ, this.ᜅ, 0.0);

			this.ᜇ = GeometryMath.ᜁ(base.ᜊ, 0.0, this.ᜂ);

			this.ᜈ = GeometryMath.ᜁ(base.ᜠ, 0.0, this.ᜂ);

			this.ᜉ = GeometryMath.ᜁ(this.ᜈ, 0.0, this.ᜇ);

			this.ᜊ = GeometryMath.ᜃ(this.ᜉ, this.ᜇ, this.ᜈ);

			this.ᜋ = GeometryMath.ᜀ(this.ᜊ, this.ᜆ);

			// This is the first of several blocks built the same way: a constant or base field is
			// combined with this.ᜋ, the result is passed once with this.ᜈ and once with this.ᜇ,
			// and the two results are combined. The blocks that produce up, this.ᝌ, vk, vq, this.ᝢ
			// and ux supply, in that order, the third argument of the six five-argument path
			// calls.
			this.ᜌ = GeometryMath.ᜁ(1.98e7, 0.0, this.ᜋ);

			this.ᜍ = GeometryMath.ᜁ(1.98e7, this.ᜋ, 0.0);

			this.ᜎ = GeometryMath.ᜁ(this.ᜈ, this.ᜌ);

			this.ᜏ = GeometryMath.ᜄ(this.ᜇ, this.ᜌ);

			this.ᜐ = GeometryMath.ᜀ(this.ᜎ, this.ᜏ);

			this.ᜑ = GeometryMath.ᜁ(this.ᜇ, this.ᜐ);

			ug = GeometryMath.ᜄ(this.ᜈ, this.ᜐ);

			uh = GeometryMath.ᜅ(this.ᜑ, ug, 0.0);

			ui = GeometryMath.ᜀ(this.ᜈ, this.ᜇ, uh);

			uj = GeometryMath.ᜁ(ui, this.ᜐ);

			uk = GeometryMath.ᜄ(ui, this.ᜐ);

			ul = GeometryMath.ᜁ(base.ᜉ, uj, 0.0);

			um = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, uk, 0.0);

			un = GeometryMath.ᜁ(this.ᜈ, this.ᜍ);

			uo = GeometryMath.ᜄ(this.ᜇ, this.ᜍ);

			up = GeometryMath.ᜀ(un, uo);

			uq = GeometryMath.ᜁ(this.ᜇ, up);

			ur = GeometryMath.ᜄ(this.ᜈ, up);

			us = GeometryMath.ᜅ(uq, ur, 0.0);

			this.ᜟ = GeometryMath.ᜀ(this.ᜈ, this.ᜇ, us);

			this.ᜠ = GeometryMath.ᜁ(this.ᜟ, up);

			this.ᜡ = GeometryMath.ᜄ(this.ᜟ, up);

			this.ᜢ = GeometryMath.ᜁ(base.ᜉ, this.ᜠ, 0.0);

			this.ᜣ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, this.ᜡ, 0.0);

			this.ᜤ = GeometryMath.ᜁ(ul, 0.0, this.ᜢ);

			this.ᜥ = GeometryMath.ᜁ(um, 0.0, this.ᜣ);

			this.ᜦ = GeometryMath.ᜅ(this.ᜤ, this.ᜥ, 0.0);

			// uf is reused here. From this line on it holds the value from this.ᜥ and this.ᜤ, so
			// the result passed to this.ᜂ at the top is no longer available under this name.
			uf = GeometryMath.ᜀ(this.ᜥ, this.ᜤ);

			this.ᜧ = GeometryMath.ᜄ(this.ᜃ, uf);

			this.ᜨ = GeometryMath.ᜁ(this.ᜃ, uf);

			this.ᜩ = GeometryMath.ᜁ(this.ᜢ, this.ᜧ, 0.0);

			this.ᜪ = GeometryMath.ᜁ(this.ᜣ, this.ᜨ, 0.0);

			this.ᜫ = GeometryMath.ᜁ(ul, 0.0, this.ᜧ);

			this.ᜬ = GeometryMath.ᜁ(um, 0.0, this.ᜨ);

			this.ᜭ = GeometryMath.ᜄ(this.ᜂ, uf);

			this.ᜮ = GeometryMath.ᜁ(this.ᜂ, uf);

			this.ᜯ = GeometryMath.ᜁ(this.ᜪ, this.ᜭ, 0.0);

			this.ᜰ = GeometryMath.ᜁ(this.ᜩ, 0.0, this.ᜮ);

			this.ᜱ = GeometryMath.ᜁ(this.ᜬ, this.ᜭ, 0.0);

			ut = GeometryMath.ᜁ(this.ᜫ, 0.0, this.ᜮ);

			uu = GeometryMath.ᜁ(base.ᜀ, this.ᜋ, 0.0);

			uv = GeometryMath.ᜁ(this.ᜈ, uu);

			uw = GeometryMath.ᜄ(this.ᜇ, uu);

			ux = GeometryMath.ᜀ(uv, uw);

			uy = GeometryMath.ᜁ(this.ᜇ, ux);

			uz = GeometryMath.ᜄ(this.ᜈ, ux);

			va = GeometryMath.ᜅ(uy, uz, 0.0);

			vb = GeometryMath.ᜀ(this.ᜈ, this.ᜇ, va);

			vc = GeometryMath.ᜁ(vb, ux);

			vd = GeometryMath.ᜄ(vb, ux);

			ve = GeometryMath.ᜁ(base.ᜉ, vc, 0.0);

			vf = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, vd, 0.0);

			vg = GeometryMath.ᜁ(base.ᜉ, 0.0, vc);

			this.ᝀ = GeometryMath.ᜁ(ve, 0.0, this.ᜃ);

			this.ᝁ = GeometryMath.ᜁ(vg, this.ᜃ, 0.0);

			this.ᝂ = GeometryMath.ᜁ(vf, 0.0, this.ᜂ);

			this.ᝃ = GeometryMath.ᜁ(this.ᜐ, 0.0, ux);

			this.ᝄ = GeometryMath.ᜁ(1.8e6, 0.0, this.ᜋ);

			this.ᝅ = GeometryMath.ᜁ(1.8e6, this.ᜋ, 0.0);

			this.ᝆ = GeometryMath.ᜁ(this.ᜈ, this.ᝄ);

			this.ᝇ = GeometryMath.ᜄ(this.ᜇ, this.ᝄ);

			this.ᝈ = GeometryMath.ᜀ(this.ᝆ, this.ᝇ);

			this.ᝉ = GeometryMath.ᜁ(base.ᜈ, 0.0, this.ᜣ);

			this.ᝊ = GeometryMath.ᜁ(this.ᜈ, this.ᝅ);

			this.ᝋ = GeometryMath.ᜄ(this.ᜇ, this.ᝅ);

			this.ᝌ = GeometryMath.ᜀ(this.ᝊ, this.ᝋ);

			this.ᝍ = GeometryMath.ᜁ(base.ᜈ, 0.0, um);

			this.ᝎ = GeometryMath.ᜁ(base.ᜈ, 0.0, this.ᜱ);

			this.ᝏ = GeometryMath.ᜁ(base.ᜈ, 0.0, this.ᜯ);

			this.ᝐ = GeometryMath.ᜂ(this.ᜰ);

			this.ᝑ = GeometryMath.ᜁ(this.ᝈ, 0.0, up);

			vh = GeometryMath.ᜁ(base.ᜆ, this.ᜋ, 0.0);

			vi = GeometryMath.ᜁ(this.ᜈ, vh);

			vj = GeometryMath.ᜄ(this.ᜇ, vh);

			vk = GeometryMath.ᜀ(vi, vj);

			vl = GeometryMath.ᜁ(base.ᜈ, 0.0, vf);

			vm = GeometryMath.ᜁ(base.ᜈ, 0.0, this.ᝂ);

			vn = GeometryMath.ᜁ(9e6, this.ᜋ, 0.0);

			vo = GeometryMath.ᜁ(this.ᜈ, vn);

			vp = GeometryMath.ᜄ(this.ᜇ, vn);

			vq = GeometryMath.ᜀ(vo, vp);

			vr = GeometryMath.ᜁ(base.ᜟ, 0.0, this.ᜢ);

			vs = GeometryMath.ᜁ(base.ᜟ, 0.0, this.ᜰ);

			vt = GeometryMath.ᜁ(base.ᜟ, 0.0, ut);

			vu = GeometryMath.ᜁ(1.26e7, this.ᜋ, 0.0);

			this.ᝠ = GeometryMath.ᜁ(this.ᜈ, vu);

			this.ᝡ = GeometryMath.ᜄ(this.ᜇ, vu);

			this.ᝢ = GeometryMath.ᜀ(this.ᝠ, this.ᝡ);

			this.ᝣ = GeometryMath.ᜁ(base.ᜟ, 0.0, ul);

			this.ᝤ = GeometryMath.ᜁ(base.ᜟ, 0.0, ut);

			this.ᝥ = GeometryMath.ᜁ(base.ᜟ, 0.0, this.ᜰ);

			this.ᝦ = GeometryMath.ᜂ(ut, this.ᜰ, 2.0);

			this.ᝧ = GeometryMath.ᜂ(this.ᜱ, this.ᜯ, 2.0);

			vv = GeometryMath.ᜁ(base.ᜄ, 0.0, this.ᝧ);

			this.ᝩ = GeometryMath.ᜂ(__n6235e2d6b703075f237d6e78, 0.0, this.ᝦ);



			ShapeAdjustment adjustment;
			double value;

			// Both handles are created only when the collection is empty and are added in order,
			// Adj1 then Adj2. That order is what lets the else branch address Adj1 as index 0 and
			// Adj2 as index 1.
			if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
			{
				value = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
					__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") ? base.ᜪ : 15000.0);
				// Both handles share the vertical coordinate vf. ve and vg are built from base.ᜉ
				// and vc with the operands in swapped positions, and coordinates are divided by
				// 12700 as in the other presets.
				adjustment = new AngleAdjustHandle(
					new ShapePoint(ve / 12700.0, vf / 12700.0, false),
					"Adj1", 0.0, 20000.0, value, __n595c7b38217c1132528da2a7, false);
				adjustment.ᜀ(15000.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);

				value = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
					__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") ? base.ᜫ : 3526.0);
				adjustment = new AdjustHandle2(
					new ShapePoint(vg / 12700.0, vf / 12700.0, false),
					"Adj2", 0.0, 5358.0, value, __n595c7b38217c1132528da2a7, true);
				adjustment.ᜀ(3526.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
			}
			else
			{
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(ve / 12700.0, vf / 12700.0, false));

				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(vg / 12700.0, vf / 12700.0, false));
			}

			
			// The cast on null is needed to select the ᜀ overload that takes a Dictionary<string,
			// string> among the several methods of that name.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

			ShapePoint current;
			PathFigure geometries;



			
			PathSegmentGroup[] gds = new PathSegmentGroup[1];
			var geometry = new PathGeometry();

			geometries = PathBuilder.ᜀ();

			geometries = PathBuilder.ᜀ();

			PathSegmentGroup gd = new PathSegmentGroup(true, SegmentKind.Normal);

			// The figure starts at (ul, um). The rest of it repeats one pattern six times: three
			// two-argument calls, then one five-argument call.
			current = PathBuilder.ᜀ(geometries, ul, um, geometry, out geometries);

			current = PathBuilder.ᜀ(geometries, ut, this.ᜱ);

			current = PathBuilder.ᜀ(geometries, this.ᜰ, this.ᜯ);

			current = PathBuilder.ᜀ(geometries, this.ᜢ, this.ᜣ);

			// Each five-argument call takes the point returned by the previous call and returns a
			// new one, so these calls cannot be reordered. Each passes this.ᜈ and this.ᜇ first,
			// with this.ᝑ or this.ᝃ as the fourth argument.
			current = PathBuilder.ᜀ(geometries, this.ᜈ, this.ᜇ, up, this.ᝑ, current);

			current = PathBuilder.ᜀ(geometries, this.ᜰ, this.ᝏ);

			current = PathBuilder.ᜀ(geometries, ut, this.ᝎ);

			current = PathBuilder.ᜀ(geometries, ul, this.ᝍ);

			current = PathBuilder.ᜀ(geometries, this.ᜈ, this.ᜇ, this.ᝌ, this.ᝃ, current);

			current = PathBuilder.ᜀ(geometries, this.ᝀ, vm);

			current = PathBuilder.ᜀ(geometries, this.ᝁ, vm);

			current = PathBuilder.ᜀ(geometries, vg, vl);

			current = PathBuilder.ᜀ(geometries, this.ᜈ, this.ᜇ, vk, this.ᝃ, current);

			current = PathBuilder.ᜀ(geometries, vt, this.ᝎ);

			current = PathBuilder.ᜀ(geometries, vs, this.ᝏ);

			current = PathBuilder.ᜀ(geometries, vr, this.ᝉ);

			current = PathBuilder.ᜀ(geometries, this.ᜈ, this.ᜇ, vq, this.ᝑ, current);

			current = PathBuilder.ᜀ(geometries, this.ᝥ, this.ᜯ);

			current = PathBuilder.ᜀ(geometries, this.ᝤ, this.ᜱ);

			current = PathBuilder.ᜀ(geometries, this.ᝣ, um);

			current = PathBuilder.ᜀ(geometries, this.ᜈ, this.ᜇ, this.ᝢ, this.ᝃ, current);

			current = PathBuilder.ᜀ(geometries, this.ᝁ, this.ᝂ);

			current = PathBuilder.ᜀ(geometries, this.ᝀ, this.ᝂ);

			current = PathBuilder.ᜀ(geometries, ve, vf);

			current = PathBuilder.ᜀ(geometries, this.ᜈ, this.ᜇ, ux, this.ᝃ, current);

			// The one-argument call finishes the figure before it is added to the geometry and
			// wrapped in the single path group.
			PathBuilder.ᜀ(geometries);

			geometry.Figures.Add(geometries);

			gd.ᜀ().Add(geometry);

			gds[0] = gd;


			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(gds);
		}
	}
}
