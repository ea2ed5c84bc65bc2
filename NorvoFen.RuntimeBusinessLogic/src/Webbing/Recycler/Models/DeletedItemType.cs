/*
 * Lists the kinds of element a recycler entry can hold, each with its German display text in a
 * Description attribute.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models
{
	using System.ComponentModel;

	/// <summary>The kind of element a recycler entry holds.</summary>
	public enum DeletedItemType
	{
		[Description(@"Artikel")] Article,
		[Description(@"Reihe")] Paragraph,
		[Description(@"Spalte")] ParagraphColumn,
		[Description(@"Container")] Container,
		[Description(@"Seite")] Page,
		[Description(@"Bild")] ImageAsset,
		[Description(@"Datei")] FileAsset
	}
}
