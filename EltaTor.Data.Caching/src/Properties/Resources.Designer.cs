namespace EltaTor.Data.Properties
{
	using System.Globalization;
	using System.Resources;

	internal class Resources
	{
		private static ResourceManager _resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				return _resourceMan ?? (_resourceMan = new ResourceManager("EltaTor.Data.Properties.Resources", typeof(Resources).Assembly));
			}
		}

		internal static CultureInfo Culture { get; set; }

		internal static string TriedTooOften
		{
			get { return ResourceManager.GetString("TriedTooOften", Culture); }
		}
	}
}
