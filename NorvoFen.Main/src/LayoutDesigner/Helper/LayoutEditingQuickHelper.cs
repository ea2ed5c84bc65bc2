using NorvoFen.Main.BuildPublish.Helper;
using NorvoFen.Main.LayoutDesigner.Main;

namespace NorvoFen.Main.LayoutDesigner.Helper
{
	/// <summary>
	/// Provides methods to quickly jump into layout designer with pre-selected category.
	/// </summary>
	internal static class LayoutEditingQuickHelper
	{
		/// <summary>
		/// Open logo settings.
		/// </summary>
		public static void EditLogoSettings()
		{
			doEditCategory("logo");
		}

		/// <summary>
		/// Open search settings.
		/// </summary>
		public static void EditSearchSettings()
		{
			doEditCategory("suche");
		}

		/// <summary>
		/// Open navigation path settings.
		/// </summary>
		public static void EditBreadCrumbSettings()
		{
			doEditCategory("navigationspfad");
		}

		/// <summary>
		/// Open extra menu settings.
		/// </summary>
		public static void EditExtraMenuSettings()
		{
			doEditCategory("extramenü");
		}

		/// <summary>
		/// Open footer settings.
		/// </summary>
		public static void EditFreewareSettings()
		{
			doEditCategory("fußzeile");
		}

		/// <summary>
		/// Open title settings.
		/// </summary>
		public static void EditTitleSettings()
		{
			doEditCategory("logo");
		}

		private static void doEditCategory(string category)
		{
			BuildPublishWaitHelper.WaitUntilBuildPublishFinished();
			LayoutEditingUIController.ConfigureLayout(new LayoutConfigurationInformation { InitialCategory = category });
		}
	}
}
