using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using JetBrains.Annotations;
using EltaTor.Tools.Text;
using EltaTor.Common.IO;
using NorvoFen.Main.AppHost;
using EltaTor.Logging;
using ZetaLongPaths;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Macros;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

namespace NorvoFen.Main.Html.Helper.ImageLinkAdjustment
{
  static class ImageLinkHtmlEditingAdjuster
  {
    public static string AdjustImageLinks(string content, ImageLinkAdjustmentStartStopMode startStopEditMode, ImageLinkAdjustmentPathMode? pathMode = null)
    {
      // Null or empty content, or content with none of the three markers, is returned unchanged.
      if (string.IsNullOrEmpty(content) || !doesContainImageLinks(content))
        return content;

      // pathMode is only read for Start; a null value becomes the enum's default value through
      // GetValueOrDefault.
      string result = startStopEditMode switch
      {
        ImageLinkAdjustmentStartStopMode.Start => doAdjustImageLinksStart(content, pathMode.GetValueOrDefault()),
        ImageLinkAdjustmentStartStopMode.Stop => doAdjustImageLinksStop(content),
        _ => throw new ArgumentOutOfRangeException(nameof(startStopEditMode), startStopEditMode, null)
      };
      return result;
    }

    /// <summary>
    /// ReplacementPattern is the regex prefix that finds a matched value again; when it is null the
    /// whole match text is escaped and replaced instead.
    /// </summary>
    private sealed class PatternAndReplacement
    {
      public PatternAndReplacement(string pattern, string? replacementPattern)
      {
        Pattern = pattern;
        ReplacementPattern = replacementPattern;
      }

      public string Pattern { get; }

      [CanBeNull]
      public string ReplacementPattern { get; }
    }

    private static bool doesContainImageLinks(string content)
      => content.Contains("oid://image") || content.Contains("file://") || content.Contains(MainHost.Instance.PreviewWebServer.GetFileUrl);

    private static string doAdjustImageLinksStart(string content, ImageLinkAdjustmentPathMode pathMode)
    {
      var project = MainHost.Instance.Project;

      // The character class also takes $, braces, dots, slashes and German umlauts, so such object
      // IDs are captured whole in group 1.
      var matches = Regex.Matches(content, @"\boid://image/([\w/$ÖÄÜöäüß\.\{\}\-]+)", RegexOptions.IgnoreCase);
      foreach (Match match in matches)
      {
        var e = match.GetEffectiveMatchGroups();
        string objectID = e[1].Value;

        var asset = project.AssetManager.GetImageAssetByObjectID(objectID);
        // A reference whose asset is not found stays as it is.
        if (!asset.IsNullOrEmpty())
        {
          string newUrl;

          switch (pathMode)
          {
            case ImageLinkAdjustmentPathMode.Absolute:
            {
              string fullName = project.SettingsGeneral.MediaWorkingCopyImagesFolder.FullName;
              fullName = fullName.Replace("\\", "/");
              if (fullName.Substring(0, 2) == "//")
              {
                fullName = "/" + fullName;
              }
              else if (fullName.Length > 1 && fullName[1] == ':')
              {
                fullName = "/" + fullName;
              }

              // Folder and file name are URL-encoded separately, so a space becomes %20. Stop mode
              // undoes this through the encoded folder patterns.
              newUrl = ZlpPathHelper.CombineVirtual("file://", fullName.UrlEncode(), asset.GetFileName().UrlEncode());
            }
              break;

            case ImageLinkAdjustmentPathMode.Relative:
            {
              // This is the same fixed prefix that addImageRelativePathPatterns matches in Stop
              // mode.
              newUrl = "../content/media/images/" + asset.GetFileName().UrlEncode()
                       ;
            }
              break;

            case ImageLinkAdjustmentPathMode.InternalServer:
              {
                string filePath = asset.GetFilePath();
                newUrl = MainHost.Instance.PreviewWebServer.MakeGetFileUrl(filePath);
              }
              break;

            default:
              throw new ArgumentOutOfRangeException(nameof(pathMode), pathMode, null);
          }

          // The object ID is escaped so its regex characters match literally. Because every
          // occurrence is replaced at once, later matches of the same ID find nothing left to
          // change.
          string rxPattern = @"oid://image/" + StringHelper.EscapeRXPattern(objectID)
                             + RenderingObjectIDMacrosNew.CheckAddGeneratedOidRX(objectID);
          content = Regex.Replace(content, rxPattern, newUrl, RegexOptions.IgnoreCase);
        }
      }

      return content;
    }

