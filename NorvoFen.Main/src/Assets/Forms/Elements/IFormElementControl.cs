/*
 * Contract for a form control that edits one WebFormAssetElement, writes its inputs back to it,
 * reports whether it can be stored, and signals when its UI needs updating.
 */
#region Using

using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Forms;

#endregion

namespace NorvoFen.Main.Assets.Forms.Elements
{
  public interface IFormElementControl
  {
    WebFormAssetElement Element { get; }
    void Initialize(WebFormAssetElement element);
    void FillControlsToItem();

    bool IsValidToStore();
    event EventHandler NeedUpdatUI;
  }
}
