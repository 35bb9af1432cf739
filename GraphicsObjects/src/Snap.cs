namespace GraphicsObjects
{
	/// <summary>
	/// Summary description for Snap.
	/// </summary>
	public class Snap
	{
		public float X;
		public float Y;
		public float step;
		public Snap(float s)
		{
			step=s;
			// Construction always starts at the origin.
			Reset();
		}
		public void Reset() 
		{
			X=0;
			Y=0;
		}
	};
}
