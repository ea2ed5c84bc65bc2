/*
 * Writes a layout configuration into a temp folder of each test's own, then checks the designer's
 * model on it. It checks the categories at each visibility level, a variant value edited through a
 * property grid and recorded as a new variant folder, preview pictures, and a variant renamed by
 * moving its folder. Each test starts from createLayout and builds a LayoutVariant under the
 * layout's variants folder. Dispose deletes everything under _folder.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The layout designer's model: categories of a layout's items, edited in a variant, recorded as a new variant.</summary>
	public sealed class LayoutDesignerTests : IDisposable
	{
		/// <summary>
		/// xUnit runs each test on a new instance, so every test gets a folder of its own.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-layout-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		private Layout createLayout()
		{
			var folder = new ZlpDirectoryInfo(Path.Combine(_folder, "MyLayout")).CheckCreate();
			// bg and fg are in the colors category. font has only a group and is visible at
			// TargetSystemOnly alone, which is why Simple lists one category and TargetSystemOnly
			// lists two.
			File.WriteAllText(Path.Combine(folder.FullName, LayoutConfiguration.FileName), @"{
  ""LayoutName"": ""My layout"",
  ""Categories"": [ { ""UniqueID"": ""colors"", ""Name"": ""Colours"" } ],
  ""Items"": [
    { ""UniqueID"": ""bg"", ""Name"": ""Background"", ""Category"": ""colors"", ""DefaultValue"": ""#ffffff"" },
    { ""UniqueID"": ""fg"", ""Name"": ""Text"", ""Category"": ""colors"", ""DefaultValue"": ""#000000"",
      ""PreviewRules"": [ { ""CssSelector"": ""body"", ""CssRule"": ""color: {val}"" } ] },
    { ""UniqueID"": ""font"", ""Name"": ""Font"", ""Group"": ""Fonts"", ""DefaultValue"": ""Arial"", ""Visibility"": ""TargetSystemOnly"" }
  ]
}");
			return new Layout(folder);
		}

		[Fact]
		public void GridPropertyEditsVariantValueAndRecordingKeepsIt()
		{
			var layout = createLayout();
			var variant = new LayoutVariant(layout.VariantsFolderPath.CombineDirectory("Blue"));

			var simple = layout.Configuration.GetCategories(LayoutElementVisibility.Simple);
			Assert.Equal(new[] { "Colours" }, simple.Select(c => c.Name));
			Assert.Equal(2, layout.Configuration.GetCategories(LayoutElementVisibility.TargetSystemOnly).Count);

			LayoutConfigurationItemValueChangesEventArgs changed = null;
			variant.ValueChanged.Add((s, e) => changed = e);
			// The test expects the "text" filter to leave one property, fg's Text. The variant
			// holds no value for it yet, so the default #000000 is read back.
			var grid = simple[0].GetPropertyGridProvider(new Ref<LayoutVariant>(variant), LayoutElementVisibility.Simple, "text", false);
			var property = TypeDescriptor.GetProperties(grid).Cast<PropertyDescriptor>().Single();

			Assert.Equal("#000000", property.GetValue(grid));
			// The write lands in variant.Values under the item's UniqueID and raises ValueChanged,
			// which the handler above catches.
			property.SetValue(grid, "#ff0000");
			Assert.Equal("#ff0000", variant.Values["fg"]);
			Assert.True(changed.WantNoRender());

			// The slash cannot go into a folder name, so the folder becomes "Red _ dark" while the
			// stored name keeps "Red / dark".
			var recorded = LayoutVariantController.RecordVariant(layout, variant, "Red / dark", System.Drawing.Color.Red, false, false,
				new ZlpDirectoryInfo(Path.Combine(_folder, "temp")));
			Assert.Equal(Path.Combine(_folder, "temp", "MyLayout", "variants", "Red _ dark"), recorded.FullName);
			// The designer's copy (Variante kopieren) is one the user may rename and delete.
			var copy = new LayoutVariant(recorded) { Scope = FolderScope.Memory };
			Assert.True(copy.CanNormalUserEdit());
			Assert.Equal("Red / dark", copy.Name);
			Assert.Equal("#ff0000", copy.Values["fg"]);
			// Colours are compared by ARGB because Color equality also weighs the known-colour
			// name, which a reread colour need not carry.
			Assert.Equal(System.Drawing.Color.Red.ToArgb(), copy.GuiColor.ToArgb());
		}

		[Fact]
		public void ALayoutAndItsVariantNameAPreviewPictureOnlyWhereTheyHaveOne()
		{
			var layout = createLayout();
			var variant = new LayoutVariant(layout.VariantsFolderPath.CombineDirectory("Blue"));
			variant.Store("Blau");
			Assert.Null(layout.GetPreviewLargeImageFilePath());
			Assert.Null(variant.GetPreviewLargeImageFilePath());

			File.WriteAllBytes(Path.Combine(variant.BaseFolderPath.FullName, "preview.png"), new byte[] { 1 });
			Assert.True(variant.GetPreviewLargeImageFilePath().Exists);
		}

		[Fact]
		public void AVariantRenamedAsTheDesignerDoesIsKeptUnderItsNewName()
		{
			// The designer names a layout's variants folder "variants" (its editing copy, its rename and copy).
			var layout = createLayout();
			Assert.Equal("variants", layout.VariantsFolderPath.Name);
			var variant = new LayoutVariant(layout.VariantsFolderPath.CombineDirectory("Blue"));
			variant.Store("Blau");

			// Umbenennen: the folder moves, the variant follows it and is stored.
			var renamed = layout.VariantsFolderPath.CombineDirectory("Hell");
			// The folder moves first, then the variant is repointed, then Store writes into the
			// new folder. The name read back follows the folder: stored as Blau, it returns as
			// Hell.
			variant.BaseFolderPath.MoveTo(renamed, false);
			variant.ChangeBaseFolderPath(renamed);
			variant.Store();

			Assert.Equal("Hell", new LayoutVariant(layout.VariantsFolderPath.GetDirectories().Single()).Name);
		}
	}
}
