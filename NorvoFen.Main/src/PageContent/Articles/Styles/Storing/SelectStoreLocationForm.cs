/*
 * Lets the user pick one folder scope from an allowed set and returns it. Call Initialize before
 * showing the dialog: it fills the combo box and preselects a scope. Each selection change reruns
 * DoUpdateUI, which sets the save button's state, and GetSelectedScope reads the choice
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;

namespace NorvoFen.Main.PageContent.Articles.Styles.Storing
{
	public partial class SelectStoreLocationForm : ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
	{
		public SelectStoreLocationForm()
		{
			this.InitializeComponent();
		}

		public void Initialize( FolderScope initialScope, IEnumerable<FolderScope> allowedScopes )
		{
			FolderScope[] scopes = allowedScopes.ToArray();
			// Items follow the enum's own value order, not the caller's order, so duplicates in
			// allowedScopes add nothing.
			foreach ( FolderScope scope in Enum.GetValues( typeof( FolderScope ) ) )
			{
				if ( scopes.Any( s => s == scope ) )
				{
					this.folderScopeComboBox.Properties.Items.Add( new FolderScopeWrapper( scope ) );
				}
			}

			if ( this.folderScopeComboBox.Properties.Items.Count > 0 )
			{
				// Falls back to the first listed scope when initialScope isn't allowed.
				this.folderScopeComboBox.SelectedIndex = 0;
				foreach ( FolderScopeWrapper fsw in this.folderScopeComboBox.Properties.Items )
				{
					if ( fsw.Value == initialScope )
					{
						this.folderScopeComboBox.SelectedItem = fsw;
						break;
					}
				}
			}
		}

		public FolderScope GetSelectedScope()
		{
			// With nothing selected, for example after an empty allowed list, this returns
			// SubWebPresentationOrArticle even if that scope wasn't allowed.
			var scope = ( folderScopeComboBox.SelectedItem as FolderScopeWrapper )?.Value ?? FolderScope.SubWebPresentationOrArticle;
			return scope;
		}

		public override void DoUpdateUI( UpdateUIInformation information )
		{
			if ( ExtendedControls.Core.DesignModeHelper.IsDesignMode || AppHost.MainHost.Instance.IsExiting )
			{
				return;
			}

			if ( !this.UuiController.ShouldProcess( information ) )
			{
				return;
			}

			base.DoUpdateUI( information );

			this.CmdOK.Enabled = this.folderScopeComboBox.SelectedItem is FolderScopeWrapper;
		}

		private void SelectStoreLocationForm_Load( object sender, EventArgs e )
		{
			this.CenterToParent();
		}

		private void folderScopeComboBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Re-evaluates whether the save button is enabled.
			this.PerformUpdateUI( null );
		}
	}
}
