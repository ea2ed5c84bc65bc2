/*
 * Supplies the control for an image-album field: a new ImageAlbumEnterUserControl on the creating
 * pass, or the control already registered under the field definition's ID on later passes. No
 * configuration happens here, and the value is handled only as a Control, so callers needing
 * album-specific members must cast it themselves.
 */
using System.Windows.Forms;
using ZetaLongPaths;
using System.Drawing.Imaging;
using NorvoFen.Main.Articles.ArticleDataInputs.ImageAlbumSelect;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.Main.Project.Core;
using NorvoFen.Main.ImageAlbums;
using NorvoFen.Main.Images.Editing;
using NorvoFen.Main.Images;
using NorvoFen.Main.Images.Cropping;
using NorvoFen.Main.Images.ResourceManagement.Support;
using EltaTor.Common;
using NorvoFen.RuntimeGui.ExtendedControls.Impls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplImageCategorySelect : FieldCreationImplBase
    {
        public FieldCreationImplImageCategorySelect(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            var ctrl = create ? new ImageAlbumEnterUserControl() : creationContext.FindControl(FieldDefinition.ID);
            return new CreationResult
            {
                Control = ctrl,
            };
        }
    }
}
