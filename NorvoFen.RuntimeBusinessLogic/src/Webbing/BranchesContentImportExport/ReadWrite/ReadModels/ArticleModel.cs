namespace NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.ReadWrite.ReadModels
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>
	/// An article as it stands in exported or deleted content (a row of its "PageItem" table), read
	/// without putting it into the project (e.g. to check whether it may be pasted somewhere).
	/// </summary>
	public sealed class ArticleModel
	{
		public long ID { get; set; }

		public string ObjectID { get; set; }

		public string Name { get; set; }

		public string AreaName { get; set; }

		public string StyleName { get; set; }

		public string ItemTemplateName { get; set; }

		public bool IsActive { get; set; }

		public int OrderPosition { get; set; }

		public StringObjectDictionary Values { get; set; } = new StringObjectDictionary();

		/// <summary>The article of a parent page this one was taken over from; 0 for none.</summary>
		public int InheritedFromArticleID { get; set; }

		/// <summary>The model of a "PageItem" row (column name to value).</summary>
		public static ArticleModel FromRow(IDictionary<string, object> row)
		{
			return new ArticleModel
			{
				ID = Convert.ToInt64(value(row, @"ID") ?? 0L, CultureInfo.InvariantCulture),
				ObjectID = value(row, @"ObjectID") as string,
				Name = value(row, @"Name") as string,
				AreaName = value(row, @"AreaName") as string,
				StyleName = value(row, @"StyleName") as string,
				ItemTemplateName = value(row, @"ItemTemplateName") as string,
				IsActive = Convert.ToInt64(value(row, @"Active") ?? 1L, CultureInfo.InvariantCulture) != 0,
				OrderPosition = Convert.ToInt32(value(row, @"OrderPosition") ?? 0, CultureInfo.InvariantCulture),
				Values = WebArticle.DeserializeValues(value(row, @"FieldValues") as string),
				InheritedFromArticleID = Convert.ToInt32(value(row, @"InheritedFromArticleID") ?? 0, CultureInfo.InvariantCulture)
			};
		}

		private static object value(IDictionary<string, object> row, string column)
		{
			return row.TryGetValue(column, out var result) ? result : null;
		}
	}
}
