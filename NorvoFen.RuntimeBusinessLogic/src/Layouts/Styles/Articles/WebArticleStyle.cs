namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// An article style (a widget): which fields an article of it has and how it is edited and
	/// written into a page. A style is a folder (named after it) that holds
	/// <see cref="JsonFileName"/> (this object) and its item templates (the other .html and .php
	/// files, see <see cref="ItemTemplate"/>).
	/// </summary>
	public partial class WebArticleStyle : IArticleStyleLike, IComparable<WebArticleStyle>, IOnPageInsertable
	{
		public const string JsonFileName = @"widget.json";

		[JsonProperty(@"FieldDefinitions")]
		private List<WebStyleFieldDefinitionBase> _fieldDefinitions = new List<WebStyleFieldDefinitionBase>();

		private DateTime _loadedFileTime;

		public WebArticleStyle()
		{
		}

		/// <summary>A new style of the given name.</summary>
		public WebArticleStyle(string name)
		{
			Name = name;
		}

		public string Name { get; set; }

		public string UIName { get; set; }

		/// <summary>The style's name, as the widget is named.</summary>
		[JsonIgnore]
		public string WidgetName => Name;

		public string Description { get; set; }

		public int Version { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public ArticleEditorType EditorType { get; set; } = ArticleEditorType.Normal;

		public string RootCategoryInternalName { get; set; }

		public string ChildCategoryInternalName { get; set; }

		public int OrderPosition { get; set; }

		/// <summary>How often the widget must stand in each project folder (0 or less: no minimum); from its widget.json.</summary>
		public int MinInstanceCountPerProjectFolder { get; set; }

		/// <summary>How often the widget may stand in each project folder at most (0 or less: no maximum); from its widget.json.</summary>
		public int MaxInstanceCountPerProjectFolder { get; set; }

		public string DefaultItemTemplateName { get; set; }

		public bool ShowHeadlineControl { get; set; } = true;

		public bool ShowHeadlineLabel { get; set; } = true;

		public bool HeadlineRequired { get; set; }

		public bool ShowCssInputFields { get; set; } = true;

		public bool IncludeArticleInRssFeed { get; set; }

		public bool IncludePageItemInRssFeed { get; set; }

		public bool IncludeInSearchIndex { get; set; } = true;

		public bool CanEntail { get; set; }

		public bool IsExplicitInlineEditingStyle { get; set; }

		public bool IsDeprecated { get; set; }

		public bool DontCachePageItem { get; set; }

		public bool TreatAsWidget { get; set; }

		/// <summary>Which part of the website the style serves.</summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public StyleZone Zone { get; set; } = StyleZone.Content;

		/// <summary>Whether the preview may change an article of the style in place, without reloading the page.</summary>
		public bool FastUpdates { get; set; }

		public bool FastInserts { get; set; }

		public bool FastDeletes { get; set; }

		/// <summary>The areas an article of the style may stand in; empty for every area.</summary>
		public List<string> AllowedAreaNames { get; set; } = new List<string>();

		/// <summary>The files the style brings along for its pages ("Assets" of widget.json), relative to its folder.</summary>
		public List<NorvoFen.RuntimeBusinessLogic.Rendering.Assets.BundleSourceInfo> Assets { get; set; } = new List<NorvoFen.RuntimeBusinessLogic.Rendering.Assets.BundleSourceInfo>();

		/// <summary>The values of a new article, as the style's author wrote them.</summary>
		public string RawDefaults { get; set; }

		public bool UseDialogWidth { get; set; }

		public bool UseDialogHeight { get; set; }

		public int DialogWidthValue { get; set; }

		public int DialogHeightValue { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public DialogSizeType DialogWidthType { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public DialogSizeType DialogHeightType { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public DialogLayoutMode DialogLayoutMode { get; set; }

		public bool UserCanResizeDialog { get; set; } = true;

		/// <summary>Further settings of the style that editors of special articles keep.</summary>
		public JObject ExtendedJson { get; set; } = new JObject();

		[JsonIgnore]
		public WebStyleFieldDefinitionBase[] FieldDefinitions => _fieldDefinitions.ToArray();

		/// <summary>The item templates, read from the style's folder.</summary>
		[JsonIgnore]
		public List<ItemTemplate> ItemTemplates { get; private set; } = new List<ItemTemplate>();

		[JsonIgnore]
		public string UINameIntelligent => string.IsNullOrEmpty(UIName) ? Name : UIName;

		[JsonIgnore]
		public FolderScope LoadedFromScope { get; set; }

		/// <summary>The widget.json the style was read from; null for a style not stored yet.</summary>
		[JsonIgnore]
		public string LoadedFromJsonFilePath { get; private set; }

		[JsonIgnore]
		public string LoadedFromJsonFolderPath =>
			LoadedFromJsonFilePath == null ? null : ZlpPathHelper.GetDirectoryPathNameFromFilePath(LoadedFromJsonFilePath);

		/// <summary>Reads a style from its widget.json and the item templates beside it.</summary>
		public static WebArticleStyle ReadFromJsonFile(ZlpFileInfo jsonFilePath, FolderScope scope)
		{
			var style = JsonConvert.DeserializeObject<WebArticleStyle>(jsonFilePath.ReadAllText()) ?? new WebArticleStyle();
			if (string.IsNullOrEmpty(style.Name))
			{
				style.Name = jsonFilePath.Directory.Name;
			}

			style.LoadedFromScope = scope;
			style.LoadedFromJsonFilePath = jsonFilePath.FullName;
			style._fieldDefinitions.ForEach(f => f.Style = style);
			style.Assets.ForEach(a => a.BaseFolderPath = jsonFilePath.Directory.FullName);
			style._loadedFileTime = jsonFilePath.LastWriteTime;
			style.readItemTemplates();
			return style;
		}

		/// <summary>
		/// Writes the style to <paramref name="jsonFilePath"/> (null: back to the file it was read
		/// from) and its item templates beside it. With <paramref name="mustExist"/> the file must be
		/// there already.
		/// </summary>
		public void StoreToJsonFile(string jsonFilePath, bool mustExist)
		{
			var file = new ZlpFileInfo(jsonFilePath ?? LoadedFromJsonFilePath ??
			                           throw new InvalidOperationException(@"The style was not read from a file; name one to store it to."));
			if (mustExist && !file.Exists)
			{
				throw new InvalidOperationException(string.Format(@"The style file „{0}“ does not exist.", file.FullName));
			}

			if (!file.Directory.Exists)
			{
				file.Directory.Create();
			}

			file.WriteAllText(JsonConvert.SerializeObject(this, Formatting.Indented));
			foreach (var itemTemplate in ItemTemplates)
			{
				if (itemTemplate.ReadFromFilePath == null ||
				    !string.Equals(ZlpPathHelper.GetDirectoryPathNameFromFilePath(itemTemplate.ReadFromFilePath), file.Directory.FullName, StringComparison.OrdinalIgnoreCase))
				{
					itemTemplate.ReadFromFilePath = file.Directory.CombineFile(itemTemplate.FileNameNoExt + (itemTemplate.RequiredPageFileType ?? @".html")).FullName;
				}

				itemTemplate.Store();
			}

			LoadedFromJsonFilePath = file.FullName;
			_loadedFileTime = file.LastWriteTime;
		}

		/// <summary>Writes the style back to its file.</summary>
		public void Store()
		{
			StoreToJsonFile(null, true);
		}

		/// <summary>Reads the style again when its file changed since it was read.</summary>
		public void CheckReload()
		{
			if (LoadedFromJsonFilePath == null)
			{
				return;
			}

			var file = new ZlpFileInfo(LoadedFromJsonFilePath);
			if (file.Exists && file.LastWriteTime != _loadedFileTime)
			{
				CopyFrom(ReadFromJsonFile(file, LoadedFromScope));
			}
		}

		/// <summary>Deletes the style's folder.</summary>
		public void Delete()
		{
			var folder = LoadedFromJsonFolderPath;
			if (folder != null && ZlpIOHelper.DirectoryExists(folder))
			{
				new ZlpDirectoryInfo(folder).Delete(true);
			}
		}

		public void AddFieldDefinition(WebStyleFieldDefinitionBase fieldDefinition)
		{
			if (fieldDefinition.ID == Guid.Empty)
			{
				fieldDefinition.ID = Guid.NewGuid();
			}

			// A new field goes after the others (EnsureOrderPositions sorts by the position).
			fieldDefinition.OrderPosition = _fieldDefinitions.Count == 0 ? 0 : _fieldDefinitions.Max(f => f.OrderPosition) + 1;
			fieldDefinition.Parent = null;
			_fieldDefinitions.Add(fieldDefinition);
		}

		public void DeleteFieldDefinition(WebStyleFieldDefinitionBase fieldDefinition)
		{
			_fieldDefinitions.Remove(fieldDefinition);
		}

		public void DeleteAllFieldDefinitions()
		{
			_fieldDefinitions.Clear();
		}

		/// <summary>Puts the given fields in place of the style's fields (they then belong to this style).</summary>
		public void ChangeFieldDefinitions(IEnumerable<WebStyleFieldDefinitionBase> fieldDefinitions)
		{
			DeleteAllFieldDefinitions();
			foreach (var fieldDefinition in fieldDefinitions ?? Enumerable.Empty<WebStyleFieldDefinitionBase>())
			{
				AddFieldDefinition(fieldDefinition);
			}

			foreach (var fieldDefinition in _fieldDefinitions.GetAllFlat())
			{
				fieldDefinition.Style = this;
			}
		}

		/// <summary>A copy (with copies of its fields and item templates) that is stored to the same file.</summary>
		public WebArticleStyle Clone()
		{
			var clone = new WebArticleStyle();
			clone.CopyFrom(this);
			return clone;
		}

		/// <summary>Takes all values of another style, its fields, item templates and file.</summary>
		public void CopyFrom(WebArticleStyle source)
		{
			JsonConvert.PopulateObject(JsonConvert.SerializeObject(source), this,
				new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
			ItemTemplates = source.ItemTemplates.Select(t => t.Clone()).ToList();
			LoadedFromScope = source.LoadedFromScope;
			LoadedFromJsonFilePath = source.LoadedFromJsonFilePath;
			Assets = source.Assets.Select(a => a.Clone()).ToList();
			_loadedFileTime = source._loadedFileTime;
		}

		/// <summary>The scope shown to the user: where the style was read from.</summary>
		public FolderScope GetScopeIntelligentForUIOnly(WebProject project)
		{
			return LoadedFromScope;
		}

		/// <summary>By <see cref="OrderPosition"/>, then by the name shown.</summary>
		public int CompareTo(WebArticleStyle other)
		{
			if (other == null)
			{
				return 1;
			}

			var result = OrderPosition.CompareTo(other.OrderPosition);
			return result != 0 ? result : string.Compare(UINameIntelligent, other.UINameIntelligent, StringComparison.CurrentCultureIgnoreCase);
		}

		private void readItemTemplates()
		{
			var folder = new ZlpDirectoryInfo(LoadedFromJsonFolderPath);
			ItemTemplates = folder.GetFiles()
				.Where(f => string.Equals(f.Extension, @".html", StringComparison.OrdinalIgnoreCase) ||
				            string.Equals(f.Extension, @".php", StringComparison.OrdinalIgnoreCase))
				.OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase)
				.Select(f => new ItemTemplate(f) { ArticleStyleName = Name })
				.ToList();
		}

		public override string ToString()
		{
			return UINameIntelligent;
		}
	}
}
