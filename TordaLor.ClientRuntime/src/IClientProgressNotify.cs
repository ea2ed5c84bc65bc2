namespace TordaLor.ClientRuntime
{
	/// <summary>
	/// Fortschrittsmeldung des Aufrufers.
	/// </summary>
	public interface IClientProgressNotify
	{
		/// <summary>
		/// Ist <c>true</c>, wenn die Bearbeitung eines verarbeiteten Auftrags abgebrochen werden soll.
		/// </summary>
		bool WantCancel { get; }
	}

	/// <summary>
	/// Liefert <c>true</c>, wenn abgebrochen werden soll.
	/// </summary>
	public delegate bool ClientProgressNotify();
}
