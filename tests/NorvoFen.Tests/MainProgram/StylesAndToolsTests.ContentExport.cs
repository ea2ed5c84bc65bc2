using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.Import;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>The content export (Extras → Designer → "Inhalte exportieren") of the open project.</summary>
	public sealed partial class StylesAndToolsTests
	{
		[Fact]
		public void ContentExportShowsItsButtonsWritesItsZipAndOpensItsFolder()
		{
			var folder = Path.Combine(_folder, "export");
			Directory.CreateDirectory(folder);
			_project.SettingsDynamic.PersistValue("ExportContentForm.DestinationFolder", folder);
			var buttonsShown = false;
			EventHandler idle = null;
			idle = (s, e) =>
			{
				var form = Application.OpenForms.OfType<ExportContentForm>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				Application.Idle -= idle;
				var buttons = new[] { "buttonOK", "buttonCancel" }.Select(name => (MySimpleButton)field(form, name)).ToList();
				buttonsShown = buttons.All(b => b.Parent.ClientRectangle.Contains(b.Bounds));
				buttons[0].PerformClick();
			};
			Application.Idle += idle;

			// The user keeps the name and the single ZIP file, clicks "Exportieren", and the desktop opens the folder.
			var export = typeof(MainHost).Assembly.GetType("NorvoFen.Main.Project.Import.ExportContentController").GetMethod("Export");
			var opened = BuildPublishTests.OpenedByTheDesktop(() => export.Invoke(null, new object[] { null }));

			Assert.True(buttonsShown);
			Assert.Single(Directory.GetFiles(folder, "*.zip"));
			Assert.Equal(folder, opened);
		}
	}
}
