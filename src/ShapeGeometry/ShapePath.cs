using System.Collections.Generic;

namespace ShapeGeometry
{
	/// <summary>
	/// The fill of one DrawingML path (path@fill): the shape colour shaded darker or lighter, not
	/// filled at all, or plain.
	/// </summary>
	public enum PathSegmentKind
	{
		Darken = 0,
		DarkenLess = 1,
		Lighten = 2,
		LightenLess = 3,
		None = 4,
		Normal = 5
	}

	/// <summary>
	/// One DrawingML &lt;path&gt; of a preset: its PathGeometry items, whether its outline is
	/// stroked, and how it is filled.
	/// </summary>
	public class ShapePath
	{
		private readonly bool m_isStroked;

		public ShapePath(bool isStroked, PathSegmentKind fillMode)
		{
			m_isStroked = isStroked;
			FillMode = fillMode;
		}

		public PathSegmentKind FillMode { get; }

		/// <summary>The path's geometries (System.Windows.Media.PathGeometry items).</summary>
		public List<object> PathManager { get; } = new List<object>();

		/// <summary>True when the path has an outline to stroke: it is stroked and holds a geometry.</summary>
		public bool HasPath()
		{
			return m_isStroked && PathManager.Count > 0;
		}
	}
}
