/*
 * Lets the user replace a web project's logo through a dialog that works on a temporary copy of
 * the project's layout, then pushes the result back into the template and the web project. The
 * temporary context wraps the project's layout and variant. After the dialog is confirmed, the new
 * image URL is written into the working copy's user item definitions and stored.
 * FinishEditingWebProjectLogo then snapshots that working copy, applies it to the template and
 * refreshes the web project, so the two methods share only the context passed between them.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Full.Editors;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Logging;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using ZetaLongPaths;

namespace NorvoFen.Main.LayoutDesigner.Main
{
	internal static class LayoutDesignerLogoEditHelperNew
	{
		/// <summary>
		/// Returns true only when the dialog was accepted and the changes were applied;
		/// wantSettings then carries the dialog's WantSettings, and it is false in both refusal
		/// paths. logoUniqueID selects which layout item is edited.
		/// </summary>
		public static bool EditWebProjectLogoNew(IRuntimeBusinessLogicHost host, WebProject project, out bool wantSettings, string logoUniqueID = "logo")
		{
			if (string.IsNullOrEmpty(logoUniqueID))
			{
				// An empty string throws ArgumentNullException as well as null does.
				throw new ArgumentNullException("logoUniqueID");
			}

			// Both the context and the form are disposed when the method leaves, including when an
			// exception is thrown below.
			using (var context = new LayoutEditingTemporaryContext(project.SettingsLayout.Layout, project.SettingsLayout.Variant))
			{
				using (var currentLogoForm = new EditWebProjectLogoForm())
				{
					context.Create();

					LayoutConfigurationItem item = LayoutReadWriteImageHelper.DetectLogoItem(context.WorkingCopyOfLayout, logoUniqueID, true);

					string widthUniqueID = item.GetAttributeByName("widthUniqueID");
					string heightUniqueID = item.GetAttributeByName("heightUniqueID");
					// The logo item must name the layout items that hold its width and height; if
					// either attribute is missing or empty, editing stops with an exception before
					// the dialog opens.
					if (string.IsNullOrEmpty(widthUniqueID) || string.IsNullOrEmpty(heightUniqueID))
					{
						throw new Exception(Resources.ProducerLogoEditor_EditValue_SpecifyAttributes);
					}

					// The value is read with as, so a stored value that is not a string reaches
					// Initialize as null.
					var currentValue = context.WorkingCopyOfLayout.UserItemDefinitions[item].Value as string;
					// If Initialize returns false, the dialog is never shown and the method
					// returns false without writing anything.
					if (currentLogoForm.Initialize(context.WorkingCopyOfLayout,  currentValue, widthUniqueID, heightUniqueID))
					{
						if (currentLogoForm.ShowDialog(Form.ActiveForm) == DialogResult.OK)
						{
							context.WorkingCopyOfLayout.ResetStockImages();

							LogoCopyAndSelectionHelper.LastImportSourceFolderPath = context.WorkingCopyOfLayout.StockImagesFolderPath;

							context.WorkingCopyOfLayout.UserItemDefinitions[item].Value = currentLogoForm.ImageUrl;

							// Store runs before FinishEditingWebProjectLogo, which snapshots and
							// applies this same working copy.
							context.WorkingCopyOfLayout.UserItemDefinitions.Store();

							FinishEditingWebProjectLogo(host, project, context);

							wantSettings = currentLogoForm.WantSettings;

							return true;
						}
						else
						{
							wantSettings = false;
							return false;
						}
					}
					else
					{
						wantSettings = false;
						return false;
					}
				}
			}
		}

		/// <summary>
		/// The order matters: the snapshot file's name is passed to
		/// ApplyLayoutModificationsToTemplate, and only after that does the template refresh push
		/// the modified template to the web project.
		/// </summary>
		internal static void FinishEditingWebProjectLogo(IRuntimeBusinessLogicHost host, WebProject project, LayoutEditingTemporaryContext context)
		{
			ZlpFileInfo tempLayoutFile = LayoutSnapshotManager.TakeAutomaticSnapshot(host, project, context.WorkingCopyOfLayout);

			LayoutEditingUIController.ApplyLayoutModificationsToTemplate(project, context.WorkingCopyOfLayout, tempLayoutFile.Name, true);

			var refresh = new TemplateRefreshController(host, project, project.TemplateProjectsManager);
			refresh.ApplyTemplateModificationsToWebProject(false, OverrideAllowApplyLayout.AllowApplyLayoutToWebProject);
		}
	}
}
