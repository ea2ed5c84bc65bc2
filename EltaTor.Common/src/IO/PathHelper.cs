namespace EltaTor.Common.IO
{
   using System;
   using System.Globalization;
   using System.IO;
   using System.Text;
   using ZetaLongPaths;

   /// <summary>
   /// Path and URL helpers.
   /// </summary>
   public static class PathHelper
   {
      [Flags]
      public enum UrlEncoding
      {
         /// <summary>
         /// Every character but the unreserved ones of RFC 3986 (A-Z a-z 0-9 - _ . ~) becomes %XX.
         /// </summary>
         RFC = 0x01,

         /// <summary>
         /// The hex digits of %XX are written in upper case.
         /// </summary>
         EncodeHexSequenceToUpperCase = 0x02,

         /// <summary>
         /// The path separators ('/' and '\') stay as they are; only the parts between them are encoded.
         /// </summary>
         PathPartsCharacterCoded = 0x04
      }

      public static string UrlEncode(string text)
      {
         return UrlEncode(text, UrlEncoding.RFC, Encoding.UTF8);
      }

      public static string UrlEncode(string text, UrlEncoding encoding, Encoding textEncoding)
      {
         if (string.IsNullOrEmpty(text))
         {
            return text;
         }

         var upper = (encoding & UrlEncoding.EncodeHexSequenceToUpperCase) != 0;
         var keepSeparators = (encoding & UrlEncoding.PathPartsCharacterCoded) != 0;
         var sb = new StringBuilder();

         foreach (var c in text)
         {
            if (isUnreserved(c) || (keepSeparators && (c == '/' || c == '\\')))
            {
               sb.Append(c);
            }
            else
            {
               foreach (var b in textEncoding.GetBytes(c.ToString()))
               {
                  sb.Append('%').Append(b.ToString(upper ? "X2" : "x2", CultureInfo.InvariantCulture));
               }
            }
         }

         return sb.ToString();
      }

      /// <summary>
      /// Decodes %XX sequences (UTF-8) and '+' as a blank.
      /// </summary>
      public static string UrlDecode(string text)
      {
         return string.IsNullOrEmpty(text) ? text : Uri.UnescapeDataString(text.Replace('+', ' '));
      }

      /// <summary>
      /// "file:///C:/a%20b/c.txt" gives "C:\a b\c.txt"; a text without the file scheme is only URL-decoded.
      /// </summary>
      public static string ConvertFileUrlToFilePath(string url)
      {
         if (string.IsNullOrEmpty(url))
         {
            return url;
         }

         var path = url;
         if (path.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
         {
            path = path.Substring("file:".Length);

            // file:///C:/x => C:/x, file:////server/share => //server/share, file:///home/x => /home/x.
            if (path.StartsWith("///") && path.Length > 4 && path[4] == ':')
            {
               path = path.Substring(3);
            }
            else if (path.StartsWith("//") && !path.StartsWith("///"))
            {
               // file://server/share
            }
            else
            {
               path = "/" + path.TrimStart('/');
            }
         }

         path = Uri.UnescapeDataString(path);
         return path.Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar);
      }

      /// <summary>
      /// A new, not yet existing file in the temp folder with the given extension (".png" or "png").
      /// </summary>
      public static ZlpFileInfo GetTempFileName(string extension)
      {
         extension = string.IsNullOrEmpty(extension) ? ".tmp" : (extension.StartsWith(".") ? extension : "." + extension);
         return new ZlpFileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension));
      }

      private static bool isUnreserved(char c)
      {
         return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~';
      }
   }
}
