/*
 * Unpacks a zip from bytes or from a file into a destination folder, creating the folder if
 * needed. Both entry points hand a stream to extract, which walks the entries in order. Directory
 * entries become folders, and file entries are copied with FileMode.Create, overwriting existing
 * files.
 */
namespace EltaTor.Common.IO.Compression
{
   using System.IO;
   using System.IO.Compression;

   /// <summary>
   /// Extracts zip archives into a folder; existing files are overwritten.
   /// </summary>
   public static class DecompressionHelper
   {
      public static void DecompressFiles(byte[] zipContent, string destinationFolderPath)
      {
         using (var ms = new MemoryStream(zipContent))
         {
            extract(ms, destinationFolderPath, null);
         }
      }

      public static void DecompressFolder(string zipFilePath, string destinationFolderPath, Cancelable cancelable)
      {
         // FileShare.Read lets others read the zip while it is extracted.
         using (var fs = new FileStream(zipFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
         {
            extract(fs, destinationFolderPath, cancelable);
         }
      }

      private static void extract(Stream stream, string destinationFolderPath, Cancelable cancelable)
      {
         var baseFolder = Path.GetFullPath(destinationFolderPath);
         Directory.CreateDirectory(baseFolder);

         using (var zip = new ZipArchive(stream, ZipArchiveMode.Read))
         {
            foreach (var entry in zip.Entries)
            {
               cancelable?.CheckThrowCancel(entry.FullName);

               // Leading slashes are trimmed so that a rooted entry name lands inside the folder,
               // and GetFullPath resolves ".." parts, so "../x.txt" ends up outside and fails the
               // test below.
               var target = Path.GetFullPath(Path.Combine(baseFolder, entry.FullName.Replace('\\', '/').TrimStart('/')));
               if (!target.StartsWith(baseFolder))
               {
                  // An entry pointing outside the destination folder.
                  throw new IOException(string.Format("Zip entry '{0}' lies outside of the destination folder.", entry.FullName));
               }

               if (entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\"))
               {
                  Directory.CreateDirectory(target);
                  continue;
               }

               // Parent folders are created for each file because a zip need not contain directory
               // entries.
               Directory.CreateDirectory(Path.GetDirectoryName(target));
               using (var source = entry.Open())
               using (var dest = new FileStream(target, FileMode.Create, FileAccess.Write))
               {
                  source.CopyTo(dest);
               }
            }
         }
      }
   }
}
