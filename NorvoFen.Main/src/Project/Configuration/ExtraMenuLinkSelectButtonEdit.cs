/*
 * A text box with a single glyph button that holds the extra menu link as a UrlEnterResult. When
 * the control is created at run time, it adds the button with the skin's link SVG unless buttons
 * already exist. Clicking the button opens the link picker, seeded from the current UrlInfo. An OK
 * result replaces UrlInfo, and Changed is raised whenever the picker closes.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using DevExpress.Utils;

namespace NorvoFen.Main.Project.Configuration
{
  [Designer(typeof(MySingleLineInputCustomerDesigner))]
	public class ExtraMenuLinkSelectButtonEdit : MyButtonEdit
  {

		public ExtraMenuLinkSelectButtonEdit()
		{
			// UrlInfo starts non-null so the first click can read Url, Target and NoFollow from
			// it.
			this.UrlInfo = new UrlEnterResult();		
		}

	  public UrlEnterResult UrlInfo { get; private set; }

	  protected override void OnCreateControl()
    {
      base.OnCreateControl();

		  if (DesignModeHelper.IsDesignMode)
			  return;

			// This guard stops a second glyph when OnCreateControl runs again or when buttons were
			// already configured.
			if (this.Properties.Buttons.Count > 0)
				return;
			
			var externalResourcesResources = ProducerSkinManager.Instance.CurrentSkin.ExternalResources;
		  var svgImage = (SvgImage) externalResourcesResources.ExtraMenuLinkResourcesHolder.Link;

		  var globeButton = new EditorButton(ButtonPredefines.Glyph)
				  {
					  Enabled = true,
						Visible = true,
						ImageOptions = {SvgImage = svgImage}
				  };
			  
			  this.Properties.Buttons.Add(globeButton);
    }

    protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
    {
      base.OnClickButton(buttonInfo);

      using (var f = new SelectInsertUrlHyperLinkForm())
      {
	      // The picker reopens on the last chosen values. The self-target and no-link-button flags
	      // are always set to true.
	      var info = new UrlEnterInformation
	      {
					Url = UrlInfo.Url,
		      Target = UrlInfo.Target,
		      NoFollow = UrlInfo.NoFollow,
		      ReturnSameWindowAsTargetSelf = true,
		      HasNoLinkButton = true
	      };

	      f.Initialize(info);

        if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
        {
	        // Only OK replaces the stored link, so cancelling keeps the previous value.
	        UrlInfo = f.GetResult();
        }

	      // This fires on cancel too, so listeners get Changed even when UrlInfo did not change.
	      Changed?.Invoke(this, EventArgs.Empty);
      }
    }

    public event EventHandler Changed;
	}
}
