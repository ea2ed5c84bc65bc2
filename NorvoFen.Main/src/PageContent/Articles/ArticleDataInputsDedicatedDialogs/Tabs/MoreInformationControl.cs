/*
 * Links a WebArticle to two editors: a colors control shown in a popup opened by the drop-down
 * button, and an item template selector. Initialize must run first, because it stores the article
 * and adds the colors control to the popup container. The fill methods then read from and write to
 * that colors control and the template name. Load and both drop-down events only call
 * PerformUpdateUI(null).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Tabs;

public partial class MoreInformationControl : DevExpressXtraUserControlBase
{
	/// <summary>
	/// Null until Initialize assigns it, so the fill methods and InitiallyFillLists throw a
	/// NullReferenceException if called earlier.
	/// </summary>
	private WebArticle _article;

	protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public MyHyperLinkEdit MoreLinkEdit => buttonMoreOptions;

	public MoreInformationControl()
	{
		InitializeComponent();
		// Skin colors are read only at run time, so the designer never touches the skin manager.
		if (!DesignModeHelper.IsDesignMode)
		{
			buttonMoreOptions.ForeColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
		}
	}

	public override void FillItemToControls()
	{
		base.FillItemToControls();
		// Expects the colors control added in Initialize at index 0; an empty container throws,
		// and another control type fails the cast.
		var colorsControl = (ConfigureColorsControl)previewImagesDropDownContainer.Controls[0];
		colorsControl.FillItemToControls();
		itemTemplateControl.ControlValue = _article.ItemTemplateName;
	}

	public override void FillControlsToItem()
	{
		base.FillControlsToItem();
		var colorsControl = (ConfigureColorsControl)previewImagesDropDownContainer.Controls[0];
		colorsControl.FillControlsToItem();
		_article.ItemTemplateName = (string)itemTemplateControl.ControlValue;
	}

	public void Initialize(WebArticle article)
	{
		_article = article;
		var colorsControl = new ConfigureColorsControl { Dock = DockStyle.Fill };
		colorsControl.Initialize(article);
		// Copies the child's size onto the popup container, overriding its designed 26 by 25.
		previewImagesDropDownContainer.Size = colorsControl.Size;
		previewImagesDropDownContainer.Controls.Add(colorsControl);
		// Runs after _article is assigned, which the template selector's Initialize needs.
		InitiallyFillLists();
		PerformUpdateUI(null);
	}

	public override void InitiallyFillLists()
	{
		base.InitiallyFillLists();
		itemTemplateControl.Initialize(_article);
	}

	private void MoreInformationControl_Load(object sender, EventArgs e)
	{
		PerformUpdateUI(null);
	}

	private void previewImagesDropDown_ArrowButtonClick(object sender, EventArgs e)
	{
		PerformUpdateUI(null);
	}

	private void previewImagesDropDown_ShowDropDownControl(object sender, DevExpress.XtraEditors.ShowDropDownControlEventArgs e)
	{
		PerformUpdateUI(null);
	}
}
