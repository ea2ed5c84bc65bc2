using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.WinForms;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomUserControl;

#pragma warning disable RefCounter001 // method with unknown reference counter reference

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
	/// <summary>
	/// A control, that configures a slideshow.
	/// </summary>
	public partial class ConfigureSlideShowControl : DevExpressXtraUserControlBase
	{
		const string KeyTemplate = "slideshowtemplate";
		const string KeyTemplateValues = "_" + KeyTemplate + "_values";
		const string KeySlideshowInterval = "slideshowinterval";

		/// <summary>
		/// Creates an instance of the <see cref="ConfigureSlideShowControl"/> type.
		/// </summary>
		public ConfigureSlideShowControl()
		{
			InitializeComponent();
		}

		WebArticle _article;
		/// <summary>
		/// method to initialize managing <see cref="WebArticle" /> for which the article style gets changed from.
		/// </summary>
		/// <param name="article">Value as <see cref="WebArticle" />.</param>
		public void Initialize(WebArticle article)
		{
			_article = article;
			InitiallyFillLists();
			PerformUpdateUI();
		}

		/// <summary>
		/// Performs the <see cref="M:UpdateUI" /> method when the <see cref="P:ShouldUpdateUI" /> property is <see langword="true" />.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!DesignMode)
			{
				if (AppHost.MainHost.Instance.IsExiting) return;   // no anymore on clean up

				if (UuiController.ShouldProcess(information))
				{
					base.DoUpdateUI(information);
				}
			}
		}

		#region Overrides of MyUserControl

		/// <summary>
		/// Initially fills the lists.
		/// </summary>
		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			var theWebArticleStyle = (WebArticleStyle)_article.ArticleStyle;

			templateComboBox.Properties.Items.Clear();
			foreach (var item in StyleDefaultHelper.GetDefaultList(theWebArticleStyle, KeyTemplateValues))
			{
				templateComboBox.Properties.Items.Add(item);
			}
		}

		/// <summary>
		/// puts the item properties to the controls.
		/// </summary>
		public override void FillItemToControls()
		{
			base.FillItemToControls();

			var theWebArticleStyle = (WebArticleStyle)_article.ArticleStyle;
			templateComboBox.SelectByPairValue(_article.Values.GetValueOrDefault(KeyTemplate, theWebArticleStyle));
			durationSpinEdit.Value = ConvertHelper.ToInt32(_article.Values.GetValueOrDefault(KeySlideshowInterval, theWebArticleStyle));
		}

		/// <summary>
		/// puts the controls data to the item properties.
		/// </summary>
		public override void FillControlsToItem()
		{
			base.FillControlsToItem();
			
			_article.Values[KeyTemplate] = templateComboBox.ReadSelectedPairValue();
			_article.Values[KeySlideshowInterval] = durationSpinEdit.Value;
		}

		#endregion
	}
}
