/*
 * Sets up an isolated copy of a project's layouts for editing. Create copies the project's layouts
 * folder into a new temp folder, builds working copies of the layout and variant, and swaps the
 * project's LayoutAndVariantLocator for one built on that folder. CopyBack writes the temp tree
 * back over the layouts folder, and CopyBackOnCancel first resets the edited variant from its
 * original folder. Destroy or Dispose restores the saved locator and deletes the temp folder.
 * Create must run before ReadController or either copy-back is used.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using EltaTor.Logging;
using ZetaLongPaths;
using NorvoFen.Main.App;
using NorvoFen.Main.Layout.DeveloperMode.Helper;
using NorvoFen.Main.Layout.LayoutDesigner.FileHelpers;
using NorvoFen.Main.Properties;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Files;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers
{
	public class LayoutEditingTemporaryContext : IDisposable
	{
		private readonly WebProject _project;
		private readonly RuntimeBusinessLogic.Layouts.Core.Layout _originalLayout;
		private readonly LayoutVariant _originalVariant;
		private LayoutAndVariantLocatorBase _initialLayoutAndVariantLocator;
		private ScopedTemplateContentReadController _readController;
		private FolderScopeSearchContext _searchContext;
		public Ref<RuntimeBusinessLogic.Layouts.Core.Layout> WorkingCopyOfLayout
		{
			get;
			private set;
		}
		public Ref<LayoutVariant> WorkingCopyOfVariant
		{
			get;
			private set;
		}
		/// <summary>
		/// Returns a new locator on every access, so the one Create uses to find the variant and
		/// the one it installs are separate instances over the same folder and working copies.
		/// </summary>
		private LayoutAndVariantLocatorBase LayoutAndVariantLocator => new AlternativeLocationLayoutAndVariantLocator(AutomaticVariantTemporaryFolderPath,_project, WorkingCopyOfLayout, WorkingCopyOfVariant);
		public ZlpDirectoryInfo AutomaticVariantTemporaryFolderPath
		{
			get;
			private set;	
		}
		public ScopedTemplateContentReadController ReadController => _readController ?? (_readController = new ScopedTemplateContentReadController(SearchContext));
		/// <summary>
		/// Created once and cached, with caching turned off; it reads WorkingCopyOfLayout.Value, so
		/// it needs Create to have run.
		/// </summary>
		private FolderScopeSearchContext SearchContext => _searchContext ?? (_searchContext = new FolderScopeSearchContext( _project.Context.GlobalFolderEnvironment, _project.Context.CachingEnvironment, _project.Context.PersistanceEnvironment, _project, WorkingCopyOfLayout.Value, WorkingCopyOfVariant.Value) { AllowCaching = false });
		public LayoutEditingTemporaryContext(WebProject project, RuntimeBusinessLogic.Layouts.Core.Layout layout, LayoutVariant variant)
		{
			_project = project;
			_originalLayout = layout;
			_originalVariant = variant;
		}
		void IDisposable.Dispose()
		{
			GC.SuppressFinalize(this);
			Destroy();
		}
		/// <summary>
		/// The finalizer only runs if Dispose was never called. It only deletes the temporary
		/// folder; the locator is restored by Dispose or Destroy.
		/// </summary>
		~LayoutEditingTemporaryContext()
		{
			ZlpSafeFileExtensions.SafeDelete(AutomaticVariantTemporaryFolderPath);
		}
		public LayoutEditingTemporaryContext Create()
		{
			// A second call throws; the check works because only Create assigns the working
			// copies.
			if (WorkingCopyOfLayout != null || WorkingCopyOfVariant?.Value != null)
				throw new ZpMainException(Resources.LayoutEditingTemporaryContext_CreateTwice);
			var originalLayoutAndVariantFolder = _project.BaseFolderPath.CombineDirectory("layouts").CheckCreate();
			ZlpSafeFileExtensions.SafeDelete(AutomaticVariantTemporaryFolderPath);
			AutomaticVariantTemporaryFolderPath =
				ZlpExtensions.CheckCreate(ZlpExtensions.CombineDirectory(ZlpDirectoryInfo.GetTemp(), $"ZP-LayoutEditor-{DateTime.Now.Ticks}"));
			ProducerFileHelper.CopyFolderTree(originalLayoutAndVariantFolder, AutomaticVariantTemporaryFolderPath);
			WorkingCopyOfLayout = new Ref<RuntimeBusinessLogic.Layouts.Core.Layout>(_originalLayout);
			// With no original variant the working copy holds null; otherwise the variant is
			// looked up again by folder names through the locator built on the temp folder.
			WorkingCopyOfVariant = _originalVariant == null
				? new Ref<LayoutVariant>(null)
				: new Ref<LayoutVariant>(
					LayoutAndVariantLocator.GetVariantByFolderName(WorkingCopyOfLayout.Value.FolderNameIntelligent,
						_originalVariant.FolderNameIntelligent));
			// The previous locator is kept so Destroy can put it back; until then, lookups through
			// the project's context use the temp-folder locator.
			_initialLayoutAndVariantLocator = _project.Context.LayoutAndVariantLocator;
			_project.Context.LayoutAndVariantLocator = LayoutAndVariantLocator;
			return this;
		}
		public void Destroy()
		{
			// If Create never saved a locator, the project's locator is left as it is.
			if (_initialLayoutAndVariantLocator != null)
			{
				_project.Context.LayoutAndVariantLocator = _initialLayoutAndVariantLocator;
				_initialLayoutAndVariantLocator = null;
			}
			// The delete runs on each call, while the locator is restored at most once across
			// repeated calls.
			ZlpSafeFileExtensions.SafeDelete(AutomaticVariantTemporaryFolderPath);
		}
		public void CopyBack()
		{
			// Both pausers are held for the whole copy and disposed after it, also when it throws.
			using (new UICommandRoutingIdlePauser())
			using (new DeveloperModePauser())
			{
				coreCopyBack();
			}
		}

		private void coreCopyBack()
		{
			var layoutsFolder = _project.BaseFolderPath.CombineDirectory("layouts");
			var tempFolderPaths = new List<FolderAway>();
			try
			{
				foreach (ZlpDirectoryInfo layoutFolder in layoutsFolder.GetDirectories())
				{
					ZlpDirectoryInfo variantsFolder = layoutFolder.CombineDirectory("variants");
					if (!variantsFolder.Exists)
						continue;
					// Each existing variants folder is pushed away and emptied before the whole
					// temp tree is copied in, so variant folders absent from the temp copy are not
					// kept.
					FolderAway away = variantsFolder.PushAway();
					tempFolderPaths.Add(away);
					ProducerFileHelper.SafeDeleteDirectoryContents(variantsFolder);
				}
				ProducerFileHelper.CopyFolderTreeErrorTolerant( AutomaticVariantTemporaryFolderPath, layoutsFolder);
			}
			catch (Exception ex)
			{
				LogCentral.Current.Error(ex, "Fehler bei \"coreCopyBack\".");
				// On failure each collected FolderAway gets Pop, and the thrown exception carries
				// their serialized list in Data; on success each gets Clear.
				tempFolderPaths.ForEach((away) => away.Pop());
				var producerException = new ZpMainException( ex.Message, ex)
				{
					Data =
					{
						["Temporary folder paths"] = JsonConvert.SerializeObject(tempFolderPaths)
					}
				};
				throw producerException;
			}
			tempFolderPaths.ForEach((away) => away.Clear());
		}

		public void CopyBackOnCancel()
		{
			using (new UICommandRoutingIdlePauser())
			using (new DeveloperModePauser())
			{
				// Only a variant a normal user may edit is reset: its temp copy at temp/layout
				// folder/variants/variant folder is replaced from the original variant folder, and
				// then coreCopyBack writes everything back.
				if (_originalVariant != null && _originalVariant.CanNormalUserEdit(_originalLayout))
				{
					ZlpDirectoryInfo originalVariantFolder = _originalVariant.BaseFolderPath;
					var tempVariantFolder = AutomaticVariantTemporaryFolderPath.CombineDirectory(_originalLayout.FolderNameIntelligent, "variants", _originalVariant.FolderNameIntelligent);
					FolderAway away = tempVariantFolder.PushAway();
					ZlpSafeFileExtensions.SafeDelete(tempVariantFolder);
					try
					{
						ProducerFileHelper.CopyFolderTreeErrorTolerant(originalVariantFolder,tempVariantFolder);
					}
					catch (Exception ex)
					{
						LogCentral.Current.Error(ex, "Fehler bei \"CopyBackOnCancel\".");
						away.Pop();
						// A failed reset pops the temp variant folder and rethrows, so
						// coreCopyBack does not run.
						throw;
					}
					away.Clear();
				}
				coreCopyBack();
			}
		}
	}
}
