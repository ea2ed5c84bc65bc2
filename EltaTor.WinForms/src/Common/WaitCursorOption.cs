namespace EltaTor.WinForms.Common
{
	/// <summary>
	/// How a <see cref="WaitCursor"/> shows itself.
	/// </summary>
	public enum WaitCursorOption
	{
		/// <summary>Shows the wait cursor until disposed.</summary>
		Normal,

		/// <summary>As Normal, and gives the screen a short moment to show the cursor before the work starts.</summary>
		ShortSleep,

		// Other words the callers use for Normal.
		Always = Normal,
		AlwaysWaitNoException = Normal,
		AlwaysUseDefaultCursor = Normal,
		Application = Normal,
		ChangeActiveApiWindow = Normal,
		ChangeCursor = Normal,
		DisableControlUntilDone = Normal,
		EnableControl = Normal,
		FaderAndCursorDefault = Normal,
		IfFormNotLoaded = Normal,
		NormalCrosshair = Normal,
		On = Normal,
		OnlyThis = Normal,
		Opaque = Normal,
		OverrideAll = Normal,
		Plain = Normal,
		PushToScreen = Normal,
		ReplaceDefault = Normal,
		Show = Normal,
		StartStandardCursor = Normal,
		SwitchAlways = Normal,
		Wait = Normal,
		WithApplicationCursorOverride = Normal,
	}
}
