namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm
{
	/// <summary>Whether a field of a form article can be stored.</summary>
	public static class HtmlFormElementValidator
	{
		/// <summary>A field that sends a value needs a name (the form sends the value under it); a description or separator needs none.</summary>
		public static bool IsValid(HtmlFormElementModel element)
		{
			if (element == null)
			{
				return false;
			}

			if (element.Type == HtmlFormElementType.Description || element.Type == HtmlFormElementType.Separator)
			{
				return true;
			}

			return !string.IsNullOrWhiteSpace(element.Name);
		}
	}
}
