namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	/// <summary>
	/// gibt arithmetisch an, um welchen wert ein index geändert werden soll, um die position
	/// der Einträge zu vertauschen
	/// </summary>
	public enum MoveDirection
	{
		/// <summary>
		/// -1
		/// </summary>
		Up,

		/// <summary>
		/// +1
		/// </summary>
		Down
	}
}
