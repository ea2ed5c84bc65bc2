/*
 * Builds the freeware exit page URL with the current tick count in its query, then hands it and
 * the current project to LicensingValuesUrlHelper.AddToUrl.
 */
using System;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Tools.Licensing
{
	internal static class FreewareEditHelper
	{
		public static string GetUrl()
		{
			return LicensingValuesUrlHelper.AddToUrl(string.Format("https://exit.apps.example/index.php?utm_source=zp16.7&utm_medium=program&utm_campaign=freewareexit&rnd={0}", DateTime.Now.Ticks),
													 MainHost.Instance.Project);
		}
	}
}
