using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Rendering.Macros;
using EltaTor.Common.IO;
using EltaTor.Tools;
using EltaTor.Tools.Text;

namespace NorvoFen.Main.ExternalEditing
{
    internal static class ImageLinkHtmlEditingAdjuster
    {
        public static string AdjustImageLinks(string content, ExternalEditStartStopMode startStopEditMode, ExternalEditPathMode pathMode)
        {
            if (String.IsNullOrEmpty(content))
                return content;

            if (!doesContainImageLinks(content))
                return content;

            switch (startStopEditMode)
            {
                case ExternalEditStartStopMode.Start:
                    return doAdjustImageLinksStart(content, pathMode);
                case ExternalEditStartStopMode.Stop:
                    return doAdjustImageLinksStop(content);
                default:
                    throw new ArgumentOutOfRangeException("startStopEditMode");
            }
        }

        private static bool doesContainImageLinks(string content)
        {
            return content.Contains("oid://image") || content.Contains("file://");
        }

        private static string doAdjustImageLinksStart(string content, ExternalEditPathMode pathMode)
        {
            // oid://image/$file.jpg$
            var webProject = MainHost.Instance.WebProject;

            var imageOids = Regex.Matches(
                content,
                @"\boid://image/([\w/$ÖÄÜöäüß\.\{\}\-]+)",
                RegexOptions.IgnoreCase);

            // Matches are collected from the content as it was before the loop, while the loop
            // keeps reassigning content. A repeated ID is therefore found again after its first
            // replacement already removed every occurrence.
            foreach (Match imageOid in imageOids)
            {
                var captures = imageOid.GetEffectiveMatchGroups();
                string oid = captures[1].Value;

                var imageAsset = webProject.AssetManager.GetImageAssetByObjectID(oid);
                // IDs without an asset keep their original link.
                if (imageAsset.IsNullOrEmpty())
                    continue;

                string newLinkUrlEscaped;
                if (pathMode == ExternalEditPathMode.Absolute)
                {
                    var workingCopyFolder = webProject.SettingsGeneral.MediaWorkingCopyImagesFolder.FullName;
                    workingCopyFolder = workingCopyFolder.Replace(@"\", "/");
                    // The folder is already in forward slashes here, and Substring(0, 2) needs at
                    // least two characters. "\\server\share" becomes "///server/share", and
                    // "D:\sites\img" becomes "/D:/sites/img".
                    if (workingCopyFolder.Substring(0, 2) == "//")
                    {
                        // Netzwerk- (UNC-) Pfad mit führendem // vor dem Slash
                        workingCopyFolder = "/" + workingCopyFolder;
                    }
                    else if (workingCopyFolder.Length > 1 && workingCopyFolder[1] == ':')
                    {
                        // Windows-Pfad mit Laufwerksbuchstabe
                        workingCopyFolder = "/" + workingCopyFolder;
                    }
                    newLinkUrlEscaped = ZetaLongPaths.ZlpPathHelper.CombineVirtual("file://", workingCopyFolder.UrlEncode(), imageAsset.GetFileName(ImageFileVersion.Unknown).UrlEncode());
                }
                else if (pathMode == ExternalEditPathMode.Relative)
                {
                    // This prefix is fixed and does not depend on project settings. The stop
                    // direction recognises it through addImageRelativePathPatterns.
                    newLinkUrlEscaped = @"../Web/media/images/" + imageAsset.GetFileName(ImageFileVersion.Unknown).UrlEncode();
                }
                else
                {
                    throw new Exception();
                }

                // The pattern is the regex-escaped ID plus whatever fragment
                // CheckAddGeneratedOidRX returns for it. The Regex.Replace call replaces every
                // occurrence, ignoring case.
                string newOid = "oid://image/" + oid.EscapeRXPattern() + RenderingObjectIDMacrosNew.CheckAddGeneratedOidRX(oid);
                content = Regex.Replace(content, newOid, newLinkUrlEscaped, RegexOptions.IgnoreCase);
            }
            return content;
        }

        private static string doAdjustImageLinksStop(string content)
        {
            // file://
            // D:\sites\test4\Web\media\images\blumen.jpg
            var webProject = MainHost.Instance.WebProject;

            // The four working-copy folder pairs run first, then the two relative pairs. Each
            // later pass sees content already rewritten by earlier ones.
            var patternsAndReplacements = getImagePathPatterns();

            addImageRelativePathPatterns(patternsAndReplacements);

            foreach (var patternAndReplacement in patternsAndReplacements)
            {
                string pattern = patternAndReplacement.Pattern;
                string replacementPattern = patternAndReplacement.ReplacementPattern;

                var links = Regex.Matches(
                    content,
                    pattern,
                    RegexOptions.IgnoreCase);

                foreach (Match link in links)
                {
                    var captures = link.GetEffectiveMatchGroups();
                    string filename = captures[1].Value; // encoded; don't escape, because backslash is needed literally for regex replacement!

                    // file://D:/sites/test4/Web/%23media/images/$invalid/main.jpg

                    string encodedFilename = filename.UrlDecode();

                    // The lookup uses the URL-decoded name. A missing asset throws, so the whole
                    // conversion fails instead of leaving that link.
                    var imageAsset = webProject.AssetManager.GetImageAssetByWorkingCopyFileName(encodedFilename);
                    if (imageAsset.IsNullOrEmpty())
                        throw new Exception(String.Format("Image asset with file name '{0}' was not found.", encodedFilename));

                    string newLinkUrl = "oid://image/" + imageAsset.ObjectID;

                    string replacePattern = replacementPattern + filename.EscapeRXPattern() + @"\b";
                    // The replacement is escaped so that a "$" in the object ID is not read as a
                    // group substitution.
                    string replacement = newLinkUrl.EscapeRXReplacement();

                    content = Regex.Replace(
                        content,
                        replacePattern,
                        replacement,
                        RegexOptions.IgnoreCase);
                }
            }


            return content.RemoveRandom();
        }


        private static List<PatternAndReplacement> getImagePathPatterns()
        {
            var perfectPatternAndReplacement = new List<PatternAndReplacement>();

            // Trailing separators are trimmed, slashes are unified to backslashes and leading
            // backslashes are dropped. "\\server\share\" thus becomes "server\share"; leading
            // slashes are matched instead by the "(?:\\|/)*" prefix added below.
            var workingCopyFolder = MainHost.Instance.WebProject.SettingsGeneral.MediaWorkingCopyImagesFolder.FullName.TrimEnd('\\', '/');
            workingCopyFolder = workingCopyFolder.Replace("/", "\\");
            workingCopyFolder = workingCopyFolder.TrimStart('\\');


            // pattern 0
            // C:\media\images\blumen.jpg
            string pattern0 = workingCopyFolder + @"\";
            // Doubling each backslash makes it match one literal backslash in the regex.
            // "C:\media\images" yields "C:\\media\\images\\".
            pattern0 = pattern0.Replace(@"\", @"\\");
            pattern0 = pattern0.EscapeRXPattern('\\');
            // "[:\|]" lets the drive colon match either ":" or "|", so "C|/media/..." is also
            // recognised.
            pattern0 = pattern0.Replace(":", @"[:\|]");


            // pattern 1
            // C:/media/images/blumen.jpg
            // file://C:/media/images/blumen.jpg
            string pattern1 =
                                 workingCopyFolder;
            pattern1 = pattern1.Replace(@"\", @"/");
            pattern1 = pattern1 + @"/";
            pattern1 = pattern1.EscapeRXPattern('\\');
            pattern1 = pattern1.Replace(":", @"[:\|]");

            // pattern 2
            // C%3A/media/images/blumen.jpg
            // C%3A\\media\\images\\blumen.jpg
            string pattern2 = workingCopyFolder;
            pattern2 = pattern2.Replace(@"\", @"/");
            // This is the URL-encoded form with backslash separators, e.g. "C%3A\media\images\".
            pattern2 = pattern2.UrlEncode();
            pattern2 = pattern2.Replace("/", @"\");
            pattern2 = pattern2 + @"\";
            pattern2 = pattern2.Replace(@"\", @"\\");
            pattern2 = pattern2.EscapeRXPattern('\\');
            pattern2 = pattern2.Replace(":", @"[:\|]");

            // pattern 3
            // C%3A/media/images/blumen.jpg
            // file://C%3A/media/images/blumen.jpg
            string pattern3 = workingCopyFolder;
            pattern3 = pattern3.Replace(@"\", @"/");
            pattern3 = pattern3.UrlEncode();
            pattern3 = pattern3 + @"/";
            pattern3 = pattern3.EscapeRXPattern('\\');
            pattern3 = pattern3.Replace(":", @"[:\|]");


            // The file name capture allows letters, digits, underscore, %, $, braces, hyphen, dot,
            // plus, !, backslash, parentheses and comma. It has no forward slash, so a "/" ends
            // the name.
            string filenameEncodings = String.Format("({0}+)", @"[a-zA-Z_0-9%$\{\}\-\.\+!\\\(\),]");

            // Each pair holds the full pattern, whose group 1 is the file name, and the same
            // prefix without the name. The caller appends the literal file name to that prefix
            // when replacing.
            perfectPatternAndReplacement.Add(new PatternAndReplacement(
                @"(?:file://)*(?:\\|/)*" + pattern0 + filenameEncodings,
                @"(?:file://)*(?:\\|/)*" + pattern0));
            perfectPatternAndReplacement.Add(new PatternAndReplacement(
                @"(?:file://)*(?:\\|/)*" + pattern1 + filenameEncodings,
                @"(?:file://)*(?:\\|/)*" + pattern1));
            perfectPatternAndReplacement.Add(new PatternAndReplacement(
                @"(?:file://)*(?:\\|/)*" + pattern2 + filenameEncodings,
                @"(?:file://)*(?:\\|/)*" + pattern2));
            perfectPatternAndReplacement.Add(new PatternAndReplacement(
                @"(?:file://)*(?:\\|/)*" + pattern3 + filenameEncodings,
                @"(?:file://)*(?:\\|/)*" + pattern3));
            

            return perfectPatternAndReplacement;
        }

        private static void addImageRelativePathPatterns(ICollection<PatternAndReplacement> patterns)
        {
            string filenameEncodings = String.Format("({0}+)", @"[a-zA-Z_0-9%$\{\}\-\.\+!\\\(\),]");
            // These two pairs match the relative form written at start, in both slash styles.
            patterns.Add(new PatternAndReplacement(@"\.\./Web/media/images/" + filenameEncodings, @"\.\./Web/media/images/"));
            patterns.Add(new PatternAndReplacement(@"\.\.\\Web\\media\\images\\" + filenameEncodings, @"\.\.\\Web\\media\\images\\"));
        }


        /// <summary>
        /// An immutable pair: a search pattern that captures the file name, and the prefix used to
        /// rebuild a pattern for one specific name.
        /// </summary>
        private class PatternAndReplacement
        {
            readonly string _pattern;
            readonly string _replacementPattern;

            public PatternAndReplacement(string pattern, string replacementPattern)
            {
                _pattern = pattern;
                _replacementPattern = replacementPattern;
            }

            public string Pattern { get { return _pattern; } }
            public string ReplacementPattern { get { return _replacementPattern; } }
        }
    }
}
