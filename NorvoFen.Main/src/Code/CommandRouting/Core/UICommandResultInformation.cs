namespace NorvoFen.Main.Code.CommandRouting.Core
{
	/// <summary>
	/// Additional information on command result.
	/// </summary>
	public class UICommandResultInformation
	{
		public static readonly UICommandResultInformation ContinueRouting =
			new UICommandResultInformation(UICommandResult.ContinueRouting);
		public static readonly UICommandResultInformation WasProcessed =
			new UICommandResultInformation(UICommandResult.WasProcessed);

		private UICommandResult _commandResult = UICommandResult.ContinueRouting;

		/// <summary>
		/// Constructor.
		/// </summary>
		public UICommandResultInformation()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="commandResult"></param>
		public UICommandResultInformation(UICommandResult commandResult)
		{
			this._commandResult = commandResult;
		}

		/// <summary>
		/// Result of command routing.
		/// </summary>
		public UICommandResult CommandResult
		{
			get
			{
				return this._commandResult;
			}
			set
			{
				this._commandResult = value;
			}
		}

		/// <summary>
		/// The target that can continue processing this command.
		/// </summary>
		public IUICommandRoutingTarget ContinueTargetSuggestion
		{
			get;
			set;
		}
	}
}
