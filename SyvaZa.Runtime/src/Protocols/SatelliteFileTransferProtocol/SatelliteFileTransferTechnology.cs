using System.ComponentModel;

namespace SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol
{
   /// <summary>
   /// Zulässige Technologien für SatelliteFileTransfer
   /// </summary>
   public enum SatelliteFileTransferTechnology
   {
      /// <summary>
      /// PHP. Hierbei muss auf dem Server PHP installiert sein.
      /// </summary>
      [Description("PHP")]
      Php,
      /// <summary>
      /// ASP.NET / IIS
      /// </summary>
      [Description("ASP.NET / IIS")]
      AspNet
   }
}
