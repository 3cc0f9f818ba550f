/*
 * Builds one path holding two rectangles: an outer one from (l, t) to (r, b) and an inner one
 * starting at (x1, x1) and inset by x1 from the right and bottom. The constructor clears the
 * adjust handles and sets adj1 to 12500 before loading stored values. CreateGraphicsPaths then
 * derives x1 from adj1, creates or moves the single handle, and stores the path on the shape's
 * geometry.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace App.Drawing.Presets
{
	internal class AdjustableSingleShape
		: ShapeObject
	{
		private double a1, x1, x4, y4;
		
	
		public AdjustableSingleShape(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;


			m_shShape.GetGeometry().GetAdjustHandles().Clear();



			this.adj1 = Helper.FmlaLiteralValue(12500.0);

			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			base.CreateBaseVariables(m_shShape);



			// adj1 is pinned to 0..50000 and scaled against ss over 100000, so x1 is at most half
			// of ss. With ss = 200000 and the default 12500, x1 = 25000.
			a1 = Helper.FmlaPinTo(0.0, this.adj1, 50000.0);

			this.x1 = Helper.FmlaMultiplyDivide(ss, a1, 100000.0);

			this.x4 = Helper.FmlaAddSubtract(r, 0.0, this.x1);

			this.y4 = Helper.FmlaAddSubtract(this.b, 0.0, this.x1);



			AdjustObject adjustment;
			double value;

			// Handles are built only when the list is empty, as it is right after the
			// constructor's Clear. Later builds just move handle 0 to (x1, t) so it follows the
			// inset; handle coordinates are divided by 12700.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				value = (m_shShape.GetGeometry().GetAdjustValues() != null &&
					m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : 12500.0);
				adjustment = new AdjustHandle2(
					new AdjustPoint(this.x1 / 12700.0, t / 12700.0, false),
					"Adj1", 0.0, 50000.0, value, m_shShape, false);
				adjustment.DefaultValue = 12500.0;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
			}
			else
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.x1 / 12700.0, t / 12700.0, false));

            

			m_shShape.GetGeometry().SetAdjustValues(null);

			PathFigure geometries;



			
			ShapePath[] gds = new ShapePath[1];
			var geometry = new PathGeometry();

			geometries = DrawHelper.PathBegin();

			geometries = DrawHelper.PathBegin();

			ShapePath gd = new ShapePath(true, PathSegmentKind.Normal);

			DrawHelper.MoveTo(geometries, l, t, geometry, out geometries);

			DrawHelper.LnTo(geometries, r, t);

			DrawHelper.LnTo(geometries, r, this.b);

			DrawHelper.LnTo(geometries, l, this.b);

			DrawHelper.Close(geometries);

			// The inner rectangle goes into the same PathGeometry as the outer one, traced down to
			// y4, across to x4 and back up.
			DrawHelper.MoveTo(geometries, this.x1, this.x1, geometry, out geometries);

			DrawHelper.LnTo(geometries, this.x1, this.y4);

			DrawHelper.LnTo(geometries, this.x4, this.y4);

			DrawHelper.LnTo(geometries, this.x4, this.x1);

			DrawHelper.Close(geometries);

			geometry.Figures.Add(geometries);

			gd.PathManager.Add(geometry);

			gds[0] = gd;


			m_shShape.GetGeometry().SetPaths(gds);

		}
	}
}
