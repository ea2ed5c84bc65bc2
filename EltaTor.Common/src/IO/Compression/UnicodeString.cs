/*
 * Writes a text file in a chosen encoding, optionally with its byte order mark and with HTML meta
 * charsets rewritten to match. The containing folder is created first, and an existing file is
 * overwritten.
 */
namespace EltaTor.Common.IO.Compression
{
   using System.IO;
   using System.Text;
   using System.Text.RegularExpressions;
   using ZetaLongPaths;

   public static class UnicodeString
   {
      public enum HtmlCharSetChange
      {
         /// <summary>The text is written as it is.</summary>
         DontChange,

         /// <summary>A charset named in the text's HTML meta tag is set to the encoding that is written.</summary>
         Change
      }

      public static void WriteTextFile(ZlpFileInfo file, string text, Encoding encoding, bool writeByteOrderMark)
      {
         WriteTextFile(file, text, encoding, writeByteOrderMark, HtmlCharSetChange.DontChange);
      }

      public static void WriteTextFile(ZlpFileInfo file, string text, Encoding encoding, bool writeByteOrderMark, HtmlCharSetChange change)
      {
         text = text ?? string.Empty;

         if (change == HtmlCharSetChange.Change)
         {
            // Every meta tag's charset value is replaced, e.g. <meta charset="iso-8859-1"> written
            // as UTF-8 becomes <meta charset="utf-8">; group 1 keeps the prefix and the opening
            // quote.
            text = Regex.Replace(
               text,
               @"(<meta[^>]*charset\s*=\s*[""']?)([\w-]+)",
               m => m.Groups[1].Value + encoding.WebName,
               RegexOptions.IgnoreCase);
         }

         var folder = Path.GetDirectoryName(file.FullName);
         if (!string.IsNullOrEmpty(folder))
         {
            Directory.CreateDirectory(folder);
         }

         using (var fs = new FileStream(file.FullName, FileMode.Create, FileAccess.Write))
         {
            if (writeByteOrderMark)
            {
               // GetBytes below emits no preamble, so the mark appears only through this step; an
               // encoding with an empty preamble writes none.
               var bom = encoding.GetPreamble();
               fs.Write(bom, 0, bom.Length);
            }

            var bytes = encoding.GetBytes(text);
            fs.Write(bytes, 0, bytes.Length);
         }
      }
   }
}
