namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	/// <summary>Which part of a website an article style serves (its widget.json's "Zone").</summary>
	public enum StyleZone
	{
		/// <summary>An ordinary content style.</summary>
		Content,

		/// <summary>A style of the online shop (e.g. its cart or checkout).</summary>
		Shop,

		/// <summary>A style that shows shop products.</summary>
		ShopStyle,

		/// <summary>A style of the shop's messages (e.g. its mails).</summary>
		ShopMessaging,

		/// <summary>A style whose articles stay inactive while there is no online shop.</summary>
		InactiveHandling
	}
}
