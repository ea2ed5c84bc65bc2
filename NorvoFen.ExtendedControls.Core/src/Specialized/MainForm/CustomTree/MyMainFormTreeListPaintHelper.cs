/*
 * Custom painting for the main-form tree list. It recolors node images and expand/collapse glyphs
 * with a single foreground colour when glyph skinning is enabled. Selected nodes take the
 * selected-row fore colour. Otherwise node images use the skin's icon colour and buttons use the
 * row fore colour. When that colour equals the background, it falls back to the skin's dialog text
 * colour. Nodes with no tree fall through to the base DevExpress drawing.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;

public class MyMainFormTreeListPaintHelper : TreeListPaintHelper
{
    protected override void DrawNodeImageCore(CustomDrawNodeImagesEventArgs e, Rectangle bounds, Point location,
        object imageList, int imageIndex)
    {
        var treeListEx = (MyTreeList?)e.Node?.TreeList;
        // A null node or a node without a tree reaches the else branch and is drawn by the base
        // helper.
        if (treeListEx is not null)
        {
            var fillBackground = e.GetProperty<bool>("FillBackground");

            if (fillBackground)
            {
                e.Appearance.FillRectangle(e.Cache, bounds);
            }

            if (ImageCollection.IsImageListImageExists(imageList, imageIndex))
            {
                ImageAttributes? attributes = null;

                if (e.Node?.TreeList is not null && e.Node.TreeList.OptionsView.AllowGlyphSkinning)
                {
                    var foreColor = treeListEx.IsSelectedNode(e.Node) ? e.Node.TreeList.ViewInfo.PaintAppearance.SelectedRow.ForeColor : SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.IconNormalColor;
                    // A tint equal to the background would make the glyph invisible, so the dialog
                    // text colour, resolved through the tree's ElementsLookAndFeel, is used
                    // instead.
                    if (foreColor == e.Appearance.BackColor)
                    {
                        foreColor = LookAndFeelHelper.GetSystemColor(e.Node.TreeList.GetProperty<UserLookAndFeel>("ElementsLookAndFeel"), SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor);
                    }

                    // These attributes repaint the image's pixels in foreColor. When glyph
                    // skinning is off they stay null and the image is drawn with its own colours.
                    attributes = ImageColorizer.GetColoredAttributes(foreColor);
                }

                // The target rectangle takes the image list's native size at location, not the
                // size of bounds, so the image is not stretched to the cell.
                ImageCollection.DrawImageListImage(e.Cache, imageList, imageIndex, new Rectangle(location, ImageCollection.GetImageListSize(imageList)), attributes);
            }
        }
        else
        {
            base.DrawNodeImageCore(e, bounds, location, imageList, imageIndex);
        }
    }

    public override void DrawOpenCloseButton(CustomDrawNodeButtonEventArgs e)
    {
        var treeListEx = (MyTreeList?)e.Node?.TreeList;
        if (treeListEx is not null)
        {
            // Looks up the plus/minus element from the grid skin of the painter's skin provider,
            // which is read through GetProperty.
            var elementInfo = GridSkins.GetSkin(e.Painter.GetProperty<ISkinProvider>("provider"))[GridSkins.SkinPlusMinus];
            var buttonEventArgs = e.ObjectArgs;
            // Frame 1 of the skin image is the opened state and frame 0 the closed state.
            var elementInfo1 = new SkinElementInfo(elementInfo, e.Bounds)
            {
                State = e.ObjectArgs.State,
                ImageIndex = buttonEventArgs.Opened ? 1 : 0,
                BackAppearance = buttonEventArgs.BackAppearance,
                Cache = buttonEventArgs.Cache
            };

            ImageAttributes? attributes = null;

            if (e.Node?.TreeList is not null && e.Node.TreeList.OptionsView.AllowGlyphSkinning)
            {
                // Unlike node images, an unselected button takes the row fore colour rather than
                // the skin icon colour.
                var foreColor = treeListEx.IsSelectedNode(e.Node) ? e.Node.TreeList.ViewInfo.PaintAppearance.SelectedRow.ForeColor : e.Node.TreeList.ViewInfo.PaintAppearance.Row.ForeColor;
                if (foreColor == e.Appearance.BackColor)
                {
                    foreColor = LookAndFeelHelper.GetSystemColor(e.Node.TreeList.GetProperty<UserLookAndFeel>("ElementsLookAndFeel"), SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor);
                }

                attributes = ImageColorizer.GetColoredAttributes(foreColor);
            }

            // The size of frame 0 serves as both the source rectangle and the drawn size. The
            // button is anchored at e.Bounds.Location and shifted by the skin element's offset.
            var imageBounds = elementInfo1.Element.Image.GetImageBounds(0);
            var buttonBounds = new Rectangle(e.Bounds.Location, imageBounds.Size);
            buttonBounds.Offset(elementInfo1.Element.Offset.Offset);
            var img = elementInfo1.Element.Image.GetImages().Images[elementInfo1.ImageIndex];
            e.Cache.Paint.DrawImage(e.Graphics, img, new Rectangle(buttonBounds.Left, buttonBounds.Top, buttonBounds.Width, buttonBounds.Height), imageBounds, attributes);
        }
        else
        {
            base.DrawOpenCloseButton(e);
        }
    }
}
