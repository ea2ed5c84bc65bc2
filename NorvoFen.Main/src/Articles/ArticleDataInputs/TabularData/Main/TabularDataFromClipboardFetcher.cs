/*
 * Turns HTML from the clipboard into a DataTable. The HTML text is read on every call.
 * GetTabularDataFromClipboard first tries to cut out a whole table. If there is none, it cuts out
 * the run of rows and wraps it in table tags. buildTableFromHtmlTable then parses the result with
 * regular expressions and keeps only the first table found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using ZetaLongPaths;

namespace NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Main
{
	// http://stackoverflow.com/questions/15192342/how-to-convert-html-table-to-dataset-using-htmlagilitypack/17001241
	internal static class TabularDataFromClipboardFetcher
	{
		/// <summary>
		/// True when the clipboard HTML contains "&lt;tr" and the first "&lt;/tr" comes after it.
		/// The text is read fresh on each access, so the answer follows the current clipboard.
		/// </summary>
		public static bool IsTabularDataOnClipboard
		{
			get
			{
				string objectsInHtmlClipboardText = NorvoFen.RuntimeGui.ExtendedWebBrowser.ExtendedWebBrowserControl.ClipboardHtmlTextBody;
				if (string.IsNullOrWhiteSpace(objectsInHtmlClipboardText))
					return false;

				int firstIndexOfTableRow = objectsInHtmlClipboardText.IndexOfNoCase("<tr");
				int lastIndexOfTableRow = objectsInHtmlClipboardText.IndexOfNoCase("</tr");
				bool isTabularData = (firstIndexOfTableRow >= 0 && lastIndexOfTableRow > firstIndexOfTableRow);

				return isTabularData;
			}
		}

		public static DataTable GetTabularDataFromClipboard()
		{
			string objectsInHtmlClipboardText = NorvoFen.RuntimeGui.ExtendedWebBrowser.ExtendedWebBrowserControl.ClipboardHtmlTextBody;
			if (string.IsNullOrWhiteSpace(objectsInHtmlClipboardText))
				return null;

			// The do/while(false) only groups the two attempts; each attempt that finds markup
			// returns from inside it.
			do {
				// 1. tabellarische Daten als tables (komplette tables):
				var html = getHtmlTable(objectsInHtmlClipboardText);
				if (!string.IsNullOrEmpty(html)) {
					return buildTableFromHtmlTable(html);
				}

				// 2. tabellarische Daten als rows (nur die rows):
				html = getHtmlRows(objectsInHtmlClipboardText);
				if (!string.IsNullOrEmpty(html)) {
					html = $"<table>{html}</table>"; // ohne table-html konvertiert 'convertHtmlTablesToDataSet' nichts
					return buildTableFromHtmlTable(html);
				}
			} while (false);

			return null;
		}

		/// <summary>
		/// Returns the first parsed table, or null when the HTML held no table match.
		/// </summary>
		private static DataTable buildTableFromHtmlTable(string html)
		{
			DataSet ds = convertHtmlTablesToDataSet(html);
			if (ds != null && ds.Tables.Count > 0)
				return ds.Tables[0];
			return null;
		}

		/// <summary>
		/// Cuts from the first "&lt;table" to the first "&lt;/table" and adds the eight characters
		/// of "&lt;/table&gt;". For example, "ab&lt;table&gt;x&lt;/table&gt;" gives start 2 and end
		/// 10, so the length is 10-2+8=16 and the result is "&lt;table&gt;x&lt;/table&gt;". Returns
		/// null when either tag is missing or the close tag does not come after the open tag.
		/// </summary>
		private static string getHtmlTable(string text)
		{
			// http://stackoverflow.com/questions/10090137/c-sharp-regex-to-get-certain-part-of-html-string

			int firstIndexOfTable = text.IndexOfNoCase("<table");
			int lastIndexOfTable = text.IndexOfNoCase("</table");

			if (firstIndexOfTable < 0 || lastIndexOfTable <= firstIndexOfTable)
				return null;

			int lengthOfTable = lastIndexOfTable - firstIndexOfTable + "</table>".Length;
			string html = text.Substring(firstIndexOfTable, lengthOfTable);

			return html;
		}

		/// <summary>
		/// Unlike getHtmlTable, this uses the last "&lt;/tr", so every row between the first
		/// opening tag and the last closing tag is kept.
		/// </summary>
		private static string getHtmlRows(string text)
		{
			int firstIndexOfRow = text.IndexOfNoCase("<tr");
			int lastIndexOfRow = text.LastIndexOfNoCase("</tr");

			if (firstIndexOfRow < 0 || lastIndexOfRow <= firstIndexOfRow)
				return null;

			int lengthOfRows = lastIndexOfRow - firstIndexOfRow + "</tr>".Length;
			string html = text.Substring(firstIndexOfRow, lengthOfRows);

			return html;
		}

		/// <summary>
		/// Builds one DataTable for each lazy "&lt;table&gt;...&lt;/table&gt;" match. Cell text is
		/// the raw inner HTML with only "&amp;nbsp;" removed.
		/// </summary>
		private static DataSet convertHtmlTablesToDataSet(string html)
		{
			// http://stackoverflow.com/questions/15192342/how-to-convert-html-table-to-dataset-using-htmlagilitypack/17001241
			DataSet ds = new DataSet();

			//Get all the tables from the HTML
			MatchCollection m = Regex.Matches(html, @"<table[^>]*>(.*?)</table>", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase);

			//Loop through Tables
			foreach (Match m2 in m) {
				int rowcount = 0;
				bool isThPresent = false;

				DataTable dt = new DataTable();

				// Any "<th" in the table turns on header mode. Column names come from the th
				// contents. A duplicate name gets DataTable's generated default name instead.
				if (m2.Value.ContainsNoCase("<th")) {
					isThPresent = true;
					// Get the columns from each row
					MatchCollection cols = Regex.Matches(m2.Value, @"<th[^>]*>(.*?)</th>", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase);
					foreach (Match m3 in cols) {
						string colName = m3.Groups[1].ToString().Replace("&nbsp;", string.Empty);
						if (!dt.Columns.Contains(colName)) {
							dt.Columns.Add(colName);
						}
						else {
							dt.Columns.Add();
						}
					}
				}
				else {
					//Build no. of columns if header is not present
					IEnumerable<Match> matches = Regex.Matches(m2.Value, @"<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase)
						.Cast<Match>();
					//Take max. number of columns
					var maxColumnCount = matches.Select(rm => {
						MatchCollection cols = Regex.Matches(rm.Value, @"<td[^>]*>(.*?)</td>", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase);
						int count = cols.Count;
						return count;
					}).DefaultIfEmpty(0).Max();

					for (int colcount = 1; colcount <= maxColumnCount; colcount++) {
						dt.Columns.Add("Column " + colcount);
					}
				}
				// Get the Rows
				MatchCollection rows = Regex.Matches(m2.Value, @"<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase);
				foreach (Match m1 in rows) {
					//Skip first row
					if (!(rowcount <= 0 && isThPresent)) {
						DataRow nr = dt.NewRow();
						int cellCount = 0;
						// Get the columns for each row
						MatchCollection colsData = Regex.Matches(m1.Value, @"<td[^>]*>(.*?)</td>", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase);
						foreach (Match m3 in colsData) {
							// Cells beyond the column count are dropped. Rows with fewer cells
							// leave the remaining columns unset.
							if (cellCount < dt.Columns.Count)
								nr[cellCount] = Convert.ToString(m3.Groups[1]).Replace("&nbsp;", string.Empty);
							cellCount++;
						}
						dt.Rows.Add(nr);

					}

					rowcount++;

				}
				ds.Tables.Add(dt);

			}

			return ds;
		}
	}
}
