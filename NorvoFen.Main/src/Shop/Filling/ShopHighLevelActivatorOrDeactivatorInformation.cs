/*
 * Settings for a shop activation or deactivation request. Owner and PageTreeControl are filled
 * from the running application each time an instance is created.
 */
namespace NorvoFen.Main.Shop.Filling
{
	public sealed class ShopHighLevelActivatorOrDeactivatorInformation
	{
		public System.Windows.Forms.IWin32Window Owner { get; set; } =
			NorvoFen.Main.AppHost.MainHost.GetIntelligentActiveForm();

		public bool WantActivate { get; set; }

		public bool WantBuildIfModified { get; set; } = true;

		public bool Force { get; set; }

		/// <summary>
		/// The cast throws InvalidCastException if the application's main form is not a MainForm.
		/// </summary>
		public NorvoFen.Main.Main.LeftPageSection.MainPageTreeUserControl PageTreeControl { get; set; } =
			((NorvoFen.Main.Main.MainWindow.Core.MainForm)NorvoFen.Main.AppHost.MainHost.Instance.ApplicationContext.MainForm).PageTreeControl;
	}
}
