using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Projects;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Template.Pages;

namespace NorvoFen.Main.LayoutDesigner.Main
{
	/// <summary>
	/// Erstellt einen aktuellen Zwischenspeicher für ein Template, um Änderungen vorzunehmen, ohne Daten des
	/// originalen Templates zu gefärden.
	/// </summary>
	public class LayoutEditingTemporaryContext : IDisposable
	{
		private readonly Layout _originalLayout;
		private readonly LayoutSnapshot _originalVariant;
		private Layout _workingCopyOfLayout;

		/// <summary>
		/// Konstruktor mit der Angabe des abzuspeichernden Layouts.
		/// </summary>
		/// <param name="layout">Das Layout.</param>
		/// <param name="variant">Die Variante welche für die Kopie geladen werden soll.</param>
		public LayoutEditingTemporaryContext(Layout layout, LayoutSnapshot variant)
		{
			_originalLayout = layout;
			_originalVariant = variant;
		}

		/// <summary>
		/// Holt das Arbeitslayout, welches sich innerhalb des temporären Ordners befindet.
		/// </summary>
		public Layout WorkingCopyOfLayout
		{
			get
			{
				if (_workingCopyOfLayout == null)
					throw new Exception(Resources.LayoutEditingTemporaryContext_WorkingCopyOfLayoutNull);

				return _workingCopyOfLayout;
			}
		}

		/// <summary>
		/// Dieser Code wird beim expliziten Aufruf von Dispose aufgerufen.
		/// </summary>
		void IDisposable.Dispose()
		{
			GC.SuppressFinalize(this);
			Destroy();
		}

		/// <summary>
		/// Ein Destruktor, um ggfs aufzuräumen.
		/// </summary>
		~LayoutEditingTemporaryContext()
		{
			Destroy();
		}

		/// <summary>
		/// Erstellt den temporären Kontext.
		/// </summary>
		public void Create()
		{
			if (_workingCopyOfLayout != null)
				throw new Exception(Resources.LayoutEditingTemporaryContext_CreateTwice);

			_workingCopyOfLayout = LayoutCloneController.CloneLayoutToTemporaryFolder(_originalLayout);

			LayoutSnapshotController layoutVariantController = new LayoutSnapshotController(_workingCopyOfLayout);
			if (_originalVariant != null)
				layoutVariantController.OverwriteLayoutWithSnapShot(_originalVariant);

			((IActivatableCache)_workingCopyOfLayout.TemplateProject).ClearCache();

			// Sollte ein Layout-Variant-Unterordner angegeben sein, so Lade diesen Variant in das Layout.
			if (_originalVariant != null)
				layoutVariantController.LoadVariantSnapShotValues(_originalVariant);
		}

		/// <summary>
		/// Entfernt das temporäre Arbeitslayout, wenn dieses existiert.
		/// </summary>
		public void Destroy()
		{
			if (_workingCopyOfLayout == null)
				return;

			Layout tempLayout = _workingCopyOfLayout;
			_workingCopyOfLayout = null;

			// Das temporäre Layout löschen.
			tempLayout.Delete();
		}
	}
}
