/*
 * A modal property-grid editor for file values in the layout designer. EditValue first asks the
 * owner to make an editable variant working copy current, then opens a file selection dialog
 * seeded with the layout, the variant and the current value, and returns the chosen file URL. Grid
 * rows whose configuration item name contains "icon" also get a small preview painted beside the
 * value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.Common;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.Editors
{
    public class ProducerFileEditor : UITypeEditorBase
    {
        #region Overrides

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ISimpleEditControlOwner owner = GetOwner(context);
            // This call comes first, before the dialog reads the layout and the variant from the
            // context.
            owner.EnsureEditableVariantWorkingCopyAndSelected();

            using (FileSelectionForm frm = new FileSelectionForm())
            {
                frm.Initialize(GetLayout(context), GetVariant(context).Value, ConvertHelper.ToString(value));
                // Only an OK result returns the dialog's URL; cancelling or closing falls through
                // and returns the value that was passed in.
                if (frm.ShowDialog(MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                {
                    return frm.FileUrl;
                }
            }

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // The instance is cast without a check, so the context must come from that grid
            // provider. The row's unique ID attribute finds the item, and the name test ignores
            // case, so "AppIcon" qualifies.
            LayoutConfigurationCategoryDesignerGridProvider gridProvider = (LayoutConfigurationCategoryDesignerGridProvider)context.Instance;

            LayoutConfigurationItemUniqueIDAttribute layoutConfigurationItemUniqueIDAttribute = LayoutConfigurationItemUniqueIDAttribute.GetAttribute(context.PropertyDescriptor?.Attributes);
            var item = gridProvider.Category.GetItemByUniqueID(layoutConfigurationItemUniqueIDAttribute.UniqueID);

            return item.Name.ContainsNoCase("icon");
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            if (GetPaintValueSupported(e.Context) == false)
            {
                return;
            }

            ZlpFileInfo f = LogoCopyAndSelectionHelper.GetFileAssetFilePath(MainHost.Instance.WebProject, e.Value as string, e.Context);
            // Only an existing file with an .ico extension, matched ignoring case, is drawn as an
            // icon. Any other case, including no file being found, fills the box with the skin's
            // text box background color.
            if (f != null && f.Exists && f.Extension.EndsWithNoCase(".ico"))
            {
                using (Icon icon = new Icon(f.FullName))
                {
                    e.Graphics.DrawIcon(icon, e.Bounds);
                }
            }
            else
            {
                e.Graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(SkinHelper.DialogTextBoxBackgroundColor), e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            }
        }

        #endregion
    }
}
