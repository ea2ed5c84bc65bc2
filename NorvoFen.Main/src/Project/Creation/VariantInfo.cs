/*
 * Describes one entry in the new-website wizard's layout selection: either a layout with one of
 * its variants, or just a ready-made image. Text and the large preview are filled lazily on first
 * read from the variant and stored in the base properties, so later reads reuse them.
 */
using System.Drawing;

using ZetaLongPaths;

using EltaTor.Tools;

using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;

using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;

using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.OwnLayoutSelection.Configuration;
using EltaTor.Tools.Imaging;

namespace NorvoFen.Main.Project.Creation
{
	internal class VariantInfo
		: BaseVariantInfo
	{
		public VariantInfo
			(
			CreateNewWebsiteWizardForm.LayoutInfo layout,
			LayoutVariant variant
			)
		{
			this.Layout = layout;
			this.Variant = variant;
		}

		public VariantInfo
			(
			Image image
			)
		{
			this.Layout = null;
			this.Variant = null;

			// Presetting both base values keeps the lazy getters from ever reaching the variant,
			// which is null here.
			base.PreviewImageLarge = image;
			base.Text = string.Empty;
		}

		public override string Text
		{
			get { return base.Text ?? (base.Text = this.getToolTipText()); }
			set { base.Text = value; }
		}

		public override Image PreviewImageLarge
		{
			get { return base.PreviewImageLarge ?? (base.PreviewImageLarge = this.getPreviewImageLarge()); }
			set { base.PreviewImageLarge = value; }
		}

		public CreateNewWebsiteWizardForm.LayoutInfo Layout { get; set; }

		public LayoutVariant Variant { get; set; }

		private Image getPreviewImageLarge()
		{
			return doLoadImage(this.Variant.GetPreviewLargeImageFilePath());
		}

		private static Image doLoadImage(ZlpFileInfo filePath)
		{
			// A null path or a file that does not exist yields the shared empty-preview image
			// instead of failing.
			if ((filePath != null) && filePath.Exists)
			{
				Image result = ImageHelper.LoadImage(filePath);
				return result;
			}
			else
			{
				return WebsiteGenerationResourcesHolder.LayoutPreviewEmpty;
			}
		}

		private string getToolTipText()
		{
			return this.Variant.Name;
		}
	}
}
