/*
 * Loads three images from WebsiteGenerationResources on first use, then hands out the same cached
 * instance on every later read.
 */
using System;
using System.Drawing;

namespace NorvoFen.Main.Project.WebsiteGeneration
{
    /// <summary>
    ///     Holds all instances of resourecs. Saves performamce.
    /// </summary>
    internal static class WebsiteGenerationResourcesHolder
    {
        #region Fields

        /// <summary>
        /// Each field stays null until the matching getter's first read fills it through ??. The
        /// Image is shared, so disposing it would break every later user.
        /// </summary>
        [NonSerialized]
        private static Image _i1;
        [NonSerialized]
        private static Image _i2;
        [NonSerialized]
        private static Image _i3;
        #endregion

        #region Properties

        /// <summary>
        ///     branch_empty
        /// </summary>
        public static Image BranchEmpty
        {
            get { return (_i1 ?? (_i1 = WebsiteGenerationResources.branch_empty)); }
        }

        /// <summary>
        ///     branch_import
        /// </summary>
        public static Image BranchImport
        {
            get { return (_i2 ?? (_i2 = WebsiteGenerationResources.branch_import)); }
        }

        /// <summary>
        ///     layout_preview_empty
        /// </summary>
        public static Image LayoutPreviewEmpty
        {
            get { return (_i3 ?? (_i3 = WebsiteGenerationResources.layout_preview_empty)); }
        }

        #endregion
    }
}
