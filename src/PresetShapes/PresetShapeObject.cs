/*
 * Builds the outline of a nine-toothed gear whose teeth stand on an ellipse, for a preset shape
 * driven by two adjust values. The constructor clears the shape's adjust handles and sets default
 * values for adj1 and adj2 before the loaded values are applied. CreateGraphicsPaths then clamps
 * those values, turns them into tooth height and tip slant, and places the teeth around the
 * ellipse. Teeth 1–4 and the top tooth 9 are worked out from the ellipse, while teeth 5–8 reuse
 * the results of teeth 4–1 reflected from right to left. The method then creates or moves two drag
 * handles on tooth 9 and replaces the shape's paths with one closed figure.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	/// <summary>
	/// ShapeType: nine-toothed gear
	/// </summary>
	internal class PresetShapeObject : ShapeObject
	{
		/// <summary>
		/// Keeps the shape for later calls to CreateGraphicsPaths and prepares it so that the first
		/// call builds new handles.
		/// </summary>
		public PresetShapeObject(Shape shape)
		{
			m_shShape = shape;

			// Emptying the handle list makes Count zero, which sends the first CreateGraphicsPaths
			// call into the branch that creates this shape's two handles.
			m_shShape.GetGeometry().GetAdjustHandles().Clear();

			// The defaults 10000 and 1763 match the DefaultValue given to the handles later. They
			// are assigned before SetLoadedAvLstValues runs, so nothing here overwrites a value
			// that call stores.
			adj1 = Helper.FmlaLiteralValue(10000);
			adj2 = Helper.FmlaLiteralValue(1763);

			base.SetLoadedAvLstValues(m_shShape);
		}

		/// <summary>
		/// Recomputes the whole outline from the current adj1, adj2 and base variables on each
		/// call. It also repositions or creates the handles, clears the adjust values and replaces
		/// the shape's paths.
		/// </summary>
		internal override void CreateGraphicsPaths()
		{
			// Runs ahead of every formula below that reads ss, hd2, wd2, hc, vc, w, r or _3cd4.
			CreateBaseVariables(m_shShape);

			// Clamps adj1 to 0–20000 and adj2 to 0–2679, the same ranges the handles get. For
			// example, a loaded adj1 of 25000 is treated as 20000.
			double pinnedAdj1 = Helper.FmlaPinTo(0, adj1, 20000); // adj1
			double pinnedAdj2 = Helper.FmlaPinTo(0, adj2, 2679); // adj2

			// Both lengths are ss scaled by the clamped value over 100000. With ss at 100000 and
			// the defaults, toothHeight is 10000 and toothSlant is 1763.
			double toothHeight = Helper.FmlaMultiplyDivide(ss, pinnedAdj1, 100000);
			double toothSlant = Helper.FmlaMultiplyDivide(ss, pinnedAdj2, 100000);
			double halfHeight = Helper.FmlaMultiplyDivide(toothHeight, 1, 2);
			double halfSlant = Helper.FmlaMultiplyDivide(toothSlant, 1, 2);
			// Half the width of a tooth at its root. With the example above, this is 5000 + 881.5
			// = 5881.5.
			double halfToothWidth = Helper.FmlaAddSubtract(halfHeight, halfSlant, 0);
			// Both radii shrink by toothHeight, which leaves that much room outside the root
			// ellipse for the teeth to rise into.
			double radiusY = Helper.FmlaAddSubtract(hd2, 0, toothHeight);
			double radiusX = Helper.FmlaAddSubtract(wd2, 0, toothHeight);
			double radiusDiff = Helper.FmlaAddSubtract(radiusX, 0, radiusY);
			// Picks the smaller radius: radiusY when radiusX − radiusY is positive, radiusX
			// otherwise. With wd2 = 60000 and hd2 = 40000, the radii are 50000 and 30000, so
			// minRadius is 30000.
			double minRadius = Helper.FmlaIfElse(radiusDiff, radiusY, radiusX);
			// Half the angle a tooth root spans, measured on the smaller radius, which gives the
			// larger angle. With 5881.5 over 30000, it comes to about 11.1 degrees.
			double halfToothAngle = Helper.FmlaArcTan(minRadius, halfToothWidth);

			// tooth 1
			double t1sPos = Helper.FmlaAddSubtract(18600000, 0, halfToothAngle);
			// Tooth centres are 2400000 apart (18600000, 21000000, 1800000, 4200000, …), which is
			// one ninth of 21600000, a full turn in 60000ths of a degree. Each tooth's start and
			// end root angles are its centre minus and plus halfToothAngle.
			double t1ePos = Helper.FmlaAddSubtract(18600000, halfToothAngle, 0);
			// The position is used as a parametric ellipse angle: the point (radiusX·cos,
			// radiusY·sin) is formed, and the arc tangent recovers its true polar angle t1sAng,
			// which later serves as an arc angle.
			double t1sDx = Helper.FmlaCosine(radiusX, t1sPos);
			double t1sDy = Helper.FmlaSine(radiusY, t1sPos);
			double t1sAng = Helper.FmlaArcTan(t1sDx, t1sDy);
			double t1sCos = Helper.FmlaCosine(radiusY, t1sAng);
			double t1sSin = Helper.FmlaSine(radiusX, t1sAng);
			double t1sDist = Helper.FmlaModulo(t1sCos, t1sSin, 0);
			// This is the ellipse's polar radius at t1sAng: radiusX·radiusY / sqrt((radiusY·cos)²
			// + (radiusX·sin)²). When radiusX equals radiusY, it reduces to that radius.
			double t1sRad = Helper.FmlaMultiplyDivide(radiusX, radiusY, t1sDist);
			double t1sOffX = Helper.FmlaCosine(t1sRad, t1sAng);
			double t1sOffY = Helper.FmlaSine(t1sRad, t1sAng);
			// The polar offsets are added to hc and vc to give the tooth's start root corner in
			// shape coordinates.
			double t1sX = Helper.FmlaAddSubtract(hc, t1sOffX, 0);
			double t1sY = Helper.FmlaAddSubtract(vc, t1sOffY, 0);
			double t1eDx = Helper.FmlaCosine(radiusX, t1ePos);
			double t1eDy = Helper.FmlaSine(radiusY, t1ePos);
			double t1eAng = Helper.FmlaArcTan(t1eDx, t1eDy);
			double t1eCos = Helper.FmlaCosine(radiusY, t1eAng);
			double t1eSin = Helper.FmlaSine(radiusX, t1eAng);
			double t1eDist = Helper.FmlaModulo(t1eCos, t1eSin, 0);
			double t1eRad = Helper.FmlaMultiplyDivide(radiusX, radiusY, t1eDist);
			double t1eOffX = Helper.FmlaCosine(t1eRad, t1eAng);
			double t1eOffY = Helper.FmlaSine(t1eRad, t1eAng);
			double t1eX = Helper.FmlaAddSubtract(hc, t1eOffX, 0);
			double t1eY = Helper.FmlaAddSubtract(vc, t1eOffY, 0);
			// This is the chord vector from the end root corner to the start root corner. Its
			// direction, t1Ang, orients both the slant and the height offsets.
			double t1Dx = Helper.FmlaAddSubtract(t1sX, 0, t1eX);
			double t1Dy = Helper.FmlaAddSubtract(t1sY, 0, t1eY);
			double t1Len = Helper.FmlaModulo(t1Dx, t1Dy, 0);
			double t1Ang = Helper.FmlaArcTan(t1Dy, t1Dx);
			double t1SlantX = Helper.FmlaSine(toothSlant, t1Ang);
			double t1SlantY = Helper.FmlaCosine(toothSlant, t1Ang);
			// The slant vector (sin, cos of t1Ang) points along the chord from end towards start.
			// Adding it to the end corner and subtracting it from the start corner pulls both
			// inward by toothSlant, so the tip is the chord length minus 2·toothSlant wide.
			double t1eBaseX = Helper.FmlaAddSubtract(t1eX, t1SlantX, 0);
			double t1eBaseY = Helper.FmlaAddSubtract(t1eY, t1SlantY, 0);
			double t1sBaseX = Helper.FmlaAddSubtract(t1sX, 0, t1SlantX);
			double t1sBaseY = Helper.FmlaAddSubtract(t1sY, 0, t1SlantY);
			// The height vector (−cos, sin) has a zero dot product with the slant vector, so both
			// tip corners are offset by toothHeight at right angles to the chord.
			double t1HeightX = Helper.FmlaSine(toothHeight, t1Ang);
			double t1HeightY = Helper.FmlaCosine(toothHeight, t1Ang);
			double t1eTipY = Helper.FmlaAddSubtract(t1eBaseY, t1HeightX, 0);
			double t1eTipX = Helper.FmlaAddSubtract(t1eBaseX, 0, t1HeightY);
			double t1sTipY = Helper.FmlaAddSubtract(t1sBaseY, t1HeightX, 0);
			double t1sTipX = Helper.FmlaAddSubtract(t1sBaseX, 0, t1HeightY);

			// tooth 2
			double t2sPos = Helper.FmlaAddSubtract(21000000, 0, halfToothAngle);
			// Tooth 2 repeats every step of tooth 1 around its own centre, 21000000.
			double t2ePos = Helper.FmlaAddSubtract(21000000, halfToothAngle, 0);
			double t2sDx = Helper.FmlaCosine(radiusX, t2sPos);
			double t2sDy = Helper.FmlaSine(radiusY, t2sPos);
			double t2sAng = Helper.FmlaArcTan(t2sDx, t2sDy);
			double t2sCos = Helper.FmlaCosine(radiusY, t2sAng);
			double t2sSin = Helper.FmlaSine(radiusX, t2sAng);
			double t2sDist = Helper.FmlaModulo(t2sCos, t2sSin, 0);
			double t2sRad = Helper.FmlaMultiplyDivide(radiusX, radiusY, t2sDist);
			double t2sOffX = Helper.FmlaCosine(t2sRad, t2sAng);
			double t2sOffY = Helper.FmlaSine(t2sRad, t2sAng);
			double t2sX = Helper.FmlaAddSubtract(hc, t2sOffX, 0);
			double t2sY = Helper.FmlaAddSubtract(vc, t2sOffY, 0);
			double t2eDx = Helper.FmlaCosine(radiusX, t2ePos);
			double t2eDy = Helper.FmlaSine(radiusY, t2ePos);
			double t2eAng = Helper.FmlaArcTan(t2eDx, t2eDy);
			double t2eCos = Helper.FmlaCosine(radiusY, t2eAng);
			double t2eSin = Helper.FmlaSine(radiusX, t2eAng);
			double t2eDist = Helper.FmlaModulo(t2eCos, t2eSin, 0);
			double t2eRad = Helper.FmlaMultiplyDivide(radiusX, radiusY, t2eDist);
			double t2eOffX = Helper.FmlaCosine(t2eRad, t2eAng);
			double t2eOffY = Helper.FmlaSine(t2eRad, t2eAng);
			double t2eX = Helper.FmlaAddSubtract(hc, t2eOffX, 0);
			double t2eY = Helper.FmlaAddSubtract(vc, t2eOffY, 0);
			double t2Dx = Helper.FmlaAddSubtract(t2sX, 0, t2eX);
			double t2Dy = Helper.FmlaAddSubtract(t2sY, 0, t2eY);
			double t2Len = Helper.FmlaModulo(t2Dx, t2Dy, 0);
			double t2Ang = Helper.FmlaArcTan(t2Dy, t2Dx);
			double t2SlantX = Helper.FmlaSine(toothSlant, t2Ang);
			double t2SlantY = Helper.FmlaCosine(toothSlant, t2Ang);
			double t2eBaseX = Helper.FmlaAddSubtract(t2eX, t2SlantX, 0);
			double t2eBaseY = Helper.FmlaAddSubtract(t2eY, t2SlantY, 0);
			double t2sBaseX = Helper.FmlaAddSubtract(t2sX, 0, t2SlantX);
			double t2sBaseY = Helper.FmlaAddSubtract(t2sY, 0, t2SlantY);
			double t2HeightX = Helper.FmlaSine(toothHeight, t2Ang);
			double t2HeightY = Helper.FmlaCosine(toothHeight, t2Ang);
			double t2eTipY = Helper.FmlaAddSubtract(t2eBaseY, t2HeightX, 0);
			double t2eTipX = Helper.FmlaAddSubtract(t2eBaseX, 0, t2HeightY);
			double t2sTipY = Helper.FmlaAddSubtract(t2sBaseY, t2HeightX, 0);
			double t2sTipX = Helper.FmlaAddSubtract(t2sBaseX, 0, t2HeightY);
			// This is the angular gap from tooth 1's end root to tooth 2's start root, used as the
			// sweep of the joining arc. Teeth 7 to 8 span the mirror of this gap, so the same
			// sweep is reused there.
			double sweep1To2 = Helper.FmlaAddSubtract(t2sAng, 0, t1eAng);

			// tooth 3
			double t3sPos = Helper.FmlaAddSubtract(1800000, 0, halfToothAngle);
			// Tooth 3's centre, 1800000, is 21000000 + 2400000 − 21600000, so the spacing
			// continues past the full turn.
			double t3ePos = Helper.FmlaAddSubtract(1800000, halfToothAngle, 0);
			double t3sDx = Helper.FmlaCosine(radiusX, t3sPos);
			double t3sDy = Helper.FmlaSine(radiusY, t3sPos);
			double t3sAng = Helper.FmlaArcTan(t3sDx, t3sDy);
			double t3sCos = Helper.FmlaCosine(radiusY, t3sAng);
			double t3sSin = Helper.FmlaSine(radiusX, t3sAng);
			double t3sDist = Helper.FmlaModulo(t3sCos, t3sSin, 0);
			double t3sRad = Helper.FmlaMultiplyDivide(radiusX, radiusY, t3sDist);
			double t3sOffX = Helper.FmlaCosine(t3sRad, t3sAng);
			double t3sOffY = Helper.FmlaSine(t3sRad, t3sAng);
			double t3sX = Helper.FmlaAddSubtract(hc, t3sOffX, 0);
			double t3sY = Helper.FmlaAddSubtract(vc, t3sOffY, 0);
			double t3eDx = Helper.FmlaCosine(radiusX, t3ePos);
			double t3eDy = Helper.FmlaSine(radiusY, t3ePos);
			double t3eAng = Helper.FmlaArcTan(t3eDx, t3eDy);
			double t3eCos = Helper.FmlaCosine(radiusY, t3eAng);
			double t3eSin = Helper.FmlaSine(radiusX, t3eAng);
			double t3eDist = Helper.FmlaModulo(t3eCos, t3eSin, 0);
			double t3eRad = Helper.FmlaMultiplyDivide(radiusX, radiusY, t3eDist);
			double t3eOffX = Helper.FmlaCosine(t3eRad, t3eAng);
			double t3eOffY = Helper.FmlaSine(t3eRad, t3eAng);
			double t3eX = Helper.FmlaAddSubtract(hc, t3eOffX, 0);
			double t3eY = Helper.FmlaAddSubtract(vc, t3eOffY, 0);
			double t3Dx = Helper.FmlaAddSubtract(t3sX, 0, t3eX);
			double t3Dy = Helper.FmlaAddSubtract(t3sY, 0, t3eY);
			double t3Len = Helper.FmlaModulo(t3Dx, t3Dy, 0);
			double t3Ang = Helper.FmlaArcTan(t3Dy, t3Dx);
			double t3SlantX = Helper.FmlaSine(toothSlant, t3Ang);
			double t3SlantY = Helper.FmlaCosine(toothSlant, t3Ang);
			double t3eBaseX = Helper.FmlaAddSubtract(t3eX, t3SlantX, 0);
			double t3eBaseY = Helper.FmlaAddSubtract(t3eY, t3SlantY, 0);
			double t3sBaseX = Helper.FmlaAddSubtract(t3sX, 0, t3SlantX);
			double t3sBaseY = Helper.FmlaAddSubtract(t3sY, 0, t3SlantY);
			double t3HeightX = Helper.FmlaSine(toothHeight, t3Ang);
			double t3HeightY = Helper.FmlaCosine(toothHeight, t3Ang);
			double t3eTipY = Helper.FmlaAddSubtract(t3eBaseY, t3HeightX, 0);
			double t3eTipX = Helper.FmlaAddSubtract(t3eBaseX, 0, t3HeightY);
			double t3sTipY = Helper.FmlaAddSubtract(t3sBaseY, t3HeightX, 0);
			double t3sTipX = Helper.FmlaAddSubtract(t3sBaseX, 0, t3HeightY);
			double sweep2To3 = Helper.FmlaAddSubtract(t3sAng, 0, t2eAng);

			// tooth 4
			double t4sPos = Helper.FmlaAddSubtract(4200000, 0, halfToothAngle);
			// Tooth 4 again follows tooth 1's steps, with centre 4200000.
			double t4ePos = Helper.FmlaAddSubtract(4200000, halfToothAngle, 0);
			double t4sDx = Helper.FmlaCosine(radiusX, t4sPos);
			double t4sDy = Helper.FmlaSine(radiusY, t4sPos);
			double t4sAng = Helper.FmlaArcTan(t4sDx, t4sDy);
			double t4sCos = Helper.FmlaCosine(radiusY, t4sAng);
			double t4sSin = Helper.FmlaSine(radiusX, t4sAng);
			double t4sDist = Helper.FmlaModulo(t4sCos, t4sSin, 0);
			double t4sRad = Helper.FmlaMultiplyDivide(radiusX, radiusY, t4sDist);
			double t4sOffX = Helper.FmlaCosine(t4sRad, t4sAng);
			double t4sOffY = Helper.FmlaSine(t4sRad, t4sAng);
			double t4sX = Helper.FmlaAddSubtract(hc, t4sOffX, 0);
			double t4sY = Helper.FmlaAddSubtract(vc, t4sOffY, 0);
			double t4eDx = Helper.FmlaCosine(radiusX, t4ePos);
			double t4eDy = Helper.FmlaSine(radiusY, t4ePos);
			double t4eAng = Helper.FmlaArcTan(t4eDx, t4eDy);
			double t4eCos = Helper.FmlaCosine(radiusY, t4eAng);
			double t4eSin = Helper.FmlaSine(radiusX, t4eAng);
			double t4eDist = Helper.FmlaModulo(t4eCos, t4eSin, 0);
			double t4eRad = Helper.FmlaMultiplyDivide(radiusX, radiusY, t4eDist);
			double t4eOffX = Helper.FmlaCosine(t4eRad, t4eAng);
			double t4eOffY = Helper.FmlaSine(t4eRad, t4eAng);
			double t4eX = Helper.FmlaAddSubtract(hc, t4eOffX, 0);
			double t4eY = Helper.FmlaAddSubtract(vc, t4eOffY, 0);
			double t4Dx = Helper.FmlaAddSubtract(t4sX, 0, t4eX);
			double t4Dy = Helper.FmlaAddSubtract(t4sY, 0, t4eY);
			double t4Len = Helper.FmlaModulo(t4Dx, t4Dy, 0);
			double t4Ang = Helper.FmlaArcTan(t4Dy, t4Dx);
			double t4SlantX = Helper.FmlaSine(toothSlant, t4Ang);
			double t4SlantY = Helper.FmlaCosine(toothSlant, t4Ang);
			double t4eBaseX = Helper.FmlaAddSubtract(t4eX, t4SlantX, 0);
			double t4eBaseY = Helper.FmlaAddSubtract(t4eY, t4SlantY, 0);
			double t4sBaseX = Helper.FmlaAddSubtract(t4sX, 0, t4SlantX);
			double t4sBaseY = Helper.FmlaAddSubtract(t4sY, 0, t4SlantY);
			double t4HeightX = Helper.FmlaSine(toothHeight, t4Ang);
			double t4HeightY = Helper.FmlaCosine(toothHeight, t4Ang);
			double t4eTipY = Helper.FmlaAddSubtract(t4eBaseY, t4HeightX, 0);
			double t4eTipX = Helper.FmlaAddSubtract(t4eBaseX, 0, t4HeightY);
			double t4sTipY = Helper.FmlaAddSubtract(t4sBaseY, t4HeightX, 0);
			double t4sTipX = Helper.FmlaAddSubtract(t4sBaseX, 0, t4HeightY);
			double sweep3To4 = Helper.FmlaAddSubtract(t4sAng, 0, t3eAng);

			// tooth 5 (mirrors tooth 4)
			double t5sPos = Helper.FmlaAddSubtract(6600000, 0, halfToothAngle);
			// Tooth 5's own angles are needed only for sweep4To5 and its end arc. Its corners are
			// tooth 4's corners reflected: x is subtracted from w, y is reused, and start and end
			// swap because the reflection reverses the direction of travel.
			double t5ePos = Helper.FmlaAddSubtract(6600000, halfToothAngle, 0);
			double t5sDx = Helper.FmlaCosine(radiusX, t5sPos);
			double t5sDy = Helper.FmlaSine(radiusY, t5sPos);
			double t5sAng = Helper.FmlaArcTan(t5sDx, t5sDy);
			double t5eDx = Helper.FmlaCosine(radiusX, t5ePos);
			double t5eDy = Helper.FmlaSine(radiusY, t5ePos);
			double t5eAng = Helper.FmlaArcTan(t5eDx, t5eDy);
			double t5eX = Helper.FmlaAddSubtract(w, 0, t4sX);
			double t5eTipX = Helper.FmlaAddSubtract(w, 0, t4sTipX);
			double t5sTipX = Helper.FmlaAddSubtract(w, 0, t4eTipX);
			double sweep4To5 = Helper.FmlaAddSubtract(t5sAng, 0, t4eAng);

			// tooth 6 (mirrors tooth 3)
			double t6ePos = Helper.FmlaAddSubtract(9000000, halfToothAngle, 0);
			// Teeth 6–8 compute only their end angle, because each arc starts there. Their sweeps
			// reuse the mirrored gaps from teeth 1–3.
			double t6eDx = Helper.FmlaCosine(radiusX, t6ePos);
			double t6eDy = Helper.FmlaSine(radiusY, t6ePos);
			double t6eAng = Helper.FmlaArcTan(t6eDx, t6eDy);
			double t6eX = Helper.FmlaAddSubtract(w, 0, t3sX);
			double t6eTipX = Helper.FmlaAddSubtract(w, 0, t3sTipX);
			double t6sTipX = Helper.FmlaAddSubtract(w, 0, t3eTipX);

			// tooth 7 (mirrors tooth 2)
			double t7ePos = Helper.FmlaAddSubtract(11400000, halfToothAngle, 0);
			double t7eDx = Helper.FmlaCosine(radiusX, t7ePos);
			double t7eDy = Helper.FmlaSine(radiusY, t7ePos);
			double t7eAng = Helper.FmlaArcTan(t7eDx, t7eDy);
			double t7eX = Helper.FmlaAddSubtract(w, 0, t2sX);
			double t7eTipX = Helper.FmlaAddSubtract(w, 0, t2sTipX);
			double t7sTipX = Helper.FmlaAddSubtract(w, 0, t2eTipX);

			// tooth 8 (mirrors tooth 1)
			double t8ePos = Helper.FmlaAddSubtract(13800000, halfToothAngle, 0);
			double t8eDx = Helper.FmlaCosine(radiusX, t8ePos);
			double t8eDy = Helper.FmlaSine(radiusY, t8ePos);
			double t8eAng = Helper.FmlaArcTan(t8eDx, t8eDy);
			double t8sX = Helper.FmlaAddSubtract(w, 0, t1eX);
			double t8eX = Helper.FmlaAddSubtract(w, 0, t1sX);
			double t8eTipX = Helper.FmlaAddSubtract(w, 0, t1sTipX);
			double t8sTipX = Helper.FmlaAddSubtract(w, 0, t1eTipX);

			// tooth 9
			double t9sPos = Helper.FmlaAddSubtract(_3cd4, 0, halfToothAngle);
			// Tooth 9 needs t9sPos only for t9sAng, which feeds sweep8To9.
			double t9ePos = Helper.FmlaAddSubtract(_3cd4, halfToothAngle, 0);
			double t9eDx = Helper.FmlaCosine(radiusX, t9ePos);
			double t9eDy = Helper.FmlaSine(radiusY, t9ePos);
			double t9eAng = Helper.FmlaArcTan(t9eDx, t9eDy);
			double t9eCos = Helper.FmlaCosine(radiusY, t9eAng);
			double t9eSin = Helper.FmlaSine(radiusX, t9eAng);
			double t9eDist = Helper.FmlaModulo(t9eCos, t9eSin, 0);
			double t9eRad = Helper.FmlaMultiplyDivide(radiusX, radiusY, t9eDist);
			double t9eOffX = Helper.FmlaCosine(t9eRad, t9eAng);
			double t9eOffY = Helper.FmlaSine(t9eRad, t9eAng);
			double t9eX = Helper.FmlaAddSubtract(hc, t9eOffX, 0);
			double t9eY = Helper.FmlaAddSubtract(vc, t9eOffY, 0);
			double t9sDx = Helper.FmlaCosine(radiusX, t9sPos);
			double t9sDy = Helper.FmlaSine(radiusY, t9sPos);
			double t9sAng = Helper.FmlaArcTan(t9sDx, t9sDy);
			// The start root corner is the end corner reflected across hc, so both share t9eY and
			// the tooth's edge is parallel to the x axis.
			double t9sX = Helper.FmlaAddSubtract(hc, 0, t9eOffX);
			// Because that chord is horizontal, the slant becomes a plain x shift of toothSlant
			// and the height a plain y shift, giving one tip y for both corners.
			double t9eTipX = Helper.FmlaAddSubtract(t9eX, 0, toothSlant);
			double t9sTipX = Helper.FmlaAddSubtract(t9sX, toothSlant, 0);
			double t9TipY = Helper.FmlaAddSubtract(t9eY, 0, toothHeight);
			// The gap from tooth 9 back to tooth 1 mirrors this gap, so sweep8To9 also drives the
			// final arc.
			double sweep8To9 = Helper.FmlaAddSubtract(t9sAng, 0, t8eAng);

			// tip midpoints
			double t1TipMidX = Helper.FmlaAddDivide(t1sTipX, t1eTipX, 2);
			double t1TipMidY = Helper.FmlaAddDivide(t1sTipY, t1eTipY, 2);
			double t2TipMidX = Helper.FmlaAddDivide(t2sTipX, t2eTipX, 2);
			double t2TipMidY = Helper.FmlaAddDivide(t2sTipY, t2eTipY, 2);
			double t3TipMidX = Helper.FmlaAddDivide(t3sTipX, t3eTipX, 2);
			double t3TipMidY = Helper.FmlaAddDivide(t3sTipY, t3eTipY, 2);
			double t4TipMidX = Helper.FmlaAddDivide(t4sTipX, t4eTipX, 2);
			double t4TipMidY = Helper.FmlaAddDivide(t4sTipY, t4eTipY, 2);
			double t5TipMidX = Helper.FmlaAddDivide(r, 0, t4TipMidX);
			double t6TipMidX = Helper.FmlaAddDivide(r, 0, t3TipMidX);
			double t7TipMidX = Helper.FmlaAddDivide(r, 0, t2TipMidX);
			double t8TipMidX = Helper.FmlaAddDivide(r, 0, t1TipMidX);

			PathFigure pathFigure;
			PathGeometry pathGeometry;
			ShapeGeometry.ShapePath shapePath;

			// The gear is a single path holding a single figure.
			ShapeGeometry.ShapePath[] shapePaths = new ShapeGeometry.ShapePath[1];

			// Count is zero after the constructor's Clear, so only a first call creates handles.
			// Later calls just move them, relying on index 0 being Adj1 and index 1 being Adj2 in
			// the order they are added here.
			if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				// The handle starts at the current adj1 only when the adjust values map holds
				// "adj1", and at the default 10000 otherwise. This check must come before
				// SetAdjustValues(null) below clears that map.
				double adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 10000;
				// The Adj1 handle sits on tooth 9's end root corner, with the range 0–20000 used
				// by the clamp. Its coordinates are divided by 12700 for the AdjustPoint.
				AdjustObject adjustObject = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(t9eX / 12700, t9eY / 12700, false), "Adj1", 0,
						20000, adjustValue, m_shShape, false);
				adjustObject.DefaultValue = 10000;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObject);
				adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 1763;
				// The Adj2 handle sits on tooth 9's start root corner at the same y, with the
				// range 0–2679 used by the clamp.
				adjustObject = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(t9sX / 12700, t9eY / 12700, false), "Adj2", 0, 2679, adjustValue, m_shShape, true);
				adjustObject.DefaultValue = 1763;
				m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObject);
			}
			else
			{
				// Moves the existing handles to the newly computed corners of tooth 9, using the
				// same positions as the creation branch.
				m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(t9eX / 12700, t9eY / 12700, false));
				m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(t9sX / 12700, t9eY / 12700, false));
			}

			// This runs after the ContainsKey checks above. With the map set to null, any later
			// creation of handles would start them at the defaults 10000 and 1763.
			m_shShape.GetGeometry().SetAdjustValues(null);

			// create path data

			pathGeometry = new PathGeometry();
			pathFigure = DrawHelper.PathBegin();

			pathFigure = DrawHelper.PathBegin();
			shapePath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);

			// The outline starts at tooth 1's start root corner. Each tooth adds three lines
			// (start tip, end tip, end root) and then an arc along the root ellipse from its end
			// angle through the sweep to the next tooth. ArcTo takes the point returned by the
			// previous call.
			ShapeGeometry.AdjustPoint graphicsPath = DrawHelper.MoveTo(pathFigure, t1sX, t1sY, pathGeometry, out pathFigure);
			graphicsPath = DrawHelper.LnTo(pathFigure, t1sTipX, t1sTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t1eTipX, t1eTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t1eX, t1eY);
			graphicsPath = DrawHelper.ArcTo(pathFigure, radiusX, radiusY, t1eAng, sweep1To2, graphicsPath);
			graphicsPath = DrawHelper.LnTo(pathFigure, t2sTipX, t2sTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t2eTipX, t2eTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t2eX, t2eY);
			graphicsPath = DrawHelper.ArcTo(pathFigure, radiusX, radiusY, t2eAng, sweep2To3, graphicsPath);
			graphicsPath = DrawHelper.LnTo(pathFigure, t3sTipX, t3sTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t3eTipX, t3eTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t3eX, t3eY);
			graphicsPath = DrawHelper.ArcTo(pathFigure, radiusX, radiusY, t3eAng, sweep3To4, graphicsPath);
			graphicsPath = DrawHelper.LnTo(pathFigure, t4sTipX, t4sTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t4eTipX, t4eTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t4eX, t4eY);
			graphicsPath = DrawHelper.ArcTo(pathFigure, radiusX, radiusY, t4eAng, sweep4To5, graphicsPath);
			// Each mirrored tooth pairs its reflected x values with the y values of its source
			// tooth, in reversed order: tooth 5's start tip uses tooth 4's end tip y.
			graphicsPath = DrawHelper.LnTo(pathFigure, t5sTipX, t4eTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t5eTipX, t4sTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t5eX, t4sY);
			// The arc from tooth 5 to tooth 6 mirrors the gap from tooth 3 to tooth 4, so it uses
			// sweep3To4.
			graphicsPath = DrawHelper.ArcTo(pathFigure, radiusX, radiusY, t5eAng, sweep3To4, graphicsPath);
			graphicsPath = DrawHelper.LnTo(pathFigure, t6sTipX, t3eTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t6eTipX, t3sTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t6eX, t3sY);
			graphicsPath = DrawHelper.ArcTo(pathFigure, radiusX, radiusY, t6eAng, sweep2To3, graphicsPath);
			graphicsPath = DrawHelper.LnTo(pathFigure, t7sTipX, t2eTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t7eTipX, t2sTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t7eX, t2sY);
			graphicsPath = DrawHelper.ArcTo(pathFigure, radiusX, radiusY, t7eAng, sweep1To2, graphicsPath);
			graphicsPath = DrawHelper.LnTo(pathFigure, t8sTipX, t1eTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t8eTipX, t1sTipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t8eX, t1sY);
			graphicsPath = DrawHelper.ArcTo(pathFigure, radiusX, radiusY, t8eAng, sweep8To9, graphicsPath);
			graphicsPath = DrawHelper.LnTo(pathFigure, t9sTipX, t9TipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t9eTipX, t9TipY);
			graphicsPath = DrawHelper.LnTo(pathFigure, t9eX, t9eY);
			// The last arc returns from tooth 9 towards tooth 1, and Close ends the figure at the
			// starting corner.
			graphicsPath = DrawHelper.ArcTo(pathFigure, radiusX, radiusY, t9eAng, sweep8To9, graphicsPath);
			DrawHelper.Close(pathFigure);

			pathGeometry.Figures.Add(pathFigure);

			// The figure, inside its geometry, goes into the one shapePath, and SetPaths then
			// replaces the shape's paths with this array.
			shapePath.PathManager.Add(pathGeometry);
			shapePaths[0] = shapePath;

			pathGeometry = new PathGeometry();
			m_shShape.GetGeometry().SetPaths(shapePaths);
		}
	}
}
