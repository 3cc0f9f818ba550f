using NorvoZo.Drawing;

namespace ShapeGeometry
{
	/// <summary>A handle that moves along x (DrawingML ahXY with gdRefX).</summary>
	public class AdjustHandle2 : AdjustObject
	{
		public AdjustHandle2(AdjustPoint position, string name, double minValue, double maxValue, double value, Shape shape, bool flipVertical = false)
			: base(position, name, minValue, maxValue, value, shape, flipVertical)
		{
		}
	}

	/// <summary>A handle that moves along y (DrawingML ahXY with gdRefY).</summary>
	public class AdjustHandle3 : AdjustObject
	{
		public AdjustHandle3(AdjustPoint position, string name, double minValue, double maxValue, double value, Shape shape, bool flipVertical = false)
			: base(position, name, minValue, maxValue, value, shape, flipVertical)
		{
		}
	}

	/// <summary>A handle that turns about the centre (DrawingML ahPolar with gdRefAng).</summary>
	public class AdjustHandle : AdjustObject
	{
		public AdjustHandle(AdjustPoint position, string name, double minValue, double maxValue, double value, Shape shape, bool flipVertical = false)
			: base(position, name, minValue, maxValue, value, shape, flipVertical)
		{
		}
	}

	/// <summary>A handle that moves along the radius (DrawingML ahPolar with gdRefR).</summary>
	public class AdjustAngle : AdjustObject
	{
		public AdjustAngle(AdjustPoint position, string name, double minValue, double maxValue, double value, Shape shape, bool flipVertical = false)
			: base(position, name, minValue, maxValue, value, shape, flipVertical)
		{
		}
	}
}
