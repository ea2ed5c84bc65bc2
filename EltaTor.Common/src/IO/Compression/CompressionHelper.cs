/*
 * Builds zip archives from CompressHeterogeneousInfos, either in memory or into a file. Every
 * public method ends in write, which adds one entry per non-null item in list order. File items
 * are copied from disk and text items are stored as UTF-8 bytes.
 */
namespace EltaTor.Common.IO.Compression
{
   using System.IO;
   using System.IO.Compression;
   using System.Text;

   /// <summary>
   /// Writes zip archives from files, folders and texts.
   /// </summary>
   public static class CompressionHelper
   {
      public static byte[] CompressHeterogeneous(CompressHeterogeneousInfos infos)
      {
         using (var ms = new MemoryStream())
         {
            write(infos, null, ms);
            // ToArray runs after write has disposed the ZipArchive, which is when the central
            // directory is written; the leaveOpen flag passed there keeps the MemoryStream usable.
            return ms.ToArray();
         }
      }

      /// <summary>
      /// A zip of the text entries only; file entries are skipped.
      /// </summary>
      public static byte[] CompressStrings(CompressHeterogeneousInfos infos)
      {
         var strings = new CompressHeterogeneousInfos();
         // Text items are those without a FilePath; null items are dropped.
         strings.AddRange(infos.FindAll(i => i != null && i.FilePath == null));
         return CompressHeterogeneous(strings);
      }

      public static void CompressHeterogeneousToFile(CompressHeterogeneousInfos infos, string zipFilePath)
      {
         CompressHeterogeneousToFile(infos, null, zipFilePath);
      }

      public static void CompressHeterogeneousToFile(CompressHeterogeneousInfos infos, Cancelable cancelable, string zipFilePath)
      {
         // FileMode.Create truncates an existing zip.
         using (var fs = new FileStream(zipFilePath, FileMode.Create, FileAccess.Write))
         {
            write(infos, cancelable, fs);
         }
      }

      private static void write(CompressHeterogeneousInfos infos, Cancelable cancelable, Stream stream)
      {
         using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true, Encoding.UTF8))
         {
            foreach (var info in infos)
            {
               if (info == null)
               {
                  continue;
               }

               // Polled before each entry, with its relative path as the progress state; a cancel
               // throws OperationCanceledException out through the using blocks.
               cancelable?.CheckThrowCancel(info.RelativeFilePath);

               // An item without RelativeFilePath is stored under its file name; backslashes
               // become slashes, e.g. "logs\a.txt" becomes "logs/a.txt".
               var name = (info.RelativeFilePath ?? Path.GetFileName(info.FilePath)).Replace('\\', '/');
               var entry = zip.CreateEntry(name, CompressionLevel.Optimal);

               using (var entryStream = entry.Open())
               {
                  if (info.FilePath != null)
                  {
                     // Share the file: log files are still open for writing.
                     using (var source = new FileStream(info.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                     {
                        source.CopyTo(entryStream);
                     }
                  }
                  else
                  {
                     var bytes = Encoding.UTF8.GetBytes(info.Content ?? string.Empty);
                     entryStream.Write(bytes, 0, bytes.Length);
                  }
               }
            }
         }
      }
   }
}
