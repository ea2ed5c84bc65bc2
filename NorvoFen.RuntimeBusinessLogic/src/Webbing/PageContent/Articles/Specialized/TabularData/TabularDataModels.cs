namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData
{
	using System;
	using System.Linq;
	using Newtonsoft.Json;

	/// <summary>What a column of a table holds.</summary>
	public enum TabularDataColumnType
	{
		Text,
		HtmlText,
		Wysiwyg,
		Numeric,
		Number,
		Money,
		Date,
		Time,
		List,
		EditList,

		/// <summary>Whole numbers.</summary>
		Integer
	}

	/// <summary>The table of an article field: its HTML attributes and (in the defaults) its columns.</summary>
	public class TabularDataModel
	{
		public string HtmlAttributesTable { get; set; }

		public string HtmlAttributesHeadRow { get; set; }

		public string HtmlAttributesHeadCells { get; set; }

		public string HtmlAttributesEvenRows { get; set; }

		public string HtmlAttributesOddRows { get; set; }

		public string HtmlAttributesCells { get; set; }

		public bool ShowTableHead { get; set; } = true;

		/// <summary>Only in the defaults of a field definition; a stored table keeps its columns apart.</summary>
		public TabularDataColumnModel[] Columns { get; set; }
	}

	/// <summary>A column of a table.</summary>
	public class TabularDataColumnModel
	{
		public string Name { get; set; }

		/// <summary>The name of a <see cref="TabularDataColumnType"/>.</summary>
		public string Type { get; set; }

		/// <summary>The column's position among the columns of its table.</summary>
		public int Index { get; set; }

		public bool MultiLine { get; set; }

		public string HtmlAttributes { get; set; }

		/// <summary>The choices of a list column, one a line.</summary>
		public string RawListValues { get; set; }

		/// <summary>A column with neither name nor type.</summary>
		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(Type);
		}

		/// <summary>The column's type; <see cref="TabularDataColumnType.Text"/> for an unknown one.</summary>
		public TabularDataColumnType GetRealType()
		{
			return Enum.TryParse(Type, true, out TabularDataColumnType type) ? type : TabularDataColumnType.Text;
		}

		public string[] GetListValues()
		{
			return (RawListValues ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(v => v.Trim()).Where(v => v.Length > 0).ToArray();
		}

		public TabularDataColumnModel Clone()
		{
			return (TabularDataColumnModel) MemberwiseClone();
		}
	}

	/// <summary>A row of a table; its cells are kept apart (<see cref="TabularDataController.GetTabularDataCells"/>).</summary>
	public class TabularDataRowModel
	{
	}

	public class TabularDataCellModel
	{
		public string Value { get; set; }
	}

	/// <summary>A column before and after the columns were edited (<see cref="Old"/> null for a new one).</summary>
	public class TabularDataColumnOldNewModel
	{
		public TabularDataColumnModel Old { get; set; }

		public TabularDataColumnModel New { get; set; }
	}
}
