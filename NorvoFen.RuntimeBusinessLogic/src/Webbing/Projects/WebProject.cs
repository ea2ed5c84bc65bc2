namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;
	using System.Collections.Generic;
	using EltaTor.Data.Base;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.Model;
	using NorvoFen.RuntimeBase.ThreadPooling;
	using NorvoFen.RuntimeBusinessLogic.Database;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ProjectLocking;
	using NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage;
	using ZetaLongPaths;

	/// <summary>
	/// A website project. It is kept on disk as a folder that holds its database
	/// (<see cref="DatabaseFileName"/>) and its files. A new object is empty until
	/// <see cref="Load"/> opens a project folder; <see cref="Close"/> lets it go again.
	/// </summary>
	public partial class WebProject : IDisposable, IEmpty
	{
		/// <summary>The project's database in its folder.</summary>
		public const string DatabaseFileName = @"project.db";

		private ProjectDataQuerier _querier;
		private DataCacheManager _ownCacheManager;

		public WebProject(WebProjectContext context, ReadOnlyMode readOnlyMode = ReadOnlyMode.None)
		{
			Context = context;
			ReadOnlyMode = readOnlyMode;
			Events = new WebProjectEvents();
			SettingsGeneral = new WebProjectSettingsGeneral(this);
			SettingsDynamic = new WebProjectSettingsDynamic(this);
			PageManager = new WebPageManager(this);
			ArticleManager = new WebArticleManager(this);
			ContainerManager = new WebContainerManager(this);
			ParagraphManager = new WebParagraphManager(this);
			ParagraphColumnManager = new WebParagraphColumnManager(this);
			ProjectLockManager = new ProjectLockManager(this, null);
		}

		public WebProjectContext Context { get; }

		public ReadOnlyMode ReadOnlyMode { get; }

		public WebProjectEvents Events { get; }

		public bool IsLoaded { get; private set; }

		public bool IsEmpty => !IsLoaded;

		/// <summary>The project's folder; null while nothing is loaded.</summary>
		public ZlpDirectoryInfo BaseFolderPath { get; private set; }

		public WebProjectSettingsGeneral SettingsGeneral { get; }

		public WebProjectSettingsDynamic SettingsDynamic { get; }

		public WebPageManager PageManager { get; }

		public WebArticleManager ArticleManager { get; }

		public WebContainerManager ContainerManager { get; }

		public WebParagraphManager ParagraphManager { get; }

		public WebParagraphColumnManager ParagraphColumnManager { get; }

		public ProjectLockManager ProjectLockManager { get; }

		/// <summary>Runs the program's SQL against the project's database; null while nothing is loaded.</summary>
		public IAdoNetQuerier DataQuerier => _querier;

		public bool HasDataQuerier => _querier != null;

		public ProjectDatabaseInformationBase DatabaseInformation { get; private set; }

		/// <summary>The querier with the parameterized calls of the business layer.</summary>
		internal ProjectDataQuerier Querier
		{
			get
			{
				CheckThrowHasDataQuerier();
				return _querier;
			}
		}

		public void CheckThrowHasDataQuerier()
		{
			if (_querier == null)
			{
				throw new InvalidOperationException(@"No web project is loaded.");
			}
		}

		/// <summary>The database file of a project folder.</summary>
		public static ZlpFileInfo GetDatabaseFilePath(ZlpDirectoryInfo baseFolderPath)
		{
			return baseFolderPath.CombineFile(DatabaseFileName);
		}

		/// <summary>
		/// Opens the project of a folder (or of a file in it, such as its database file). The
		/// handlers of <see cref="WebProjectEvents.CheckOpen"/> run on the open project (e.g. to log
		/// the user on); when one throws or forbids it, the project is closed again.
		/// </summary>
		public void Load(ZlpFileOrDirectoryInfo fileOrFolderPath)
		{
			if (IsLoaded)
			{
				Close();
			}

			var folder = fileOrFolderPath.IsFile ? fileOrFolderPath.File.Directory : fileOrFolderPath.Directory;
			var databaseFile = GetDatabaseFilePath(folder);
			if (!databaseFile.Exists)
			{
				throw new WebProjectException(
					string.Format(@"The folder „{0}“ holds no web project (no „{1}“).", folder.FullName, DatabaseFileName));
			}

			_ownCacheManager = new DataCacheManager();
			_ownCacheManager.Initialize(new DataCacheManagerConfiguration());
			_querier = new ProjectDataQuerier(databaseFile.FullName, _ownCacheManager);
			DatabaseInformation = new SqliteProjectDatabaseInformation(_querier);
			BaseFolderPath = folder;
			IsLoaded = true;

			try
			{
				SettingsGeneral.Load();
				SettingsLayout.Load();

				var args = new WebProjectCheckOpenEventArgs(folder.FullName);
				Events.CheckOpen.Raise(this, args);
				if (!args.Success)
				{
					throw new ProjectLoadForbiddenException(
						string.Format(@"The web project „{0}“ may not be opened now.", folder.FullName));
				}
			}
			catch
			{
				closeStore();
				throw;
			}

			Events.Loaded.Raise(this, EventArgs.Empty);
		}

		/// <summary>Opens a project for a short task (e.g. right after creating it).</summary>
		public void QuickLoad(ZlpFileOrDirectoryInfo fileOrFolderPath)
		{
			Load(fileOrFolderPath);
		}

		/// <summary>Lets the project go; what was stored stays in its folder.</summary>
		public void Close()
		{
			Close(WaitFinishedInfo.None);
		}

		/// <summary>
		/// Lets the project go after the background work (<see cref="ThreadPoolManager"/>) is done
		/// as far as <paramref name="waitFinished"/> says. The closing itself is done at once.
		/// </summary>
		public void Close(WaitFinishedInfo waitFinished, bool sync = true)
		{
			if (!IsLoaded)
			{
				return;
			}

			ThreadPoolManager.Instance.WaitForFinished(waitFinished);

			Events.Closing.Raise(this, EventArgs.Empty);
			SettingsDynamic.Persist();
			SettingsDynamicUser.Persist();
			closeStore();
			Events.Closed.Raise(this, EventArgs.Empty);
		}

		private void closeStore()
		{
			IsLoaded = false;
			_querier = null;
			DatabaseInformation = null;
			BaseFolderPath = null;
			_ownCacheManager?.Dispose();
			_ownCacheManager = null;
			SettingsGeneral.Title = null;
			_settingsLayout = null;
			_widgetSelectionCacheManager = null;
			SettingsGeneral.WwwAddress = null;
			SettingsDynamic.Reload();
			SettingsDynamicUser.Reload();
		}

		/// <summary>Closes the project, so that this object is empty again.</summary>
		public void Clear()
		{
			Close();
		}

		/// <summary>Forgets the cached database reads.</summary>
		public void ClearInMemoryCache()
		{
			_querier?.CacheManager?.InvalidateData();
		}

		void IDisposable.Dispose()
		{
			Close();
		}

		internal string ReadSetting(string name)
		{
			var value = Querier.ExecuteScalar(
				@"SELECT [Value] FROM [ProjectSetting] WHERE [Name]=@name",
				new Dictionary<string, object> { { @"@name", name } });
			return DBHelper.IsNull(value) ? null : DBHelper.ReadFieldString(value);
		}

		internal IEnumerable<KeyValuePair<string, string>> ReadSettings(string namePrefix)
		{
			var table = Querier.ExecuteTable(
				@"SELECT [Name], [Value] FROM [ProjectSetting] WHERE substr([Name], 1, length(@prefix))=@prefix",
				new Dictionary<string, object> { { @"@prefix", namePrefix } });
			foreach (System.Data.DataRow row in table.Rows)
			{
				yield return new KeyValuePair<string, string>(
					DBHelper.ReadFieldString(row[@"Name"]), DBHelper.ReadFieldString(row[@"Value"]));
			}
		}

		internal void WriteSetting(string name, string value)
		{
			var parameters = new Dictionary<string, object> { { @"@name", name }, { @"@value", value } };
			var cacheInformation = new DataCacheInformation(@"ProjectSetting");
			if (value == null)
			{
				Querier.ExecuteNonQuery(@"DELETE FROM [ProjectSetting] WHERE [Name]=@name", cacheInformation, parameters);
			}
			else
			{
				Querier.ExecuteNonQuery(
					@"INSERT OR REPLACE INTO [ProjectSetting] ([Name], [Value]) VALUES (@name, @value)",
					cacheInformation, parameters);
			}
		}
	}

	[Serializable]
	public class WebProjectException : Exception
	{
		public WebProjectException(string message)
			: base(message)
		{
		}
	}
}
