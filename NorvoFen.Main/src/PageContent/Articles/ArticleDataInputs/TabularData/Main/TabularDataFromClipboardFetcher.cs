using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using ZetaLongPaths;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Main
{
	/// <summary>
	/// A class to detect and convert HTML table tabular data coming from clipboard.
	/// </summary>
	internal static class TabularDataFromClipboardFetcher
	{
		public static bool IsTabularDataOnClipboard
		{
			get
			{
				string htmlBody = HtmlClipboardHelper.GetClipboardHtmlTextBody();

				if (string.IsNullOrWhiteSpace(htmlBody)) return false;

				int tableOpenIndex = htmlBody.IndexOfNoCase("<tr");
				int tableCloseIndex = htmlBody.IndexOfNoCase("</tr");

				// Only a "<tr" that comes before the first "</tr" counts, so a lone header or a
				// closing tag seen first gives false.
				bool result = (tableOpenIndex >= 0 && tableCloseIndex > tableOpenIndex);

				return result;
			}
		}

		/// <summary>
		/// Returns a DataTable if there is tabular data on the clipboard.
		/// </summary>
		public static DataTable GetTabularDataFromClipboard()
		{
			string htmlBody = HtmlClipboardHelper.GetClipboardHtmlTextBody();

			if (string.IsNullOrWhiteSpace(htmlBody)) return null;

			// The first <table> through the first </table> is cut out. With nested tables this
			// ends at the inner close tag.
			string html = getHtmlTable(htmlBody);

			if (!string.IsNullOrEmpty(html)) return buildTableFromHtmlTable(html);


			/*
			 *Last chance: let´s try to get at least the rows without the HTML table body tag.
			 */

			string htmlRows = getHtmlRows(htmlBody);

			// Fallback for fragments copied from inside a table: the first "<tr" through the last
			// "</tr>" is wrapped in a <table> so the same parser can read it.
			return string.IsNullOrEmpty(htmlRows) ? null : buildTableFromHtmlTable("<table>" + htmlRows + "</table>");
		}

		private static DataTable buildTableFromHtmlTable(string html)
		{
			DataSet tables = convertHtmlTablesToDataSet(html);

			// Only the first table is returned; an empty DataSet gives null.
			return tables is { Tables.Count: > 0 } ? tables.Tables[0] : null;
		}

		private static string getHtmlTable(string text)
		{
			int tableOpenIndex = text.IndexOfNoCase("<table");
			int tableCloseIndex = text.IndexOfNoCase("</table");

			return (tableOpenIndex >= 0 && tableCloseIndex > tableOpenIndex)
				? text.Substring(tableOpenIndex, tableCloseIndex - tableOpenIndex + "</table>".Length)
				: null;
		}

		private static string getHtmlRows(string text)
		{
			int tableOpenIndex = text.IndexOfNoCase("<tr");
			int tableCloseIndex = text.LastIndexOfNoCase("</tr");

			return (tableOpenIndex >= 0 && tableCloseIndex > tableOpenIndex)
				? text.Substring(tableOpenIndex, tableCloseIndex - tableOpenIndex + "</tr>".Length)
				: null;
		}

		/// <summary>
		/// See https://www.c-sharpcorner.com/article/convert-html-into-dataset-using-c-sharp/ , with extensions.
		/// </summary>
		private static DataSet convertHtmlTablesToDataSet(string html)
		{
			DataSet dataSetResult = new DataSet();
			// Singleline lets ".*?" span line breaks, and the lazy match stops each table at its
			// nearest "</table>".
			MatchCollection matchesTable = Regex.Matches(html, @"<table[^>]*>(.*?)</table>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Multiline);

			foreach (Match m in matchesTable)
			{
				int rowcount = 0;
				bool hasTh = false;
				DataTable dt = new DataTable();

				//Creating columns with Name
				if (m.Value.ContainsNoCase("<th"))
				{
					// With header cells, the first <tr> is treated as the header row and skipped
					// when rows are added.
					hasTh = true;
					MatchCollection thm = Regex.Matches(m.Value, @"<th[^>]*>(.*?)</th>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Multiline);

					foreach (Match headerCellMatch in thm)
					{
						// A duplicate header text gets a column of its own under a generated name,
						// so every header cell keeps its column.
						string colName = headerCellMatch.Groups[1].ToString().Replace("&nbsp;", string.Empty);
						if (!dt.Columns.Contains(colName))
						{
							dt.Columns.Add(colName);
						}
						else
						{
							dt.Columns.Add();
						}
					}
				}
				else
				{
					var matchingRows = Regex.Matches(m.Value, @"<tr[^>]*>(.*?)</tr>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Multiline).Cast<Match>();
					// DefaultIfEmpty keeps Max from throwing when there are no rows; the null
					// entry counts as 0 cells, so the table gets no columns.
					int maxTableColumnsCount = matchingRows.DefaultIfEmpty().Max(rm => Regex.Matches(rm?.Value ?? string.Empty, @"<td[^>]*>(.*?)</td>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Multiline).Count);

					for (int j = 1; j <= maxTableColumnsCount; j++)
					{
						dt.Columns.Add("Column " + j);
					}
				}

				//Adding rows and data
				MatchCollection mtr = Regex.Matches(m.Value, @"<tr[^>]*>(.*?)</tr>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Multiline);

				foreach (Match r in mtr)
				{
					// The first row is skipped only when the table has <th> cells. Header-less
					// tables keep every row.
					if (rowcount > 0 || !hasTh) //Avoid Adding Header Column which is already added as column
					{
						DataRow row = dt.NewRow();
						int cellcount = 0;

						MatchCollection mrow = Regex.Matches(r.Value, @"<td[^>]*>(.*?)</td>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Multiline);

						foreach (Match cellMatch in mrow)
						{
							// Cells past the column count are dropped, and missing cells stay
							// DBNull.
							if (cellcount < dt.Columns.Count)
							{
								//If too many columns, then don't add
								row[cellcount] = Convert.ToString(Convert.ToString(cellMatch.Groups[1]).Replace("&nbsp;", string.Empty));
							}
							cellcount++;
						}
						// Rows without any <td> are still added, as empty rows.
						dt.Rows.Add(row);
					}
					rowcount++;
				}

				dataSetResult.Tables.Add(dt);
			}

			return dataSetResult;
		}
	}
}
