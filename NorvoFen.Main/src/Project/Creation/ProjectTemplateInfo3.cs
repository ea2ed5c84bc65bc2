/*
 * Wraps a project template as an entry for the layout picker. The constructor fixes the licence
 * badge once, based on the template's minimum licence and the features the current licence holds.
 * The caption and preview image are built on first read and cached in the base-class properties.
 * When the template has no preview file on disk, the skin's empty-layout image is shown instead.
 */
using System;
using System.Drawing;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Tools.Imaging;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.LicensingV16;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core;
using ZetaLongPaths;

namespace NorvoFen.Main.Project.Creation
{
    internal sealed class ProjectTemplateInfo3 : BaseLayoutInfo
    {
        public ProjectTemplateInfo3(ProjectTemplate projectTemplate)
        {
            ProjectTemplate = projectTemplate;
            // The badge is computed only here, so a licence that changes while this object exists
            // does not update it.
            BadgeKind = getBadgeKind();
        }

        private BadgeKind getBadgeKind()
        {
            // Basic never gets a badge. Professional and Business get one only when their feature
            // check fails; for example, a Business template without the publishing feature gets
            // BusinessRequired. Any other value throws, so a new enum member needs its own case
            // here.
            switch (ProjectTemplate.Configuration.MinLic)
            {
                case MinimumLayoutLicense.Basic:
                    return BadgeKind.None;
                case MinimumLayoutLicense.Professional:
                    return LicenseManager.Instance.HasFeature(FeatureTypes.SpecificProjectBuildGeneratingStuff) ? BadgeKind.None : BadgeKind.ProRequired;
                case MinimumLayoutLicense.Business:
                    return LicenseManager.Instance.HasFeature(FeatureTypes.SpecificProjectPublishingStuff) ? BadgeKind.None : BadgeKind.BusinessRequired;
                default:
                    throw new ArgumentOutOfRangeException("MinLic", ProjectTemplate.Configuration.MinLic, null);
            }
        }

        /// <summary>
        /// A null base value triggers the lazy fill, so assigning null through the setter makes the
        /// next read rebuild the text from the template name.
        /// </summary>
        public override string Text { get { return base.Text ?? (base.Text = getToolTipText()); } set { base.Text = value; } }

        public override Image PreviewImage { get { return base.PreviewImage ?? (base.PreviewImage = getPreviewImage()); } set { base.PreviewImage = value; } }


        public ProjectTemplate ProjectTemplate { get; }

        private Image getPreviewImage()
        {
            return doLoadImage(ProjectTemplate.GetPreviewLargeImageFilePath());
        }

        private static Image doLoadImage(ZlpFileInfo filePath)
        {
            // A null path or a missing file returns the skin's shared placeholder image rather
            // than loading a new one.
            return filePath == null || !filePath.Exists ? ProducerSkinManager.Instance.CurrentSkin.ExternalResources.WebsiteGenerationResourcesHolder.LayoutPreviewEmpty :
                                                          new ZetaImagingLoaderSaver().LoadImage(filePath, false, null);
        }

        private string getToolTipText()
        {
            return ProjectTemplate.Name;
        }

    }
}
