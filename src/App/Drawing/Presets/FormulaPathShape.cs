using ᜀ;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App.Drawing.Presets
{
	internal partial class FormulaPathShape
		: PresetShapeBase
	{
		
		
		public FormulaPathShape(NorvoZo.Drawing.Shape shape)
		{
			__n595c7b38217c1132528da2a7 = shape;



			// This shape registers no handles. The clear only leaves the collection empty, and its
			// geometry depends only on the base size values.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();

		}

		internal override void BuildGeometry()
		{

			base.ᜀ(__n595c7b38217c1132528da2a7);



			// The 1 and 20 are applied to the same base value as in the other shapes. Changing
			// them moves every point derived from tr.
			tr = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, 1.0, 20.0);



			this.ᜁ = GeometryMath.ᜁ(this.ᜠ, 0.0, tr);

			this.ᜂ = GeometryMath.ᜁ(base.ᜌ, 0.0, tr);

			this.ᜃ = GeometryMath.ᜁ(this.ᜠ, 480000.0);

			this.ᜄ = GeometryMath.ᜄ(base.ᜌ, 480000.0);

			this.ᜅ = GeometryMath.ᜀ(this.ᜃ, this.ᜄ);

			this.ᜆ = GeometryMath.ᜀ(this.ᜅ, 2.0, 1.0);

			this.ᜇ = GeometryMath.ᜁ(base.ᜅ, 0.0, this.ᜅ);

			this.ᜈ = GeometryMath.ᜁ(base.ᜅ, this.ᜆ, 0.0);

			this.ᜉ = GeometryMath.ᜁ(base.ᜅ, 0.0, this.ᜆ);

			this.ᜊ = GeometryMath.ᜀ(this.ᜠ, 1.0, 4.0);

			this.ᜋ = GeometryMath.ᜀ(base.ᜌ, 1.0, 4.0);

			this.ᜌ = GeometryMath.ᜁ(base.ᜌ, this.ᜇ);

			this.ᜍ = GeometryMath.ᜄ(this.ᜠ, this.ᜇ);

			this.ᜎ = GeometryMath.ᜅ(this.ᜌ, this.ᜍ, 0.0);

			this.ᜏ = GeometryMath.ᜀ(this.ᜠ, base.ᜌ, this.ᜎ);

			this.ᜐ = GeometryMath.ᜁ(this.ᜏ, this.ᜇ);

			this.ᜑ = GeometryMath.ᜄ(this.ᜏ, this.ᜇ);

			ts = GeometryMath.ᜁ(base.ᜉ, this.ᜐ, 0.0);

			tt = GeometryMath.ᜁ(base.ᜌ, this.ᜑ, 0.0);

			tu = GeometryMath.ᜁ(this.ᜋ, this.ᜅ);

			tv = GeometryMath.ᜄ(this.ᜊ, this.ᜅ);

			tw = GeometryMath.ᜅ(tu, tv, 0.0);

			tx = GeometryMath.ᜀ(this.ᜊ, this.ᜋ, tw);

			ty = GeometryMath.ᜁ(tx, this.ᜅ);

			tz = GeometryMath.ᜄ(tx, this.ᜅ);

			ua = GeometryMath.ᜁ(base.ᜉ, ty, 0.0);

			ub = GeometryMath.ᜁ(base.ᜄ, 0.0, this.ᜋ);

			uc = GeometryMath.ᜁ(ub, tz, 0.0);

			ud = GeometryMath.ᜁ(this.ᜠ, 0.0, this.ᜁ);

			ue = GeometryMath.ᜀ(base.ᜅ, 2.0, 1.0);



            

			ShapePoint current;
			PathFigure geometries;


			
			PathSegmentGroup[] gds = new PathSegmentGroup[1];
			var geometry = new PathGeometry();

			geometries = PathBuilder.ᜀ();

			geometries = PathBuilder.ᜀ();

			PathSegmentGroup gd = new PathSegmentGroup(true, SegmentKind.Normal);

			// The first figure starts at the point computed from ts and tt. The arc calls take the
			// current point and return the new one, so the calls must run in this order.
			current = PathBuilder.ᜀ(geometries, ts, tt, geometry, out geometries);

			current = PathBuilder.ᜀ(geometries, this.ᜠ, base.ᜌ, this.ᜇ, this.ᜈ, current);

			current = PathBuilder.ᜀ(geometries, ua, uc);

			current = PathBuilder.ᜀ(geometries, this.ᜊ, this.ᜋ, this.ᜅ, this.ᜉ, current);

			PathBuilder.ᜀ(geometries);

			// A second figure begins at ud. Its arc uses a fixed sweep of -2.16e7, in the same
			// units as the other angle constants.
			current = PathBuilder.ᜀ(geometries, ud, base.ᜌ, geometry, out geometries);

			current = PathBuilder.ᜀ(geometries, this.ᜁ, this.ᜂ, base.ᜅ, -2.16e7, current);

			PathBuilder.ᜀ(geometries);

			geometry.Figures.Add(geometries);

			gd.ᜀ().Add(geometry);

			gds[0] = gd;

            
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(gds);
		}
	}
}
