using System.IO;

namespace EltaTor.Common.IO
{
   using ZetaLongPaths;

   public sealed class DirectoryHelper
   {
      public static bool IsEmpty(DirectoryInfo folder)
      {
         return IsEmpty(folder.FullName);
      }

      public static bool IsEmpty(ZlpFileOrDirectoryInfo folder)
      {
         return IsEmpty(folder.FullName);
      }

      public static bool IsEmpty(string folderPath)
      {
         return (Directory.GetFiles(folderPath).Length <= 0) && !(Directory.GetDirectories(folderPath).Length > 0);
      }

      public static void DeleteDirectoryContents(string folderPath)
      {
         DirectoryInfo folder = new DirectoryInfo(folderPath);

         // 1st delete all files within folder
         FileInfo[] files = folder.GetFiles();
         foreach (FileInfo file in files)
         {
            // let exception handling on caller side
            file.Delete();
         }

         // 2nd remove all folders within folder
         DirectoryInfo[] directories = folder.GetDirectories();
         foreach (DirectoryInfo dir in directories)
         {
            // let exception handling on caller side
            dir.Delete(true);
         }
      }
   }
}
