namespace EltaTor.Common
{
   using System;
   using System.Globalization;
   using System.Text;

   /// <summary>
   /// Collects "name: value" lines into a readable text block, e.g. for log files and error reports.
   /// </summary>
   public class DumpBuilder
   {
      private readonly StringBuilder _sb = new StringBuilder();

      public void AddLine(string text)
      {
         _sb.AppendLine(text);
      }

      public void AddLine(string name, object value)
      {
         _sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1}", name, value == null ? "(null)" : Convert.ToString(value, CultureInfo.InvariantCulture)));
      }

      public override string ToString()
      {
         return _sb.ToString();
      }
   }
}
