namespace NorvoFen.RuntimeBusinessLogic.Rendering.Assets
{
	using System;

	/// <summary>Tells which texts the renderer changes (and so must be rendered before they are shown).</summary>
	public static class RenderingDispatcherHelper
	{
		/// <summary>Whether the text has something the renderer expands: a project macro ("$(...)") or a script ("[$...$]").</summary>
		public static bool DoesContainDispatchableCode(string text)
		{
			return !string.IsNullOrEmpty(text) &&
			       (text.IndexOf(@"$(", StringComparison.Ordinal) >= 0 || text.IndexOf(@"[$", StringComparison.Ordinal) >= 0);
		}
	}
}
