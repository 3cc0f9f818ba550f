namespace ShapeGeometry
{
	/// <summary>
	/// A point of the drawing model. Path points are absolute coordinates in the shape's own units;
	/// handle positions (EMU / 12700) and the start/sweep angle pairs that DrawHelper.ArcTo passes
	/// around are not, and are made with isAbsolute false.
	/// </summary>
	public class AdjustPoint
	{
		public AdjustPoint(double x, double y, bool isAbsolute = false)
		{
			X = x;
			Y = y;
		}

		public double X { get; private set; }

		public double Y { get; private set; }

		/// <summary>Moves the point by dx and dy.</summary>
		public void Offset(double dx, double dy)
		{
			X += dx;
			Y += dy;
		}
	}

	/// <summary>The radii of an ellipse, as DrawHelper.ArcTo hands them on.</summary>
	public struct MySize
	{
		public MySize(double width, double height, bool isAbsolute)
		{
			Width = width;
			Height = height;
		}

		public double Width { get; }

		public double Height { get; }
	}
}
