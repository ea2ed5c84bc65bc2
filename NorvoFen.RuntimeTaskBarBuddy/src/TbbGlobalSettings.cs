namespace NorvoFen.RuntimeTaskBarBuddy
{
	using EltaTor.Tools.Storage;
	using NorvoFen.RuntimeApp.AppHost;

	/// <summary>
	/// The settings of the tray companion that hold for every user of the machine.
	/// </summary>
	public static class TbbGlobalSettings
	{
		public static IPersistentPairStorage GetGlobal()
		{
			return RuntimeAppBaseHost.Current.GlobalPersistentStorage;
		}
	}
}
