using NorvoFen.RuntimeBusinessLogic.Webbing.Base;

namespace NorvoFen.Main.Main.AreaSection.Combined
{
	public sealed class WebEntityWrapper
	{
		public long ID { get; set; }
		public WebEntityBase Entity { get; set; }
	}
}
