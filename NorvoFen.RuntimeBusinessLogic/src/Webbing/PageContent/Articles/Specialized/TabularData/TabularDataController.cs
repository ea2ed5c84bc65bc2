namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.CommonInterfaces;

	/// <summary>
	/// Keeps the table of an article field in the article's values, as JSON under keys that start
	/// with the field's name: "name" (the table's settings), "name.columns", "name.rows" and
	/// "name.cells.N" (the cells of row N).
	/// </summary>
	public static class TabularDataController
	{
		private const string ColumnsSuffix = @".columns";
		private const string RowsSuffix = @".rows";
		private const string CellsSuffix = @".cells.";

		/// <summary>Whether a key of the values belongs to the table of the field.</summary>
		public static bool Matters(string fieldName, string key)
		{
			return string.Equals(key, fieldName, StringComparison.OrdinalIgnoreCase) ||
			       (key != null && key.StartsWith(fieldName + @".", StringComparison.OrdinalIgnoreCase));
		}

		public static TabularDataModel GetTabularData(StringObjectDictionary values, string fieldName)
		{
			return read<TabularDataModel>(values, fieldName) ?? new TabularDataModel();
		}

		public static void PutTabularData(StringObjectDictionary values, string fieldName, TabularDataModel tabularData)
		{
			if (tabularData == null)
			{
				values.Remove(fieldName);
				return;
			}

			var settings = JsonConvert.DeserializeObject<TabularDataModel>(JsonConvert.SerializeObject(tabularData));
			settings.Columns = null;
			write(values, fieldName, settings);
		}

		/// <summary>The table a field definition's defaults (JSON) describe; null when they describe none.</summary>
		public static TabularDataModel GetTabularDataDefaults(string defaults)
		{
			return string.IsNullOrWhiteSpace(defaults) ? null : JsonConvert.DeserializeObject<TabularDataModel>(defaults);
		}

		/// <summary>The table of a field definition's first default (JSON as stored); null when there is none.</summary>
		public static TabularDataModel GetTabularDataDefaults(IEnumerable<NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.StyleDefault> defaults)
		{
			return GetTabularDataDefaults(SpecializedValueHelper.GetDefaultText(defaults));
		}

		public static TabularDataColumnModel[] GetTabularDataColumns(StringObjectDictionary values, string fieldName)
		{
			return (read<TabularDataColumnModel[]>(values, fieldName + ColumnsSuffix) ?? new TabularDataColumnModel[0])
				.OrderBy(c => c.Index).ToArray();
		}

		public static void PutTabularDataColumns(StringObjectDictionary values, string fieldName, IEnumerable<TabularDataColumnModel> columns)
		{
			var list = columns.Where(c => c != null).ToArray();
			for (var i = 0; i < list.Length; i++)
			{
				list[i].Index = i;
			}

			write(values, fieldName + ColumnsSuffix, list);
		}

		public static TabularDataRowModel[] GetTabularDataRows(StringObjectDictionary values, string fieldName)
		{
			return read<TabularDataRowModel[]>(values, fieldName + RowsSuffix) ?? new TabularDataRowModel[0];
		}

		/// <summary>Stores the rows; the cells of rows that are no longer there are removed.</summary>
		public static void PutTabularDataRows(StringObjectDictionary values, string fieldName, IEnumerable<TabularDataRowModel> rows)
		{
			var list = rows.ToArray();
			write(values, fieldName + RowsSuffix, list);
			foreach (var key in values.Keys.Where(k => cellsRowIndex(fieldName, k) >= list.Length).ToList())
			{
				values.Remove(key);
			}
		}

		public static TabularDataCellModel[] GetTabularDataCells(StringObjectDictionary values, string fieldName, int rowIndex)
		{
			return read<TabularDataCellModel[]>(values, fieldName + CellsSuffix + rowIndex) ?? new TabularDataCellModel[0];
		}

		public static void PutTabularDataCells(StringObjectDictionary values, string fieldName, IEnumerable<TabularDataCellModel> cells, int rowIndex)
		{
			write(values, fieldName + CellsSuffix + rowIndex, cells.ToArray());
		}

		/// <summary>
		/// Moves the cells of every row to the columns' new places: a cell of a column that stays goes
		/// to the column's new index, a new column gets empty cells, a removed column's cells go.
		/// </summary>
		public static void ReorderColumnContent(TabularDataColumnOldNewModel[] pairs, StringObjectDictionary values, string fieldName)
		{
			var rows = GetTabularDataRows(values, fieldName);
			for (var rowIndex = 0; rowIndex < rows.Length; rowIndex++)
			{
				var oldCells = GetTabularDataCells(values, fieldName, rowIndex);
				var newCells = pairs.Select(
					p => p.Old != null && p.Old.Index >= 0 && p.Old.Index < oldCells.Length && oldCells[p.Old.Index] != null
						? oldCells[p.Old.Index]
						: new TabularDataCellModel());
				PutTabularDataCells(values, fieldName, newCells, rowIndex);
			}
		}

		private static int cellsRowIndex(string fieldName, string key)
		{
			var prefix = fieldName + CellsSuffix;
			return key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && int.TryParse(key.Substring(prefix.Length), out var index)
				? index
				: -1;
		}

		private static T read<T>(StringObjectDictionary values, string key) where T : class
		{
			return values != null && values.TryGetValue(key, out var raw) && raw is string json && json.Length > 0
				? JsonConvert.DeserializeObject<T>(json)
				: null;
		}

		private static void write(StringObjectDictionary values, string key, object value)
		{
			values[key] = JsonConvert.SerializeObject(value);
		}
	}
}
