using System.Data.Common;
using System.IO.Compression;
using MessageBoxExLib;
using Microsoft.Win32;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Main.Forms;
using NorvoFen.RuntimeBusinessLogic.Code.Terms;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Data;

using NorvoFen.Main.UI.Helper;

namespace NorvoFen.Main.Code.App
{
  /// <summary>
  /// Abstract base with only a protected constructor, so it can be created only through a derived
  /// class.
  /// </summary>
  public abstract class BaseUpgradeConverter
  {
    protected BaseUpgradeConverter()
    {
    }
  }
}
