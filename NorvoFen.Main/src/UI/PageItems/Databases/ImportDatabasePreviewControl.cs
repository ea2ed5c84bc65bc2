/*
 * List view that previews a table from an OLE DB source, either an Access database or an Excel
 * sheet, before import. Callers set ConnectionString and ConnectionMode, then choose a table with
 * SetActiveTable and a headline treatment with SetHeadline. Reload then fills the columns and
 * shows up to 20 rows. For Access, column titles come from the table schema; for Excel, they come
 * from the first row or from generated numbered labels. GetTable returns the full table with the
 * same first-row removal the preview applies, and each of ColumnTitles, Reload and GetTable runs a
 * fresh query.
 */
using System;
using System.Collections.Generic;
using Ralvenor.EnterpriseLibrary.Windows.Controls;
using Ralvenor.EnterpriseLibrary.Data.OleDB;
using Ralvenor.EnterpriseLibrary.Data;
using System.Data;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Common;
using NorvoFen.Main.Properties;
using Ralvenor.EnterpriseLibrary.Logging;

namespace NorvoFen.Main.UI.PageItems.Databases
{
	public class ImportDatabasePreviewControl : SortingListViewControl
	{
		/// <summary>
		/// None hides the header row. FirstLine drops the first data row from both the preview and
		/// GetTable, and for Excel it also turns that row into the column titles.
		/// </summary>
		public enum HeadlineTreatment
		{
			None,
			Schema,
			FirstLine
		}

		/// <summary>
		/// Pairs a display title with the column's position in the SELECT * result; Reload reads
		/// each cell by ColumnIndex.
		/// </summary>
		public class ColumnTitle
		{
			public ColumnTitle()
			{
			}

			public ColumnTitle(string title, int columnIndex)
			{
				Title = title;
				ColumnIndex = columnIndex;
			}

			public string Title { get; set; }
			public int ColumnIndex { get; set; }
		}

		public enum ConnectionModeType
		{
			Unknown,
			MSAccess,
			MSExcel
		}

		SmartConnectionString _connectionString = null;
		ConnectionModeType _connectionMode = ConnectionModeType.Unknown;
		HeadlineTreatment _headline = HeadlineTreatment.Schema;
			// e.g. column titles or a first line ("headline") in a table.

		string _activeTableName = null;

		private System.ComponentModel.IContainer components;

		public SmartConnectionString ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Connection mode to use for loading the data
		/// </summary>
		public ConnectionModeType ConnectionMode
		{
			get { return _connectionMode; }
			set { _connectionMode = value; }
		}

		/// <summary>
		/// Get the column titles that will be shown by this control.
		/// </summary>
		public IList<ColumnTitle> ColumnTitles
		{
			// Returns an empty list in Unknown mode. Access titles are indexed 0, 1, … in schema
			// order, which Reload assumes matches the column order of SELECT *.
			get
			{
				List<ColumnTitle> columnTitles = new List<ColumnTitle>();
				if (_connectionMode == ConnectionModeType.MSAccess)
				{
					AdoNetOleDBQuerier f = new AdoNetOleDBQuerier();
					DataColumnCollection dcc = f.GetTableSchema(_connectionString, _activeTableName);
					if (dcc != null)
					{
						int count = 0;
						foreach (DataColumn column in dcc)
						{
							columnTitles.Add(new ColumnTitle(column.ColumnName, count));
							count++;
						}
					}
				}
				else if (_connectionMode == ConnectionModeType.MSExcel)
				{
					AdoNetOleDBQuerier f = new AdoNetOleDBQuerier();
					// Excel titles need the data itself, so the whole sheet is queried just to
					// read its columns and first row.
					DataTable t = f.ExecuteTable(_connectionString, string.Format("SELECT * FROM [{0}]", QuotedActiveTableName));
					if (t != null)
					{
						int count = 0;
						foreach (DataColumn column in t.Columns)
						{
							// With no rows, firstValue is null, and in FirstLine mode that null is
							// what gets converted into the title.
							object firstValue = t.Rows.Count > 0 ? t.Rows[0][column] : null;
							LogCentral.Current.LogInfo(string.Format("{0}: {1}.", column.ColumnName, firstValue));
							ColumnTitle ct = new ColumnTitle();
							if (_headline == HeadlineTreatment.FirstLine)
								ct.Title = ConvertHelper.ToString(firstValue);
							else
								ct.Title = string.Format(Resources.SR_ImportDatabasePreviewControl_ColumnTitles_Column, count + 1);
							ct.ColumnIndex = count;
							columnTitles.Add(ct);
							count++;
						}
					}
				}
				return columnTitles;
			}
		}

