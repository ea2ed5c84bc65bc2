/*
 * Runs one-off queries against an Access .mdb file through the Jet 4.0 OLE DB provider, with each
 * call opening and disposing its own connection. Read fills and returns a DataTable with all rows
 * of a SQL statement. HasTable looks up a user table name in the connection's schema.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace MireTix.Discrete.WebToDate.MenuParserLocalFiles.Helper
{
    internal static class MdbHelper
    {
        public static DataTable Read(string mdbFilePath, string sql)
        {
            using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbFilePath + ";"))
            using (OleDbCommand cmd = new OleDbCommand(sql, conn))
            using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
            {
                conn.Open();
                DataTable ret = new DataTable();
                da.Fill(ret);
                return ret;
            }
        }

        public static bool HasTable(string mdbFilePath, string tableName)
        {
            using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbFilePath + ";"))
            {
                conn.Open();
                
                string[] tableNames = coreGetTableNames(conn);
                // Table names are compared ignoring case.
                return tableNames != null && tableNames.Any(name => string.Equals(name, tableName, StringComparison.OrdinalIgnoreCase));
            }
        }

        private static string[] coreGetTableNames(OleDbConnection conn)
        {
            // The fourth restriction limits the schema rows to type TABLE, which leaves out views
            // and system tables.
            DataTable dtTablesSchema = conn.GetSchema("Tables", new string[] { null, null, null, "TABLE" });
            // A database with no tables yields null rather than an empty array, and HasTable
            // treats null as no match.
            if (dtTablesSchema.Rows.Count <= 0)
            {
                return null;
            }

            List<string> tableNames = dtTablesSchema.Rows.Cast<DataRow>().Select(row => row["TABLE_NAME"].ToString()).ToList();

            return tableNames.Count > 0 ? tableNames.ToArray() : null;
        }
    }
}
