using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App.Drawing.Presets
{
	internal partial class FormulaPathShape
		: ShapeObject
	{
		private double tr, ts, tt, tu, tv, tw, tx, ty, tz, ua, ub, uc, ud, ue, ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, ᜊ, ᜋ, ᜌ, ᜍ, ᜎ, ᜏ, ᜐ, ᜑ;
		
		
		public FormulaPathShape(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;



			// This shape registers no handles. The clear only leaves the collection empty, and its
			// geometry depends only on the base size values.
			m_shShape.GetGeometry().GetAdjustHandles().Clear();

		}

		internal override void CreateGraphicsPaths()
		{

			base.CreateBaseVariables(m_shShape);



			// The 1 and 20 are applied to the same base value as in the other shapes. Changing
			// them moves every point derived from tr.
			tr = Helper.FmlaMultiplyDivide(ss, 1.0, 20.0);



			this.ᜁ = Helper.FmlaAddSubtract(this.wd2, 0.0, tr);

			this.ᜂ = Helper.FmlaAddSubtract(base.hd4, 0.0, tr);

			this.ᜃ = Helper.FmlaCosine(this.wd2, 480000.0);

			this.ᜄ = Helper.FmlaSine(base.hd4, 480000.0);

			this.ᜅ = Helper.FmlaArcTan(this.ᜃ, this.ᜄ);

			this.ᜆ = Helper.FmlaMultiplyDivide(this.ᜅ, 2.0, 1.0);

			this.ᜇ = Helper.FmlaAddSubtract(base.cd2, 0.0, this.ᜅ);

			this.ᜈ = Helper.FmlaAddSubtract(base.cd2, this.ᜆ, 0.0);

			this.ᜉ = Helper.FmlaAddSubtract(base.cd2, 0.0, this.ᜆ);

			this.ᜊ = Helper.FmlaMultiplyDivide(this.wd2, 1.0, 4.0);

			this.ᜋ = Helper.FmlaMultiplyDivide(base.hd4, 1.0, 4.0);

			this.ᜌ = Helper.FmlaCosine(base.hd4, this.ᜇ);

			this.ᜍ = Helper.FmlaSine(this.wd2, this.ᜇ);

			this.ᜎ = Helper.FmlaModulo(this.ᜌ, this.ᜍ, 0.0);

			this.ᜏ = Helper.FmlaMultiplyDivide(this.wd2, base.hd4, this.ᜎ);

			this.ᜐ = Helper.FmlaCosine(this.ᜏ, this.ᜇ);

			this.ᜑ = Helper.FmlaSine(this.ᜏ, this.ᜇ);

			ts = Helper.FmlaAddSubtract(base.hc, this.ᜐ, 0.0);

			tt = Helper.FmlaAddSubtract(base.hd4, this.ᜑ, 0.0);

			tu = Helper.FmlaCosine(this.ᜋ, this.ᜅ);

			tv = Helper.FmlaSine(this.ᜊ, this.ᜅ);

			tw = Helper.FmlaModulo(tu, tv, 0.0);

			tx = Helper.FmlaMultiplyDivide(this.ᜊ, this.ᜋ, tw);

			ty = Helper.FmlaCosine(tx, this.ᜅ);

			tz = Helper.FmlaSine(tx, this.ᜅ);

			ua = Helper.FmlaAddSubtract(base.hc, ty, 0.0);

			ub = Helper.FmlaAddSubtract(base.b, 0.0, this.ᜋ);

			uc = Helper.FmlaAddSubtract(ub, tz, 0.0);

			ud = Helper.FmlaAddSubtract(this.wd2, 0.0, this.ᜁ);

			ue = Helper.FmlaMultiplyDivide(base.cd2, 2.0, 1.0);



            

			AdjustPoint current;
			PathFigure geometries;


			
			ShapePath[] gds = new ShapePath[1];
			var geometry = new PathGeometry();

			geometries = DrawHelper.PathBegin();

			geometries = DrawHelper.PathBegin();

			ShapePath gd = new ShapePath(true, PathSegmentKind.Normal);

			// The first figure starts at the point computed from ts and tt. The arc calls take the
			// current point and return the new one, so the calls must run in this order.
			current = DrawHelper.MoveTo(geometries, ts, tt, geometry, out geometries);

			current = DrawHelper.ArcTo(geometries, this.wd2, base.hd4, this.ᜇ, this.ᜈ, current);

			current = DrawHelper.LnTo(geometries, ua, uc);

			current = DrawHelper.ArcTo(geometries, this.ᜊ, this.ᜋ, this.ᜅ, this.ᜉ, current);

			DrawHelper.Close(geometries);

			// A second figure begins at ud. Its arc uses a fixed sweep of -2.16e7, in the same
			// units as the other angle constants.
			current = DrawHelper.MoveTo(geometries, ud, base.hd4, geometry, out geometries);

			current = DrawHelper.ArcTo(geometries, this.ᜁ, this.ᜂ, base.cd2, -2.16e7, current);

			DrawHelper.Close(geometries);

			geometry.Figures.Add(geometries);

			gd.PathManager.Add(geometry);

			gds[0] = gd;

            
			m_shShape.GetGeometry().SetPaths(gds);
		}
	}
}
