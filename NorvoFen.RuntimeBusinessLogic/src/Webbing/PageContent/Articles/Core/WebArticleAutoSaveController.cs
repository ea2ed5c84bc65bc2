namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using Newtonsoft.Json;
	using ZetaLongPaths;

	/// <summary>
	/// Keeps a draft of an article that is being edited, in the project folder
	/// ("AutoSave\Articles\{ObjectID}.json"), so that an edit lost with the program can be taken up again.
	/// </summary>
	public class WebArticleAutoSaveController
	{
		private readonly WebArticle _article;

		public WebArticleAutoSaveController(WebArticle article)
		{
			_article = article;
		}

		/// <summary>Whether there is a draft of the article, and from when.</summary>
		public class RestoreInformation
		{
			public bool CanRestore { get; set; }

			public DateTime? SaveDate { get; set; }
		}

		/// <summary>Writes the article's current state as its draft.</summary>
		public void Save()
		{
			var file = getFile();
			if (file == null)
			{
				return;
			}

			file.Directory.CheckCreate();
			File.WriteAllText(file.FullName, JsonConvert.SerializeObject(new Draft
			{
				SaveDate = DateTime.Now,
				State = _article.SerializeState()
			}), Encoding.UTF8);
		}

		/// <summary>Puts the draft into the article (not stored); nothing when there is none.</summary>
		public void Restore()
		{
			var draft = read();
			if (draft?.State != null)
			{
				_article.DeserializeState(draft.State);
			}
		}

		/// <summary>Removes the draft.</summary>
		public void Clear()
		{
			var file = getFile();
			if (file != null && file.Exists)
			{
				file.Delete();
			}
		}

		public RestoreInformation GetRestoreInfo()
		{
			var draft = read();
			return new RestoreInformation { CanRestore = draft?.State != null, SaveDate = draft?.SaveDate };
		}

		private Draft read()
		{
			var file = getFile();
			if (file == null || !file.Exists)
			{
				return null;
			}

			try
			{
				return JsonConvert.DeserializeObject<Draft>(File.ReadAllText(file.FullName, Encoding.UTF8));
			}
			catch (JsonException)
			{
				return null;
			}
		}

		private ZlpFileInfo getFile()
		{
			var baseFolder = _article?.WebProject?.BaseFolderPath;
			if (baseFolder == null || string.IsNullOrEmpty(_article.ObjectID))
			{
				return null;
			}

			return new ZlpFileInfo(ZlpPathHelper.Combine(baseFolder.FullName, @"AutoSave", @"Articles",
				string.Format(CultureInfo.InvariantCulture, @"{0}.json", _article.ObjectID)));
		}

		private class Draft
		{
			public DateTime SaveDate { get; set; }

			public string State { get; set; }
		}
	}
}
