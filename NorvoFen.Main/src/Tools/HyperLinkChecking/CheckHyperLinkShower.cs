/*
 * Shows the hyperlink-checking wizard as a modal dialog over the given owner and disposes it
 * afterwards. When the dialog closes with Abort, the page and article IDs read from the form drive
 * navigation to that article.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main;
using DevExpress.XtraBars;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Shop;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.LeftPageSection;

namespace NorvoFen.Main.Tools.HyperLinkChecking {
#region class CheckHyperLinkShower

  internal static class CheckHyperLinkShower {
    public static void Show( IWin32Window owner ) {
using ( var f = new CheckHyperlinksSkinnedWizardForm() ) {
        // Abort is the one result that triggers navigation; any other result just closes the
        // dialog. The IDs are read before the using block disposes the form.
        if ( f.ShowDialog( owner ) == DialogResult.Abort ) {
          TreeGotoController.Goto( new SelectInfo() {
            PageID = f.PageID,
            ID = f.ArticleID,
            Type = AreaNodeType.Article
          } );
        }
      }
    }
  }

#endregion

}
