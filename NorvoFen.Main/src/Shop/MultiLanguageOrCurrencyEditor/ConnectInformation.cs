/*
 * Carries one switch control's bindings and display kind, a flag that forces write-back, and the
 * callbacks it runs on entity switch and on edits.
 */
using System;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor
{
	public sealed class ConnectInformation
	{
		public ConnectBindingInformation[] BindingInformation { get; set; }
		public DisplayKind DisplayKind { get; set; }
		public bool IgnoreModifyCheck { get; set; }
		public Action OnSelectedLegalEntityChanged { get; set; }
		public Action OnEditValueChanged { get; set; }
	}
}
