namespace NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper
{
	using System;
	using System.Linq;

	public static class ShopArticleAttributeHelper
	{
		/// <summary>The values of a selection attribute: one per line, trimmed, empty lines left out.</summary>
		public static string[] Split(string selectListValues)
		{
			return (selectListValues ?? string.Empty)
				.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None)
				.Select(v => v.Trim())
				.Where(v => v.Length > 0)
				.ToArray();
		}
	}
}
