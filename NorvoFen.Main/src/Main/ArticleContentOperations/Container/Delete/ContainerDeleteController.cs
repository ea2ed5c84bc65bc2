/*
 * Deletes a batch of web containers, optionally after a yes/no question, and notifies the recycler
 * about each container before deleting it when asked to. Options come from
 * ContainerDeleteInformation, whose flags both default to true. Every call returns an empty result
 * object, whether containers were deleted, the user declined, or the array was empty.
 */
using MoreLinq;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.XpOverride;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
using SolsaRel.General.UIUpdating;
using SolsaRel.Specialized.MessageBox;

namespace NorvoFen.Main.Main.ArticleContentOperations.Container.Delete
{
  internal sealed class ContainerDeleteController
  {
    #region fields
    private readonly IUpdateUI _owner;
    #endregion

    #region Constructor
    public ContainerDeleteController([NotNull] IUpdateUI owner)
    {
      _owner = owner;
    }
    #endregion

    #region DeleteContainer
    public ContainerDeleteResultInformation DeleteContainers([NotNull]WebContainer[] containers, [CanBeNull] ContainerDeleteInformation info = null)
    {
      // A null info means confirmation and recycler notification are both on.
      info = info ?? new ContainerDeleteInformation();
      if (containers.Any())
      {
        // When WantConfirm is false the dialog is skipped by short-circuit. Otherwise the text is
        // singular for exactly one container and plural for more, "No" is the default button, and
        // only "Yes" leads to deletion.
        if (!info.WantConfirm || MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
        {
          Owner = (IWin32Window)_owner,
          Text = containers.Length == 1 ? "Möchten Sie den Container wirklich löschen?" : "Möchten Sie die Container wirklich löschen?",
          Caption = RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
          Buttons = MessageBoxButtons.YesNo,
          Icon = MessageBoxIcon.Question,
          DefaultButton = MessageBoxDefaultButton.Button2
        }.SetButtonText(DialogResult.Yes, "Container löschen").SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel)) == DialogResult.Yes)
        {
          containers.ForEach(container =>
          {
            if (info.WantRecycler)
            {
              // For each container the recycler notification runs before its Delete, while the
              // container still exists.
              new RecyclerItemDeletionNotifier(container.WebProject).NotifyAboutToDelete(container, true);
            }
            container.Delete();
          });
        }
      }

      // The result is the same empty object in every case, so callers cannot tell a cancelled
      // dialog from a completed deletion.
      return new ContainerDeleteResultInformation();
    }
    #endregion
  }

  internal sealed class ContainerDeleteInformation
  {
    public bool WantConfirm { get; set; } = true;
    public bool WantRecycler { get; set; } = true;
  }

  internal sealed class ContainerDeleteResultInformation
  {
  }
}
