/*
 * Edits a page's attributes: the owning form supplies the page through Initialize,
 * FillItemToControls loads its AlwaysBuild flag and attributes into the controls, and
 * FillControlsToItem writes the flag back. The always-build checkbox stays hidden unless Control
 * is held while the window is in the foreground.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.Attributes;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.Main.AppHost;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.Main.Pages.Edit
{
  /// <summary>
  /// Registerkarte mit Attributen
  /// </summary>
  public partial class PageEditAttributesContentControl : DevExpressXtraUserControlBase
  {
    
    /// <summary>
    /// Null until Initialize runs, so Initialize must come before FillItemToControls and
    /// FillControlsToItem.
    /// </summary>
    private PageEditForm _owner = null;

    public PageEditAttributesContentControl()
    {
      InitializeComponent();
      
      if (!DesignModeHelper.IsDesignMode)
      {
        // The attributes control fills the whole area, so the checkbox is raised above it to stay
        // clickable when shown.
        alwaysBuildCheckBox.BringToFront();
      }

    }

    /// <summary>
    /// Initialisierung
    /// </summary>
    public void Initialize(PageEditForm owner)
    {
      _owner = owner;
    }



    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (DesignModeHelper.IsDesignMode)
      {
        return;
      }
      if (MainHost.Instance.IsExiting)
      {
        return;
      }
      // The base update runs only outside design mode, while the host is not exiting, and when the
      // controller accepts this update.
      if (!UuiController.ShouldProcess(information))
      {
        return;
      }
      base.DoUpdateUI(information);
    }


    /// <summary>
    /// Daten laden
    /// </summary>
    public override void FillItemToControls()
    {
      base.FillItemToControls();

      // Puts the page ID into the caption's {ID} placeholder, formatted invariantly.
      this.alwaysBuildCheckBox.Text = this.alwaysBuildCheckBox.Text.Replace("{ID}", _owner.PageToEdit.ID.ToString(CultureInfo.InvariantCulture));

      this.alwaysBuildCheckBox.Checked = _owner.PageToEdit.AlwaysBuild;

      this.attributesEditControl.Initialize(_owner.PageToEdit, false);
    }

    /// <summary>
    /// Daten übernehmen
    /// </summary>
    public override void FillControlsToItem()
    {
      base.FillControlsToItem();

      _owner.PageToEdit.AlwaysBuild = this.alwaysBuildCheckBox.Checked;
    }

    /// <summary>
    /// Hinweis vom Besitzer, dass er neu geladen wurde (Rebuild, seite neu erstellen)
    /// </summary>
    public void NotifyLoad()
    {
    }


    private void keyTimer_Tick(object sender, EventArgs e)
    {
      if (DesignModeHelper.IsDesignMode)
      {
        return;
      }
      // Checked on every timer tick; Control must be the only modifier held, so Ctrl+Shift keeps
      // it hidden.
      this.alwaysBuildCheckBox.Visible = (ModifierKeys == Keys.Control) && (this.IsForegroundWindow);
    }
  }
}
