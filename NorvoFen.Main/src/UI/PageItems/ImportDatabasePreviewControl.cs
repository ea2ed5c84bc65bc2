/*
 * Previews a table from an OLE DB source (Access or Excel) in a sorting list view, showing column
 * headers and at most the first 20 data rows. The connection string, connection mode, headline
 * treatment and active table name together decide what Reload and GetTable query. The ColumnTitles
 * getter builds the column list, from the table schema for Access or from the queried rows for
 * Excel. Reload then fills one list item per row in title order. Callers must set ConnectionString
 * and ConnectionMode before SetActiveTable or SetHeadline with reloadIfChanged, or Reload does
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Data.OleDB;
using Zeta.EnterpriseLibrary.Windows.Controls;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.PageItems
{
    public class ImportDatabasePreviewControl : SortingListViewControl
    {
        #region Felder

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Used as given for every query; while it is null, Reload leaves the list unchanged.
        /// </summary>
        private SmartConnectionString _connectionString;
        /// <summary>
        /// Starts as Unknown, which makes Reload a no-op until a mode is assigned.
        /// </summary>
        private ConnectionModeType _connectionMode;
        private HeadlineTreatment _headline;
        /// <summary>
        /// Embedded in each SELECT after QuoteTableName; null or empty means no table is chosen.
        /// </summary>
        private string _activeTableName;
        #endregion
        #region public class ColumnTitle

        /// <summary>
        /// Pairs a header caption with the position of the source column in the queried DataTable,
        /// so Reload can read row[ColumnIndex] into the matching sub-item.
        /// </summary>
        public class ColumnTitle
        {
            private string _title;
            private int _columnIndex;

            #region Konstruktor

            public ColumnTitle()
            {
            }

            public ColumnTitle(string title, int columnIndex)
            {
                this.Title = title;
                this.ColumnIndex = columnIndex;
            }

            #endregion

            #region Properties

            public string Title
            {
                get { return _title; }
                set { _title = value; }
            }

            public int ColumnIndex
            {
                get { return _columnIndex; }
                set { _columnIndex = value; }
            }

            #endregion
        }

        #endregion
        #region class ConnectionModeType

        public enum ConnectionModeType
        {
            Unknown = 0,
            MSAccess = 1,
            MSExcel = 2
        }

        #endregion
        #region Freie Methoden

        /// <summary>
        /// Resourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Designer-generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #region Konstruktor
        public ImportDatabasePreviewControl()
        {
            InitializeComponent();
        }
        #endregion
        #region Methoden

        /// <summary>
        /// Reloads only when the value actually changes and reloadIfChanged is true, so passing the
        /// current value never triggers a query.
        /// </summary>
        public void SetHeadline(HeadlineTreatment headline, bool reloadIfChanged)
        {
            if (_headline != headline)
            {
                _headline = headline;
                if (reloadIfChanged)
                {
                    this.Reload();
                }
            }
        }

        /// <summary>
        /// Same change check as SetHeadline; switching tables with reloadIfChanged false leaves the
        /// old rows on screen until Reload is called.
        /// </summary>
        public void SetActiveTable(string name, bool reloadIfChanged)
        {
            if (_activeTableName != name)
            {
                _activeTableName = name;
                if (reloadIfChanged)
                {
                    this.Reload();
                }
            }
        }

        public void Reload()
        {
            // Clearing happens only past this guard, so with no connection or an Unknown mode any
            // previous preview stays visible.
            if (_connectionString != null && _connectionMode != ConnectionModeType.Unknown)
            {
                this.Items.Clear();
                this.Columns.Clear();

                // With no table, the list stays empty and headerless, and no query is run.
                if (string.IsNullOrEmpty(_activeTableName))
                {
                    this.HeaderStyle = ColumnHeaderStyle.None;
                    return;
                }

                if (_headline == HeadlineTreatment.None)
                {
                    this.HeaderStyle = ColumnHeaderStyle.None;
                }
                else
                {
                    this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                }

                // Each access of ColumnTitles runs its own query, so in Excel mode Reload reads
                // the table twice.
                IList<ColumnTitle> titles = this.ColumnTitles;
                if (titles != null)
                {
                    foreach (ColumnTitle item in titles)
                    {
                        this.Columns.Add(item.Title, 100);
                    }
                }

                if ((titles != null) && (!string.IsNullOrEmpty(_activeTableName)))
                {
                    AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();
                    // Brackets around the quoted name let table or sheet names with spaces or
                    // closing brackets form a valid identifier.
                    DataTable table = querier.ExecuteTable(_connectionString, string.Format("SELECT * FROM [{0}]", QuoteTableName(_activeTableName)));
                    if (table != null)
                    {
                        // With FirstLine the first row held the captions, so it is dropped before
                        // display; an empty table is left as is.
                        if (_headline == HeadlineTreatment.FirstLine && table.Rows.Count > 0)
                        {
                            table.Rows.RemoveAt(0);
                        }

                        int rowIndex = 0;
                        foreach (DataRow row in table.Rows)
                        {
                            // Caps the preview at 20 items: indices 0 to 19 are added, then the
                            // loop stops.
                            if (rowIndex >= 20)
                            {
                                break;
                            }

                            ListViewItem item = new ListViewItem();
                            // A new ListViewItem already has one sub-item for its own text, so
                            // this pads up to the table's column count before the sub-items are
                            // written by index.
                            while (item.SubItems.Count < row.Table.Columns.Count)
                            {
                                item.SubItems.Add(string.Empty);
                            }

                            // Sub-items are filled in title order, while values are read from
                            // title.ColumnIndex; both match when titles cover the columns in
                            // order.
                            int columnIndex = 0;
                            foreach (ColumnTitle title in titles)
                            {
                                string value;
                                DBHelper.ReadField(out value, row[title.ColumnIndex]);
                                item.SubItems[columnIndex].Text = value;
                                columnIndex++;
                            }

                            item.ImageKey = "record";
                            this.Items.Add(item);

                            rowIndex++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns every row, not just the 20 previewed, with the header row removed under
        /// FirstLine; unlike Reload it does not check the connection or mode first.
        /// </summary>
        public DataTable GetTable()
        {
            AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();
            DataTable table = querier.ExecuteTable(_connectionString, string.Format("SELECT * FROM [{0}]", QuoteTableName(_activeTableName)));
            if (table != null)
            {
                if (_headline == HeadlineTreatment.FirstLine && table.Rows.Count > 0)
                {
                    table.Rows.RemoveAt(0);
                }
            }

            return table;
        }

        /// <summary>
        /// Doubles each closing bracket so the name stays inside [ ]; for example a]b becomes a]]b.
        /// Null passes through as null.
        /// </summary>
        private static string QuoteTableName(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        #endregion
        #region Properties

        public SmartConnectionString ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public ConnectionModeType ConnectionMode
        {
            get { return _connectionMode; }
            set { _connectionMode = value; }
        }

        /// <summary>
        /// Returns a new list on every get; it is empty for Unknown mode or when the query yields
        /// nothing, and never null.
        /// </summary>
        public IList<ColumnTitle> ColumnTitles
        {
            get
            {
                IList<ColumnTitle> titles = new List<ColumnTitle>();

                // Access captions come from the schema's column names, numbered 0, 1, 2 in schema
                // order, whatever the headline setting.
                if (_connectionMode == ConnectionModeType.MSAccess)
                {
                    AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();
                    DataColumnCollection schema = querier.GetTableSchema(_connectionString, _activeTableName);
                    if (schema != null)
                    {
                        int columnIndex = 0;
                        foreach (DataColumn column in schema)
                        {
                            titles.Add(new ColumnTitle(column.ColumnName, columnIndex));
                            columnIndex++;
                        }
                    }
                }
                else if (_connectionMode == ConnectionModeType.MSExcel)
                {
                    // Excel captions are taken from a full query of the sheet, since no schema
                    // lookup is used in this mode.
                    AdoNetOleDBQuerier querier = new AdoNetOleDBQuerier();
                    DataTable table = querier.ExecuteTable(_connectionString, string.Format("SELECT * FROM [{0}]", QuoteTableName(_activeTableName)));
                    if (table != null)
                    {
                        int columnIndex = 0;
                        foreach (DataColumn column in table.Columns)
                        {
                            ColumnTitle title = new ColumnTitle();
                            // Under FirstLine each caption is the first row's cell in that column;
                            // Reload later removes that row from the data.
                            if (_headline == HeadlineTreatment.FirstLine && table.Rows.Count > 0)
                            {
                                title.Title = ConvertHelper.ToString(table.Rows[0][column]);
                            }
                            else
                            {
                                // Otherwise a numbered caption is built from the resource format,
                                // one-based: the third column is formatted with 3.
                                title.Title = string.Format(Resources.SR_ImportDatabasePreviewControl_ColumnTitles_Column, columnIndex + 1);
                            }
                            title.ColumnIndex = columnIndex;
                            titles.Add(title);
                            columnIndex++;
                        }
                    }
                }

                return titles;
            }
        }

        /// <summary>
        /// Kopfzeilen im Vorschau-Dokument.
        /// </summary>
        public enum HeadlineTreatment
        {
            /// <summary>
            /// Hides the header row; all rows are shown as data.
            /// </summary>
            None = 0,
            /// <summary>
            /// Shows schema captions for Access or numbered captions for Excel, keeping all rows as
            /// data.
            /// </summary>
            Schema = 1,
            /// <summary>
            /// Uses the first row as captions (Excel) and drops it from the previewed and returned
            /// data.
            /// </summary>
            FirstLine = 2
        }

        #endregion
    }
}
