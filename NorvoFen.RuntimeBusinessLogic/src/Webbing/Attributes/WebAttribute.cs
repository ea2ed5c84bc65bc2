namespace NorvoFen.RuntimeBusinessLogic.Webbing.Attributes
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using EltaTor.Data.Caching;
	using Newtonsoft.Json;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.App;
	using NorvoFen.RuntimeBase.Model;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// A named value of the project (<see cref="PageID"/> 0, a global attribute) or of a page; with
	/// <see cref="Entail"/> a page's attribute counts for its pages below as well. Its
	/// <see cref="FieldStyle"/> holds the one field that edits the value. Kept in [Attribute].
	/// </summary>
	public partial class WebAttribute : IEmpty
	{
		public const string StandardCategoryName = @"Standard";

		private WebArticleStyle _fieldStyle;

		public WebAttribute(WebProject webProject)
		{
			WebProject = webProject;
			Entail = true;
			UniqueID = Guid.NewGuid();
		}

		public WebAttribute(WebPage page)
			: this(page.WebProject)
		{
			PageID = page.ID;
		}

		public WebProject WebProject { get; set; }

		public int ID { get; private set; }

		public Guid UniqueID { get; private set; }

		/// <summary>0 for a global attribute.</summary>
		public int PageID { get; set; }

		public string Name { get; set; }

		public string UIName { get; set; }

		public string UINameIntelligent => string.IsNullOrEmpty(UIName) ? Name : UIName;

		/// <summary>The text the attribute list's filter searches: name, shown name, value and category.</summary>
		public string FilterSearchString => Name + @" " + UIName + @" " + Value + @" " + CategoryName;

		public string CategoryName { get; set; }

		public bool Entail { get; set; }

		/// <summary>An attribute the layout brings (not stored in the project).</summary>
		public bool IsTemplateAttribute { get; set; }

		/// <summary>For a template attribute: the lists it is not shown in.</summary>
		public AttributeHiddenIn HiddenIn { get; set; }

		/// <summary>The field that edits the value; a one-line text field named "value" until set otherwise.</summary>
		public WebArticleStyle FieldStyle
		{
			get
			{
				if (_fieldStyle == null)
				{
					_fieldStyle = new WebArticleStyle(@"attribute");
					_fieldStyle.AddFieldDefinition(new WebStyleFieldDefinitionTextBoxSingleLine { Name = @"value" });
				}

				return _fieldStyle;
			}
		}

		/// <summary>A new attribute without a name yet.</summary>
		public bool IsEmpty => ID <= 0 && string.IsNullOrEmpty(Name);

		/// <summary>The page the attribute is set on; null for a global (or template) attribute.</summary>
		public WebPage Page => PageID > 0 ? WebProject.PageManager.GetPageByID(PageID) : null;

		/// <summary>
		/// Set when the attribute's field changed: the next <see cref="Store()"/> gives the attributes
		/// of the same name set on pages the same field.
		/// </summary>
		public bool MustPropagateFieldToChildren { get; set; }

		public bool Validate(bool throwOnError)
		{
			var valid = !string.IsNullOrWhiteSpace(Name);
			if (!valid && throwOnError)
			{
				throw new ValidationException(@"Bitte geben Sie einen Namen für das Attribut ein.");
			}

			return valid;
		}

		public WebAttribute Clone(StoreInformation storeInformation)
		{
			var clone = new WebAttribute(WebProject) { ID = ID, UniqueID = UniqueID };
			clone.CopyFrom(this);
			return clone;
		}

		/// <summary>Takes the values of another attribute (its page, name, value, texts, flags and field), not its ID.</summary>
		public void CopyFrom(WebAttribute source)
		{
			PageID = source.PageID;
			Name = source.Name;
			Value = source.Value;
			UIName = source.UIName;
			CategoryName = source.CategoryName;
			Entail = source.Entail;
			IsTemplateAttribute = source.IsTemplateAttribute;
			HiddenIn = source.HiddenIn;
			_fieldStyle = source._fieldStyle == null ? null : deserializeFieldStyle(serializeFieldStyle(source._fieldStyle));
		}

		/// <summary>Makes the attribute a new one, so that <see cref="Store()"/> adds a row.</summary>
		public void ResetID()
		{
			ID = 0;
		}

		public void ResetUnique()
		{
			UniqueID = Guid.NewGuid();
		}

		/// <summary>Moves the (not stored) attribute to another project, e.g. a template attribute into the project.</summary>
		public void ChangeWebProject(WebProject webProject)
		{
			WebProject = webProject;
			IsTemplateAttribute = false;
			ID = 0;
		}

		public void Store()
		{
			Store(StoreInformation.All);
		}

		public void Store(StoreInformation storeInformation)
		{
			var parameters = new Dictionary<string, object>
			{
				{ @"@UniqueID", UniqueID.ToString() }, { @"@PageID", PageID }, { @"@Name", Name }, { @"@Value", Value },
				{ @"@UIName", UIName }, { @"@CategoryName", CategoryName }, { @"@Entail", Entail },
				{ @"@FieldStyle", _fieldStyle == null ? null : serializeFieldStyle(_fieldStyle) }
			};
			var cacheInformation = new DataCacheInformation(@"Attribute");
			if (ID <= 0)
			{
				ID = (int) WebProject.Querier.ExecuteInsert(
					@"INSERT INTO [Attribute] ([UniqueID], [PageID], [Name], [Value], [UIName], [CategoryName], [Entail], [FieldStyle])
					VALUES (@UniqueID, @PageID, @Name, @Value, @UIName, @CategoryName, @Entail, @FieldStyle)",
					cacheInformation, parameters);
			}
			else
			{
				parameters.Add(@"@ID", ID);
				WebProject.Querier.ExecuteNonQuery(
					@"UPDATE [Attribute] SET [UniqueID]=@UniqueID, [PageID]=@PageID, [Name]=@Name, [Value]=@Value, [UIName]=@UIName,
						[CategoryName]=@CategoryName, [Entail]=@Entail, [FieldStyle]=@FieldStyle
					WHERE [ID]=@ID",
					cacheInformation, parameters);
			}

			if (MustPropagateFieldToChildren)
			{
				MustPropagateFieldToChildren = false;
				WebProject.Querier.ExecuteNonQuery(
					@"UPDATE [Attribute] SET [FieldStyle]=@FieldStyle WHERE [Name]=@Name AND [PageID]>0 AND [ID]<>@ID",
					cacheInformation,
					new Dictionary<string, object> { { @"@FieldStyle", parameters[@"@FieldStyle"] }, { @"@Name", Name }, { @"@ID", ID } });
			}

			WebProject.AttributeManager.ForgetCache();
		}

		public void Delete()
		{
			if (ID <= 0)
			{
				return;
			}

			WebProject.Querier.ExecuteNonQuery(
				@"DELETE FROM [Attribute] WHERE [ID]=@ID", new DataCacheInformation(@"Attribute"),
				new Dictionary<string, object> { { @"@ID", ID } });
			ID = 0;
			WebProject.AttributeManager.ForgetCache();
		}

		internal void Read(DataRow row)
		{
			ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			Guid.TryParse(DBHelper.ReadFieldString(row[@"UniqueID"]), out var uniqueID);
			UniqueID = uniqueID;
			PageID = DBHelper.ReadFieldInteger(row[@"PageID"]);
			Name = DBHelper.ReadFieldString(row[@"Name"]);
			Value = DBHelper.ReadFieldString(row[@"Value"]);
			UIName = DBHelper.ReadFieldString(row[@"UIName"]);
			CategoryName = DBHelper.ReadFieldString(row[@"CategoryName"]);
			Entail = DBHelper.ReadFieldBoolean(row[@"Entail"]);
			var fieldStyle = DBHelper.ReadFieldString(row[@"FieldStyle"]);
			_fieldStyle = string.IsNullOrEmpty(fieldStyle) ? null : deserializeFieldStyle(fieldStyle);
		}

		private static string serializeFieldStyle(WebArticleStyle style)
		{
			return JsonConvert.SerializeObject(style);
		}

		private static WebArticleStyle deserializeFieldStyle(string json)
		{
			return JsonConvert.DeserializeObject<WebArticleStyle>(json);
		}

		public override string ToString()
		{
			return UINameIntelligent;
		}
	}
}
