/*
 * Lets the user edit an image asset's output file name and description in a modal dialog.
 * Initialize stores the asset and its optional article, then loads the current values into the two
 * editors. Clicking OK, or pressing Enter because OK is the accept button, writes the trimmed
 * values back to the asset, while Cancel leaves it untouched.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
    public partial class SimpleImagePropertiesForm : DevExpressXtraFormBase
    {
        public SimpleImagePropertiesForm()
        {
            InitializeComponent();
            if (DesignModeHelper.IsDesignMode == false)
            {
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Shows the name of the original asset file without its prefix.
            nameTextBox.Text = _imageAsset.GetVisualOutputFileNameWithoutPrefix(ImageFileVersion3.assetOriginal);
            descriptionTextBox.Text = _imageAsset.GetDynamicDescription(null);
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            var fileName = nameTextBox.Text.Trim();
            WebImageAssetFileNameController.SetContentCopyAndWorkingCopyOutputFileNames(_imageAsset,
                fileName, true);
            // The null-conditional chain passes a null folder when there is no article or its page
            // is null.
            _imageAsset.SetDynamicDescription(_article?.Page?.ProjectFolder, descriptionTextBox.Text.Trim());
        }

        /// <summary>
        /// Must run before the dialog is shown, because FillItemToControls dereferences
        /// _imageAsset; article may be null.
        /// </summary>
        public void Initialize(WebImageAsset imageAsset,
            WebArticle article)
        {
            _imageAsset = imageAsset;
            _article = article;

            InitiallyFillLists();
            FillItemToControls();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }
    }
}
