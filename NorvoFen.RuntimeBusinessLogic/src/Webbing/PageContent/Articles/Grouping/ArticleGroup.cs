namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping
{
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using Newtonsoft.Json;

	/// <summary>
	/// A group of articles kept in a folder of its own (articlegroup.json with the articles, and
	/// their images), to be inserted into pages as a whole.
	/// </summary>
	public class ArticleGroup : NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.IOnPageInsertable
	{
		public const string JsonFileName = @"articlegroup.json";

		public string Name { get; set; }

		public string UIName { get; set; }

		public string Description { get; set; }

		public int Version { get; set; }

		/// <summary>Whether the group is inserted without asking further.</summary>
		public bool FastInserts { get; set; }

		/// <summary>Whether the group came from the article group library (and is checked there for updates).</summary>
		public bool WasDownloaded { get; set; }

		public List<ArticleGroupArticle> Articles { get; set; } = new List<ArticleGroupArticle>();

		public List<ArticleGroupAttribute> Attributes { get; set; } = new List<ArticleGroupAttribute>();

		/// <summary>The image files in the folder by the object ID of the image asset they were exported from.</summary>
		public Dictionary<string, string> ImageFiles { get; set; } = new Dictionary<string, string>();

		[JsonIgnore]
		public string UINameIntelligent => string.IsNullOrEmpty(UIName) ? Name : UIName;

		/// <summary>The folder the group was read from; null for a group not read from a folder.</summary>
		[JsonIgnore]
		public string LoadedFromJsonFolderPath { get; private set; }

		[JsonIgnore]
		public string FolderNameIntelligent => LoadedFromJsonFolderPath == null ? Name : Path.GetFileName(LoadedFromJsonFolderPath);

		/// <summary>Reads the group of a folder; null when the folder has none.</summary>
		public static ArticleGroup LoadFromFolder(string folderPath)
		{
			var file = Path.Combine(folderPath, JsonFileName);
			if (!File.Exists(file))
			{
				return null;
			}

			var group = JsonConvert.DeserializeObject<ArticleGroup>(File.ReadAllText(file, Encoding.UTF8));
			group.LoadedFromJsonFolderPath = folderPath;
			return group;
		}

		/// <summary>Reads the group again from its folder (e.g. after it was downloaded anew); nothing for a group not read from a folder.</summary>
		public void ReloadContent()
		{
			var reloaded = LoadedFromJsonFolderPath == null ? null : LoadFromFolder(LoadedFromJsonFolderPath);
			if (reloaded == null)
			{
				return;
			}

			Name = reloaded.Name;
			UIName = reloaded.UIName;
			Description = reloaded.Description;
			Version = reloaded.Version;
			FastInserts = reloaded.FastInserts;
			WasDownloaded = reloaded.WasDownloaded;
			Articles = reloaded.Articles;
			Attributes = reloaded.Attributes;
			ImageFiles = reloaded.ImageFiles;
		}

		/// <summary>Writes the group into the folder (articlegroup.json).</summary>
		public void SaveToFolder(string folderPath)
		{
			Directory.CreateDirectory(folderPath);
			File.WriteAllText(Path.Combine(folderPath, JsonFileName), JsonConvert.SerializeObject(this, Formatting.Indented), Encoding.UTF8);
			LoadedFromJsonFolderPath = folderPath;
		}

		public override string ToString()
		{
			return UINameIntelligent;
		}
	}

	/// <summary>An article of a group, as it is inserted: its style, template and field values.</summary>
	public class ArticleGroupArticle
	{
		public string Name { get; set; }

		public string AreaName { get; set; }

		public bool IsActive { get; set; }

		public string StyleName { get; set; }

		public string ItemTemplateName { get; set; }

		public string CssClass { get; set; }

		public string InlineCss { get; set; }

		/// <summary>The field values as the article keeps them (<see cref="Core.WebArticle.SerializeValues"/>).</summary>
		public string FieldValues { get; set; }
	}

	/// <summary>An attribute (placeholder value) the group's articles use.</summary>
	public class ArticleGroupAttribute
	{
		public string Name { get; set; }

		public string UIName { get; set; }

		public string Value { get; set; }

		public string CategoryName { get; set; }
	}
}