    private static string doAdjustImageLinksStop(string content)
    {
      var project = MainHost.Instance.Project;

      var patterns = getImagePathPatterns();
      // After reversing, the order is: bare preview server URL, prefixed server URL, then the
      // folder forms from URL-encoded slash back to plain backslash. Relative paths come last.
      patterns.Reverse();

      addImageRelativePathPatterns(patterns);

      foreach (var pattern in patterns)
      {
        string rxPattern = pattern.Pattern;
        string rxReplacementPattern = pattern.ReplacementPattern;

        // Matches are taken from the content as it is before this pattern's replacements. Each
        // match then rewrites every occurrence of its text.
        var matches = Regex.Matches(content, rxPattern, RegexOptions.IgnoreCase);
        foreach (Match match in matches)
        {
          var e = match.GetEffectiveMatchGroups();

          string oldValue = e[1].Value;

          // Only the decoded file name is used for the lookup; for example images%2Fmy%20pic.jpg
          // gives my pic.jpg.
          string fullName = PathHelper.UrlDecode(oldValue);
          string fileName = ZlpPathHelper.GetFileNameFromFilePath(fullName);
          var asset = project.AssetManager.GetImageAssetByWorkingCopyFileName(fileName);
          if (asset.IsNullOrEmpty())
          {
            // Unlike Start mode, one unknown image aborts the whole conversion.
            throw new ZpMainException("Image asset with file name „" + fullName + "“ was not found.");
          }

          string newValue = @"oid://image/" + asset.ObjectID;

          if (string.IsNullOrEmpty(rxReplacementPattern))
          {
            // This path is used for preview server URLs, whose full match text is escaped and
            // replaced.
            string newRxPattern = StringHelper.EscapeRXPattern(match.Value) + @"\b";
            string newRxReplacement = StringHelper.EscapeRXReplacement(newValue);
            content = Regex.Replace(content, newRxPattern, newRxReplacement, RegexOptions.IgnoreCase);
          }
          else
          {
            // The trailing \b keeps a.jpg from matching inside a.jpgx, because g followed by x is
            // not a word boundary.
            string newRxPattern = rxReplacementPattern + StringHelper.EscapeRXPattern(oldValue) + @"\b";
            string newRxReplacement = StringHelper.EscapeRXReplacement(newValue);
            content = Regex.Replace(content, newRxPattern, newRxReplacement, RegexOptions.IgnoreCase);
          }
        }
      } // foreach (PatternAndReplacement pattern in patterns)

      return content.RemoveRandom();
    }

