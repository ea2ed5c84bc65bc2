using System.Text.RegularExpressions;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Macros;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using EltaTor.Tools.Text;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Main.LeftLayoutSection
{
	public static class ValueExpander
	{
		public static string ExpandImageOidsAndTheLike(this string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;

			if (!text.Contains(@"oid://image/"))
				return text;

			var project = MainHost.Instance.Project;

			// Matches are taken from the unchanged text; each Replace swaps every case-insensitive
			// occurrence of that OID, so a repeated OID is handled at its first match.
			var xxx = Regex.Matches(text, @"\boid://image/([\w/$ÖÄÜöäüß\.\{\}\-]+)", RegexOptions.IgnoreCase);

			foreach (Match match in xxx)
			{
				var groups = match.GetEffectiveMatchGroups();

				var oid = groups[1].Value;

				var img = project.AssetManager.GetImageAssetByObjectID(oid);

				if (img != null)
				{
					var localFilename = img.GetFilePath(ImageFileVersion.WorkingAreaFullRes);

					if (!ZlpIOHelper.FileExists(localFilename))
						localFilename = img.GetFilePath(ImageFileVersion.Original);

					if (ZlpIOHelper.FileExists(localFilename))
					{
						var makeFileUrl = MainHost.Instance.PreviewWebServer.MakeGetFileUrl(localFilename);

						var makeFileUrlOid = @"oid://image/" + oid.EscapeRXPattern()
						                     + RenderingObjectIDMacrosNew.CheckAddGeneratedOidRX(oid);

						text = Regex.Replace(text, makeFileUrlOid, makeFileUrl, RegexOptions.IgnoreCase);
					}
				}
			}

			return text;
		}
	}
}
