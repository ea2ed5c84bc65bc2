namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData
{
	public static class TabularDataColumnModelExtensions
	{
		/// <summary>
		/// Whether both hold the same columns in the same order (name, type, position, multi-line,
		/// HTML attributes and list values alike); two null lists are the same.
		/// </summary>
		public static bool IsSameAs(this TabularDataColumnModel[] columns, TabularDataColumnModel[] other)
		{
			if (columns == null || other == null)
			{
				return columns == other;
			}

			if (columns.Length != other.Length)
			{
				return false;
			}

			for (var i = 0; i < columns.Length; ++i)
			{
				if (!isSame(columns[i], other[i]))
				{
					return false;
				}
			}

			return true;
		}

		private static bool isSame(TabularDataColumnModel a, TabularDataColumnModel b)
		{
			if (a == null || b == null)
			{
				return a == b;
			}

			return a.Name == b.Name &&
				a.Type == b.Type &&
				a.Index == b.Index &&
				a.MultiLine == b.MultiLine &&
				a.HtmlAttributes == b.HtmlAttributes &&
				a.RawListValues == b.RawListValues;
		}
	}
}
