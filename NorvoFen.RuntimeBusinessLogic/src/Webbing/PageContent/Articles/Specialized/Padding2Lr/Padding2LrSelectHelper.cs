namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding2Lr
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;

	public static class Padding2LrSelectHelper
	{
		/// <summary>The two sides of "a b" (one value stands for both); null for an empty or invalid text.</summary>
		public static Padding2LrSelectModel ParseSingle(string text)
		{
			var parts = Padding4SelectHelper.splitParts(text);
			if (parts.Length == 0 || !Padding4SelectHelper.IsValid(text, 2))
			{
				return null;
			}

			return new Padding2LrSelectModel { PaddingLeft = parts[0], PaddingRight = parts.Length > 1 ? parts[1] : parts[0] };
		}
	}
}