		private string QuotedActiveTableName
		{
			// Doubles ']' so the name stays inside the bracket quoting. For example, "Sheet]1"
			// becomes "[Sheet]]1]" in the query. A null name stays null.
			get { return _activeTableName == null ? null : _activeTableName.Replace("]", "]]"); }
		}

		public ImportDatabasePreviewControl()
		{
			InitializeComponent();
		}

		public void SetHeadline(HeadlineTreatment headline, bool reloadIfChanged)
		{
			// Reloads only when the value actually changes and reloadIfChanged is true; passing
			// the current value does nothing.
			if (_headline != headline)
			{
				_headline = headline;
				if (reloadIfChanged)
					Reload();
			}
		}

		public void SetActiveTable(string name, bool reloadIfChanged)
		{
			// The same change-only rule applies here, using ordinal string comparison.
			if (_activeTableName != name)
			{
				_activeTableName = name;
				if (reloadIfChanged)
					Reload();
			}
		}

		/// <summary>
		/// Reload the contents of the active table.
		/// </summary>
		public void Reload()
		{
			// Without a connection or a known mode, this returns early and leaves the current
			// items and columns untouched.
			if (_connectionString == null || _connectionMode == ConnectionModeType.Unknown)
				return;
			Items.Clear();
			Columns.Clear();
			if (string.IsNullOrEmpty(_activeTableName))
			{
				this.HeaderStyle = ColumnHeaderStyle.None;
				return;
			}
			// With None, the columns are still added but their header row is hidden.
			this.HeaderStyle = (_headline == HeadlineTreatment.None)? ColumnHeaderStyle.None: ColumnHeaderStyle.Nonclickable;

			// Column titles:
			IList<ColumnTitle> columnTitles = ColumnTitles;
			if (columnTitles != null)
			{
				foreach (ImportDatabasePreviewControl.ColumnTitle columnTitle in columnTitles)
					Columns.Add(columnTitle.Title, 100);
			}

			// real thing:
			if (columnTitles != null && !string.IsNullOrEmpty(_activeTableName))
			{
				AdoNetOleDBQuerier f = new AdoNetOleDBQuerier();
				DataTable t = f.ExecuteTable(_connectionString, string.Format("SELECT * FROM [{0}]", QuotedActiveTableName));

				if (t != null)
				{
					// This checks only _headline, not the mode, so FirstLine also drops the first
					// Access row.
					if (_headline == HeadlineTreatment.FirstLine && t.Rows.Count > 0)
						t.Rows.RemoveAt(0);
					int count = 0;
					foreach (DataRow row in t.Rows)
					{
						// The preview is capped at 20 rows; GetTable applies no such cap.
						if (count >= 20)
							break;
						ListViewItem item = new ListViewItem();

						// ensure there are as many subitems as columns:
						while (item.SubItems.Count < row.Table.Columns.Count)
							item.SubItems.Add(String.Empty);

						// fills all table columns with the correct values:
						int column = 0;
						foreach (ColumnTitle columnTitle in columnTitles)
						{
							string value;
							// Cells are placed by the title's position in the list but read from
							// the title's ColumnIndex.
							DBHelper.ReadField(out value, row[columnTitle.ColumnIndex]);
							item.SubItems[column].Text = value;
							column++;
						}

						item.ImageKey = "record";
						Items.Add(item);
						count++;
					}
				}
			}
		}

		/// <summary>
		/// gets the selected Table [of db], without the first line if it is treated as headline
		/// </summary>
		public DataTable GetTable()
		{
			// Unlike Reload, this does not check the connection string, mode or table name before
			// querying.
			AdoNetOleDBQuerier f = new AdoNetOleDBQuerier();
			DataTable dt = f.ExecuteTable(_connectionString, string.Format("SELECT * FROM [{0}]",
				QuotedActiveTableName));
			if (dt != null && 
				_headline == HeadlineTreatment.FirstLine &&
				dt.Rows.Count > 0)
				dt.Rows.RemoveAt(0);
			return dt;
		}

		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here, and only on an explicit Dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
