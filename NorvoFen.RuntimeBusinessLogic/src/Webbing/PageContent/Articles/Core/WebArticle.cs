namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.Linq;
	using System.Xml.Linq;
	using EltaTor.Data.Caching;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.Html;
	using NorvoFen.RuntimeBase.Model;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// An article (a content element) on a page, a row of the [PageItem] table. Its field values
	/// (<see cref="Values"/>) are kept together in [FieldValues]. A new article (ID 0) gets its row
	/// on the first <see cref="Store()"/>.
	/// </summary>
	public partial class WebArticle : IEmpty
	{
		private WebPage _page;

		public WebArticle(WebProject webProject)
		{
			WebProject = webProject;
			IsActive = true;
		}

		/// <summary>A new article on a page.</summary>
		public WebArticle(WebPage page)
			: this(page.WebProject)
		{
			Page = page;
		}

		public WebProject WebProject { get; set; }

		public int ID { get; internal set; }

		/// <summary>The ID of the article that stays the same when it moves to another project.</summary>
		public string ObjectID { get; set; }

		public int PageID { get; set; }

		public WebPage Page
		{
			get
			{
				if (_page == null && PageID > 0)
				{
					_page = WebProject.PageManager.GetPageByID(PageID);
				}

				return _page;
			}
			set
			{
				_page = value;
				PageID = value?.ID ?? 0;
			}
		}

		public int ParagraphID { get; set; }

		public int ParagraphColumnID { get; set; }

		public int ContainerID { get; set; }

		public WebContainer Container
		{
			get => ContainerID > 0 ? WebProject.ContainerManager.GetContainerByID(ContainerID) : null;
			set => ContainerID = value?.ID ?? 0;
		}

		public WebParagraph Paragraph
		{
			get => ParagraphID > 0 ? WebProject.ParagraphManager.GetParagraphByID(ParagraphID) : null;
			set => ParagraphID = value?.ID ?? 0;
		}

		public WebParagraphColumn ParagraphColumn
		{
			get => ParagraphColumnID > 0 ? WebProject.ParagraphColumnManager.GetParagraphColumnByID(ParagraphColumnID) : null;
			set => ParagraphColumnID = value?.ID ?? 0;
		}

		/// <summary>The article's headline: its name, and the headline fields of its values.</summary>
		public HeadlineInformation HeadlineInformation
		{
			get => new HeadlineInformation { Text = Name, Align = NameAlign, Level = NameLevel, Color = NameColor };
			set
			{
				Name = value?.Text;
				NameAlign = value?.Align;
				NameLevel = value?.Level;
				NameColor = value?.Color;
			}
		}

		public string NameAlign
		{
			get => getValue(@"headline_align");
			set => Values[@"headline_align"] = value;
		}

		public string NameLevel
		{
			get => getValue(@"headline_level");
			set => Values[@"headline_level"] = value;
		}

		public string NameColor
		{
			get => getValue(@"headline_color");
			set => Values[@"headline_color"] = value;
		}

		/// <summary>The area of the page's layout the article stands in.</summary>
		public string AreaName { get; set; }

		public string Name { get; set; }

		public bool IsActive { get; set; }

		/// <summary>The text the search looks through ([PageItem].[Index]).</summary>
		public string Index { get; set; }

		/// <summary>The name of the article style that says which fields the article has.</summary>
		public string StyleName { get; set; }

		public string ItemTemplateName { get; set; }

		public int OrderPosition { get; set; }

		/// <summary>From when on the article is shown; null for always.</summary>
		public DateTime? ActiveBegin { get; set; }

		/// <summary>Until when the article is shown; null for always.</summary>
		public DateTime? ActiveEnd { get; set; }

		public string CssClass { get; set; }

		public string InlineCss { get; set; }

		/// <summary>Whether the article goes into the project's RSS feed.</summary>
		public bool RssFlag { get; set; }

		/// <summary>Whether the article's page is built on every build, also when nothing changed.</summary>
		public bool AlwaysBuild { get; set; }

		/// <summary>The article of a parent page this one was taken over from; 0 for none.</summary>
		public int InheritedFromArticleID { get; set; }

		public bool UseInheritanceFromParent { get; set; }

		public bool UseInheritanceToChildren { get; set; }

		/// <summary>A short text of the article's content, shown in lists where it has no name.</summary>
		public string Excerpt { get; set; }

		/// <summary>The article's fields by name.</summary>
		public StringObjectDictionary Values { get; private set; } = new StringObjectDictionary();

		public bool IsEmpty => ID <= 0 && Values.Count == 0 && string.IsNullOrEmpty(Name);

		public void Store()
		{
			Store(StoreInformation.All);
		}

		/// <summary>Writes the article to the database; a new article gets its ID.</summary>
		public void Store(StoreInformation storeInformation)
		{
			if (string.IsNullOrEmpty(ObjectID))
			{
				ObjectID = Guid.NewGuid().ToString(@"N");
			}

			// The search (and replace) looks through the text of the article's fields.
			Index = string.Join(@" ", Values.Values.OfType<string>());

			// The lists of the main window show the summary a dedicated editor writes into its field (every editor type's
			// FormatStringFieldName is the default, so no style is read for it), else its readable text without tags.
			Excerpt = getValue(ArticleEditorTypeDetailsAttribute.DefaultFormatStringFieldName) ??
			          ProducerStringHelper.MakeSingleLine(ProducerHtmlHelper.ConvertHtmlToPlainText(GetReadableText()));

			var parameters = new Dictionary<string, object>
			{
				{ @"@ObjectID", ObjectID },
				{ @"@PageID", PageID > 0 ? PageID : null },
				{ @"@ParagraphID", ParagraphID > 0 ? ParagraphID : null },
				{ @"@ParagraphColumnID", ParagraphColumnID > 0 ? ParagraphColumnID : null },
				{ @"@ContainerID", ContainerID > 0 ? ContainerID : null },
				{ @"@AreaName", AreaName },
				{ @"@Name", Name },
				{ @"@Active", IsActive ? 1 : 0 },
				{ @"@Index", Index },
				{ @"@StyleName", StyleName },
				{ @"@ItemTemplateName", ItemTemplateName },
				{ @"@OrderPosition", OrderPosition },
				{ @"@ActiveBegin", DateTimeHelper.IsDateValid(ActiveBegin) ? ActiveBegin?.ToString(@"o", CultureInfo.InvariantCulture) : null },
				{ @"@ActiveEnd", DateTimeHelper.IsDateValid(ActiveEnd) ? ActiveEnd?.ToString(@"o", CultureInfo.InvariantCulture) : null },
				{ @"@CssClass", CssClass },
				{ @"@InlineCss", InlineCss },
				{ @"@FieldValues", SerializeValues(Values) },
				{ @"@RssFlag", RssFlag ? 1 : 0 },
				{ @"@AlwaysBuild", AlwaysBuild ? 1 : 0 },
				{ @"@InheritedFromArticleID", InheritedFromArticleID },
				{ @"@UseInheritanceFromParent", UseInheritanceFromParent ? 1 : 0 },
				{ @"@UseInheritanceToChildren", UseInheritanceToChildren ? 1 : 0 },
				{ @"@Excerpt", Excerpt }
			};

			var querier = WebProject.Querier;
			var cacheInformation = new DataCacheInformation(@"PageItem");
			if (ID <= 0)
			{
				ID = (int) querier.ExecuteInsert(
					@"INSERT INTO [PageItem] ([ObjectID], [PageID], [ParagraphID], [ParagraphColumnID], [ContainerID],
						[AreaName], [Name], [Active], [Index], [StyleName], [ItemTemplateName], [OrderPosition],
						[ActiveBegin], [ActiveEnd], [CssClass], [InlineCss], [FieldValues],
						[RssFlag], [AlwaysBuild], [InheritedFromArticleID], [UseInheritanceFromParent], [UseInheritanceToChildren], [Excerpt])
					VALUES (@ObjectID, @PageID, @ParagraphID, @ParagraphColumnID, @ContainerID,
						@AreaName, @Name, @Active, @Index, @StyleName, @ItemTemplateName, @OrderPosition,
						@ActiveBegin, @ActiveEnd, @CssClass, @InlineCss, @FieldValues,
						@RssFlag, @AlwaysBuild, @InheritedFromArticleID, @UseInheritanceFromParent, @UseInheritanceToChildren, @Excerpt)",
					cacheInformation, parameters);
			}
			else
			{
				// An article moved from another page changes the page it was stored on, too.
				var storedPageID = WebProject.ArticleManager.GetArticleByID(ID)?.PageID ?? 0;
				if (storedPageID != PageID)
				{
					WebProject.DependencyManager.SetPageDirty(WebProject.PageManager.GetPageByID(storedPageID), storeInformation, @"An article of the page was moved to another page.", WebDependencyManager.MenuCacheRelevance.Independent);
				}

				parameters[@"@ID"] = ID;
				querier.ExecuteNonQuery(
					@"UPDATE [PageItem] SET [ObjectID]=@ObjectID, [PageID]=@PageID, [ParagraphID]=@ParagraphID,
						[ParagraphColumnID]=@ParagraphColumnID, [ContainerID]=@ContainerID, [AreaName]=@AreaName,
						[Name]=@Name, [Active]=@Active, [Index]=@Index, [StyleName]=@StyleName,
						[ItemTemplateName]=@ItemTemplateName, [OrderPosition]=@OrderPosition,
						[ActiveBegin]=@ActiveBegin, [ActiveEnd]=@ActiveEnd, [CssClass]=@CssClass,
						[InlineCss]=@InlineCss, [FieldValues]=@FieldValues,
						[RssFlag]=@RssFlag, [AlwaysBuild]=@AlwaysBuild, [InheritedFromArticleID]=@InheritedFromArticleID,
						[UseInheritanceFromParent]=@UseInheritanceFromParent, [UseInheritanceToChildren]=@UseInheritanceToChildren, [Excerpt]=@Excerpt
					WHERE [ID]=@ID",
					cacheInformation, parameters);
			}

			WebProject.DependencyManager.SetPageDirty(Page, storeInformation, @"An article of the page was stored.", WebDependencyManager.MenuCacheRelevance.Independent);
		}

		/// <summary>Writes only the position in the area.</summary>
		public void StoreOrderPosition()
		{
			WebProject.Querier.ExecuteNonQuery(
				@"UPDATE [PageItem] SET [OrderPosition]=@OrderPosition WHERE [ID]=@ID",
				new DataCacheInformation(@"PageItem"),
				new Dictionary<string, object> { { @"@OrderPosition", OrderPosition }, { @"@ID", ID } });
		}

		public void Delete()
		{
			if (ID <= 0)
			{
				return;
			}

			WebProject.DependencyManager.SetPageDirty(Page, StoreInformation.All, @"An article of the page was deleted.", WebDependencyManager.MenuCacheRelevance.Independent);
			deleteSymlinksOfDeleted();
			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [PageItem] WHERE [ID]=@ID",
				new DataCacheInformation(@"PageItem"),
				new Dictionary<string, object> { { @"@ID", ID } });
			ID = 0;
		}

		/// <summary>A copy that is not stored yet (ID 0, a new ObjectID on storing).</summary>
		public WebArticle Clone()
		{
			var clone = (WebArticle) MemberwiseClone();
			clone.ID = 0;
			clone.ObjectID = null;
			clone.Values = (StringObjectDictionary) Values.Clone();
			return clone;
		}

		internal void Read(DataRow row)
		{
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			ObjectID = DBHelper.ReadFieldString(row[@"ObjectID"]);
			PageID = DBHelper.ReadFieldInteger(row[@"PageID"]);
			_page = null;
			ParagraphID = DBHelper.ReadFieldInteger(row[@"ParagraphID"]);
			ParagraphColumnID = DBHelper.ReadFieldInteger(row[@"ParagraphColumnID"]);
			ContainerID = DBHelper.ReadFieldInteger(row[@"ContainerID"]);
			AreaName = DBHelper.ReadFieldString(row[@"AreaName"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			IsActive = DBHelper.ReadFieldBoolean(row[@"Active"]);
			Index = DBHelper.ReadFieldString(row[@"Index"]);
			StyleName = DBHelper.ReadFieldString(row[@"StyleName"]);
			ItemTemplateName = DBHelper.ReadFieldString(row[@"ItemTemplateName"]);
			OrderPosition = DBHelper.ReadFieldInteger(row[@"OrderPosition"]);
			ActiveBegin = readDate(row[@"ActiveBegin"]);
			ActiveEnd = readDate(row[@"ActiveEnd"]);
			CssClass = DBHelper.ReadFieldString(row[@"CssClass"]);
			InlineCss = DBHelper.ReadFieldString(row[@"InlineCss"]);
			Values = DeserializeValues(DBHelper.ReadFieldString(row[@"FieldValues"]));
			RssFlag = DBHelper.ReadFieldBoolean(row[@"RssFlag"]);
			AlwaysBuild = DBHelper.ReadFieldBoolean(row[@"AlwaysBuild"]);
			InheritedFromArticleID = DBHelper.ReadFieldInteger(row[@"InheritedFromArticleID"]);
			UseInheritanceFromParent = DBHelper.ReadFieldBoolean(row[@"UseInheritanceFromParent"]);
			UseInheritanceToChildren = DBHelper.ReadFieldBoolean(row[@"UseInheritanceToChildren"]);
			Excerpt = DBHelper.ReadFieldString(row[@"Excerpt"]);
		}

		/// <summary>
		/// The field values as kept in [FieldValues]: &lt;values&gt;&lt;value name="..."&gt;text&lt;/value&gt;...
		/// Each value is kept as its invariant text.
		/// </summary>
		public static string SerializeValues(StringObjectDictionary values)
		{
			return new XElement(@"values",
				values.Where(p => p.Value != null).Select(p => new XElement(@"value",
					new XAttribute(@"name", p.Key),
					p.Value is DateTime d
						? d.ToString(@"o", CultureInfo.InvariantCulture)
						: Convert.ToString(p.Value, CultureInfo.InvariantCulture)))).ToString(SaveOptions.DisableFormatting);
		}

		public static StringObjectDictionary DeserializeValues(string text)
		{
			var values = new StringObjectDictionary();
			if (string.IsNullOrEmpty(text))
			{
				return values;
			}

			foreach (var element in XElement.Parse(text).Elements(@"value"))
			{
				values[(string) element.Attribute(@"name")] = element.Value;
			}

			return values;
		}

		private string getValue(string name)
		{
			return Values.TryGetValue(name, out var value) ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
		}

		private static DateTime? readDate(object field)
		{
			var text = DBHelper.ReadFieldString(field);
			return text.Length == 0
				? null
				: DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
