namespace NorvoFen.RuntimeBusinessLogic.Persistance
{
	/// <summary>
	/// What the host keeps for the program beyond one project.
	/// </summary>
	public interface IPersistanceEnvironment
	{
		/// <summary>Values that the preview scripts keep between runs of the program.</summary>
		ISystemCache SystemCache { get; }
	}
}
