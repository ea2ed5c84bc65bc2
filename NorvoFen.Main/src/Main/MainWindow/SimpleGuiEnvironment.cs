/*
 * Supplies two IGuiEnvironment services by deferring to the application host: the icon that
 * dialogs should show, and hiding the splash screen. The class holds no state of its own. Each
 * call reads MainHost.Instance at the moment it runs, so the icon follows whatever main form the
 * application context holds then.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.LicensingV16;
using NorvoFen.Main;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightPreviewing;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.Licensing;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.Main.Main.RightPreviewing.Operations.Symlink;
using NorvoFen.Main.Main.RightPreviewing.Operations.Container;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightAreaSection.Operations.Symlink;
using NorvoFen.Main.Main.MainWindow.Operations.EditProject;
using NorvoFen.Main.Main.RightAreaSection.Operations.Container;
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
         // When the application context has no main form assigned, this returns null, so callers
         // must accept a missing icon.
         return mainForm?.Icon;
      }

      /// <include file="Docs.xml" path="Comp[@name='MainWindow']/Class[@name='SimpleGuiEnvironment']/Method[@name='HideSplash_2']/*" />
      void IGuiEnvironment.HideSplash()
      {
         // The hiding is left entirely to SplashScreenHider, and nothing in this method checks
         // first whether a splash screen is shown.
         SplashScreenHider.HideSplashScreen();
      }
   }
}
