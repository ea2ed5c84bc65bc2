namespace NorvoFen.RuntimeBusinessLogic.Publishing.Testing
{
	/// <summary>Holds the web address of the website a publishing server serves.</summary>
	public interface IWwwAddressHolder
	{
		string WwwAddress { get; set; }
	}
}
