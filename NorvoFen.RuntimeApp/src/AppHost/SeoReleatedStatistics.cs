namespace NorvoFen.RuntimeApp.AppHost
{
	using System;
	using System.Globalization;
	using EltaTor.Common;
	using EltaTor.Tools.Storage;
	using NorvoFen.RuntimeBase.App;

	/// <summary>
	/// What the program knows about its use on this machine (starts, versions, publishing),
	/// kept in the user's persistent storage. The first use in a run (after the host set up the
	/// storage) counts the start: the "first start" values tell about this run.
	/// </summary>
	public sealed class SeoReleatedStatistics
	{
		private const string Prefix = "SeoReleatedStatistics.";

		private static readonly Lazy<SeoReleatedStatistics> _instance = new Lazy<SeoReleatedStatistics>(() => new SeoReleatedStatistics());

		private SeoReleatedStatistics()
		{
			var startCount = ConvertHelper.ToInt32(restore("StartCount"), 0);
			var lastVersion = ConvertHelper.ToString(restore("LastStartedVersion"), null);
			var lastBuildDate = ConvertHelper.ToString(restore("LastStartedBuildDate"), null);
			var version = ProducerAssemblyInformation.ApplicationBuildVersion.ToString();
			var buildDate = ProducerAssemblyInformation.ApplicationBuildDate.ToString("o", CultureInfo.InvariantCulture);

			IsFirstStart = startCount == 0;
			IsFirstStartAtNewVersion = !IsFirstStart && lastVersion != version;
			IsNewlyInstalled = lastBuildDate != buildDate;

			save("StartCount", startCount + 1);
			save("LastStartedVersion", version);
			save("LastStartedBuildDate", buildDate);
		}

		public static SeoReleatedStatistics Instance => _instance.Value;

		/// <summary>
		/// The program runs for the first time on this machine for this user.
		/// </summary>
		public bool IsFirstStart { get; }

		/// <summary>
		/// The program runs for the first time since it was updated to another version.
		/// </summary>
		public bool IsFirstStartAtNewVersion { get; }

		/// <summary>
		/// The program's executable is another than at the last start (first start, update, new installation).
		/// </summary>
		public bool IsNewlyInstalled { get; }

		/// <summary>
		/// When content (templates, widgets, article groups) was last installed from the server;
		/// <see cref="DateTime.MinValue"/> when never.
		/// </summary>
		public DateTime DateLastInstalledContentUpdate
		{
			get
			{
				var value = restore("DateLastInstalledContentUpdate");
				return value is DateTime date ? date : DateTime.MinValue;
			}
			set { save("DateLastInstalledContentUpdate", value); }
		}

		/// <summary>
		/// Counts a publishing of the website at the given address.
		/// </summary>
		public void NotifyWebsitePublished(string wwwAddress)
		{
			save("PublishCount", ConvertHelper.ToInt32(restore("PublishCount"), 0) + 1);
			save("LastPublishDate", DateTime.Now);
			save("LastPublishedWwwAddress", wwwAddress);
		}

		private static object restore(string name)
		{
			return PersistanceHelper.RestoreValue(Prefix + name);
		}

		private static void save(string name, object value)
		{
			PersistanceHelper.SaveValue(Prefix + name, value);
		}
	}
}
