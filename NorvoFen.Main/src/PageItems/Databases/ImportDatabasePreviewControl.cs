/*
 * Shows a preview of one table from an OLE DB source, in MSAccess or MSExcel mode, in a sortable
 * list view before import. Callers set ConnectionString and ConnectionMode, then choose the table
 * and header handling through SetActiveTable and SetHeadline. Reload builds list columns from
 * ColumnTitles and fills in at most 20 rows. GetTable returns the full data. The _activeTableName
 * and _headline fields drive both the column titles and the row queries. In MSExcel mode, each
 * read of ColumnTitles runs a full SELECT on the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Data;
using EltaTor.Data.OleDB;
using EltaTor.Logging;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.PageItems.Databases
{
    public class ImportDatabasePreviewControl : SortingListViewControl
    {
        public enum ConnectionModeType
        {
            Unknown,
            MSAccess,
            MSExcel
        }

        /// <summary>
        /// None hides the list header. FirstLine takes the titles from the first data row and drops
        /// that row from the data. In MSExcel mode, Schema gets generated numbered titles; in
        /// MSAccess mode the titles always come from the table schema, whatever this setting is.
        /// </summary>
        public enum HeadlineTreatment
        {
            None,
            Schema,
            FirstLine
        }

        /// <summary>
        /// Pairs a title shown in the list with the index of the source column in the query result;
        /// Reload reads each row's cell by this index.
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

        private string _activeTableName;
        private HeadlineTreatment _headline;
        private System.ComponentModel.IContainer components;

        public ImportDatabasePreviewControl()
        {
            // While the mode is Unknown, Reload does nothing, so a mode must be set before
            // anything is shown.
            ConnectionMode = ConnectionModeType.Unknown;

            InitializeComponent();
        }

        protected override Padding DefaultMargin
        {
            get { return new Padding(0, 0, 0, 0); }
        }

        public SmartConnectionString ConnectionString { get; set; }
        public ConnectionModeType ConnectionMode { get; set; }

        /// <summary>
        /// Builds a new list on each read; in Unknown mode it stays empty. In MSAccess mode the
        /// titles are the schema column names, numbered from 0. In MSExcel mode the whole table is
        /// queried: with FirstLine and a first row of "Name","Age", the titles are Name (index 0)
        /// and Age (index 1); otherwise each title is the resource format applied to colIdx + 1,
        /// giving 1, 2 and so on.
        /// </summary>
        public IList<ColumnTitle> ColumnTitles
        {
            get
            {
                List<ColumnTitle> result = new List<ColumnTitle>();

                if (ConnectionMode == ConnectionModeType.MSAccess)
                {
                    AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();
                    DataColumnCollection dcc = querier.GetTableSchema(ConnectionString, _activeTableName);
                    if (dcc != null)
                    {
                        int columnIndex = 0;
                        foreach (DataColumn column in dcc)
                        {
                            result.Add(new ColumnTitle(column.ColumnName, columnIndex));
                            columnIndex++;
                        }
                    }
                }
                else if (ConnectionMode == ConnectionModeType.MSExcel)
                {
                    AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();
                    DataTable dt = querier.ExecuteTable(ConnectionString, "SELECT * FROM [" + EscapeTableName(_activeTableName) + "]");
                    if (dt != null)
                    {
                        int colIdx = 0;

                        foreach (DataColumn column in dt.Columns)
                        {
                            // Logs each column's name and its first-row value, or null when the
                            // table has no rows.
                            LogCentral.Current.LogInfo(string.Format("{0}: {1}.", column.ColumnName, dt.Rows.Count > 0 ? dt.Rows[0][column] : null));
                            ColumnTitle columnTitle = new ColumnTitle();
                            if (_headline == HeadlineTreatment.FirstLine && dt.Rows.Count > 0)
                            {
                                columnTitle.Title = ConvertHelper.ToString(dt.Rows[0][column]);
                            }
                            else
                            {
                                columnTitle.Title = string.Format(
                                    Resources.SR_ImportDatabasePreviewControl_ColumnTitles_Column,
                                    colIdx + 1
                                    );
                            }
                            columnTitle.ColumnIndex = colIdx;
                            result.Add(columnTitle);

                            colIdx++;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Doubles each closing bracket so the name stays inside the [ ] delimiters of the query,
        /// for example "a]b" becomes "a]]b".
        /// </summary>
        private static string EscapeTableName(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Reloads only when the value really changes and the flag is true, so callers can change
        /// several settings and then call Reload once.
        /// </summary>
        public void SetHeadline(HeadlineTreatment headline, bool reloadIfChanged)
        {
            if (_headline != headline)
            {
                _headline = headline;

                if (reloadIfChanged)
                {
                    Reload();
                }
            }
        }

        public void SetActiveTable(string name, bool reloadIfChanged)
        {
            if (_activeTableName != name)
            {
                _activeTableName = name;

                if (reloadIfChanged)
                {
                    Reload();
                }
            }
        }

        public void Reload()
        {
            // Without a connection or a known mode, this returns at once and leaves the current
            // items and columns as they are.
            if (ConnectionString != null && ConnectionMode != ConnectionModeType.Unknown)
            {
                Items.Clear();
                Columns.Clear();

                // With no table chosen, the list is left empty and the header is hidden.
                if (string.IsNullOrEmpty(_activeTableName))
                {
                    HeaderStyle = ColumnHeaderStyle.None;
                }
                else
                {
                    HeaderStyle = (_headline == HeadlineTreatment.None) ? ColumnHeaderStyle.None : ColumnHeaderStyle.Nonclickable;

                    IList<ColumnTitle> columnTitles = ColumnTitles;
                    if (columnTitles != null)
                    {
                        foreach (ColumnTitle colTitle in columnTitles)
                        {
                            Columns.Add(colTitle.Title, 100);
                        }
                    }

                    if (columnTitles != null && !string.IsNullOrEmpty(_activeTableName))
                    {
                        AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();
                        DataTable dt = querier.ExecuteTable(ConnectionString, "SELECT * FROM [" + EscapeTableName(_activeTableName) + "]");
                        if (dt != null)
                        {
                            // Drops the header row so it is not shown as data; ColumnTitles
                            // already used it for the titles.
                            if (_headline == HeadlineTreatment.FirstLine && dt.Rows.Count > 0)
                            {
                                dt.Rows.RemoveAt(0);
                            }

                            int rowCount = 0;
                            foreach (DataRow dr in dt.Rows)
                            {
                                // Caps the preview at 20 rows; GetTable has no such limit.
                                if (rowCount >= 20)
                                {
                                    break;
                                }

                                ListViewItem item = new ListViewItem();
                                // Adds empty subitems until there is one per result column. A new
                                // item has one subitem, the item text, so subitem 0 holds the
                                // first column and the indexing by colIdx below stays in range.
                                while (item.SubItems.Count < dr.Table.Columns.Count)
                                {
                                    item.SubItems.Add(string.Empty);
                                }

                                int colIdx = 0;
                                foreach (ColumnTitle columnTitle in columnTitles)
                                {
                                    string s;
                                    // Reads the cell by its source ColumnIndex and writes it at
                                    // its list position colIdx.
                                    DBHelper.ReadField(out s, dr[columnTitle.ColumnIndex]);
                                    item.SubItems[colIdx].Text = s;
                                    colIdx++;
                                }

                                item.ImageKey = "record";
                                Items.Add(item);

                                rowCount++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queries the whole table with the same header-row removal as Reload, but with no row
        /// limit. Unlike Reload, it does not check the connection or mode first. It returns
        /// whatever the querier returns, so the result may be null.
        /// </summary>
        public DataTable GetTable()
        {
            AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();
            DataTable dt = querier.ExecuteTable(ConnectionString, "SELECT * FROM [" + EscapeTableName(_activeTableName) + "]");
            if (dt != null)
            {
                if (_headline == HeadlineTreatment.FirstLine && dt.Rows.Count > 0)
                {
                    dt.Rows.RemoveAt(0);
                }
            }

            return dt;
        }

        #region Designer code

        /// <summary>
        /// Disposes the container made in InitializeComponent before the base list view is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
