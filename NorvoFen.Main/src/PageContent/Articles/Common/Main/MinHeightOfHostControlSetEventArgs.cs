/*
 * Carries the result of setting a host control's minimum height: whether an adjustment was made,
 * and the suggested height.
 */
using System;

namespace NorvoFen.Main.PageContent.Articles.Common.Main
{
	public class MinHeightOfHostControlSetEventArgs : EventArgs
	{
		public bool DidAdjust { get; }
		public int SuggestedValue { get; }

		public MinHeightOfHostControlSetEventArgs(bool didAdjust, int suggestedValue)
		{
			DidAdjust = didAdjust;
			SuggestedValue = suggestedValue;
		}
	}
}
