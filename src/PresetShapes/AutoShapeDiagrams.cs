/*
 * Builds WPF path geometry for two shapes that share one lifecycle from ShapeObject. Each
 * constructor clears the shape's adjust handles, sets default adjust values, then calls
 * SetLoadedAvLstValues. CreateGraphicsPaths then calls CreateBaseVariables and derives guide
 * values from the adjusts and base variables through the Helper formula methods. It then creates
 * or repositions the drag handles, sets the shape's adjust values to null, and stores one
 * ShapePath through SetPaths. NotchedBandShape outlines two thin rectangles followed by a body
 * that ends in a triangular head. GearShape outlines eight triangular rays around an arc figure.
 */
namespace PresetShapes
{
	/// <summary>
	/// Uses two adjusts: adj1 sets body thickness as a share of h, and adj2 sets head length as a
	/// share of ss, capped by maxAdjust2.
	/// </summary>
	internal class NotchedBandShape
		: NorvoZo.Drawing.ShapeObject
		{
		/// <summary>
		/// Recomputed on every call from w and ss, so the cap follows resizing. Because headLength
		/// is ss * pinnedAdjust2 / 100000 and the cap is 84375 * w / ss, the head can be at most
		/// 84375/100000 of w long.
		/// </summary>
		private double maxAdjust2;
		private double pinnedAdjust1;
		private double pinnedAdjust2;
		/// <summary>
		/// x at which the body starts, after the two stripes.
		/// </summary>
		private double stripeEndX;
		private double headLength;
		private double headStartX;
		private double halfBodyHeight;
		private double bodyTopY;
		private double bodyBottomY;
		private double innerHeadOffset;
		private double innerHeadX;
		/// <summary>
		/// Clearing the handle collection here makes the first CreateGraphicsPaths call take the
		/// branch that builds new handles.
		/// </summary>
		public NotchedBandShape(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;
			((System.Collections.CollectionBase)m_shShape.GetGeometry()
			.GetAdjustHandles()).Clear();
			// Defaults are assigned before SetLoadedAvLstValues, so they apply only when that call
			// supplies nothing for these adjusts.
			adj1 = NorvoZo.Drawing.Helper.FmlaLiteralValue(50000d);
			adj2 = NorvoZo.Drawing.Helper.FmlaLiteralValue(50000d);
			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			// Must run first, because every guide below reads w, h, ss, r, vc or hd2.
			base.CreateBaseVariables(m_shShape);
			// Example: with w = 2 * ss, maxAdjust2 is 168750, so the default adj2 of 50000 is not
			// clamped.
			maxAdjust2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(84375d, w, ss);
			pinnedAdjust1 = NorvoZo.Drawing.Helper.FmlaPinTo(0d, adj1, 100000d);
			pinnedAdjust2 = NorvoZo.Drawing.Helper.FmlaPinTo(0d, adj2, maxAdjust2);
			stripeEndX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, 5d, 32d);
			headLength = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, pinnedAdjust2, 100000d);
			headStartX = NorvoZo.Drawing.Helper.FmlaAddSubtract(r, 0d, headLength);
			// Example: adj1 = 50000 gives h / 4, so the body spans vc - h/4 to vc + h/4, half of h
			// in total.
			halfBodyHeight = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, pinnedAdjust1, 200000d);
			bodyTopY = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, 0d, halfBodyHeight);
			bodyBottomY = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, halfBodyHeight, 0d);
			innerHeadOffset = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(halfBodyHeight, headLength, hd2);
			innerHeadX = NorvoZo.Drawing.Helper.FmlaAddSubtract(r, 0d, innerHeadOffset);
			System.Windows.Media.PathFigure pfPath;
			global::ShapeGeometry.ShapePath
				pPath;
			global::ShapeGeometry.ShapePath[]
				pPathArray;
			System.Windows.Media.PathGeometry pgPath;
			// Handles are created only when the collection is empty; otherwise the existing ones
			// are moved, so there are never duplicates.
			if (((System.Collections.CollectionBase)m_shShape.GetGeometry()
				.GetAdjustHandles()).Count == 0)
			{
				NorvoZo.Drawing.AdjustObject
					adjAdjust;
				// Uses adj1 only if the loaded adjust values hold an "adj1" key; otherwise the
				// handle starts at the default 50000.
				double dValue = m_shShape.GetGeometry()
					.GetAdjustValues() != null &&
					m_shShape.GetGeometry()
					.GetAdjustValues().ContainsKey("adj1") ?
					adj1 : 50000d;
				// The first handle sits at the body's top edge on l and ranges 0 to 100000, the
				// same range adj1 is pinned to.
				adjAdjust =
					new global::ShapeGeometry.AdjustHandle3(
					new global::ShapeGeometry.AdjustPoint(l / 12700d, bodyTopY / 12700d, 
					false), "Adj1", 0d, 100000d, dValue, m_shShape,
					true);
				adjAdjust.DefaultValue = 50000d;
				m_shShape.GetGeometry()
					.GetAdjustHandles().Add(adjAdjust);
				dValue = 
					m_shShape.GetGeometry()
					.GetAdjustValues() != null &&
					m_shShape.GetGeometry()
					.GetAdjustValues().ContainsKey("adj2") ?
					adj2 : 50000d;
				// The second handle sits at the head's base on t. Its maximum is the maxAdjust2 of
				// this call and is not refreshed when the else branch later moves the handle.
				adjAdjust =
					new global::ShapeGeometry.AdjustHandle2(
					new global::ShapeGeometry.AdjustPoint(headStartX / 12700d, t / 12700d, 
					false), "Adj2", 0d, maxAdjust2, dValue, m_shShape, 
					true);
				adjAdjust.DefaultValue = 50000d;
				m_shShape.GetGeometry()
					.GetAdjustHandles().Add(adjAdjust);
			}
			else
			{
				// Handles are addressed by index, so index 0 must stay the adj1 handle and index 1
				// the adj2 handle, matching the order they were added.
				m_shShape.GetGeometry()
					.GetAdjustHandles()[0].AdjustRectangle.Handle
					.SetPosition(new global::ShapeGeometry.AdjustPoint(l / 12700d, 
					bodyTopY / 12700d, 
					false));
				m_shShape.GetGeometry()
					.GetAdjustHandles()[1].AdjustRectangle.Handle
					.SetPosition(new global::ShapeGeometry.AdjustPoint(headStartX / 12700d, 
					t / 12700d, 
					false));
			}
			// Once cleared, any later lookup of "adj1" or "adj2" finds nothing, but that only
			// matters if the handle collection is emptied again.
			m_shShape.GetGeometry()
				.SetAdjustValues(null);
			pPathArray = new global::ShapeGeometry.ShapePath[1];
			pgPath = new System.Windows.Media.PathGeometry();
			pfPath = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			pPath = new global::ShapeGeometry.ShapePath(true,
				global::ShapeGeometry.PathSegmentKind.Normal);
			// First stripe: a closed rectangle from l to ssd32 between bodyTopY and bodyBottomY.
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				l, bodyTopY, 
				pgPath, out pfPath);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				ssd32, bodyTopY);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				ssd32, bodyBottomY);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				l, bodyBottomY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			// Second stripe, from ssd16 to ssd8, with the same vertical extent as the first.
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				ssd16, bodyTopY, 
				pgPath, out pfPath);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				ssd8, bodyTopY);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				ssd8, bodyBottomY);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				ssd16, bodyBottomY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			// Body from stripeEndX to headStartX, then the head from (headStartX, t) to the tip
			// (r, vc) and back to (headStartX, b).
			NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				stripeEndX, bodyTopY, 
				pgPath, out pfPath);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				headStartX, bodyTopY);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				headStartX, t);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				r, vc);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				headStartX, b);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				headStartX, bodyBottomY);
			NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				stripeEndX, bodyBottomY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			// Only the figure still open after the last Close is added here; each MoveTo receives
			// pgPath and returns the next figure through its out parameter.
			pgPath.Figures.Add(pfPath);
			pPath.PathManager
				.Add(pgPath);
			pPathArray[0] = pPath;
			pgPath = new System.Windows.Media.PathGeometry();
			m_shShape.GetGeometry()
				.SetPaths(pPathArray);
		}
	}
	/// <summary>
	/// A single adjust, adj, pinned to 12500..46875, sets the arc's radius and the positions of the
	/// ray bases.
	/// </summary>
	internal class GearShape
		: NorvoZo.Drawing.ShapeObject
		{
		private double adjustValue;
		private double sunRadius;
		private double radiusCos;
		private double radiusSin;
		private double radiusCosRight;
		private double radiusSinRight;
		private double radiusCosLeft;
		private double radiusSinLeft;
		private double radiusDiagonal;
		private double diagonalFar;
		private double diagonalNear;
		private double rayNear;
		private double raySideNear;
		private double rayNearInner;
		private double raySideInner;
		private double raySideOuter;
		private double rayFar;
		private double rayFarInner;
		private double raySideInnerFar;
		private double raySideOuterFar;
		private double diagonalRayRightX;
		private double diagonalRayTopY;
		private double diagonalRayLeftX;
		private double diagonalRayBottomY;
		private double diagonalFarX;
		private double diagonalNearX;
		private double rayNearX;
		private double rayNearInnerX;
		private double raySideInnerX;
		private double raySideOuterX;
		private double rayFarX;
		private double rayFarInnerX;
		private double raySideInnerFarX;
		private double raySideOuterFarX;
		private double sunLeftX;
		private double sunRadiusX;
		private double sunRadiusY;
		private double diagonalFarY;
		private double diagonalNearY;
		private double rayNearY;
		private double rayNearInnerY;
		private double raySideInnerY;
		private double raySideOuterY;
		private double rayFarY;
		private double rayFarInnerY;
		private double raySideInnerFarY;
		private double raySideOuterFarY;
		/// <summary>
		/// Clearing the handles here makes the first CreateGraphicsPaths call build the single adj
		/// handle.
		/// </summary>
		public GearShape(NorvoZo.Drawing.Shape shape)
		{
			m_shShape = shape;
			((System.Collections.CollectionBase)m_shShape.GetGeometry()
			.GetAdjustHandles()).Clear();
			adj = NorvoZo.Drawing.Helper.FmlaLiteralValue(25000d);
			base.SetLoadedAvLstValues(m_shShape);
		}

		internal override void CreateGraphicsPaths()
		{
			base.CreateBaseVariables(m_shShape);
			// Out-of-range adj is clamped: 10000 becomes 12500 and 50000 becomes 46875, so
			// sunRadius stays between 3125 and 37500.
			adjustValue = NorvoZo.Drawing.Helper.FmlaPinTo(12500d, adj, 46875d);
			sunRadius = NorvoZo.Drawing.Helper.FmlaAddSubtract(50000d, 0d, adjustValue);
			// Example with the default adj of 25000: sunRadius is 25000 and radiusCos is 25000 *
			// 30274 / 32768, about 23097.
			radiusCos = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(sunRadius, 30274d, 32768d);
			radiusSin = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(sunRadius, 12540d, 32768d);
			radiusCosRight = NorvoZo.Drawing.Helper.FmlaAddSubtract(radiusCos, 50000d, 0d);
			radiusSinRight = NorvoZo.Drawing.Helper.FmlaAddSubtract(radiusSin, 50000d, 0d);
			radiusCosLeft = NorvoZo.Drawing.Helper.FmlaAddSubtract(50000d, 0d, radiusCos);
			radiusSinLeft = NorvoZo.Drawing.Helper.FmlaAddSubtract(50000d, 0d, radiusSin);
			radiusDiagonal = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(sunRadius, 23170d, 32768d);
			diagonalFar = NorvoZo.Drawing.Helper.FmlaAddSubtract(50000d, radiusDiagonal, 0d);
			diagonalNear = NorvoZo.Drawing.Helper.FmlaAddSubtract(50000d, 0d, radiusDiagonal);
			// Continuing the example: radiusCosLeft is 50000 - 23097 = 26903, so rayNear is about
			// 20177.
			rayNear = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(radiusCosLeft, 3d, 4d);
			raySideNear = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(radiusSinLeft, 3d, 4d);
			rayNearInner = NorvoZo.Drawing.Helper.FmlaAddSubtract(rayNear, 3662d, 0d);
			raySideInner = NorvoZo.Drawing.Helper.FmlaAddSubtract(raySideNear, 3662d, 0d);
			raySideOuter = NorvoZo.Drawing.Helper.FmlaAddSubtract(raySideNear, 12500d, 0d);
			// Each far value is 100000 minus its near value, which mirrors it about 50000 and
			// keeps opposite rays symmetric.
			rayFar = NorvoZo.Drawing.Helper.FmlaAddSubtract(100000d, 0d, rayNear);
			rayFarInner = NorvoZo.Drawing.Helper.FmlaAddSubtract(100000d, 0d, rayNearInner);
			raySideInnerFar = NorvoZo.Drawing.Helper.FmlaAddSubtract(100000d, 0d, raySideInner);
			raySideOuterFar = NorvoZo.Drawing.Helper.FmlaAddSubtract(100000d, 0d, raySideOuter);
			// These four diagonal tip coordinates are fixed fractions of w and h and do not depend
			// on adj.
			diagonalRayRightX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, 18436d, 21600d);
			diagonalRayTopY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, 3163d, 21600d);
			diagonalRayLeftX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, 3163d, 21600d);
			diagonalRayBottomY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, 18436d, 21600d);
			// Each 0..100000 guide is scaled to drawing units as w or h times the guide over
			// 100000.
			diagonalFarX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, diagonalFar, 100000d);
			diagonalNearX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, diagonalNear, 100000d);
			rayNearX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, rayNear, 100000d);
			rayNearInnerX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, rayNearInner, 100000d);
			raySideInnerX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, raySideInner, 100000d);
			raySideOuterX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, raySideOuter, 100000d);
			rayFarX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, rayFar, 100000d);
			rayFarInnerX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, rayFarInner, 100000d);
			raySideInnerFarX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, raySideInnerFar, 100000d);
			raySideOuterFarX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, raySideOuterFar, 100000d);
			// sunLeftX + sunRadiusX equals w * 50000 / 100000, so the arc's start and its x radius
			// always meet at half of w.
			sunLeftX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, adjustValue, 100000d);
			sunRadiusX = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, sunRadius, 100000d);
			sunRadiusY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, sunRadius, 100000d);
			diagonalFarY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, diagonalFar, 100000d);
			diagonalNearY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, diagonalNear, 100000d);
			rayNearY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, rayNear, 100000d);
			rayNearInnerY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, rayNearInner, 100000d);
			raySideInnerY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, raySideInner, 100000d);
			raySideOuterY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, raySideOuter, 100000d);
			rayFarY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, rayFar, 100000d);
			rayFarInnerY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, rayFarInner, 100000d);
			raySideInnerFarY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, raySideInnerFar, 100000d);
			raySideOuterFarY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, raySideOuterFar, 100000d);
			global::ShapeGeometry.AdjustPoint pElement;
			System.Windows.Media.PathFigure pfPath;
			global::ShapeGeometry.ShapePath
				pPath1;
			global::ShapeGeometry.ShapePath[] pPathArray = null;
			System.Windows.Media.PathGeometry pgPath = null;
			if (((System.Collections.CollectionBase)m_shShape.GetGeometry()
				.GetAdjustHandles()).Count == 0)
			{
				NorvoZo.Drawing.AdjustObject
					adjAdjust;
				double dValue = m_shShape.GetGeometry()
					.GetAdjustValues() != null &&
					m_shShape.GetGeometry()
					.GetAdjustValues().ContainsKey("adj") ?
					adj : 25000d;
				// The handle range 12500..46875 matches the FmlaPinTo bounds above, so dragging
				// cannot reach values the geometry would clamp.
				adjAdjust =
					new global::ShapeGeometry.AdjustHandle2(
					new global::ShapeGeometry.AdjustPoint(sunLeftX / 12700d, 
					vc / 12700d, false), 
					"Adj", 12500d, 46875d, dValue, m_shShape, 
					false);
				adjAdjust.DefaultValue = 25000d;
				m_shShape.GetGeometry()
					.GetAdjustHandles().Add(adjAdjust);
			}
			else
			{
				// Only index 0 exists for this shape; it is moved to the arc's start point.
				m_shShape.GetGeometry()
					.GetAdjustHandles()[0].AdjustRectangle.Handle
					.SetPosition(new global::ShapeGeometry.AdjustPoint(sunLeftX / 12700d, 
					vc / 12700d, false));
			}
			m_shShape.GetGeometry()
				.SetAdjustValues(null);
			pPathArray = new global::ShapeGeometry.ShapePath[1];
			pgPath = new System.Windows.Media.PathGeometry();
			pfPath = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			pPath1 = new global::ShapeGeometry.ShapePath(true,
				global::ShapeGeometry.PathSegmentKind.Normal);
			
			// First ray: tip at (r, vc), with its base on rayFarX between the two mirrored
			// raySideOuter y values.
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				r, vc, pgPath, out pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				rayFarX, raySideOuterFarY);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				rayFarX, raySideOuterY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			
			// Diagonal ray: tip at (diagonalRayRightX, diagonalRayTopY), with base points built
			// from the inner guides.
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				diagonalRayRightX, diagonalRayTopY, pgPath, out pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				rayFarInnerX, raySideInnerY);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				raySideInnerFarX, rayNearInnerY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			
			// Ray with its tip at (hc, t) and its base on rayNearY.
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				hc, t, pgPath, out pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				raySideOuterFarX, rayNearY);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				raySideOuterX, rayNearY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				diagonalRayLeftX, diagonalRayTopY, pgPath, out pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				raySideInnerX, rayNearInnerY);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				rayNearInnerX, raySideInnerY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			
			// Ray opposite the first, with its tip at (l, vc) and its base on rayNearX.
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				l, vc, pgPath, out pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				rayNearX, raySideOuterY);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				rayNearX, raySideOuterFarY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				diagonalRayLeftX, diagonalRayBottomY, pgPath, out pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				rayNearInnerX, raySideInnerFarY);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				raySideInnerX, rayFarInnerY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			
			// Ray with its tip at (hc, b) and its base on rayFarY.
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				hc, b, pgPath, out pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				raySideOuterX, rayFarY);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				raySideOuterFarX, rayFarY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				diagonalRayRightX, diagonalRayBottomY, pgPath, out pfPath);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				raySideInnerFarX, rayFarInnerY);
			
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.LnTo(pfPath,
				rayFarInnerX, raySideInnerFarY);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			
			// The arc figure starts at the handle's position, and pElement keeps the point that
			// MoveTo returns.
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.MoveTo(pfPath,
				sunLeftX, vc, pgPath, out pfPath);
			
			// ArcTo takes the previous pElement as its start point, so this call must directly
			// follow the MoveTo above.
			pElement =
				NorvoZo.WPF.Drawing.DrawHelper.ArcTo(pfPath,
				sunRadiusX, sunRadiusY, 
				cd2, 2.16E+07, pElement);
			NorvoZo.WPF.Drawing.DrawHelper.Close(pfPath);
			// Adds the arc figure; the eight ray figures reach pgPath through the MoveTo calls.
			pgPath.Figures.Add(pfPath);
			pPath1
				.PathManager.Add(pgPath);
			pPathArray[0] = pPath1;
			pgPath = new System.Windows.Media.PathGeometry();
			m_shShape.GetGeometry()
				.SetPaths(pPathArray);
		}
	}
}
