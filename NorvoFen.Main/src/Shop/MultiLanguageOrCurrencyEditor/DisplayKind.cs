namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor
{
	/// <summary>How the legal entity switch shows each entity (see EntityWrapper).</summary>
	public enum DisplayKind
	{
		/// <summary>The entity's full text.</summary>
		All,

		/// <summary>Only the upper-cased language code.</summary>
		Language
	}
}
