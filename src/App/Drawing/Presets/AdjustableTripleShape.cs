using ᜀ;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App.Drawing.Presets
{
	internal partial class AdjustableTripleShape
		: PresetShapeBase
	{
		
		
		/// <summary>
		/// The shape's existing handle collection is cleared on construction, so the first
		/// BuildGeometry call finds it empty and registers new handles.
		/// </summary>
		public AdjustableTripleShape(NorvoZo.Drawing.Shape shape)
		{
			__n595c7b38217c1132528da2a7 = shape;



			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();



			// The default of 16667 must match the fallback value and the default handed to the
			// handle in BuildGeometry. Change all three together.
			this.ᜩ = GeometryMath.ᜂ(16667.0);

			base.ᜁ(__n595c7b38217c1132528da2a7);
		}

		internal override void BuildGeometry()
		{
			base.ᜀ(__n595c7b38217c1132528da2a7);



			// The 0 and 50000 here are the same limits given to the "Adj" handle below. Keep them
			// in step so the geometry and the handle agree on the allowed range.
			tp = GeometryMath.ᜆ(0.0, this.ᜩ, 50000.0);

			this.ᜁ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, tp, 100000.0);

			this.ᜂ = GeometryMath.ᜀ(this.ᜁ, 1.0, 5.0);

			this.ᜃ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜁ);

			this.ᜄ = GeometryMath.ᜁ(this.ᜃ, this.ᜂ, 0.0);

			this.ᜅ = GeometryMath.ᜁ(base.ᜄ, 0.0, this.ᜁ);

			this.ᜆ = GeometryMath.ᜁ(this.ᜅ, this.ᜂ, 0.0);



			ShapeAdjustment adjustment;
			double value;

			// On the first build the collection is empty and the handle is created. Later builds
			// only move the handle at index 0 to the recomputed point, so that handle must stay
			// first.
			if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
			{
				// The stored value is reused only when the dictionary is present and holds "adj".
				// Otherwise the default of 16667 is used.
				value = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
					__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj") ? this.ᜩ : 16667.0);
				// Handle coordinates are geometry values divided by 12700. For example, 127000
				// becomes 10.
				adjustment = new AdjustHandle2(
					new ShapePoint(this.ᜃ / 12700.0, base.ᜄ / 12700.0, false),
					"Adj", 0.0, 50000.0, value, __n595c7b38217c1132528da2a7, true);
				adjustment.ᜀ(16667.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
			}
			else
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.ᜃ / 12700.0, base.ᜄ / 12700.0, false));

            

			// This runs after the "adj" lookup above has read the dictionary. Clearing it earlier
			// would make every rebuild fall back to the default.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

			PathFigure geometries;



			
			PathSegmentGroup[] gds = new PathSegmentGroup[3];
			var geometry = new PathGeometry();

			geometries = PathBuilder.ᜀ();

			geometries = PathBuilder.ᜀ();

			PathSegmentGroup gd = new PathSegmentGroup(false, SegmentKind.Normal);

			PathBuilder.ᜀ(geometries, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, geometry, out geometries);

			PathBuilder.ᜀ(geometries, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);

			PathBuilder.ᜀ(geometries, __n6235e2d6b703075f237d6e78, this.ᜅ);

			PathBuilder.ᜀ(geometries, this.ᜃ, base.ᜄ);

			PathBuilder.ᜀ(geometries, __ndaa8f60f065c43639695d66b, base.ᜄ);

			PathBuilder.ᜀ(geometries);

			geometry.Figures.Add(geometries);

			gd.ᜀ().Add(geometry);

			gds[0] = gd;

			
			// The second group traces the folded triangle alone, with its own segment kind, so it
			// can be painted differently from the body.
			geometry = new PathGeometry();

			geometries = PathBuilder.ᜀ();

			gd = new PathSegmentGroup(false, SegmentKind.DarkenLess);

			PathBuilder.ᜀ(geometries, this.ᜃ, base.ᜄ, geometry, out geometries);

			PathBuilder.ᜀ(geometries, this.ᜄ, this.ᜆ);

			PathBuilder.ᜀ(geometries, __n6235e2d6b703075f237d6e78, this.ᜅ);

			PathBuilder.ᜀ(geometries);

			geometry.Figures.Add(geometries);

			gd.ᜀ().Add(geometry);

			gds[1] = gd;

			
			// The third group retraces the corner and then the outer edge in one figure, and it is
			// never closed with the single-argument call.
			geometry = new PathGeometry();

			geometries = PathBuilder.ᜀ();

			gd = new PathSegmentGroup(true, SegmentKind.None);

			PathBuilder.ᜀ(geometries, this.ᜃ, base.ᜄ, geometry, out geometries);

			PathBuilder.ᜀ(geometries, this.ᜄ, this.ᜆ);

			PathBuilder.ᜀ(geometries, __n6235e2d6b703075f237d6e78, this.ᜅ);

			PathBuilder.ᜀ(geometries, this.ᜃ, base.ᜄ);

			PathBuilder.ᜀ(geometries, __ndaa8f60f065c43639695d66b, base.ᜄ);

			PathBuilder.ᜀ(geometries, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277);

			PathBuilder.ᜀ(geometries, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);

			PathBuilder.ᜀ(geometries, __n6235e2d6b703075f237d6e78, this.ᜅ);

			geometry.Figures.Add(geometries);

			gd.ᜀ().Add(geometry);

			gds[2] = gd;
			
			
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(gds);

		}
	}
}
