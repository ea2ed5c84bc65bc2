/*
 * Opens the paragraph edit dialog for a container when its article style or the project layout
 * allows it, and refills the owning article list once the dialog is confirmed. EditContainer calls
 * doEditContainer, which first asks CanEditContainer. It then either shows the dialog under an
 * edit access check on the container's page, or shows an information message and returns Cancel.
 */
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.Main.Articles.ParagraphAndColumns;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.Container.Edit
{
    internal sealed class ContainerEditController
    {
        private readonly IUpdateUI _owner;

        public ContainerEditController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public bool EditContainer(WebContainer container, WebParagraph paragraph)
        {
            var r = doEditContainer(container, paragraph);
            // Only OK counts as a change; Cancel, whether from the dialog or from the refused
            // case, returns false without a refill.
            var doRefill = r == DialogResult.OK;
            if (doRefill)
            {
                (_owner as AreaArticleListUserControl)?.Refill();
            }
            return doRefill;
        }

        public static bool CanEditContainer(WebContainer container)
        {
            if (container == null)
            {
                return false;
            }
            // An article style on the container is enough on its own; the layout flags are read
            // only when the style is null, and a null layout leaves the answer false.
            var canDialog = ((IDynamicDialogPartProvider)container).ArticleStyle != null;
            if (!canDialog)
            {
                var d = container.WebProject.GetLayout();
                if (d != null)
                {
                    canDialog = d.Configuration.CanParagraphCss || d.Configuration.CanContainerCss || d.Configuration.CanContainer;
                }
            }
            return canDialog;
        }

        private static DialogResult doEditContainer(WebContainer container, WebParagraph paragraph)
        {
            if (CanEditContainer(container))
            {
                // The access scope stays open while the dialog is shown, unlike the empty scopes
                // in the cut controllers; the check uses the main host's project rather than
                // container.WebProject.
                using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, container.Page))
                {
                    var currentActiveForm =
                        MainHost.GetIntelligentActiveForm();
                    using (var dlg = new ParagraphEditForm())
                    {
                        dlg.Initialize(container, paragraph, 0);
                        dlg.CheckApplyBorder();
                        return
                            dlg.DoShowDialog(currentActiveForm);
                    }
                }
            }
            else
            {
                MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(),
                    "Diese Reihe kann nicht bearbeitet werden.",
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return DialogResult.Cancel;
            }
        }
    }
}
