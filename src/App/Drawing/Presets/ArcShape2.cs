/*
 * Draws a closed wedge of the ellipse inscribed in the bounds: from the start point on the
 * ellipse, an arc to the end point, then a line to the centre and back. CreateBaseVariables must
 * run first so wd2, hd2, hc and vc are current. The two angle adjustments are clamped and turned
 * into a sweep and two edge points, and those points also place the two drag handles, which are
 * created once and only moved on later calls.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace App.Drawing.Presets
{
	internal class ArcShape2 : ShapeObject
	{
		private double startAngle;
		private double endAngle;
		private double sweep1;
		private double sweep2;
		/// <summary>
		/// Always in (0, 21600000]: equal start and end angles give a full turn rather than zero.
		/// </summary>
		private double sweepAngle;
		private double startSin;
		private double startCos;
		private double startDx;
		private double startDy;
		private double startX;
		private double startY;
		private double endSin;
		private double endCos;
		private double endDx;
		private double endDy;
		private double endX;
		private double endY;
		private double insetDx;
		private double insetDy;
		private double insetLeft;
		private double insetRight;
		private double insetTop;
		private double insetBottom;

		public ArcShape2(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;

			m_shShape.GetGeometry().GetAdjustHandles().Clear();

			this.adj1 = Helper.FmlaLiteralValue(0);
			this.adj2 = Helper.FmlaLiteralValue(16200000);

			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			base.CreateBaseVariables(m_shShape);

			// adjustment values
			startAngle = Helper.FmlaPinTo(0, this.adj1, 21599999);
			// Both angles are pinned to 0..21599999, so out-of-range stored values land on the
			// nearest end.
			this.endAngle = Helper.FmlaPinTo(0, this.adj2, 21599999);

			this.sweep1 = Helper.FmlaAddSubtract(this.endAngle, 0, startAngle);
			this.sweep2 = Helper.FmlaAddSubtract(this.sweep1, 21600000, 0);
			// A positive sweep1 is used as is; otherwise a full turn is added. Example: start
			// 16200000 and end 0 give sweep1 −16200000 and sweepAngle 5400000.
			this.sweepAngle = Helper.FmlaIfElse(this.sweep1, this.sweep1, this.sweep2);

			this.startSin = Helper.FmlaSine(this.wd2, startAngle);
			this.startCos = Helper.FmlaCosine(hd2, startAngle);
			// Sine is scaled by the half-width and cosine by the half-height, and the atan2-based
			// helpers turn that pair into offsets that land on the ellipse along the ray at
			// startAngle.
			this.startDx = Helper.FmlaCosineArcTan(this.wd2, this.startCos, this.startSin);
			this.startDy = Helper.FmlaSineArcTan(hd2, this.startCos, this.startSin);

			this.startX = Helper.FmlaAddSubtract(hc, this.startDx, 0);
			this.startY = Helper.FmlaAddSubtract(vc, this.startDy, 0);

			this.endSin = Helper.FmlaSine(this.wd2, this.endAngle);
			this.endCos = Helper.FmlaCosine(hd2, this.endAngle);
			this.endDx = Helper.FmlaCosineArcTan(this.wd2, this.endCos, this.endSin);
			this.endDy = Helper.FmlaSineArcTan(hd2, this.endCos, this.endSin);

			this.endX = Helper.FmlaAddSubtract(hc, this.endDx, 0);
			this.endY = Helper.FmlaAddSubtract(vc, this.endDy, 0);

			// At the fixed angle 2700000, these offsets and the four values below bound a
			// rectangle centred on (hc, vc).
			this.insetDx = Helper.FmlaCosine(this.wd2, 2700000);
			insetDy = Helper.FmlaSine(hd2, 2700000);

			insetLeft = Helper.FmlaAddSubtract(hc, 0, this.insetDx);
			insetRight = Helper.FmlaAddSubtract(hc, this.insetDx, 0);
			
			insetTop = Helper.FmlaAddSubtract(vc, 0, insetDy);
			insetBottom = Helper.FmlaAddSubtract(vc, insetDy, 0);

			// Handles are built only when the list is empty. Later calls move the markers by
			// index, so 0 must stay the start handle and 1 the end handle.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				// The start value is the loaded adj1 only if the stored values hold that key, else
				// 0. Positions are EMUs divided by 12700 to give points.
				var oldValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : 0;
				AdjustObject adjustmentValue1 = new AdjustHandle(new AdjustPoint(this.startX / 12700f, this.startY / 12700f), "Adj1", 0, 21599999, oldValue, m_shShape);
				adjustmentValue1.DefaultValue = 0;

				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustmentValue1);

				oldValue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.adj2 : 16200000;
				AdjustObject adjustmentValue2 = new AdjustHandle(new AdjustPoint(this.endX / 12700f, this.endY / 12700f), "Adj2", 0, 21599999, oldValue, m_shShape);
				adjustmentValue2.DefaultValue = 16200000;

				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustmentValue2);
			}
			else
			{
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.startX / 12700f, this.startY / 12700f));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.endX / 12700f, this.endY / 12700f));
			}

			// Cleared only after both ContainsKey checks have read it.
			m_shShape.GetGeometry().SetAdjustValues(null);

			AdjustPoint pointF;
			System.Windows.Media.PathFigure pathFigure;
			ShapePath shapeArc;
			ShapePath[] arcs = new ShapePath[1];
			System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();

			pathFigure = DrawHelper.PathBegin();

			pathFigure = DrawHelper.PathBegin();

			shapeArc = new ShapePath(true, PathSegmentKind.Normal);
			pointF = DrawHelper.MoveTo(pathFigure, this.startX, this.startY, path, out pathFigure);
			// Sweeps sweepAngle from startAngle and ends at the end point. The line to (hc, vc)
			// and Close then form the two straight edges.
			pointF = DrawHelper.ArcTo(pathFigure, this.wd2, hd2, startAngle, this.sweepAngle, pointF);
			pointF = DrawHelper.LnTo(pathFigure, hc, vc);
			DrawHelper.Close(pathFigure);

			path.Figures.Add(pathFigure);
			shapeArc.PathManager.Add(path);
			arcs[0] = shapeArc;

			path = new PathGeometry();

			m_shShape.GetGeometry().SetPaths(arcs);

		}
	}
}
