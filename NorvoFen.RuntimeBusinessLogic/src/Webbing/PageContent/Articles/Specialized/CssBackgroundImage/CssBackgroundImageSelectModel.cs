namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage
{
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// A CSS background field: an image of the project (its object ID string) and the CSS background
	/// properties (each the CSS text, empty for none).
	/// </summary>
	public class CssBackgroundImageSelectModel
	{
		public string ImageObjectID { get; set; }

		/// <summary>The address of the image for a live preview; only set when the field was stored with one.</summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string ImageUrl { get; set; }

		public string Color { get; set; }

		/// <summary>"repeat", "repeat-x", "repeat-y" or "no-repeat".</summary>
		public string Repeat { get; set; }

		/// <summary>"fixed" or "scroll".</summary>
		public string Attachment { get; set; }

		/// <summary>"x y", e.g. "50% 0%".</summary>
		public string Position { get; set; }

		/// <summary>"cover", "contain" or "x y".</summary>
		public string Size { get; set; }

		/// <summary>Whether neither an image nor a colour is set.</summary>
		public bool IsEmpty()
		{
			return string.IsNullOrWhiteSpace(ImageObjectID) && string.IsNullOrWhiteSpace(Color);
		}

		/// <summary>The CSS declarations of the background; <paramref name="getImageUrl"/> gives the address of the image asset.</summary>
		public string AsString(WebProject project, Func<WebImageAsset, string> getImageUrl)
		{
			var declarations = new List<string>();
			add(declarations, @"background-color", Color);

			var asset = GetImageAsset(project);
			if (asset != null)
			{
				declarations.Add(string.Format(@"background-image: url('{0}')", getImageUrl(asset)));
			}

			add(declarations, @"background-repeat", Repeat);
			add(declarations, @"background-attachment", Attachment);
			add(declarations, @"background-position", Position);
			add(declarations, @"background-size", Size);

			return declarations.Count == 0 ? string.Empty : string.Join(@"; ", declarations) + @";";
		}

		/// <summary>The image asset the field names; null when it names none or the project has no such asset.</summary>
		public WebImageAsset GetImageAsset(WebProject project)
		{
			if (project == null || string.IsNullOrWhiteSpace(ImageObjectID))
			{
				return null;
			}

			return WebHelper.DetectObjectType(ImageObjectID, out var objectID) == ObjectType.Image
				? project.AssetManager.GetImageAssetByObjectID(objectID)
				: project.AssetManager.GetImageAssetByObjectID(ImageObjectID);
		}

		private static void add(List<string> declarations, string property, string value)
		{
			if (!string.IsNullOrWhiteSpace(value))
			{
				declarations.Add(property + @": " + value.Trim());
			}
		}
	}
}
