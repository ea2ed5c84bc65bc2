namespace EltaTor.Common.IO.Compression
{
   using System.Collections.Generic;
   using System.IO;
   using System.Linq;
   using ZetaLongPaths;

   public enum DeepMode
   {
      /// <summary>Only the files directly in the folder.</summary>
      Shallow,

      /// <summary>The files of the folder and all its sub folders.</summary>
      Deep
   }

   public enum PathSaveMode
   {
      /// <summary>A file is stored by its path relative to the folder that was added.</summary>
      MostRelative,

      /// <summary>A file is stored by its name only.</summary>
      FileNameOnly
   }

   /// <summary>
   /// One entry of a zip that <see cref="CompressionHelper"/> writes: a file from disk or a text.
   /// </summary>
   public class CompressHeterogeneousInfo
   {
      /// <summary>The file on disk to store; null for a text entry.</summary>
      public string FilePath { get; set; }

      /// <summary>The text to store when there is no <see cref="FilePath"/>.</summary>
      public string Content { get; set; }

      /// <summary>The path of the entry inside the zip.</summary>
      public string RelativeFilePath { get; set; }
   }

   /// <summary>
   /// The files, folders and texts to put into one zip.
   /// </summary>
   public class CompressHeterogeneousInfos : List<CompressHeterogeneousInfo>
   {
      public void AddFile(string filePath, string remoteBasePath = null)
      {
         if (string.IsNullOrEmpty(filePath))
         {
            return;
         }

         Add(new CompressHeterogeneousInfo
         {
            FilePath = filePath,
            RelativeFilePath = combine(remoteBasePath, ZlpPathHelper.GetFileNameFromFilePath(filePath))
         });
      }

      public void AddFiles(IEnumerable<string> filePaths, string remoteBasePath = null)
      {
         foreach (var filePath in filePaths ?? Enumerable.Empty<string>())
         {
            AddFile(filePath, remoteBasePath);
         }
      }

      public void AddFiles(IEnumerable<ZlpFileInfo> files, string remoteBasePath = null)
      {
         AddFiles(files?.Select(f => f.FullName), remoteBasePath);
      }

      public void AddFolder(
         string folderPath,
         string searchPattern = null,
         DeepMode deepMode = DeepMode.Deep,
         PathSaveMode pathSaveMode = PathSaveMode.MostRelative,
         string remoteBasePath = null)
      {
         if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
         {
            return;
         }

         var baseFolder = Path.GetFullPath(folderPath).TrimEnd('\\', '/');
         var files = Directory.GetFiles(
            baseFolder,
            string.IsNullOrEmpty(searchPattern) ? "*" : searchPattern,
            deepMode == DeepMode.Deep ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

         foreach (var file in files)
         {
            var relative = pathSaveMode == PathSaveMode.MostRelative
               ? file.Substring(baseFolder.Length).TrimStart('\\', '/')
               : Path.GetFileName(file);

            Add(new CompressHeterogeneousInfo { FilePath = file, RelativeFilePath = combine(remoteBasePath, relative) });
         }
      }

      public void AddString(string content, string relativeFilePath)
      {
         Add(new CompressHeterogeneousInfo { Content = content ?? string.Empty, RelativeFilePath = relativeFilePath });
      }

      private static string combine(string remoteBasePath, string relative)
      {
         return string.IsNullOrEmpty(remoteBasePath)
            ? relative
            : remoteBasePath.TrimEnd('\\', '/') + "/" + relative;
      }
   }
}
