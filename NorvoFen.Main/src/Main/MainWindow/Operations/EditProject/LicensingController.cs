using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using NorvoFen.LicensingV16;
using NorvoFen.Main;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightPreviewing.Operations.Symlink;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.Licensing;
using NorvoFen.RuntimeBase.Configuration;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;

namespace NorvoFen.Main.Main.MainWindow.Operations.EditProject
{
   /// <include file="Docs.xml" path="Comp[@name='MainWindow.Operations.EditProject']/Class[@name='LicensingController']/*" />
   internal sealed class LicensingController
   {
      /// <include file="Docs.xml" path="Comp[@name='MainWindow.Operations.EditProject']/Class[@name='LicensingController']/Method[@name='ShowLicenseInformation']/*" />
      public bool ShowLicenseInformation()
      {
         // do we have a license open and must the user enter a valid license key?
         while (!LicenseManager.Instance.IsLicenseKeyValid)
         {
            MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), Properties.Resources.MainForm_showLicenseInformation_EnterValidKey,
                                             RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // enter the license information, if the user does not do this, stop program execution
            if (ShowLicenseDialog(true))
            {
               setNeedInvalidateAllPageCodes();
               return true; // actually break from while
            }

            MainHost.Instance.ForcedApplicationExit = true;
            Application.Exit();
            return false;
         }

         // do we have a license open and must the user enter a valid license key?
         while (!LicenseManager.Instance.IsFreeware && !LicenseManager.Instance.IsLicenseKeyActivated)
         {
            // enter the license information, if the user does not do this, stop program execution
            if (!ShowLicenseDialog(true))
            {
               MainHost.Instance.ForcedApplicationExit = true;
               Application.Exit();
               return false;
            }
         }

         return true;
      }

      /// <include file="Docs.xml" path="Comp[@name='MainWindow.Operations.EditProject']/Class[@name='LicensingController']/Method[@name='ShowLicenseDialog']/*" />
      public static bool ShowLicenseDialog(bool exitControlAtParent = false, string? useLicenseKey = null, bool automatic = false)
      {
         using (var dlg = new LicensingSkinnedWizardForm())
         {
            // initialize the dialog
            dlg.Initialize(exitControlAtParent, useLicenseKey, automatic);

            // show the modal dialog
            var owner = MainHost.GetIntelligentActiveForm();
            var res = dlg.ShowDialog(owner);

            // did the user confirm the operation or pressed some cancel button?
            switch (res)
            {
               case DialogResult.OK:
                  if (LicenseManager.Instance.IsLicenseKeyValid)
                  {
                     LicensingSkinnedWizardForm.NotifyOnOK(res);

                     enableDisableOneTimeElements();

                     // maybe something changed on the macros...
                     UICommandRoutingEngine.Current.NotifyStateDirty();

                     // return to caller with state true
                     return true;
                  }

                  break;

               case DialogResult.Cancel:
                  if (LicenseManager.Instance.IsActivationRequired && LicenseManager.Instance.IsLicenseKeyActivated)
                  {
                     LicensingSkinnedWizardForm.NotifyOnOK(res);

                     enableDisableOneTimeElements();

                     // maybe something changed on the macros...
                     UICommandRoutingEngine.Current.NotifyStateDirty();

                     // return to caller with state true
                     return true;
                  }

                  break;
            }

            // return to caller with state false
            return false;
         }
      }

      private static void setNeedInvalidateAllPageCodes()
      {
         UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Generic,
                 new UICommandArgs().SetValue("what", "MainWindow.setNeedInvalidateAllPageCodes"));
      }

      private static void enableDisableOneTimeElements()
      {
         UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Generic,
                 new UICommandArgs().SetValue("what", "MainWindow.enableDisableOneTimeElements"));
      }
   }
}
