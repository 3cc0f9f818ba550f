using ᜀ;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App.Drawing.Presets
{
	internal class AdjustableSingleShape
		: PresetShapeBase
	{
		
	
		public AdjustableSingleShape(NorvoZo.Drawing.Shape shape)
		{
			__n595c7b38217c1132528da2a7 = shape;


			// Clearing here makes the first BuildGeometry register the "Adj1" handle instead of
			// moving one.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();



			// The default of 12500 must match the fallback and the default given to the handle
			// below.
			this.ᜪ = GeometryMath.ᜂ(12500.0);

			base.ᜁ(__n595c7b38217c1132528da2a7);
		}

		internal override void BuildGeometry()
		{
			base.ᜀ(__n595c7b38217c1132528da2a7);



			// The 0 and 50000 match the limits passed to the "Adj1" handle. Change them together.
			tq = GeometryMath.ᜆ(0.0, this.ᜪ, 50000.0);

			this.ᜁ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, tq, 100000.0);

			this.ᜂ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜁ);

			this.ᜃ = GeometryMath.ᜁ(this.ᜄ, 0.0, this.ᜁ);



			ShapeAdjustment adjustment;
			double value;

			if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
			{
				// The stored value is used only when the dictionary exists and has "adj1".
				// Otherwise the default of 12500 applies.
				value = (__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
					__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") ? this.ᜪ : 12500.0);
				// Handle points are geometry values over 12700. For example, 63500 becomes 5.
				adjustment = new AdjustHandle2(
					new ShapePoint(this.ᜁ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false),
					"Adj1", 0.0, 50000.0, value, __n595c7b38217c1132528da2a7, false);
				adjustment.ᜀ(12500.0);
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
			}
			else
				__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.ᜁ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));

            

			// The dictionary is cleared only after the "adj1" lookup. Moving this line up would
			// reset the handle to its default on every rebuild.
			__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

			PathFigure geometries;



			
			PathSegmentGroup[] gds = new PathSegmentGroup[1];
			var geometry = new PathGeometry();

			geometries = PathBuilder.ᜀ();

			geometries = PathBuilder.ᜀ();

			PathSegmentGroup gd = new PathSegmentGroup(true, SegmentKind.Normal);

			PathBuilder.ᜀ(geometries, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, geometry, out geometries);

			PathBuilder.ᜀ(geometries, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);

			PathBuilder.ᜀ(geometries, __n6235e2d6b703075f237d6e78, this.ᜄ);

			PathBuilder.ᜀ(geometries, __ndaa8f60f065c43639695d66b, this.ᜄ);

			PathBuilder.ᜀ(geometries);

			// A second, inner rectangle starts here in the same geometry. It is inset on every
			// side by the same amount derived from the adjust value.
			PathBuilder.ᜀ(geometries, this.ᜁ, this.ᜁ, geometry, out geometries);

			PathBuilder.ᜀ(geometries, this.ᜁ, this.ᜃ);

			PathBuilder.ᜀ(geometries, this.ᜂ, this.ᜃ);

			PathBuilder.ᜀ(geometries, this.ᜂ, this.ᜁ);

			PathBuilder.ᜀ(geometries);

			geometry.Figures.Add(geometries);

			gd.ᜀ().Add(geometry);

			gds[0] = gd;


			__n595c7b38217c1132528da2a7.ᜀ().ᜀ(gds);

		}
	}
}
