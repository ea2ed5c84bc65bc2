namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
	public enum DragState
	{
		/// <summary>
		/// nichts ist los
		/// </summary>
		Untouched,

		/// <summary>
		/// man hat auf sich selber gedroppt
		/// </summary>
		OverMyself,

		/// <summary>
		/// darüber wird gerade gedragt, aber ist ein zugelassenes
		/// </summary>
		OverAllowedDropOther,

		/// <summary>
		/// mit mir wurde nichts gemacht und auch nicht drüber gedragt
		/// </summary>
		AwayFromMyself,
	}
}
