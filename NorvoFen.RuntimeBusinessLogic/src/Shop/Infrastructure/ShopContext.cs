namespace NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure
{
	using System.Collections.Generic;
	using System.Drawing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The shop of an open web project (a host without a shop holds none).
	/// </summary>
	public sealed class ShopContext
	{
		public ShopContext(WebProject project)
		{
			Project = project;
		}

		public WebProject Project { get; }

		/// <summary>The picture shown for an article without an image.</summary>
		public Image ShopImageNone { get; private set; }

		/// <summary>Values the shop's lists keep while they are shown; cleared after a list is rebuilt.</summary>
		public Dictionary<string, object> InMemCache { get; } = new Dictionary<string, object>();

		public ShopContext SetShopImageNone(Image image)
		{
			ShopImageNone = image;
			return this;
		}
	}
}
