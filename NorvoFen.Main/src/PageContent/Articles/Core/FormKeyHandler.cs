/*
 * Runs a given action when a form receives one exact key combination.
 */
using System;
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;

namespace NorvoFen.Main.PageContent.Articles.Core
{
  internal static class FormKeyHandler
  {
    public static void AttachKeyHandler(DevExpressXtraFormBase form, Keys keys, Action action)
    {
      form.WantProcessDialogKey += (_,e) =>
      {
        // The match is on the whole KeyData with modifiers included, so Ctrl+S does not fire a
        // handler bound to S.
        if (e.KeyData != keys)
          return;
        action.Invoke();
        e.Result = true;
      };
    }
  }
}
