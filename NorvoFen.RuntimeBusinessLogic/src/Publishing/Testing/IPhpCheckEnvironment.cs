namespace NorvoFen.RuntimeBusinessLogic.Publishing.Testing
{
	/// <summary>
	/// A host that can check the PHP of a web server before something is published to it (e.g. a
	/// backup that is also put on the web server).
	/// </summary>
	public interface IPhpCheckEnvironment
	{
	}
}
