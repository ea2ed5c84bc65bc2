/*
 * Hooks a form's dialog-key processing so that one exact key combination runs a callback and marks
 * the key as handled.
 */
using System;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomForm;

namespace NorvoFen.Main.Articles.Core
{
	internal static class FormKeyHandler
	{
		public static void AttachKeyHandler(DevExpressXtraFormBase form, Keys keys, Action action)
		{
			form.WantProcessDialogKey +=
				(sender, e) =>
				{
					if (e.KeyData == keys)
					{
						action();
						e.Result = true;
					}
				};
		}
	}
}
