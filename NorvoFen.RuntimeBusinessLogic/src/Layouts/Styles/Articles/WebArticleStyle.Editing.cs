namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;
	using NorvoFen.LicensingV16;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

	public partial class WebArticleStyle
	{
		/// <summary>The feature of the licence an article of the style needs to be inserted; None for any licence.</summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public FeatureTypes RequiredFeature { get; set; } = FeatureTypes.None;

		/// <summary>How many articles of the style an area of a page may hold; 0 for any number.</summary>
		public int MaximumArticlesPerArea { get; set; }

		/// <summary>
		/// Puts every field where its <see cref="WebStyleFieldDefinitionBase.Parent"/> names: a
		/// field without a parent at the style's top level, the others in their group, each list
		/// in the order of the fields' <see cref="WebStyleFieldDefinitionBase.OrderPosition"/> (which
		/// the editor's tree sets when a field is dragged), numbered again from 0.
		/// </summary>
		public void EnsureOrderPositions()
		{
			var all = _fieldDefinitions.GetAllFlat();
			var groups = all.OfType<WebStyleFieldDefinitionStyleGroup>().ToList();

			_fieldDefinitions = inOrder(all.Where(f => f.Parent == null || !groups.Contains(f.Parent)));
			_fieldDefinitions.ForEach(f => f.Parent = null);
			foreach (var group in groups)
			{
				group.Children = inOrder(all.Where(f => ReferenceEquals(f.Parent, group)));
			}
		}

		private static List<WebStyleFieldDefinitionBase> inOrder(IEnumerable<WebStyleFieldDefinitionBase> fields)
		{
			var list = fields.OrderBy(f => f.OrderPosition).ToList();
			for (var i = 0; i < list.Count; i++)
			{
				list[i].OrderPosition = i;
			}

			return list;
		}

		/// <summary>
		/// Makes a clone a new style of its own: a name that no style beside the one it was copied
		/// from has, a name shown that tells it is a copy, version 1 and new IDs for its fields.
		/// It still names the folder it was copied from, whose files a copy takes along.
		/// </summary>
		public void AdjustValuesForCopied()
		{
			var names = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
			var folder = LoadedFromJsonFolderPath == null ? null : new ZetaLongPaths.ZlpDirectoryInfo(LoadedFromJsonFolderPath).Parent;
			if (folder != null && folder.Exists)
			{
				names.UnionWith(folder.GetDirectories().Select(d => d.Name));
			}

			var baseName = Name + @"-Kopie";
			var name = baseName;
			for (var i = 2; names.Contains(name); i++)
			{
				name = baseName + @"-" + i;
			}

			if (!string.IsNullOrEmpty(UIName))
			{
				UIName = UIName + @" (Kopie)";
			}

			Name = name;
			Version = 1;
			foreach (var field in _fieldDefinitions.GetAllFlat())
			{
				field.ID = System.Guid.NewGuid();
				field.Style = this;
			}

			ItemTemplates.ForEach(t => t.ArticleStyleName = name);
		}
	}
}
