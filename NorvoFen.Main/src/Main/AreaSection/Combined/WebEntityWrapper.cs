using NorvoFen.RuntimeBusinessLogic.Webbing.Base;

namespace NorvoFen.Main.Main.RightAreaSection.Combined
{
	public sealed class WebEntityWrapper
	{
		public long ID { get; set; }
		/// <summary>The container, paragraph, column or article (articles are no <see cref="WebEntityBase"/>).</summary>
		public object Entity { get; set; }
	}
}
