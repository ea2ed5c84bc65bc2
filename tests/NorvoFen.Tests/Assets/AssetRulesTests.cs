/*
 * Checks the pure helpers for allowed file types and object ID strings with fixed inputs and
 * expected outputs. No project, form or file system is involved.
 */
namespace NorvoFen.Tests.Assets
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using Xunit;

	public class AssetRulesTests
	{
		/// <summary>
		/// Extensions in mixed separators, dots, stars and case come out as one lower-case pattern
		/// list. Blank or null input falls back to *.*, all files.
		/// </summary>
		[Theory]
		[InlineData("pdf; .DOC, *.zip", "*.pdf;*.doc;*.zip")]
		[InlineData("  ", "*.*")]
		[InlineData(null, "*.*")]
		public void AllowedFileTypesBecomeADialogPattern(string fileTypes, string expected)
		{
			Assert.Equal(expected, FileTypesNormalizationHelper.Normalize(fileTypes));
		}

		/// <summary>
		/// The test expects matching to ignore a leading dot, case and the star form in the list.
		/// An empty list accepts any extension, so .exe against "" is true.
		/// </summary>
		[Theory]
		[InlineData(".PDF", "pdf;doc", true)]
		[InlineData("zip", "*.zip", true)]
		[InlineData(".exe", "pdf;doc", false)]
		[InlineData(".exe", "", true)]
		public void AFileMatchesTheAllowedTypesByItsExtension(string extension, string fileTypes, bool expected)
		{
			Assert.Equal(expected, FileTypesNormalizationHelper.IsMatch(extension, fileTypes));
		}
	
		[Fact]
		public void ObjectIDStringsNameTheKindAndTheObject()
		{
			// ImageAsset is written with the image kind, and detection maps the text back to
			// Image, not to ImageAsset.
			var text = WebHelper.BuildObjectIDString("abc", ObjectType.ImageAsset);
			Assert.Equal("oid://image/abc", text);
			Assert.Equal(ObjectType.Image, WebHelper.DetectObjectType(text, out var objectID));
			Assert.Equal("abc", objectID);
			// A text that already is an oid string comes back unchanged. A bare ID is wrapped, and
			// WebFile gives the file kind.
			Assert.Equal(text, WebHelper.IntelligentBuildObjectIDString(text, ObjectType.Image));
			Assert.Equal("oid://file/f1", WebHelper.IntelligentBuildObjectIDString("f1", ObjectType.WebFile));
			// A plain web address is no object ID: detection gives None and extraction returns the
			// text as it is.
			Assert.Equal(ObjectType.None, WebHelper.DetectObjectType("http://example.org/a.png", out _));
			Assert.Equal("http://example.org/a.png", WebHelper.ExtractObjectIDString("http://example.org/a.png", ObjectType.Image));
		}
	}
}
