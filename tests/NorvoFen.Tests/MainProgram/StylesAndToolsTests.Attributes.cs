using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.Main.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>The filter of "Attribute bearbeiten" as a user types into it and clears it.</summary>
	public sealed partial class StylesAndToolsTests
	{
		[Fact]
		public void TheAttributesDialogsFilterShowsTheAttributeWhoseNameHoldsTheTypedText()
		{
			_project.AttributeManager.SetGlobalAttribute("farbe", "rot");
			_project.AttributeManager.SetGlobalAttribute("telefon", "123");

			// As the main window's "Attribute bearbeiten" opens the dialog, on the program's STA thread.
			int rows = -1, rowsAgain = -1;
			WebAttribute first = null;
			Exception error = null;
			var thread = new Thread(() =>
			{
				DesignModeHelper.TurnOffDesignMode();
				try
				{
					using var form = new GlobalAttributesEditForm();
					form.Show();
					Application.DoEvents();
					var control = field(form, "attributesEditUserControl");
					var filter = (Control)field(control, "filterTextBox");
					var view = (GridView)field(control, "attributeGridView");

					// The filter applies once the typing pauses.
					filter.Text = "farb";
					var clock = Stopwatch.StartNew();
					while (clock.ElapsedMilliseconds < 3000) Application.DoEvents();
					rows = view.RowCount;
					first = view.GetRow(0) as WebAttribute;

					// The user clears the filter with its button, then types the same text again.
					control.GetType().GetMethod("filterTextBox_Properties_ButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { null, null });
					filter.Text = "farb";
					clock.Restart();
					while (clock.ElapsedMilliseconds < 3000) Application.DoEvents();
					rowsAgain = view.RowCount;

					filter.Text = string.Empty;
					form.Close();
				}
				catch (Exception ex)
				{
					error = ex;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();

			Assert.Null(error);
			Assert.Equal(1, rows);
			Assert.Equal("farbe", first?.Name);
			Assert.Equal(1, rowsAgain);
		}
	}
}
