/*
 * Describes how command routing should proceed after a handler runs: a result value and an
 * optional target suggested for continuing. The parameterless constructor starts with
 * ContinueRouting, the same value as the shared ContinueRouting instance. WasProcessed is the
 * shared instance for the other result.
 */
using JetBrains.Annotations;

namespace NorvoFen.Main.CommandRouting.Core
{
    /// <summary>
    /// Informationen über den Event-Ablauf von UICommand-Objekten.
    /// </summary>
    public class UICommandResultInformation
    {
        public static readonly UICommandResultInformation ContinueRouting = new UICommandResultInformation(UICommandResult.ContinueRouting);
        public static readonly UICommandResultInformation WasProcessed = new UICommandResultInformation(UICommandResult.WasProcessed);

        public UICommandResultInformation()
        {
            CommandResult = UICommandResult.ContinueRouting;
        }

        public UICommandResultInformation(UICommandResult commandResult)
        {
            CommandResult = commandResult;
        }

        public UICommandResult CommandResult { get; set; }

        [CanBeNull]
        public IUICommandRoutingTarget ContinueTargetSuggestion { get; set; }
    }
}