    private static List<PatternAndReplacement> getImagePathPatterns()
    {
      var patterns = new List<PatternAndReplacement>();

      var project = MainHost.Instance.Project;

      // Trailing separators are trimmed and leading backslashes dropped, so UNC and drive folders
      // start alike. Leading slashes in the content are absorbed by (?:\\|/)*.
      string fullName = project.SettingsGeneral.MediaWorkingCopyImagesFolder.FullName.TrimEnd('\\', '/');
      fullName = fullName.Replace("/", "\\");
      fullName = fullName.TrimStart('\\');

      string fullName1 = fullName;
      fullName1 += "\\";
      // For C:\Media\Images this gives C[:\|]\\Media\\Images\\, so the C| form matches as well.
      fullName1 = fullName1.Replace("\\", @"\\");
      fullName1 = StringHelper.EscapeRXPattern(fullName1,
        '\\'); // EscapeRXPattern would escape the backslashes as well. Escape \ by \\ instead.
      fullName1 = fullName1.Replace(":", "[:\\|]");

      string fullName2 = fullName;
      // This is the forward slash form, for example C[:\|]/Media/Images/.
      fullName2 = fullName2.Replace("\\", "/");
      fullName2 += "/";
      fullName2 = StringHelper.EscapeRXPattern(fullName2, '\\');
      fullName2 = fullName2.Replace(":", "[:\\|]");

      string fullName3 = fullName;
      fullName3 = fullName3.Replace("\\", "/");
      // This is the URL-encoded form with backslash separators kept doubled for the regex.
      fullName3 = fullName3.UrlEncode();
      fullName3 = fullName3.Replace("/", "\\");
      fullName3 += "\\";
      fullName3 = fullName3.Replace("\\", @"\\");
      fullName3 = StringHelper.EscapeRXPattern(fullName3,
        '\\'); // EscapeRXPattern would escape the backslashes as well. Escape \ by \\ instead.
      fullName3 = fullName3.Replace(":", "[:\\|]");

      string fullName4 = fullName;
      // This is the URL-encoded form with slashes, as the Start Absolute mode writes it.
      fullName4 = fullName4.Replace("\\", "/");
      fullName4 = fullName4.UrlEncode();
      fullName4 += "/";
      fullName4 = StringHelper.EscapeRXPattern(fullName4, '\\');
      fullName4 = fullName4.Replace(":", "[:\\|]");

      // This is the escaped preview server prefix with exactly one trailing slash.
      string getFileUrl = StringHelper.EscapeRXPattern(MainHost.Instance.PreviewWebServer.GetFileUrl.TrimEnd('/') + "/");

      string fileNameGroup = @"(" + ProducerStringHelper.ValidFileNameCharactersGroup + @"+)";
      // Colon and slash are allowed, so any subfolders after the server prefix are captured; only
      // the file name is used later.
      string urlGroup = @"(" + ProducerStringHelper.GetValidFileNameCharactersGroup(@":/") + @"+)";

      // absolute paths.
      patterns.Add(new PatternAndReplacement(@"(?:file://)*(?:\\|/)*" + fullName1 + fileNameGroup,
        @"(?:file://)*(?:\\|/)*" + fullName1));
      patterns.Add(new PatternAndReplacement(@"(?:file://)*(?:\\|/)*" + fullName2 + fileNameGroup,
        @"(?:file://)*(?:\\|/)*" + fullName2));
      patterns.Add(new PatternAndReplacement(@"(?:file://)*(?:\\|/)*" + fullName3 + fileNameGroup,
        @"(?:file://)*(?:\\|/)*" + fullName3));
      patterns.Add(new PatternAndReplacement(@"(?:file://)*(?:\\|/)*" + fullName4 + fileNameGroup,
        @"(?:file://)*(?:\\|/)*" + fullName4));

      // preview web server URLs.
      patterns.Add(new PatternAndReplacement(@"(?:file://)*(?:\\|/)*" + getFileUrl + urlGroup, null));
      patterns.Add(new PatternAndReplacement(getFileUrl + urlGroup, null));

      return patterns;
    }

    /// <summary>
    /// These match the Start Relative output in both slash directions.
    /// </summary>
    private static void addImageRelativePathPatterns(ICollection<PatternAndReplacement> patterns)
    {
      string fileNameGroup = @"(" + ProducerStringHelper.ValidFileNameCharactersGroup + @"+)";

      // relative, web server.
      patterns.Add(new PatternAndReplacement(@"\.\./content/media/images/" + fileNameGroup, @"\.\./content/media/images/"));
      patterns.Add(new PatternAndReplacement(@"\.\.\\content\\media\\images\\" + fileNameGroup, @"\.\.\\content\\media\\images\\"));
    }

  }
}
