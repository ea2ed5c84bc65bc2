using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using EltaTor.BusinessLogic.ExceptionTools;
using EltaTor.CommonData.Logging.Common;
using EltaTor.Logging.Factory;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.MessageBox;
using NorvoFen.LicensingV16;
using NorvoFen.Main;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.Controls.eWriter;
using NorvoFen.Main.Main.Common.Other;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightPreviewing;
using NorvoFen.Main.Main.RightPreviewing.Core;
using NorvoFen.Main.Main.RightPreviewing.PageCode;
using NorvoFen.Main.OldStatus;
using NorvoFen.Main.Profiling;
using NorvoFen.Main.RecordViewing;
using NorvoFen.Main.ResourceUsing;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.CacheRefreshing.StatusWindow.TextFiles;
using NorvoFen.Main.Tools.Licensing;
using NorvoFen.Main.Tools.Resources.Import;
using NorvoFen.Main.Tools.ZpckExport;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Logging;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Pages.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageCode.Cache.Events;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageCode.Site;
using NorvoFen.RuntimeGui.Custom.Buttons.ToolBar;
using NorvoFen.RuntimeGui.Custom.StatusBar;
using NorvoFen.RuntimeGui.Framework;
using NorvoFen.Main.Main.MainWindow.Operations.Maintenance;
using NorvoFen.Main.Main.RightPreviewing.Operations.Symlink;
using NorvoFen.Main.Main.RightPreviewing.Operations.Container;
using NorvoFen.Main.RecordViewing.Operations.Tags;
using NorvoFen.Main.RecordViewing.Operations.Marking;
using NorvoFen.Main.Main.MainWindow.Operations.Findings;
using NorvoFen.Main.RecordViewing.Operations.QuickFilter;
using NorvoFen.Main.OldStatus.Common.Mode;
using NorvoFen.Main.OldStatus.Common.Special;
using NorvoFen.Main.Main.LeftPageSection.Operations.Recycling;
using NorvoFen.Main.AppHost.Common.Dialogs;
using NorvoFen.Main.Tools.Export;
using NorvoFen.Main.Tools.BatchOperations;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightAreaSection.Operations.Symlink;
using NorvoFen.Main.Main.MainWindow.Operations.EditProject;
using NorvoFen.Main.PageContent.Resources.ClientTrashCan;
using NorvoFen.Main.Main.LeftPageSection.Operations.Page;
using NorvoFen.Main.Main.RightAreaSection.Operations.Container;
using NorvoFen.Main.Main.MainWindow.Operations.ResourceMaintenance;
using NorvoFen.Main.Main.MainWindow.Operations.ImportSourceFiles;
using NorvoFen.Main.PageContent.ZpaExport;
using NorvoFen.Main.AppHost.Resources;
using NorvoFen.Main.Tools.Locking;
using NorvoFen.Main.Tools.Clients;
using NorvoFen.Main.PageContent.ZpckExport;
using NorvoFen.Main.Tools.FileTypeConvert;
using NorvoFen.Main.Tools.PageCoding;
using NorvoFen.Main.PageContent.Preview;
using NorvoFen.Main.PageContent;

namespace NorvoFen.Main.Main.MainWindow
{
   /// <include file="Docs.xml" path="Comp[@name='MainWindow']/Class[@name='SimpleGuiEnvironment']/*" />
   internal sealed class SimpleGuiEnvironment : IGuiEnvironment
   {
      /// <include file="Docs.xml" path="Comp[@name='MainWindow']/Class[@name='SimpleGuiEnvironment']/Method[@name='GetIconForDialogs_2']/*" />
      Icon IGuiEnvironment.GetIconForDialogs()
      {
         var mainForm = MainHost.Instance.ApplicationContext.MainForm;
         return mainForm?.Icon;
      }

      /// <include file="Docs.xml" path="Comp[@name='MainWindow']/Class[@name='SimpleGuiEnvironment']/Method[@name='HideSplash_2']/*" />
      void IGuiEnvironment.HideSplash()
      {
         SplashScreenHider.HideSplashScreen();
      }
   }
}
