/*
 * Builds a table with one row per page attribute name. The first cell holds the attribute and the
 * following cells hold the pages that define it. Calculate groups the project's page attributes by
 * running name, so only adjacent entries with equal names share a row. Cell is the value stored in
 * every column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using EltaTor.Common.IO;

using ZetaLongPaths;

using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Attributes
{
	internal sealed class GlobalAttributesOverwriteController
	{
		private readonly WebProject _project;

		public GlobalAttributesOverwriteController (WebProject project) { _project = project; }

		public DataTable Calculate (Cancelable cancelable)
		{
			var pageLists = new List<List<Cell>>();

			List<Cell> currentPageList = null;
			var currentName = string.Empty;
			var attributes = _project.AttributeManager.GetAllPageAttributes();
			foreach (var pageAttribute in attributes) {
				// A new group starts whenever the name differs from the previous one. Names A, A,
				// B give two rows, while A, B, A give three.
				if (pageAttribute.Name != currentName) {
					if (currentPageList != null) pageLists.Add (currentPageList);

					currentPageList = new List<Cell> {
						new Cell {
							IsAttribute = true,
							Name = pageAttribute.UINameIntelligent,
							IDOrObjectID = pageAttribute.Name
						}
					};

					currentName = pageAttribute.Name;
				}

				var page = pageAttribute.Page;
				if (page != null) {
					// An attribute without a page adds no cell. If the first name is empty, no
					// group exists yet and its page cell is dropped.
					currentPageList?.Add (new Cell { IDOrObjectID = page.ID.ToString (System.Globalization.CultureInfo.InvariantCulture), IsAttribute = false, Name = page.Name, ToolTip = page.TreePath });
				}
			}

			if (currentPageList != null) pageLists.Add (currentPageList);

			var table = new DataTable ("Attributes");

			// The column count is the longest group, including the attribute cell. A group with 3
			// pages gives Attribut plus Seite 1 to 3. With no attributes the count is 0, so the
			// table has one column and no rows.
			var columnCount = pageLists.DefaultIfEmpty().Max(l => l?.Count ?? 0);
			table.Columns.Add (new DataColumn ("Attribut", typeof (Cell)));
			for (var index = 1; index < columnCount; index++) {
				table.Columns.Add (new DataColumn ($"Seite {index}", typeof (Cell)));
			}

			foreach (var cells in pageLists) {
				// The attribute cell goes first and page cells follow, sorted by name without
				// regard to case.
				cells.Sort ((x, y) => {
					if (x.IsAttribute) return -1;
					if (y.IsAttribute) return 1;

					return ZlpExtensions.CompareNoCase (x.Name, y.Name);
				});

				var row = table.NewRow();
				table.Rows.Add (row);

				// Shorter groups are padded with null cells.
				for (var index = 0; index < columnCount; index++)
					row[index] = index < cells.Count ? cells[index] : null;
			}

			return table;
		}

		public sealed class Cell : IComparable, IComparable<Cell>
		{
			public bool IsAttribute { get; set; }

			public string Name { get; set; }

			public string IDOrObjectID { get; set; }

			public string ToolTip { get; set; }

			public override string ToString() { return Name; }

			/// <summary>
			/// A non-Cell argument compares as less than this cell. Attribute cells sort first, and
			/// other cells sort by case-insensitive name.
			/// </summary>
			int IComparable.CompareTo (object obj)
			{
				var cell = obj as Cell;
				return cell != null ? ((IComparable<Cell>) this).CompareTo (cell) : 1;
			}

			int IComparable<Cell>.CompareTo (Cell other)
			{
				if (IsAttribute) return -1;
				if (other.IsAttribute) return 1;

				return ZlpExtensions.CompareNoCase (Name, other.Name);
			}
		}
	}
}
