namespace NorvoFen.RuntimeBusinessLogic.Gui
{
	using NorvoFen.CommonInterfaces;

	/// <summary>The host's user interface services and log, for the business logic that runs while a host drives it.</summary>
	public sealed class GuiAbstractor
	{
		public static GuiAbstractor Current { get; } = new GuiAbstractor();

		public IGuiServices Services { get; set; }

		public ILogTarget LogTarget { get; set; }
	}
}
