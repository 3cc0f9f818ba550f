/*
 * Checks the guide operators of Helper and MeasuringHelper.GetPointOnElipse against worked values.
 * Arithmetic results are compared exactly. The angle-based operators take and give angles in
 * 60000ths of a degree and are compared to a fixed number of decimal places.
 */
using NorvoZo.Drawing;
using Xunit;

namespace NorvoZo.Drawing.Tests
{
	public class HelperTests
	{
		[Fact]
		public void ArithmeticOperatorsFollowTheirGuideFormulas()
		{
			Assert.Equal(15, Helper.FmlaMultiplyDivide(10, 3, 2));
			Assert.Equal(7, Helper.FmlaAddSubtract(10, 2, 5));
			Assert.Equal(6, Helper.FmlaAddDivide(10, 2, 2));
			Assert.Equal(4, Helper.FmlaAbsoluteValue(-4));
			Assert.Equal(9, Helper.FmlaMaximumValue(9, -9));
			Assert.Equal(-9, Helper.FmlaMinimumValue(9, -9));
			// sqrt(3² + 4² + 12²) = sqrt(9 + 16 + 144) = sqrt(169) = 13.
			Assert.Equal(13, Helper.FmlaModulo(3, 4, 12));
			Assert.Equal(5, Helper.FmlaSquareRoot(25));
			Assert.Equal(42, Helper.FmlaLiteralValue(42));
		}

		[Fact]
		public void PinHoldsTheValueWithinItsBounds()
		{
			Assert.Equal(0, Helper.FmlaPinTo(0, -5, 100));
			Assert.Equal(50, Helper.FmlaPinTo(0, 50, 100));
			Assert.Equal(100, Helper.FmlaPinTo(0, 150, 100));
		}

		[Fact]
		public void IfElseTakesTheSecondArgumentOnlyForAPositiveCondition()
		{
			Assert.Equal(1, Helper.FmlaIfElse(0.5, 1, 2));
			// A zero condition is not greater than zero, so z is returned, as for a negative one.
			Assert.Equal(2, Helper.FmlaIfElse(0, 1, 2));
			Assert.Equal(2, Helper.FmlaIfElse(-3, 1, 2));
		}

		[Fact]
		public void AnglesAreIn60000thsOfADegree()
		{
			// The point (1, 1) lies at 45°, and 45 * 60000 = 2700000. The point (-1, 0) lies at
			// 180°, which is 10800000.
			Assert.Equal(2700000, Helper.FmlaArcTan(1, 1), 6);
			Assert.Equal(10800000, Helper.FmlaArcTan(-1, 0), 6);
			// 1800000 is 30°, and 10 * sin 30° = 5. Below, 10800000 is 180° (cos = -1) and 2700000
			// is 45° (tan = 1).
			Assert.Equal(5, Helper.FmlaSine(10, 1800000), 9);
			Assert.Equal(-10, Helper.FmlaCosine(10, 10800000), 9);
			Assert.Equal(10, Helper.FmlaTangent(10, 2700000), 9);
			// at2(3, 4) has cosine 3/5 and sine 4/5, so scaling by 5 gives 3 and 4.
			Assert.Equal(3, Helper.FmlaCosineArcTan(5, 3, 4), 9);
			Assert.Equal(4, Helper.FmlaSineArcTan(5, 3, 4), 9);
		}

		[Fact]
		public void PointOnEllipseTakesThePolarOrTheParametricAngle()
		{
			// For radii 2 and 1 at 45°, the radius is 2 / sqrt(0.5 + 2) = 2 / sqrt(2.5).
			// Multiplying by cos 45° gives sqrt(0.8) = 2 / sqrt(5), and x equals y.
			var polar = MeasuringHelper.GetPointOnElipse(45, 2, 1, true);
			Assert.Equal(2 / System.Math.Sqrt(5), polar.X, 9);
			Assert.Equal(polar.X, polar.Y, 9);

			// At a parametric 90°, x = 2 * cos 90° = 0 and y = 1 * sin 90° = 1.
			var parametric = MeasuringHelper.GetPointOnElipse(90, 2, 1, false);
			Assert.Equal(0, parametric.X, 9);
			Assert.Equal(1, parametric.Y, 9);
		}
	}
}
