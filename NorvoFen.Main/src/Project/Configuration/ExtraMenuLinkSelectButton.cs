/*
 * A button that holds one link (URL, target and no-follow flag), edits it in a hyperlink dialog
 * when clicked and then raises Changed so owners can read UrlInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using DevExpress.XtraEditors;

namespace NorvoFen.Main.Project.Configuration
{
	/// <summary>
	/// Designer.
	/// </summary>	
	[Designer(typeof(MyButtonCustomerDesigner))]
	public class ExtraMenuLinkSelectButton : MySimpleButton
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public ExtraMenuLinkSelectButton()
		{
			// Starts with an empty result so OnClick can read Url, Target and NoFollow before any
			// link was chosen.
			UrlInfo = new UrlEnterResult();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Link being used.
		/// </summary>
		public UrlEnterResult UrlInfo { get; private set; }

		#endregion

		#region Events

		/// <summary>
		/// Changed.
		/// </summary>
		public event EventHandler Changed;

		#endregion

		#region Override methods

		/// <summary>
		/// On click.
		/// </summary>
		/// <param name="e">Arguments.</param>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			using (var dialog = new SelectInsertUrlHyperLinkForm())
			{
				// The dialog is prefilled from the current link, with its no-link button turned
				// off.
				dialog.Initialize(new UrlEnterInformation
				{
					Url = UrlInfo.Url,
					Target = UrlInfo.Target,
					NoFollow = UrlInfo.NoFollow,
					HasNoLinkButton = false,
				});

				// Only an OK result replaces UrlInfo; any other result keeps the previous link.
				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					UrlInfo = dialog.GetResult();
				}

				// Raised after every close of the dialog, whether or not UrlInfo was replaced.
				var changed = Changed;
				changed?.Invoke(this, EventArgs.Empty);
			}
		}

		#endregion

		#region InitializeComponent

		private void InitializeComponent()
		{
			SuspendLayout();
			//
			// Appearance
			//
			Appearance.Font = new Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			Appearance.Options.UseFont = true;
			//
			// AppearanceDisabled
			//
			AppearanceDisabled.ForeColor = Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			AppearanceDisabled.Options.UseForeColor = true;
			//
			// ImageOptions
			//
			ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			WantDrawFocusRectangle = true;
			ResumeLayout(false);
		}
		#endregion
	}
}
