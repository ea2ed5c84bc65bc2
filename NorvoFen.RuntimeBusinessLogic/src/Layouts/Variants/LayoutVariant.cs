namespace NorvoFen.RuntimeBusinessLogic.Layouts.Variants
{
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using ZetaLongPaths;

	/// <summary>
	/// A variant of a layout: a sub folder of the layout's "variants" folder that holds
	/// <see cref="ValuesFileName"/> (its name, colour and values of the layout's items, by their
	/// unique ID), its "Assets" and its "preview.png".
	/// </summary>
	public partial class LayoutVariant
	{
		public const string ValuesFileName = @"values.json";

		private VariantValues _values;
		private bool? _isAutomatic;

		public LayoutVariant(ZlpDirectoryInfo baseFolderPath)
		{
			BaseFolderPath = baseFolderPath;
		}

		public ZlpDirectoryInfo BaseFolderPath { get; private set; }

		public FolderScope Scope { get; set; }

		public string FolderName => BaseFolderPath.Name;

		public string AlternativeFolderName { get; set; }

		/// <summary>The folder name the project keeps to find the variant again.</summary>
		public string FolderNameIntelligent => string.IsNullOrEmpty(AlternativeFolderName) ? FolderName : AlternativeFolderName;

		public string VariantFileName => ValuesFilePath.FullName;

		public ZlpFileInfo ValuesFilePath => BaseFolderPath.CombineFile(ValuesFileName);

		public string Name => string.IsNullOrEmpty(values.Name) ? FolderNameIntelligent : values.Name;

		/// <summary>The colour the variant is shown with in the selection (kept as a CSS colour).</summary>
		public System.Drawing.Color GuiColor
		{
			get => Core.Layout.TryParseCssColor(values.GuiColor, out var color) ? color : System.Drawing.Color.Empty;
			set => values.GuiColor = value.IsEmpty ? null : $"#{value.R:X2}{value.G:X2}{value.B:X2}";
		}

		public DateTime Date => ValuesFilePath.Exists ? ValuesFilePath.LastWriteTime : DateTime.MinValue;

		/// <summary>Whether the program made the variant while a layout was edited.</summary>
		public bool IsAutomatic
		{
			get => _isAutomatic ?? (Scope == FolderScope.Automatic || Scope == FolderScope.Project);
			set => _isAutomatic = value;
		}

		public ZlpDirectoryInfo AssetsFolderPath => BaseFolderPath.CombineDirectory(@"Assets");

		/// <summary>The variant's values of the layout's items, by their unique ID.</summary>
		public Dictionary<string, string> Values => values.Values;

		/// <summary>The variant's picture in the layout selection; null when it has none.</summary>
		public ZlpFileInfo GetPreviewLargeImageFilePath()
		{
			var file = BaseFolderPath.CombineFile(@"preview.png");
			return file.Exists ? file : null;
		}

		/// <summary>
		/// Only variants that the user keeps (not the program's own) may be edited by a user: also
		/// the layout designer's copies in its temporary tree (Memory as the working copy, Project in its list).
		/// </summary>
		public bool CanNormalUserEdit()
		{
			return Scope == FolderScope.Local || Scope == FolderScope.Global || Scope == FolderScope.Memory || Scope == FolderScope.Project;
		}

		/// <summary>Sets the variant's name and writes its values file.</summary>
		public void Store(string name = null)
		{
			if (name != null)
			{
				values.Name = name;
			}

			if (!BaseFolderPath.Exists)
			{
				BaseFolderPath.Create();
			}

			ValuesFilePath.WriteAllText(JsonConvert.SerializeObject(values, Formatting.Indented));
		}

		private VariantValues values
		{
			get
			{
				if (_values == null)
				{
					_values = ValuesFilePath.Exists
						? JsonConvert.DeserializeObject<VariantValues>(ValuesFilePath.ReadAllText()) ?? new VariantValues()
						: new VariantValues();
				}

				return _values;
			}
		}

		public override string ToString()
		{
			return Name;
		}

		private sealed class VariantValues
		{
			public string Name { get; set; }

			public string GuiColor { get; set; }

			public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		}
	}
}
