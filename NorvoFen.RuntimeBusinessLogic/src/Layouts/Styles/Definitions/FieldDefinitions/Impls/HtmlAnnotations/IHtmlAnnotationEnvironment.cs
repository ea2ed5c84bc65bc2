namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlAnnotations
{
	using System.Drawing;

	/// <summary>What an HTML annotation is shown with: the dialog's font and colours, and the links of online commands.</summary>
	public interface IHtmlAnnotationEnvironment
	{
		string FontFace { get; }

		float FontSizeInPt { get; }

		Color TextColor { get; }

		Color LinkColor { get; }

		string GetOnlineCommandUrl(string command);
	}
}
