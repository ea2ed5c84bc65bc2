namespace NorvoFen.RuntimeTaskBarBuddy
{
	using EltaTor.Common;

	/// <summary>
	/// What the main program hands to the tray companion through the tray companion's settings: whether
	/// it is to run ("useTbb", read when it starts) and the web proxy to use ("proxy", serialized).
	/// </summary>
	public static class TbbGlobalHelper
	{
		public static bool UseTbb
		{
			get => ConvertHelper.ToBoolean(TbbSettings.GetValue(@"useTbb", bool.TrueString), true);
			set => TbbSettings.SetValue(@"useTbb", value.ToString());
		}

		public static string SerializedProxy
		{
			get => TbbSettings.GetValue(@"proxy", null);
			set => TbbSettings.SetValue(@"proxy", value);
		}
	}
}
