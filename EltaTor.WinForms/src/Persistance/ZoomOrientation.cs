namespace EltaTor.WinForms.Persistance
{
	/// <summary>
	/// Which sides of a form a zoom sets.
	/// </summary>
	public enum ZoomOrientation
	{
		/// <summary>Width and height from their own percentages.</summary>
		Both,

		/// <summary>The height only (the width follows only to keep the window ratio).</summary>
		Height,

		/// <summary>Width and height scaled by one factor, the largest that fits both percentages.</summary>
		Ratio,
	}
}
