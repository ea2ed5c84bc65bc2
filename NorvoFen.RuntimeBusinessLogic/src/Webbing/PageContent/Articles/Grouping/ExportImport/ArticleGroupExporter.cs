namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ExportImport
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text.RegularExpressions;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

	/// <summary>Writes articles of a page as an article group into a folder, with the image files their fields name.</summary>
	public static class ArticleGroupExporter
	{
		public const string ImagesFolderName = @"Images";

		private static readonly Regex ImageObjectIDRegex = new Regex(@"oid://image/(?<id>[^""'<>\s)&]+)", RegexOptions.IgnoreCase);

		public static ArticleGroupExportResult Export(ArticleGroupExportInformation info)
		{
			if (string.IsNullOrEmpty(info.TargetFolderPath))
			{
				throw new ArgumentException(@"No folder to export the article group into.", nameof(info));
			}

			var messages = new List<string>();
			var group = new ArticleGroup
			{
				Name = info.Name,
				UIName = info.UIName,
				Description = info.Description,
				Version = 1
			};

			// A group already in the folder raises the version, e.g. 3 becomes 4, and the whole
			// folder is deleted recursively so no old image files are left behind.
			var previous = ArticleGroup.LoadFromFolder(info.TargetFolderPath);
			if (previous != null)
			{
				group.Version = previous.Version + 1;
				Directory.Delete(info.TargetFolderPath, true);
			}

			var imagesFolder = Path.Combine(info.TargetFolderPath, ImagesFolderName);
			foreach (var articleID in info.ArticleIDs ?? new int[0])
			{
				// Cancellation is checked once before each article.
				CancelHelper.CheckThrowCancel(info.Cancelable);

				var article = info.Project.ArticleManager.GetArticleByID(articleID);
				if (article == null)
				{
					messages.Add(string.Format(@"Der Artikel mit der ID {0} existiert nicht mehr.", articleID));
					continue;
				}

				var fieldValues = Core.WebArticle.SerializeValues(article.Values);
				group.Articles.Add(new ArticleGroupArticle
				{
					Name = article.Name,
					AreaName = article.AreaName,
					IsActive = article.IsActive,
					StyleName = article.StyleName,
					ItemTemplateName = article.ItemTemplateName,
					CssClass = article.CssClass,
					InlineCss = article.InlineCss,
					FieldValues = fieldValues
				});

				// Distinct removes repeats within one article; the ContainsKey check below makes
				// an image shared by several articles copied only once.
				foreach (var objectID in ImageObjectIDRegex.Matches(fieldValues).Cast<Match>().Select(m => m.Groups[@"id"].Value).Distinct())
				{
					if (group.ImageFiles.ContainsKey(objectID))
					{
						continue;
					}

					var asset = info.Project.AssetManager.GetImageAssetByObjectID(objectID);
					var sourcePath = asset?.GetFilePath();
					if (sourcePath == null || !File.Exists(sourcePath))
					{
						messages.Add(string.Format(@"Das Bild „{0}“ des Artikels „{1}“ wurde nicht gefunden.", asset?.Name ?? objectID, article.Name));
						continue;
					}

					Directory.CreateDirectory(imagesFolder);
					// The file is named by the object ID plus the source extension, e.g. "abc" and
					// ".png" give "abc.png"; the importer finds the file by this name.
					var fileName = objectID + Path.GetExtension(sourcePath);
					File.Copy(sourcePath, Path.Combine(imagesFolder, fileName), true);
					group.ImageFiles[objectID] = fileName;
				}
			}

			foreach (var attribute in info.Attributes ?? new Attributes.WebAttribute[0])
			{
				group.Attributes.Add(new ArticleGroupAttribute
				{
					Name = attribute.Name,
					UIName = attribute.UIName,
					Value = attribute.Value,
					CategoryName = attribute.CategoryName
				});
			}

			// Saved last, once the articles and image list are complete; this also sets the
			// group's folder path.
			group.SaveToFolder(info.TargetFolderPath);

			return new ArticleGroupExportResult
			{
				Messages = messages.ToArray(),
				SavedAsFolderPath = info.TargetFolderPath
			};
		}
	}
}
