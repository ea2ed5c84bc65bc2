namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;

	public sealed partial class WebProjectSettingsGeneral
	{
		/// <summary>Whether and how the project writes an RSS feed (none by default). Stored with <see cref="Store"/>.</summary>
		public ProjectRssGenerationOption RssGenerationOption { get; set; }

		partial void loadRss()
		{
			Enum.TryParse(_project.ReadSetting(Prefix + nameof(RssGenerationOption)), out ProjectRssGenerationOption option);
			RssGenerationOption = option;
		}

		partial void storeRss()
		{
			_project.WriteSetting(Prefix + nameof(RssGenerationOption), ((int)RssGenerationOption).ToString());
		}
	}
}
