namespace NorvoFen.RuntimeBusinessLogic.Webbing.Misc
{
	/// <summary>
	/// What an object ID string ("oid://image/...") names. The callers name the same kinds under
	/// several names; each name stands for one kind.
	/// </summary>
	public enum ObjectType
	{
		None = 0,
		Unknown = None,

		/// <summary>An image asset: "oid://image/..."</summary>
		Image,
		ImageAsset = Image,
		WebImage = Image,
		WebImageAsset = Image,
		ImageAssetGuid = Image,
		ImageAssetObjectType = Image,
		Asset = Image,

		/// <summary>A file asset: "oid://file/..."</summary>
		File,
		FileAsset = File,
		WebFile = File,

		/// <summary>A page: "oid://page/..."</summary>
		Page,
		WebPage = Page,

		/// <summary>An article: "oid://article/..."</summary>
		Article,
		WebArticle = Article,
		PageItem = Article
	}
}
