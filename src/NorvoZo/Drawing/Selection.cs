namespace NorvoZo.Drawing
{
	public partial class Selection
	{
		/// <summary>The shape properties that a selection can have in common.</summary>
		public enum Attribute
		{
			resizable,
			flippedhorizontally,
			flippedvertically,
			movable,
			sizable,
			autosize
		}
	}
}
