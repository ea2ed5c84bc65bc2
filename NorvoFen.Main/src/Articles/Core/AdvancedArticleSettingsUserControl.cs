/*
 * Lays out an inherit check box, an RSS check box and a right-anchored "Mehr" link, exposing them
 * to callers; outside design mode, the constructor recolors the link from the current skin, and
 * HideRssCheckEdit drops the RSS row and shrinks the control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.PageContent.Articles.Core
{
	public partial class AdvancedArticleSettingsUserControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
	{
		protected override Padding DefaultMargin
		{
			get
			{
				return new Padding(0, 0, 0, 0);
			}
		}

		public AdvancedArticleSettingsUserControl()
		{
			InitializeComponent();
			if (!DesignMode)
			{
				// Replaces the fixed blue link color set in InitializeComponent; this is skipped
				// in the designer.
				MoreLinkEdit.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit InheritCheckEdit
		{
			get
			{
				return entailCheckBox;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit RssCheckEdit
		{
			get
			{
				return rssFlagCheckBox;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit MoreLinkEdit
		{
			get
			{
				return buttonMoreOptions;
			}
		}

		public void HideRssCheckEdit()
		{
			// With the designer sizes, the RSS box ends at 47 and the inherit box at 19, so the
			// height drops by 28, from 51 to 23.
			int Difference = this.RssCheckEdit.Bottom - this.InheritCheckEdit.Bottom;
			this.RssCheckEdit.Visible = false;
			this.Height = this.Height - Difference;
		}

		public void NotifyUnghost()
		{
			this.InheritCheckEdit.Checked = false;
		}
	}
}
