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
		private double d, x1, y1, ct3, st3, m3, n3, dx3, dy3, x3, vc3, y2, x2, cd, rw2, rh2, t1, t2, da, _2da, stAng1, swAng1, swAng3, rw3, rh3, ct1, st1, m1, n1, dx1, dy1;
		
		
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
			// them moves every point derived from d.
			d = Helper.FmlaMultiplyDivide(ss, 1.0, 20.0);



			this.rw2 = Helper.FmlaAddSubtract(this.wd2, 0.0, d);

			this.rh2 = Helper.FmlaAddSubtract(base.hd4, 0.0, d);

			this.t1 = Helper.FmlaCosine(this.wd2, 480000.0);

			this.t2 = Helper.FmlaSine(base.hd4, 480000.0);

			this.da = Helper.FmlaArcTan(this.t1, this.t2);

			this._2da = Helper.FmlaMultiplyDivide(this.da, 2.0, 1.0);

			this.stAng1 = Helper.FmlaAddSubtract(base.cd2, 0.0, this.da);

			this.swAng1 = Helper.FmlaAddSubtract(base.cd2, this._2da, 0.0);

			this.swAng3 = Helper.FmlaAddSubtract(base.cd2, 0.0, this._2da);

			this.rw3 = Helper.FmlaMultiplyDivide(this.wd2, 1.0, 4.0);

			this.rh3 = Helper.FmlaMultiplyDivide(base.hd4, 1.0, 4.0);

			this.ct1 = Helper.FmlaCosine(base.hd4, this.stAng1);

			this.st1 = Helper.FmlaSine(this.wd2, this.stAng1);

			this.m1 = Helper.FmlaModulo(this.ct1, this.st1, 0.0);

			this.n1 = Helper.FmlaMultiplyDivide(this.wd2, base.hd4, this.m1);

			this.dx1 = Helper.FmlaCosine(this.n1, this.stAng1);

			this.dy1 = Helper.FmlaSine(this.n1, this.stAng1);

			x1 = Helper.FmlaAddSubtract(base.hc, this.dx1, 0.0);

			y1 = Helper.FmlaAddSubtract(base.hd4, this.dy1, 0.0);

			ct3 = Helper.FmlaCosine(this.rh3, this.da);

			st3 = Helper.FmlaSine(this.rw3, this.da);

			m3 = Helper.FmlaModulo(ct3, st3, 0.0);

			n3 = Helper.FmlaMultiplyDivide(this.rw3, this.rh3, m3);

			dx3 = Helper.FmlaCosine(n3, this.da);

			dy3 = Helper.FmlaSine(n3, this.da);

			x3 = Helper.FmlaAddSubtract(base.hc, dx3, 0.0);

			vc3 = Helper.FmlaAddSubtract(base.b, 0.0, this.rh3);

			y2 = Helper.FmlaAddSubtract(vc3, dy3, 0.0);

			x2 = Helper.FmlaAddSubtract(this.wd2, 0.0, this.rw2);

			cd = Helper.FmlaMultiplyDivide(base.cd2, 2.0, 1.0);



            

			AdjustPoint current;
			PathFigure geometries;


			
			ShapePath[] gds = new ShapePath[1];
			var geometry = new PathGeometry();

			geometries = DrawHelper.PathBegin();

			geometries = DrawHelper.PathBegin();

			ShapePath gd = new ShapePath(true, PathSegmentKind.Normal);

			// The first figure starts at the point computed from x1 and y1. The arc calls take the
			// current point and return the new one, so the calls must run in this order.
			current = DrawHelper.MoveTo(geometries, x1, y1, geometry, out geometries);

			current = DrawHelper.ArcTo(geometries, this.wd2, base.hd4, this.stAng1, this.swAng1, current);

			current = DrawHelper.LnTo(geometries, x3, y2);

			current = DrawHelper.ArcTo(geometries, this.rw3, this.rh3, this.da, this.swAng3, current);

			DrawHelper.Close(geometries);

			// A second figure begins at x2. Its arc uses a fixed sweep of -2.16e7, in the same
			// units as the other angle constants.
			current = DrawHelper.MoveTo(geometries, x2, base.hd4, geometry, out geometries);

			current = DrawHelper.ArcTo(geometries, this.rw2, this.rh2, base.cd2, -2.16e7, current);

			DrawHelper.Close(geometries);

			geometry.Figures.Add(geometries);

			gd.PathManager.Add(geometry);

			gds[0] = gd;

            
			m_shShape.GetGeometry().SetPaths(gds);
		}
	}
}
