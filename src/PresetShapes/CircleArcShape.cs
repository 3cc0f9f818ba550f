/*
 * Builds a closed elliptical outline from four chained arcs of radii wd2 and hd2, each sweeping
 * cd4, starting at (l, vc), and stores it as the shape's single path. The constructor only records
 * the shape and empties its handle list, so this shape has no adjust handles.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Text;
using global::System.Windows;
using global::System.Windows.Media;

using global::NorvoZo.Drawing;
using global::NorvoZo.WPF.Drawing;

using AdjustPoint = global::ShapeGeometry.AdjustPoint;
using ShapePath = global::ShapeGeometry.ShapePath;
using PathSegmentKind = global::ShapeGeometry.PathSegmentKind;

namespace PresetShapes
{
	/// <summary>
	/// Represents the ellipse shape.
	/// </summary>
	internal class CircleArcShape : ShapeObject
	{
		// FormulaNames section

		double dx2;
		double dy2;
		double cx2;
		double cy2;

		double cx1;
		double cy1;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shape">The shape.</param>
		public CircleArcShape(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;

			// clear the adjust values
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}

		internal override void CreateGraphicsPaths()
		{
			// Runs before any formula, because wd2, hd2, hc, vc, l and the cd angles used below
			// are inherited values, not fields of this class.
			CreateBaseVariables(m_shShape);

			// formula values
			dx2 = Helper.FmlaCosine(wd2, 2.7E+06);

			dy2 = Helper.FmlaSine(hd2, 2.7E+06);

			cx2 = Helper.FmlaAddSubtract(hc, 0.0, dx2);

			cx1 = Helper.FmlaAddSubtract(hc, dx2, 0.0);

			cy2 = Helper.FmlaAddSubtract(vc, 0, dy2);

			cy1 = Helper.FmlaAddSubtract(vc, dy2, 0.0);

			// define the figures
			PathFigure figure = DrawHelper.PathBegin();

			ShapePath graphicsPath = null;

			ShapePath[] graphicsPaths = new ShapePath[1];

			PathGeometry pathGeometry = new PathGeometry();

			AdjustPoint curPoint;

			figure = DrawHelper.PathBegin();

			graphicsPath = new ShapePath(true, PathSegmentKind.Normal);

			// MoveTo returns the start point, and each ArcTo takes the previous current point and
			// returns the new one, so the four arcs join end to start in this order.
			curPoint = DrawHelper.MoveTo(figure, l, vc, pathGeometry, out figure);

			curPoint = DrawHelper.ArcTo(figure, wd2, hd2, cd2, cd4, curPoint);

			curPoint = DrawHelper.ArcTo(figure, wd2, hd2, _3cd4, cd4, curPoint);

			curPoint = DrawHelper.ArcTo(figure, wd2, hd2, 0.0, cd4, curPoint);

			curPoint = DrawHelper.ArcTo(figure, wd2, hd2, cd4, cd4, curPoint);

			// Close joins the last arc back to the start before the figure goes into the geometry
			// and the one-element array given to SetPaths.
			DrawHelper.Close(figure);

			pathGeometry.Figures.Add(figure);
			graphicsPath.PathManager.Add(pathGeometry);

			graphicsPaths[0] = graphicsPath;

			m_shShape.GetGeometry().SetPaths(graphicsPaths);
		}
	}
}
