/*
 * Treats a license key as belonging to an earlier release when it starts with "ZP" and the next
 * two characters parse as a number below the running build's major version. For example, key
 * "ZP15…" on a major version of 16 returns true with "NorvoFen 15".
 */
using ZetaLongPaths;
using NorvoFen.RuntimeBase.App;

namespace NorvoFen.Main.Tools.Licensing
{
	internal static class LicensePreviousVersionChecker
	{
		public static bool IsPrevVersion(string licenseKey, out string versionText)
		{
			int num;
			if (licenseKey.StartsWithNoCase("ZP")
			 && (licenseKey.Length >= "ZP00".Length)
			 && int.TryParse(licenseKey.Substring(2, 2), out num)
			 && (num < ProducerAssemblyInformation.ApplicationBuildVersion.Major))
			{
				versionText = string.Format("NorvoFen {0}", num);

				return true;
			}
			else
			{
				versionText = string.Empty;

				return false;
			}
		}
	}
}
