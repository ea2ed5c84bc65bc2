namespace NorvoFen.RuntimeBusinessLogic.Webbing.Misc
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The object ID strings by which content names the project's objects: "oid://{kind}/{ObjectID}"
	/// with the kinds image, file, page and article.
	/// </summary>
	public static class WebHelper
	{
		private const string Prefix = @"oid://";

		private static string getKind(ObjectType type)
		{
			switch (type)
			{
				case ObjectType.Image:
					return @"image";
				case ObjectType.File:
					return @"file";
				case ObjectType.Page:
					return @"page";
				case ObjectType.Article:
					return @"article";
				default:
					throw new ArgumentException(string.Format(@"No object ID string for „{0}“.", type), nameof(type));
			}
		}

		public static string BuildObjectIDString(string objectID, ObjectType type)
		{
			return Prefix + getKind(type) + @"/" + objectID;
		}

		public static string BuildObjectIDString(this WebPage page)
		{
			return BuildObjectIDString(page.ObjectID, ObjectType.Page);
		}

		public static string BuildObjectIDString(this WebArticle article)
		{
			return BuildObjectIDString(article.ObjectID, ObjectType.Article);
		}

		public static string BuildObjectIDString(this WebImageAsset asset)
		{
			return BuildObjectIDString(asset.ObjectID, ObjectType.Image);
		}

		public static string BuildObjectIDString(this WebFileAsset asset)
		{
			return BuildObjectIDString(asset.ObjectID, ObjectType.File);
		}

		/// <summary>An object ID string for an object ID or for a string that already is one; null for none.</summary>
		public static string IntelligentBuildObjectIDString(this string objectIDOrString, ObjectType type)
		{
			if (string.IsNullOrEmpty(objectIDOrString))
			{
				return null;
			}

			return objectIDOrString.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase)
				? objectIDOrString
				: BuildObjectIDString(objectIDOrString, type);
		}

		public static ObjectType DetectObjectType(string objectIDString)
		{
			return DetectObjectType(objectIDString, out _);
		}

		/// <summary>What an object ID string names, and the object's ID; <see cref="ObjectType.None"/> for other text (e.g. a URL).</summary>
		public static ObjectType DetectObjectType(string objectIDString, out string objectID)
		{
			objectID = null;
			if (string.IsNullOrEmpty(objectIDString) || !objectIDString.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
			{
				return ObjectType.None;
			}

			var rest = objectIDString.Substring(Prefix.Length);
			var slash = rest.IndexOf('/');
			if (slash < 0)
			{
				return ObjectType.None;
			}

			foreach (var type in new[] { ObjectType.Image, ObjectType.File, ObjectType.Page, ObjectType.Article })
			{
				if (string.Equals(rest.Substring(0, slash), getKind(type), StringComparison.OrdinalIgnoreCase))
				{
					objectID = rest.Substring(slash + 1);
					return type;
				}
			}

			return ObjectType.None;
		}

		/// <summary>The object's ID in an object ID string of that type; the text itself when it is none.</summary>
		public static string ExtractObjectIDString(string objectIDString, ObjectType type)
		{
			return DetectObjectType(objectIDString, out var objectID) == type && type != ObjectType.None
				? objectID
				: objectIDString;
		}

		/// <summary>The name of the object an object ID string names, as the user knows it; the string itself when the object is not found.</summary>
		public static string GetUserReadableObjectName(string objectIDString, WebProject project)
		{
			switch (DetectObjectType(objectIDString, out var objectID))
			{
				case ObjectType.Image:
					return project.AssetManager.GetImageAssetByObjectID(objectID)?.Name ?? objectIDString;
				case ObjectType.File:
					return project.AssetManager.GetFileAssetByObjectID(objectID)?.Name ?? objectIDString;
				case ObjectType.Page:
					return project.PageManager.GetPageByObjectID(objectID)?.TitleOrName ?? objectIDString;
				case ObjectType.Article:
					return project.ArticleManager.GetArticleByObjectID(objectID)?.Name ?? objectIDString;
				default:
					return objectIDString;
			}
		}

		/// <summary>Gives an address without a protocol (such as "www.example.org") the http protocol.</summary>
		public static void AdjustProtocol(ref string url)
		{
			if (!string.IsNullOrWhiteSpace(url) && url.IndexOf(@":", StringComparison.Ordinal) < 0 && !url.StartsWith(@"/", StringComparison.Ordinal))
			{
				url = @"http://" + url.Trim();
			}
		}
	}
}
