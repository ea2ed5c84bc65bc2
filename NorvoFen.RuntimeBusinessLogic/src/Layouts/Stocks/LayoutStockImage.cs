namespace NorvoFen.RuntimeBusinessLogic.Layouts.Stocks
{
	using ZetaLongPaths;

	/// <summary>An image that comes with a layout or variant (see <see cref="LayoutStockFile"/>).</summary>
	public class LayoutStockImage : LayoutStockFile
	{
		public LayoutStockImage(ZlpFileInfo filePath)
			: base(filePath)
		{
		}

		public LayoutStockImage(string filePath)
			: base(filePath)
		{
		}
	}
}
