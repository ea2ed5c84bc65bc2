namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding2Tb
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;

	public static class Padding2TbSelectHelper
	{
		/// <summary>The two sides of "a b" (one value stands for both); null for an empty or invalid text.</summary>
		public static Padding2TbSelectModel ParseSingle(string text)
		{
			var parts = Padding4SelectHelper.splitParts(text);
			if (parts.Length == 0 || !Padding4SelectHelper.IsValid(text, 2))
			{
				return null;
			}

			return new Padding2TbSelectModel { PaddingTop = parts[0], PaddingBottom = parts.Length > 1 ? parts[1] : parts[0] };
		}
	}
}
