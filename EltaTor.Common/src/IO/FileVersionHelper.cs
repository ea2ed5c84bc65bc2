namespace EltaTor.Common.IO
{
   using System;
   using System.Reflection;

   public static class FileVersionHelper
   {
      /// <summary>
      /// The assembly version of a .NET assembly file, without loading it.
      /// </summary>
      public static Version GetAssemblyVersion(string filePath)
      {
         return AssemblyName.GetAssemblyName(filePath).Version;
      }
   }
}
