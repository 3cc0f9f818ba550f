using System;
using ShapeGeometry;

namespace NorvoZo.Drawing
{
	/// <summary>
	/// The DrawingML guide operators (ECMA-376 shape guide formulas). Angles are in 60000ths of a
	/// degree, as in the preset definitions.
	/// </summary>
	public static class Helper
	{
		private const double AngleUnitsPerRadian = 60000.0 * 180.0 / Math.PI;

		/// <summary>"*/ x y z": x * y / z.</summary>
		public static double FmlaMultiplyDivide(double x, double y, double z)
		{
			return x * y / z;
		}

		/// <summary>"+- x y z": x + y - z.</summary>
		public static double FmlaAddSubtract(double x, double y, double z)
		{
			return x + y - z;
		}

		/// <summary>"+/ x y z": (x + y) / z.</summary>
		public static double FmlaAddDivide(double x, double y, double z)
		{
			return (x + y) / z;
		}

		/// <summary>"?: x y z": y when x is greater than zero, otherwise z.</summary>
		public static double FmlaIfElse(double x, double y, double z)
		{
			return x > 0 ? y : z;
		}

		/// <summary>"abs x".</summary>
		public static double FmlaAbsoluteValue(double x)
		{
			return Math.Abs(x);
		}

		/// <summary>"at2 x y": the angle of the point (x, y), in 60000ths of a degree.</summary>
		public static double FmlaArcTan(double x, double y)
		{
			return Math.Atan2(y, x) * AngleUnitsPerRadian;
		}

		/// <summary>"cat2 x y z": x * cos(at2(y, z)).</summary>
		public static double FmlaCosineArcTan(double x, double y, double z)
		{
			return x * Math.Cos(Math.Atan2(z, y));
		}

		/// <summary>"sat2 x y z": x * sin(at2(y, z)).</summary>
		public static double FmlaSineArcTan(double x, double y, double z)
		{
			return x * Math.Sin(Math.Atan2(z, y));
		}

		/// <summary>"cos x y": x * cos(y), y in 60000ths of a degree.</summary>
		public static double FmlaCosine(double x, double y)
		{
			return x * Math.Cos(y / AngleUnitsPerRadian);
		}

		/// <summary>"sin x y": x * sin(y), y in 60000ths of a degree.</summary>
		public static double FmlaSine(double x, double y)
		{
			return x * Math.Sin(y / AngleUnitsPerRadian);
		}

		/// <summary>"tan x y": x * tan(y), y in 60000ths of a degree.</summary>
		public static double FmlaTangent(double x, double y)
		{
			return x * Math.Tan(y / AngleUnitsPerRadian);
		}

		/// <summary>"max x y".</summary>
		public static double FmlaMaximumValue(double x, double y)
		{
			return Math.Max(x, y);
		}

		/// <summary>"min x y".</summary>
		public static double FmlaMinimumValue(double x, double y)
		{
			return Math.Min(x, y);
		}

		/// <summary>"mod x y z": sqrt(x² + y² + z²).</summary>
		public static double FmlaModulo(double x, double y, double z)
		{
			return Math.Sqrt(x * x + y * y + z * z);
		}

		/// <summary>"pin x y z": y held within x and z.</summary>
		public static double FmlaPinTo(double x, double y, double z)
		{
			if (y < x)
			{
				return x;
			}

			return y > z ? z : y;
		}

		/// <summary>"sqrt x".</summary>
		public static double FmlaSquareRoot(double x)
		{
			return Math.Sqrt(x);
		}

		/// <summary>"val x": the literal x.</summary>
		public static double FmlaLiteralValue(double x)
		{
			return x;
		}
	}

	public static class MeasuringHelper
	{
		/// <summary>
		/// The point of the ellipse with radii width and height that lies at angleDegrees from its
		/// centre, relative to the centre. With isPolarAngle the angle is the direction of the point
		/// as seen from the centre (as DrawingML arcTo angles are); otherwise it is the ellipse's
		/// parametric angle.
		/// </summary>
		public static AdjustPoint GetPointOnElipse(double angleDegrees, double width, double height, bool isPolarAngle)
		{
			double angle = angleDegrees * Math.PI / 180.0;
			double cos = Math.Cos(angle);
			double sin = Math.Sin(angle);

			if (!isPolarAngle)
			{
				return new AdjustPoint(width * cos, height * sin, true);
			}

			double radius = width * height / Math.Sqrt(height * cos * height * cos + width * sin * width * sin);
			return new AdjustPoint(radius * cos, radius * sin, true);
		}
	}
}
