/*
 * Checks an article field's table data and an HTML attribute parser. TabularDataController keeps
 * columns, rows and per-row cells for the field "table" in one StringObjectDictionary. The first
 * test writes columns, then rows, then each row's cells. It then reorders the columns through
 * old/new pairs and checks that the cells moved with them. The second test checks that attribute
 * lookup ignores the case of the name.
 */
namespace NorvoFen.Tests.UserManagement
{
	using System.Linq;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;
	using Xunit;

	/// <summary>The table of an article field kept in the article's values, as TabularDataControl and the column editor use it.</summary>
	public sealed class TabularDataTests
	{
		[Fact]
		public void ColumnsRowsAndCellsSurviveReorderingAndRemovingRows()
		{
			var values = new StringObjectDictionary();
			var name = new TabularDataColumnModel { Name = "Name", Type = "Text" };
			var price = new TabularDataColumnModel { Name = "Price", Type = "Money" };
			TabularDataController.PutTabularDataColumns(values, "table", new[] { name, price });
			TabularDataController.PutTabularDataRows(values, "table", new[] { new TabularDataRowModel(), new TabularDataRowModel() });
			// The last argument is the row index, and the array holds one cell per column in
			// column order.
			TabularDataController.PutTabularDataCells(values, "table", new[] { new TabularDataCellModel { Value = "Tea" }, new TabularDataCellModel { Value = "3" } }, 0);
			TabularDataController.PutTabularDataCells(values, "table", new[] { new TabularDataCellModel { Value = "Cake" }, new TabularDataCellModel { Value = "5" } }, 1);

			// As TabularDataColumnsEditUserControl: price first, a new list column last.
			var columns = TabularDataController.GetTabularDataColumns(values, "table");
			// Each pair links a stored column (Old) to its edited copy (New), and a pair with no
			// Old is an added column. The array order is the new column order: Price, Name, Size.
			var pairs = new[]
			{
				new TabularDataColumnOldNewModel { Old = columns[1], New = columns[1].Clone() },
				new TabularDataColumnOldNewModel { Old = columns[0], New = columns[0].Clone() },
				new TabularDataColumnOldNewModel { New = new TabularDataColumnModel { Name = "Size", Type = "List", RawListValues = "S\nL" } }
			};
			// The cells are reordered from the pairs before the new column list is stored. Row 1
			// goes from Cake, 5 to 5, Cake, with a null cell for the new Size column.
			TabularDataController.ReorderColumnContent(pairs, values, "table");
			TabularDataController.PutTabularDataColumns(values, "table", pairs.Select(p => p.New));

			Assert.Equal(new[] { "Price", "Name", "Size" }, TabularDataController.GetTabularDataColumns(values, "table").Select(c => c.Name));
			Assert.Equal(new[] { "5", "Cake", null }, TabularDataController.GetTabularDataCells(values, "table", 1).Select(c => c.Value));
			// The type is kept as the string "List", and GetRealType turns it into the enum value.
			Assert.Equal(TabularDataColumnType.List, TabularDataController.GetTabularDataColumns(values, "table")[2].GetRealType());

			// Storing a single row drops the cells of row 1. Every key left in the values still
			// belongs to "table".
			TabularDataController.PutTabularDataRows(values, "table", new[] { new TabularDataRowModel() });
			Assert.Empty(TabularDataController.GetTabularDataCells(values, "table", 1));
			Assert.True(values.Keys.All(k => TabularDataController.Matters("table", k)));
		}

		[Fact]
		public void AStyleAttributeWrittenInCapitalsIsReadAndReplaced()
		{
			// As the styles tab reads and sets a colour in the attributes a user typed in the HTML tab.
			var attributes = new HtmlAttributeParser("class=\"price\" STYLE=\"color: red\"");
			// Looking up "style" finds STYLE. SetValue then replaces that value in place, since
			// the old "red" is gone.
			Assert.Equal("color: red", attributes.GetValue("style"));
			attributes.SetValue("style", "color: blue");
			Assert.Equal("color: blue", attributes.GetValue("style"));
			Assert.DoesNotContain("red", attributes.Attributes);
		}
	}
}
