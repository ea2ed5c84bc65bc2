/*
 * Loads the small white information bitmap from the resources on first use and caches it for later
 * reads.
 */
using System.Drawing;

namespace NorvoFen.Main.Articles.Common.Creation
{
	internal static class ArticlesCreationResourcesHolder
	{
		#region fields

		private static Image _i1;

		#endregion

		#region properties

		public static Image InformationSmallWhite => _i1 ?? (_i1 = ArticlesCreationResources.information_small_white);

		#endregion
	}
}
