/*
 * Handles a missing layout for a web project by asking the user whether to apply the default
 * layout instead. On Yes, the default layout is applied in a background worker behind a progress
 * window, followed by a confirmation message. On No nothing is changed, and either way the caller
 * is told to continue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.LayoutDesigner.Main;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using SolsaRel.Specialized.MessageBox;

namespace NorvoFen.Main.LayoutDesigner
{
	internal static class LayoutNotFoundHelper
	{
		public static bool HandleLayoutNotFoundException( IRuntimeBusinessLogicHost host, LayoutNotFoundException exception )
		{
			// A null name becomes empty and surrounding whitespace is dropped, so a blank name
			// selects the message that names no layout.
			string layoutName = exception.LayoutName ?? string.Empty;
			layoutName = layoutName.Trim();
			MainHost mainHost = MainHost.Current;
			// The Yes and No buttons are relabelled as new layout and cancel; No is the default
			// button, so pressing Enter declines.
			if( mainHost.MessageBoxShow( new MyMessageBoxInformation {
				Owner = MainHost.GetIntelligentActiveForm( null ),
				Text = string.IsNullOrEmpty( layoutName ) ? Resources.SR_LayoutNotFoundHelper_HandleLayoutNotFoundException_LayoutNotFoundEmpty : string.Format( Resources.SR_LayoutNotFoundHelper_HandleLayoutNotFoundException_LayoutNotFound, exception.LayoutName ),
				Caption = RuntimeBaseConfiguration.ApplicationTitle,
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Warning,
				DefaultButton = MessageBoxDefaultButton.Button2
			}.SetButtonText( DialogResult.Yes, Resources.SR_NewLayout )
			.SetButtonText( DialogResult.No, Resources.SR_Cancel ) ) == DialogResult.Yes )
			{
				// Cancellation is forbidden and progress appears only after the default delay; the
				// confirmation below is shown after this scope is disposed.
				using( new BackgroundWorkerLongProgressGui( new BackgroundWorkerLongProgressGuiParameters {
					Host = MainHost.Current,
					OwnerForm = MainHost.GetIntelligentActiveForm( null ),
					Worker = delegate( Object sender, DoWorkEventArgs args )
					{
						MainHost.Current.ApplyCulture();
						ApplyDefaultLayoutToWebProject( host, exception.WebProject );
					},
					ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
					CancellationMode = ProgressCancellationMode.CancellationForbidden
				} ) ) { /* scope only */ }
				MainHost.Current.MessageBoxShow( MainHost.GetIntelligentActiveForm( null ), Resources.SR_LayoutNotFoundHelper_HandleLayoutNotFoundException_NewLayoutApplied, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
			// Note: Continue regardless of what user chose.
			return true;
		}

		public static void ApplyDefaultLayoutToWebProject( IRuntimeBusinessLogicHost host, WebProject webProject )
		{
			// One LayoutController instance fetches the default layout and a second applies it,
			// letting the layout decide whether applying is allowed.
			Layout defaultLayout = new LayoutController().GetDefaultLayout( host );
			new LayoutController().ApplyLayoutToWebProject( host, defaultLayout, webProject, webProject.TemplateProjectsManager, OverrideAllowApplyLayout.LetLayoutChoose );
			// Template modifications are applied after the layout, so they act on the project with
			// its new layout.
			LayoutEditingUIController.ApplyTemplateModificationsToWebProject( webProject );
		}
	}
}
