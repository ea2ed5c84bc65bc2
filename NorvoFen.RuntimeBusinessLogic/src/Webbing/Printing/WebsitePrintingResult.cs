/*
 * Holds the PDF that Print made, which lies in the temporary folder that call created.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Printing
{
	using ZetaLongPaths;

	/// <summary>What <see cref="WebsitePrintingController.Print"/> made.</summary>
	public class WebsitePrintingResult
	{
		public WebsitePrintingResult(ZlpFileInfo pdfFilePath)
		{
			PdfFilePath = pdfFilePath;
		}

		public ZlpFileInfo PdfFilePath { get; }
	}
}
