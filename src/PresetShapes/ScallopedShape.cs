/*
 * Builds a scalloped, star-like closed outline. Its vertices alternate between an outer ring that
 * reaches the left, top, right and bottom edges and an inner ring whose size comes from a single
 * adjust value. The constructor clears the shape's adjust handles, sets the default adjust value
 * and applies loaded values. CreateGraphicsPaths then recomputes every coordinate from the size
 * variables, creates or moves the one adjust handle, and stores a single closed path on the
 * geometry. All intermediate values are fields, so they hold the results of the latest
 * CreateGraphicsPaths call.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;




namespace PresetShapes
{
/// <summary>
/// m_shShape, adj and the size values (l, t, r, b, hc, vc, wd2, hd2, wd4, hd4) are not declared in
/// this class; the formulas read them after CreateBaseVariables runs.
/// </summary>
internal class ScallopedShape : ShapeObject
{
	/// <summary>
	/// adj pinned to the 0 to 50000 range, the same range the handle allows. Every inner size
	/// scales by pinnedAdj / 50000, so 50000 makes the inner ring as large as the outer one and 0
	/// collapses it onto the centre.
	/// </summary>
	double pinnedAdj;

	// variable declarations
	double dx1;	// cosine(wd2,900000)
	double dx2;	// cosine(wd2,1800000)
	double dx3;	// cosine(wd2,2700000)
	double dx4;	// wd4
	double dx5;	// cosine(wd2,4500000)
	double dy1;	// sine(hd2,4500000)
	double dy2;	// sine(hd2,3600000)
	double dy3;	// sine(hd2,2700000)
	double dy4;	// hd4
	double dy5;	// sine(hd2,900000)
	/// <summary>
	/// Outer vertices: x1..x5 lie left of hc and x6..x10 mirror them to the right by the same
	/// offsets. Likewise y1..y5 lie above vc and y6..y10 below, so each offset serves two symmetric
	/// points.
	/// </summary>
	double x1;	// +-(hc, 0, dx1)
	double x2;	// +-(hc, 0, dx2)
	double x3;	// +-(hc, 0, dx3)
	double x4;	// +-(hc, 0, dx4)
	double x5;	// +-(hc, 0, dx5)
	double x6;	// +-(hc, dx5, 0)
	double x7;	// +-(hc, dx4, 0)
	double x8;	// +-(hc, dx3, 0)
	double x9;	// +-(hc, dx2, 0)
	double x10;	// +-(hc, dx1, 0)
	double y1;	// +-(vc, 0, dy1)
	double y2;	// +-(vc, 0, dy2)
	double y3;	// +-(vc, 0, dy3)
	double y4;	// +-(vc, 0, dy4)
	double y5;	// +-(vc, 0, dy5)
	double y6;	// +-(vc, dy5, 0)
	double y7;	// +-(vc, dy4, 0)
	double y8;	// +-(vc, dy3, 0)
	double y9;	// +-(vc, dy2, 0)
	double y10;	// +-(vc, dy1, 0)
	/// <summary>
	/// Half-width and half-height of the inner ring. With the default adj of 37500, iwd2 = wd2 *
	/// 37500 / 50000 = 0.75 * wd2; for wd2 = 100 that gives 75.
	/// </summary>
	double iwd2;	// p/d(wd2,pinnedAdj,50000)
	double ihd2;	// p/d(hd2,pinnedAdj,50000)
	/// <summary>
	/// Inner offsets are fixed fractions of iwd2 out of 100000, falling from about 0.99 to about
	/// 0.13. For iwd2 = 75, sdx1 = 75 * 99144 / 100000 ≈ 74.36.
	/// </summary>
	double sdx1;	// p/d(iwd2,99144,100000)
	double sdx2;	// p/d(iwd2,92388,100000)
	double sdx3;	// p/d(iwd2,79335,100000)
	double sdx4;	// p/d(iwd2,60876,100000)
	double sdx5;	// p/d(iwd2,38268,100000)
	double sdx6;	// p/d(iwd2,13053,100000)
	double sdy1;	// p/d(ihd2,99144,100000)
	double sdy2;	// p/d(ihd2,92388,100000)
	double sdy3;	// p/d(ihd2,79335,100000)
	double sdy4;	// p/d(ihd2,60876,100000)
	double sdy5;	// p/d(ihd2,38268,100000)
	double sdy6;	// p/d(ihd2,13053,100000)
	/// <summary>
	/// sx1..sx6 and sy1..sy6 sit left of and above the centre, and sx7..sx12 and sy7..sy12 mirror
	/// them. The upper and lower halves of the path share these twelve x positions.
	/// </summary>
	double sx1;	// +-(hc, 0, sdx1)
	double sx2;	// +-(hc, 0, sdx2)
	double sx3;	// +-(hc, 0, sdx3)
	double sx4;	// +-(hc, 0, sdx4)
	double sx5;	// +-(hc, 0, sdx5)
	double sx6;	// +-(hc, 0, sdx6)
	double sx7;	// +-(hc, sdx6, 0)
	double sx8;	// +-(hc, sdx5, 0)
	double sx9;	// +-(hc, sdx4, 0)
	double sx10;	// +-(hc, sdx3, 0)
	double sx11;	// +-(hc, sdx2, 0)
	double sx12;	// +-(hc, sdx1, 0)
	double sy1;	// +-(vc, 0, sdy1)
	double sy2;	// +-(vc, 0, sdy2)
	double sy3;	// +-(vc, 0, sdy3)
	double sy4;	// +-(vc, 0, sdy4)
	double sy5;	// +-(vc, 0, sdy5)
	double sy6;	// +-(vc, 0, sdy6)
	double sy7;	// +-(vc, sdy6, 0)
	double sy8;	// +-(vc, sdy5, 0)
	double sy9;	// +-(vc, sdy4, 0)
	double sy10;	// +-(vc, sdy3, 0)
	double sy11;	// +-(vc, sdy2, 0)
	double sy12;	// +-(vc, sdy1, 0)
	double idx;	// cosine(iwd2,2700000)
	double idy;	// sine(ihd2,2700000)
	double il;	// +-(hc, 0, idx)
	double it;	// +-(vc, 0, idy)
	double ir;	// +-(hc, idx, 0)
	double ib;	// +-(vc, idy, 0)
	/// <summary>
	/// The adjust handle sits at (hc, yAdj), so its height tracks the inner size: adj 50000 puts it
	/// at vc - hd2, and adj 0 puts it at vc.
	/// </summary>
	double yAdj;		// +-(vc, 0, ihd2)

	/// <summary>
	/// Clearing the handle list makes the first CreateGraphicsPaths call take its create branch.
	/// The default 37500 is set before SetLoadedAvLstValues, so any value that call assigns to adj
	/// replaces it.
	/// </summary>
	public ScallopedShape(Shape shape)
	{
		m_shShape = shape;

		m_shShape.GetGeometry().GetAdjustHandles().Clear();
		adj = Helper.FmlaLiteralValue(37500);

		SetLoadedAvLstValues(m_shShape);
	}

	internal override void CreateGraphicsPaths()
	{
		// Runs before the formulas, which read hc, vc, wd2, hd2 and the edge values that this
		// method never sets itself.
		CreateBaseVariables(m_shShape);

		// formulas
		pinnedAdj = Helper.FmlaPinTo(0, adj, 50000);
		// dx1 and dy5 share an angle argument, as do dx3 and dy3 and dx5 and dy1. Each of those
		// pairs therefore places an outer vertex on an ellipse of half-size wd2 by hd2.
		dx1 = Helper.FmlaCosine(wd2, 900000);
		dx2 = Helper.FmlaCosine(wd2, 1800000);
		dx3 = Helper.FmlaCosine(wd2, 2700000);
		dx4 = Helper.FmlaLiteralValue(wd4);
		dx5 = Helper.FmlaCosine(wd2, 4500000);
		dy1 = Helper.FmlaSine(hd2, 4500000);
		dy2 = Helper.FmlaSine(hd2, 3600000);
		dy3 = Helper.FmlaSine(hd2, 2700000);
		dy4 = Helper.FmlaLiteralValue(hd4);
		dy5 = Helper.FmlaSine(hd2, 900000);
		x1 = Helper.FmlaAddSubtract(hc, 0, dx1);
		x2 = Helper.FmlaAddSubtract(hc, 0, dx2);
		x3 = Helper.FmlaAddSubtract(hc, 0, dx3);
		x4 = Helper.FmlaAddSubtract(hc, 0, dx4);
		x5 = Helper.FmlaAddSubtract(hc, 0, dx5);
		x6 = Helper.FmlaAddSubtract(hc, dx5, 0);
		x7 = Helper.FmlaAddSubtract(hc, dx4, 0);
		x8 = Helper.FmlaAddSubtract(hc, dx3, 0);
		x9 = Helper.FmlaAddSubtract(hc, dx2, 0);
		x10 = Helper.FmlaAddSubtract(hc, dx1, 0);
		y1 = Helper.FmlaAddSubtract(vc, 0, dy1);
		y2 = Helper.FmlaAddSubtract(vc, 0, dy2);
		y3 = Helper.FmlaAddSubtract(vc, 0, dy3);
		y4 = Helper.FmlaAddSubtract(vc, 0, dy4);
		y5 = Helper.FmlaAddSubtract(vc, 0, dy5);
		y6 = Helper.FmlaAddSubtract(vc, dy5, 0);
		y7 = Helper.FmlaAddSubtract(vc, dy4, 0);
		y8 = Helper.FmlaAddSubtract(vc, dy3, 0);
		y9 = Helper.FmlaAddSubtract(vc, dy2, 0);
		y10 = Helper.FmlaAddSubtract(vc, dy1, 0);
		iwd2 = Helper.FmlaMultiplyDivide(wd2, pinnedAdj, 50000);
		ihd2 = Helper.FmlaMultiplyDivide(hd2, pinnedAdj, 50000);
		sdx1 = Helper.FmlaMultiplyDivide(iwd2, 99144, 100000);
		sdx2 = Helper.FmlaMultiplyDivide(iwd2, 92388, 100000);
		sdx3 = Helper.FmlaMultiplyDivide(iwd2, 79335, 100000);
		sdx4 = Helper.FmlaMultiplyDivide(iwd2, 60876, 100000);
		sdx5 = Helper.FmlaMultiplyDivide(iwd2, 38268, 100000);
		sdx6 = Helper.FmlaMultiplyDivide(iwd2, 13053, 100000);
		sdy1 = Helper.FmlaMultiplyDivide(ihd2, 99144, 100000);
		sdy2 = Helper.FmlaMultiplyDivide(ihd2, 92388, 100000);
		sdy3 = Helper.FmlaMultiplyDivide(ihd2, 79335, 100000);
		sdy4 = Helper.FmlaMultiplyDivide(ihd2, 60876, 100000);
		sdy5 = Helper.FmlaMultiplyDivide(ihd2, 38268, 100000);
		sdy6 = Helper.FmlaMultiplyDivide(ihd2, 13053, 100000);
		sx1 = Helper.FmlaAddSubtract(hc, 0, sdx1);
		sx2 = Helper.FmlaAddSubtract(hc, 0, sdx2);
		sx3 = Helper.FmlaAddSubtract(hc, 0, sdx3);
		sx4 = Helper.FmlaAddSubtract(hc, 0, sdx4);
		sx5 = Helper.FmlaAddSubtract(hc, 0, sdx5);
		sx6 = Helper.FmlaAddSubtract(hc, 0, sdx6);
		sx7 = Helper.FmlaAddSubtract(hc, sdx6, 0);
		sx8 = Helper.FmlaAddSubtract(hc, sdx5, 0);
		sx9 = Helper.FmlaAddSubtract(hc, sdx4, 0);
		sx10 = Helper.FmlaAddSubtract(hc, sdx3, 0);
		sx11 = Helper.FmlaAddSubtract(hc, sdx2, 0);
		sx12 = Helper.FmlaAddSubtract(hc, sdx1, 0);
		sy1 = Helper.FmlaAddSubtract(vc, 0, sdy1);
		sy2 = Helper.FmlaAddSubtract(vc, 0, sdy2);
		sy3 = Helper.FmlaAddSubtract(vc, 0, sdy3);
		sy4 = Helper.FmlaAddSubtract(vc, 0, sdy4);
		sy5 = Helper.FmlaAddSubtract(vc, 0, sdy5);
		sy6 = Helper.FmlaAddSubtract(vc, 0, sdy6);
		sy7 = Helper.FmlaAddSubtract(vc, sdy6, 0);
		sy8 = Helper.FmlaAddSubtract(vc, sdy5, 0);
		sy9 = Helper.FmlaAddSubtract(vc, sdy4, 0);
		sy10 = Helper.FmlaAddSubtract(vc, sdy3, 0);
		sy11 = Helper.FmlaAddSubtract(vc, sdy2, 0);
		sy12 = Helper.FmlaAddSubtract(vc, sdy1, 0);
		idx = Helper.FmlaCosine(iwd2, 2700000);
		idy = Helper.FmlaSine(ihd2, 2700000);
		il = Helper.FmlaAddSubtract(hc, 0, idx);
		it = Helper.FmlaAddSubtract(vc, 0, idy);
		ir = Helper.FmlaAddSubtract(hc, idx, 0);
		ib = Helper.FmlaAddSubtract(vc, idy, 0);
		yAdj = Helper.FmlaAddSubtract(vc, 0, ihd2);


		// Creates the single handle on the first build after construction; later builds only move
		// it to the recomputed (hc, yAdj). Both branches divide by 12700, so the handle point gets
		// the same units either way.
		if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
		{
			NorvoZo.Drawing.AdjustObject adj1;

			// The handle starts at the current adj when the adjust value table holds an "adj"
			// entry, otherwise at 37500. The table is cleared below, so this lookup matters only
			// before that clear.
			double dDefInitValue = (m_shShape.GetGeometry().GetAdjustValues() != null &&
				m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ? adj : 37500;

			adj1 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(hc / 12700, yAdj / 12700, false),
				"Adj", 0, 50000, dDefInitValue, m_shShape, true);
			adj1.DefaultValue = 37500;

			m_shShape.GetGeometry().GetAdjustHandles().Add(adj1);
		}
		else
			m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
				new ShapeGeometry.AdjustPoint(hc / 12700, yAdj / 12700, false));

		// Discards the adjust value table once its value has been read for the handle.
		m_shShape.GetGeometry().SetAdjustValues(null);

		ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[1];
		PathGeometry pgONE = new PathGeometry();

		PathFigure pfONE = DrawHelper.PathBegin();
		pfONE = DrawHelper.PathBegin();

		ShapeGeometry.ShapePath myPath;
		myPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
		// Traces one figure from the left edge at vc, up over the top, down the right and back
		// along the bottom. It has 24 outer points, including (hc, t), (r, vc) and (hc, b), each
		// followed by an inner point, for 48 vertices in all. MoveTo hands back the figure through
		// its out argument, and every later call draws on that figure.
		DrawHelper.MoveTo(pfONE, l, vc, pgONE, out pfONE);
		DrawHelper.LnTo(pfONE, sx1, sy6);
		DrawHelper.LnTo(pfONE, x1, y5);
		DrawHelper.LnTo(pfONE, sx2, sy5);
		DrawHelper.LnTo(pfONE, x2, y4);
		DrawHelper.LnTo(pfONE, sx3, sy4);
		DrawHelper.LnTo(pfONE, x3, y3);
		DrawHelper.LnTo(pfONE, sx4, sy3);
		DrawHelper.LnTo(pfONE, x4, y2);
		DrawHelper.LnTo(pfONE, sx5, sy2);
		DrawHelper.LnTo(pfONE, x5, y1);
		DrawHelper.LnTo(pfONE, sx6, sy1);
		DrawHelper.LnTo(pfONE, hc, t);
		DrawHelper.LnTo(pfONE, sx7, sy1);
		DrawHelper.LnTo(pfONE, x6, y1);
		DrawHelper.LnTo(pfONE, sx8, sy2);
		DrawHelper.LnTo(pfONE, x7, y2);
		DrawHelper.LnTo(pfONE, sx9, sy3);
		DrawHelper.LnTo(pfONE, x8, y3);
		DrawHelper.LnTo(pfONE, sx10, sy4);
		DrawHelper.LnTo(pfONE, x9, y4);
		DrawHelper.LnTo(pfONE, sx11, sy5);
		DrawHelper.LnTo(pfONE, x10, y5);
		DrawHelper.LnTo(pfONE, sx12, sy6);
		DrawHelper.LnTo(pfONE, r, vc);
		DrawHelper.LnTo(pfONE, sx12, sy7);
		DrawHelper.LnTo(pfONE, x10, y6);
		DrawHelper.LnTo(pfONE, sx11, sy8);
		DrawHelper.LnTo(pfONE, x9, y7);
		DrawHelper.LnTo(pfONE, sx10, sy9);
		DrawHelper.LnTo(pfONE, x8, y8);
		DrawHelper.LnTo(pfONE, sx9, sy10);
		DrawHelper.LnTo(pfONE, x7, y9);
		DrawHelper.LnTo(pfONE, sx8, sy11);
		DrawHelper.LnTo(pfONE, x6, y10);
		DrawHelper.LnTo(pfONE, sx7, sy12);
		DrawHelper.LnTo(pfONE, hc, b);
		DrawHelper.LnTo(pfONE, sx6, sy12);
		DrawHelper.LnTo(pfONE, x5, y10);
		DrawHelper.LnTo(pfONE, sx5, sy11);
		DrawHelper.LnTo(pfONE, x4, y9);
		DrawHelper.LnTo(pfONE, sx4, sy10);
		DrawHelper.LnTo(pfONE, x3, y8);
		DrawHelper.LnTo(pfONE, sx3, sy9);
		DrawHelper.LnTo(pfONE, x2, y7);
		DrawHelper.LnTo(pfONE, sx2, sy8);
		DrawHelper.LnTo(pfONE, x1, y6);
		DrawHelper.LnTo(pfONE, sx1, sy7);
		// Close adds the final edge from the last inner point (sx1, sy7) back to the start (l,
		// vc).
		DrawHelper.Close(pfONE);

		// The figure joins pgONE only after Close. That geometry then becomes the sole entry of
		// the one-element paths array stored on the shape's geometry.
		pgONE.Figures.Add(pfONE);
		myPath.PathManager.Add(pgONE);

		paths[0] = myPath;
		pgONE = new PathGeometry();

		m_shShape.GetGeometry().SetPaths(paths);
	}
}
}
