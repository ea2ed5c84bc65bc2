/*
 * Supplies the dynamic dialog's values for the integrations page. The constructor reads every
 * ShopOptionValues row whose key starts with "integration.", strips that prefix into Values and
 * keeps a clone as the stored state. StoreModifiedOnes writes back only the entries that differ
 * from that state, with the prefix put back. The style it reports defines no fields and no dialog
 * size.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure
{
	using System.Linq;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>
	/// The values of the shop settings' integrations page (connections of the online shop to other
	/// services), kept in the shop database under "integration." keys. The page's fields come from the
	/// project's layout; a layout without such fields shows none.
	/// </summary>
	public class ShopSettingsDynamicDialogPartProvider : IDynamicDialogPartProvider
	{
		/// <summary>
		/// Keeps these entries apart from other rows of the shared ShopOptionValues table; keys in
		/// Values never carry the prefix.
		/// </summary>
		private const string KeyPrefix = @"integration.";

		/// <summary>
		/// A style with no field definitions, no fixed dialog size and no resizing; every member
		/// returns an empty or default value.
		/// </summary>
		private sealed class IntegrationsStyle : IArticleStyleLike
		{
			public WebStyleFieldDefinitionBase[] FieldDefinitions { get; } = new WebStyleFieldDefinitionBase[0];
			public bool UseDialogWidth => false;
			public bool UseDialogHeight => false;
			public int DialogWidthValue => 0;
			public int DialogHeightValue => 0;
			public DialogSizeType DialogWidthType => default(DialogSizeType);
			public DialogSizeType DialogHeightType => default(DialogSizeType);
			public bool UserCanResizeDialog => false;
			public string LoadedFromJsonFolderPath => null;
			public string WidgetName => null;
		}

		private readonly ShopContext _context;
		private readonly StringObjectDictionary _storedValues;

		public ShopSettingsDynamicDialogPartProvider(ShopContext context, ShopEnrichedSettingsModel settings)
		{
			_context = context;
			Values = new StringObjectDictionary();
			using (var db = ShopDatabase.Open(context))
			{
				foreach (var row in db.Query(@"SELECT [Key], [Value] FROM [ShopOptionValues] WHERE [Key] LIKE @p0", KeyPrefix + @"%"))
				{
					// E.g. a stored key "integration.x" becomes "x" in Values; a null value stays
					// null.
					Values[((string)row[0]).Substring(KeyPrefix.Length)] = row[1] as string;
				}
			}
			// The clone is the baseline that StoreModifiedOnes compares with.
			_storedValues = (StringObjectDictionary)Values.Clone();
		}

		public IArticleStyleLike ArticleStyle { get; } = new IntegrationsStyle();

		public WebArticle Article => null;

		public bool IsNew => false;

		public StringObjectDictionary Values { get; }

		/// <summary>Stores the values that changed since they were read.</summary>
		public void StoreModifiedOnes()
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// A key counts as changed when it is new or its value's string form differs, so 5
				// and "5" are equal. ToList fixes the set before the loop updates _storedValues.
				foreach (var pair in Values.Where(p => !_storedValues.TryGetValue(p.Key, out var old) || !Equals(old?.ToString(), p.Value?.ToString())).ToList())
				{
					// INSERT OR REPLACE works because Key is the primary key: a new key is added,
					// an existing one overwritten, and the value is kept as text.
					db.Execute(@"INSERT OR REPLACE INTO [ShopOptionValues] ([Key], [Value]) VALUES (@p0, @p1)", KeyPrefix + pair.Key, pair.Value?.ToString());
					// Updating the baseline means a second call without further edits writes
					// nothing.
					_storedValues[pair.Key] = pair.Value;
					// The table is marked dirty per written row, and not at all when nothing
					// changed.
					db.SetDirty(@"ShopOptionValues");
				}
			}
		}
	}
}
