namespace NorvoFen.RuntimeBusinessLogic.Rendering.InputOutputContexts
{
	/// <summary>Where a build reads its input and writes its output other than the project's own folders; null for those.</summary>
	public interface IRenderingInputOutputContexts
	{
	}
}
