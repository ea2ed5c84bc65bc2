namespace NorvoFen.RuntimeBusinessLogic.Rendering.Texturizing
{
	/// <summary>The typographic formatting ("texturizing") of a project or page.</summary>
	public class TexturizerValuesModel
	{
		/// <summary>The text gets typographic quotes, dashes and ellipses when built.</summary>
		public bool WantApply { get; set; }
	}
}
