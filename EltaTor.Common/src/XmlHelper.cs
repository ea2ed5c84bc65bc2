namespace EltaTor.Common
{
   using System.IO;
   using System.Text;
   using System.Xml;

   /// <summary>
   /// Creates and reads XML documents.
   /// </summary>
   public static class XmlHelper
   {
      /// <summary>Reads the file (shared, so that a file another program writes can be read).</summary>
      public static XmlDocument LoadXmlDocumentFromFile(string filePath)
      {
         var document = new XmlDocument();
         using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
         {
            document.Load(stream);
         }

         return document;
      }

      /// <summary>An empty document with an XML declaration naming the encoding.</summary>
      public static XmlDocument CreateDocument(Encoding encoding)
      {
         var document = new XmlDocument();
         document.AppendChild(document.CreateXmlDeclaration(@"1.0", encoding.WebName, null));
         return document;
      }
   }
}
