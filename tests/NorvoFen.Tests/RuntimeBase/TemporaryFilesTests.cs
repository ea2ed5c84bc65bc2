/*
 * Checks that the temporary-file helper writes the given bytes into files in its own temporary
 * folder, taking the extension from a full file name or a bare extension and keeping its case. It
 * also checks that files are deleted both when a single TemporaryFile is disposed and when
 * DeleteAll runs.
 */
using System.IO;
using NorvoFen.RuntimeBase.TemporaryFiles;
using Xunit;

namespace NorvoFen.Tests.RuntimeBase
{
    public class TemporaryFilesTests
    {
        [Fact]
        public void CreatedFiles_HaveTheContentAndExtension_AndAreCleanedUp()
        {
            var path = TemporaryFileInTemporaryFolderHelper.CreateFromContentWithExtension(new byte[] { 1, 2, 3 }, "photo.JPG");
            // A bare extension without a dot is accepted as well.
            var second = TemporaryFileInTemporaryFolderHelper.CreateFromContentWithExtension(new byte[] { 4 }, "png");

            Assert.Equal(".JPG", Path.GetExtension(path));
            Assert.Equal(".png", Path.GetExtension(second));
            Assert.Equal(TemporaryFileInTemporaryFolderHelper.TemporaryFolderPath, Path.GetDirectoryName(path));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));

            var own = Path.Combine(TemporaryFileInTemporaryFolderHelper.TemporaryFolderPath, "own.txt");
            File.WriteAllText(own, "x");
            // A file written outside the helper is also removed once it is wrapped and disposed.
            new TemporaryFile(own).Dispose();
            Assert.False(File.Exists(own));

            TemporaryFile.DeleteAll(); // what happens at exit
            Assert.False(File.Exists(path));
            Assert.False(File.Exists(second));
        }
    }
}
