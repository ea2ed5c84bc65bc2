/*
 * Classifies a notification by its full path, ignoring case: an asset is a style, script or image
 * file below an \assets\ or \widgets\ folder, and variant JSON is variants.json or values.json
 * below \variants\.
 */
using ZetaLongPaths;

namespace NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;

internal static class FileChangedNotifyInfoConvenienceExtensions
{
  public static bool IsAsset(this FileChangedNotifyInfo fcni) =>
    (fcni.FullPath.ContainsNoCase(@"\assets\") || fcni.FullPath.ContainsNoCase(@"\widgets\"))
    && fcni.FullPath.EndsWithAnyNoCase(".less", ".css", ".js", ".png", ".gif", ".jpg", ".jpeg", ".jpe", ".svg");

  public static bool IsVariantRelatedJson(this FileChangedNotifyInfo fcni) =>
    fcni.FullPath.ContainsNoCase(@"\variants\")
    && (fcni.FullPath.EndsWithNoCase(@"\variants.json") || fcni.FullPath.EndsWithNoCase(@"\values.json"));
}
