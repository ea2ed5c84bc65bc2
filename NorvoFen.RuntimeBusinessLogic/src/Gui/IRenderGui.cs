namespace NorvoFen.RuntimeBusinessLogic.Gui
{
	using System;
	using EltaTor.Common.IO;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBase.Logging;

	/// <summary>
	/// The window (or console) that shows a build and publish: its log, its progress and the
	/// count of the pages generated.
	/// </summary>
	public interface IRenderGui : IProgressLogTarget, ILogTarget
	{
		/// <summary>The number of pages the build will generate.</summary>
		int PageCount { set; }

		/// <summary>One more page was generated.</summary>
		void IncPage();

		/// <summary>A file of the given size was uploaded in the given time.</summary>
		void NotifyUploaded(long fileSize, TimeSpan duration);

		/// <summary>Asked between the pages and files whether the user cancelled; null when nobody can.</summary>
		Cancelable Cancelable { get; }
	}

	/// <summary>
	/// Setters of <see cref="IRenderGui"/> in call form (for calls through a null-conditional).
	/// </summary>
	public static class RenderGuiExtensions
	{
		public static void SetAutoBreak(this IRenderGui gui, bool autoBreak)
		{
			gui.AutoBreak = autoBreak;
		}

		public static void SetUser(this IRenderGui gui, IProgressLogTargetUser user)
		{
			gui.User = user;
		}

		public static void SetPageCount(this IRenderGui gui, int pageCount)
		{
			gui.PageCount = pageCount;
		}
	}
}
