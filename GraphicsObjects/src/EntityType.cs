namespace GraphicsObjects
 {
	/// <summary>
	/// Defines all standart entities.
	/// </summary>
	public enum EntityType:int
	{
		/// <summary>
		/// Members take implicit values from zero, so inserting one renumbers those after it.
		/// </summary>
		Point,
		Line,
		Rectangle,
		Circle,
		Arc,
		Plan,
		Room,
		Window,
		Door,
		Text,
		Dimension,
		Wall
	};
}
