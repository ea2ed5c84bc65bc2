namespace NorvoFen.CommonInterfaces
{
	/// <summary>Something on a page that carries its own CSS class and inline style.</summary>
	public interface ICssProps
	{
		string CssClass { get; set; }

		string InlineCss { get; set; }
	}
}
