/*
 * Covers common helpers: URL encoding and decoding, mapping file URLs to paths, and temp file
 * names. It also covers value conversion with defaults, zipping files, folders and strings into
 * one archive and extracting them, cancellation, and a generic node tree.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.Common.IO;
using EltaTor.Common.IO.Compression;
using Xunit;

namespace NorvoFen.Tests.EltaTor
{
    public class CommonTests
    {
        [Fact]
        public void PathHelper_EncodesDecodesAndMapsFileUrls()
        {
            // RFC mode encodes space as %20, + as %2B and ä as its two UTF-8 bytes. The flag makes
            // the hex digits upper case.
            Assert.Equal("a%20b%2Bc%C3%A4", PathHelper.UrlEncode("a b+cä", PathHelper.UrlEncoding.RFC | PathHelper.UrlEncoding.EncodeHexSequenceToUpperCase, Encoding.UTF8));
            // Only the parts between slashes are encoded, so the slash stays.
            Assert.Equal("media/my%20image.png", PathHelper.UrlEncode("media/my image.png", PathHelper.UrlEncoding.PathPartsCharacterCoded, Encoding.UTF8));
            // Without the upper case flag the hex is lower case, and in RFC mode the slash is
            // encoded too.
            Assert.Equal("x%2fy", PathHelper.UrlEncode("x/y", PathHelper.UrlEncoding.RFC, Encoding.UTF8));
            // %2B decodes to +, not to a space.
            Assert.Equal("my image+ä.png", PathHelper.UrlDecode("my%20image%2B%C3%A4.png"));

            var sep = Path.DirectorySeparatorChar;
            // The expected paths use the platform's separator. A drive letter keeps its colon and
            // %20 becomes a space.
            Assert.Equal($"C:{sep}Web{sep}a b.html", PathHelper.ConvertFileUrlToFilePath("file:///C:/Web/a%20b.html"));
            Assert.Equal($"{sep}home{sep}u{sep}x.html", PathHelper.ConvertFileUrlToFilePath("file:///home/u/x.html"));

            // Returns a FileInfo with the asked extension, and the file itself is not created.
            var temp = PathHelper.GetTempFileName("png");
            Assert.EndsWith(".png", temp.FullName);
            Assert.False(temp.Exists);
        }

        [Fact]
        public void ConvertHelper_FallsBackOnEmptyOrInvalidValues()
        {
            Assert.True(ConvertHelper.ToBoolean("True"));
            Assert.True("1".ToBoolean());
            // A null value yields the given default.
            Assert.True(((object)null).ToBoolean(true));
            // Text that is not a boolean falls back to the default.
            Assert.False(ConvertHelper.ToBoolean("maybe", false));
            Assert.Equal(100, ConvertHelper.ToInt32("", 100));
            // Surrounding spaces are ignored.
            Assert.Equal(12, ConvertHelper.ToInt32(" 12 "));
            Assert.Equal(4, ConvertHelper.ToInt32("abc", 4));
            // The invariant culture reads the dot as the decimal separator.
            Assert.Equal(12.5m, ConvertHelper.ToDecimal("12.5", CultureInfo.InvariantCulture, NumberStyles.Number));
            Assert.Equal(DateTime.MinValue, ConvertHelper.ToDateTime(null, DateTime.MinValue));
            // German culture reads the text as day.month.year.
            Assert.Equal(new DateTime(2024, 3, 1), ConvertHelper.ToDateTime("01.03.2024", new CultureInfo("de-DE")));
            // Enum names match without regard to case.
            Assert.Equal(DayOfWeek.Friday, ConvertHelper.ToEnum("friday", DayOfWeek.Monday));
            // "99" is not a defined member, so the default is returned.
            Assert.Equal(DayOfWeek.Monday, ConvertHelper.ToEnum("99", DayOfWeek.Monday));
            Assert.Null(ConvertHelper.ToString(DBNull.Value));
            Assert.Equal("", ConvertHelper.ToString(null, string.Empty));
            Assert.True(ConvertHelper.IsInteger("-42"));
            Assert.False(ConvertHelper.IsInteger("4.2"));
        }

        [Fact]
        public void Compression_ZipsFilesFoldersAndTextsAndExtractsThem()
        {
            var baseFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var source = Path.Combine(baseFolder, "source");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.log"), "log a");
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");
            var zip = Path.Combine(baseFolder, "out.zip");
            try
            {
                var infos = new CompressHeterogeneousInfos();
                // The file is placed under "logs".
                infos.AddFiles(new[] { Path.Combine(source, "a.log") }, "logs");
                // Shallow mode takes only top-level files, so sub/b.txt is left out. The files are
                // stored under "_PartiallyConverted".
                infos.AddFolder(source, null, DeepMode.Shallow, PathSaveMode.MostRelative, "_PartiallyConverted");
                // The default mode includes the subfolder, so both files appear under "all".
                infos.AddFolder(source, remoteBasePath: "all");
                // Stores the text "environment" as the content of system-environment.txt.
                infos.AddString("environment", "system-environment.txt");
                CompressionHelper.CompressHeterogeneousToFile(infos, zip);

                var dest = Path.Combine(baseFolder, "dest");
                DecompressionHelper.DecompressFolder(zip, dest, null);
                var files = Directory.GetFiles(dest, "*", SearchOption.AllDirectories)
                    .Select(f => f.Substring(dest.Length + 1).Replace('\\', '/')).OrderBy(f => f).ToArray();
                Assert.Equal(new[] { "_PartiallyConverted/a.log", "all/a.log", "all/sub/b.txt", "logs/a.log", "system-environment.txt" }, files);
                Assert.Equal("environment", File.ReadAllText(Path.Combine(dest, "system-environment.txt")));

                // A text-only zip leaves the files out.
                var dest2 = Path.Combine(baseFolder, "dest2");
                // CompressStrings packs only the string entries, so exactly one file is extracted.
                DecompressionHelper.DecompressFiles(CompressionHelper.CompressStrings(infos), dest2);
                Assert.Single(Directory.GetFiles(dest2, "*", SearchOption.AllDirectories));

                // Cancelling stops the zipping.
                var cancel = new Cancelable(_ => CancelMode.HardCancel);
                Assert.Throws<OperationCanceledException>(() => CompressionHelper.CompressHeterogeneousToFile(infos, cancel, zip));
                new Cancelable(_ => CancelMode.NotCancel).CheckThrowCancel("go on");
            }
            finally
            {
                Directory.Delete(baseFolder, true);
            }
        }

        [Fact]
        public void NodeTree_FindsNodesAndWalksUpToTheRoot()
        {
            // The root node carries null data.
            var tree = NodeTree<string>.NewTree();
            var main = tree.AddChild("main");
            var left = main.AddChild("left");
            main.AddChild("right");
            tree.AddChild("ribbon");

            var found = tree.Find(d => d == "left");
            Assert.Same(left, found);
            // The found node's parent is "main", whose children keep their insertion order.
            Assert.Equal(new[] { "left", "right" }, found.Parent.Nodes.Select(n => n.Data));
            Assert.Null(found.Parent.Parent.Data); // the root
            // Only "main" and "ribbon" are direct children of the root.
            Assert.Equal(2, tree.DirectChildCount);
            // AllChildren lists nodes depth first, each parent before its children: main, left,
            // right, ribbon.
            Assert.Equal(new[] { "main", "left", "right", "ribbon" }, tree.AllChildren.Nodes.Select(n => n.Data));
            Assert.Null(tree.Find(d => d == "none"));
            tree.Clear();
            Assert.Equal(0, tree.DirectChildCount);
        }
    }
}
