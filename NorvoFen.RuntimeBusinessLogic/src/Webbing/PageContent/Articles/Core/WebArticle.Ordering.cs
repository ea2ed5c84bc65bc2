namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using System;

	public partial class WebArticle : IComparable<WebArticle>
	{
		/// <summary>Articles in the order they stand in their column: by position, then as they were added.</summary>
		public int CompareTo(WebArticle other)
		{
			if (other == null)
			{
				return 1;
			}

			var result = OrderPosition.CompareTo(other.OrderPosition);
			return result != 0 ? result : ID.CompareTo(other.ID);
		}
	}
}
