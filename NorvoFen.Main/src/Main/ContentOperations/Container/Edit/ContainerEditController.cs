using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.PageContent.Containers;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.ContentOperations.Container.Edit
  {
  /// <summary>
  /// Kümmert sich um einen Edit von Containern.
  /// </summary>
  internal sealed class ContainerEditController
    {
    private readonly NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI _owner;

    public ContainerEditController(
      NorvoFen.ExtendedControls.Core.General.UIUpdating.IUpdateUI owner)
      {
      _owner = owner;
      }

    public bool EditContainer(
      WebContainer container,
      WebParagraph paragraph)
      {
      // The edit always runs with the access check.
      var dr = doEditContainer(container, paragraph, true);

      var success = dr == DialogResult.OK;

      // Only an OK result reloads the owning article list; other owners are not refreshed.
      if (success)
        {
        (_owner as AreaArticleListUserControl)?.Refill();
        }

      return success;
      }

    /// <summary>
    /// Prüft, ob der Container veränderbar ist.
    /// </summary>
    /// <param name="container">Zu prüfender Container. Wenn NULL, dann wird FALSE zurückgeliefert.</param>
    /// <param name="checkAcl">Prüft nur den einfachen Bearbeiten-Zugriff, nicht aber den pro Item gewährten</param>
    /// <returns>true wenn veränderbar, sonst false</returns>
    public static bool CanEditContainer(
      WebContainer container,
      bool checkAcl)
      {
      // Null gives false, so doEditContainer shows its "cannot edit" message instead of opening
      // the dialog.
      if (container == null)
        return false;

      // Ist kein Container vorhanden? Dann nur parag.CSS bzw. container.CSS müssen aktiv sein.
      var success
        = ((IDynamicDialogPartProvider)container).ArticleStyle != null;

      // Without an article style, the container is editable only if the layout allows paragraph
      // CSS, container CSS or containers; with no layout it stays not editable.
      if (!success)
        {
        var layout
          = container.WebProject.GetLayout();

        if (layout != null)
          {
          success
            = layout.Configuration.CanParagraphCss
              || layout.Configuration.CanContainerCss
              || layout.Configuration.CanContainer;
          }
        }

      // The access rule is asked only when the style or layout already allows editing.
      if (success && checkAcl)
        {
        success
          = MainHost.Instance.Project.AccessControlCentral.Can(
            AccessOperation.Edit,
            container);
        }

      return success;
      }

    // -----------------------------------------------------------------------
    /// <summary>
    /// Führt das eigentliche Editieren durch.
    /// </summary>
    /// <param name="container">Container der verändert werden soll.</param>
    /// <param name="paragraph">Abschnitt in dem der Container enthalten ist.</param>
    /// <param name="checkAcl">Wenn TRUE, dann wird geprüft, ob der Benutzer den Container ändern darf.</param>
    /// <returns>OK wenn Änderung vorgenommen, sonst Cancel.</returns>
    private static DialogResult doEditContainer(
      WebContainer container,
      WebParagraph paragraph,
      bool checkAcl)
      {
      if (CanEditContainer(container, checkAcl))
        {
        // Besides CanEditContainer, editing the page is also checked; a denial throws instead of
        // showing the message.
        using (MainHost.Instance.Project.AccessControlCentral.Check(
          AccessOperation.Edit, container?.Page))
          {
          var owner = MainHost.GetIntelligentActiveForm();

          using (var ef = new ContainerEditForm())
            {
            ef.Initialize(container);

            return ef.DoShowDialog(owner);
            }
          }
        }
      else
        {
        MainHost.Instance.MessageBoxShow(
          MainHost.GetIntelligentActiveForm(),
          "Diese Reihe kann nicht bearbeitet werden.",
          RuntimeBaseConfiguration.ApplicationTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Asterisk);

        // Cancel here means the caller skips the refresh.
        return DialogResult.Cancel;
        }
      }
    }
  }
