/*
 * Reads notify bar appearance from the current skin at call time and returns either the whole set
 * or the entry for one icon.
 */
using System.Runtime.CompilerServices;

using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar.Internals;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar
{
	internal static class ContextInfoDefaults
	{
		public static MyNotifyBarOverallContextInfo GetOverallContextInfo()
		{
			return ProducerSkinManager.Instance.CurrentSkin.NotifyBarOverallContextInfo;
		}

		public static NotifyBarDiscreteContextInfo GetContextInfo(NotifyBarIcon icon)
		{
			// Indexes the dictionary directly, so an icon without an entry throws
			// KeyNotFoundException rather than returning null.
			return ProducerSkinManager.Instance.CurrentSkin.NotifyBarOverallContextInfo.DiscreteInfos[icon];
		}
	}
}
