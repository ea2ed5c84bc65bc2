/*
 * A tree list whose painter, outside design mode, creates a paint helper that draws node images
 * and expand/collapse buttons itself. For a node that belongs to a MyTreeList, each override draws
 * its glyph and then returns without calling the base. When glyph skinning is allowed, the glyph
 * is tinted through ImageColorizer. Selected nodes use the selected-row fore colour. If the chosen
 * tint equals the node's back colour, a system colour taken from SkinHelper.DialogElementTextColor
 * replaces it so the glyph does not blend in. Any other node falls through to the base drawing. An
 * immutable event-args type carries a tree, a node and a context-menu point in client and in
 * screen coordinates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Painter;
using SolsaRel.General;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomTreeList.Normal;

namespace SolsaRel.Specialized.MainForm.CustomTree
{
    public class MyMainFormTreeList : MyTreeList
    {
        /// <summary>
        /// Holds the components created in InitializeComponent; Dispose releases it when disposing
        /// is true.
        /// </summary>
        private IContainer components;

        public MyMainFormTreeList()
        {
            InitializeComponent();
        }

        public MyMainFormTreeList(IContainer container)
        {
            // Registering with the container makes the container dispose this control when it is
            // disposed.
            container.Add(this);

            InitializeComponent();
        }

        protected override TreeListPainter CreatePainter()
        {
            // In design mode the stock painter is returned, so the custom glyph drawing is not
            // used by the designer.
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreatePainter();
            }

            return new MyMainFormTreeListPainter();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }

    public class MainPageTreeEnablerNeedShowContextMenuEventArgs : EventArgs
    {
        public MainPageTreeEnablerNeedShowContextMenuEventArgs(
            MyTreeList treeList,
            TreeListNode node,
            Point contextMenuClientLocation,
            Point contextMenuScreenLocation)
        {
            TreeList = treeList;
            Node = node;
            ContextMenuClientLocation = contextMenuClientLocation;
            ContextMenuScreenLocation = contextMenuScreenLocation;
        }

        public MyTreeList TreeList { get; }

        public TreeListNode Node { get; }

        public Point ContextMenuClientLocation { get; }

        public Point ContextMenuScreenLocation { get; }
    }

    public class MyMainFormTreeListPainter : TreeListPainter
    {
        public override ITreeListPaintHelper CreatePaintHelper()
        {
            return new MyMainFormTreeListPaintHelper();
        }
    }

    public class MyMainFormTreeListPaintHelper : TreeListPaintHelper
    {
        protected override void DrawNodeImageCore(
            CustomDrawNodeImagesEventArgs e,
            Rectangle bounds,
            Point location,
            object imageList,
            int imageIndex)
        {
            // A null node gives a null tree, which leads to the base drawing at the end. The
            // explicit cast requires any non-null tree to be a MyTreeList.
            var tree = (MyTreeList)e.Node?.TreeList;

            if (tree != null)
            {
                // FillBackground is read by name through ReflectionHelpers. When it is true, the
                // node appearance fills the whole image bounds before the glyph is drawn over it.
                if (ReflectionHelpers.GetProperty<bool>(e, "FillBackground"))
                {
                    e.Appearance.FillRectangle(e.Cache, bounds);
                }

                // When the index has no image, nothing is drawn, yet the method still returns
                // without calling the base.
                if (ImageCollection.IsImageListImageExists(imageList, imageIndex))
                {
                    ImageAttributes attr = null;

                    // colorize
                    if (e.Node?.TreeList != null && e.Node.TreeList.OptionsView.AllowGlyphSkinning)
                    {
                        // Selected nodes take the selected-row fore colour; all other nodes take
                        // the fixed icon colour from SkinHelper.
                        var color = tree.IsSelectedNode(e.Node)
                                        ? e.Node.TreeList.ViewInfo.PaintAppearance.SelectedRow.ForeColor
                                        : SkinHelper.IconNormalColor;

                        // A tint equal to the background would make the glyph invisible, so a
                        // system colour resolved from the tree's ElementsLookAndFeel replaces it.
                        if (color == e.Appearance.BackColor)
                        {
                            color = LookAndFeelHelper.GetSystemColor(
                                                                     ReflectionHelpers
                                                                         .GetProperty<UserLookAndFeel>(
                                                                                                       e.Node
                                                                                                        .TreeList,
                                                                                                       "ElementsLookAndFeel"),
                                                                     SkinHelper.DialogElementTextColor);
                        }

                        // If glyph skinning is off, attr stays null and the image is drawn in its
                        // own colours.
                        attr = ImageColorizer.GetColoredAttributes(color);
                    }

                    // The target rectangle starts at location and takes the image list's image
                    // size, not the size of bounds.
                    ImageCollection.DrawImageListImage(
                                                       e.Cache,
                                                       imageList,
                                                       imageIndex,
                                                       new Rectangle(
                                                                     location,
                                                                     ImageCollection.GetImageListSize(
                                                                                                      imageList)),
                                                       attr);
                }

                return;
            }

            base.DrawNodeImageCore(e, bounds, location, imageList, imageIndex);
        }

        public override void DrawOpenCloseButton(CustomDrawNodeButtonEventArgs e)
        {
            var tree = (MyTreeList)e.Node?.TreeList;

            if (tree != null)
            {
                // The plus/minus skin element is looked up through the painter's skin provider,
                // which is read from the provider property by name.
                var skin = GridSkins.GetSkin(ReflectionHelpers.GetProperty<ISkinProvider>(e.Painter, "provider"))[
                    GridSkins.SkinPlusMinus];


                var ea = (OpenCloseButtonInfoArgs)e.ObjectArgs;
                var elementInfo = new SkinElementInfo(skin, e.Bounds) {State = e.ObjectArgs.State};

                // The skin image holds the button frames. Index 1 is drawn for an opened node and
                // index 0 for a closed one.
                elementInfo.ImageIndex = ea.Opened ? 1 : 0;
                elementInfo.BackAppearance = ea.BackAppearance;
                elementInfo.Cache = ea.Cache;

                SkinElementInfo info = elementInfo;

                ImageAttributes attr = null;

                // colorize
                if (e.Node?.TreeList != null && e.Node.TreeList.OptionsView.AllowGlyphSkinning)
                {
                    // Unlike node images, unselected buttons are tinted with the row fore colour
                    // rather than the fixed icon colour.
                    var color = tree.IsSelectedNode(e.Node) ? e.Node.TreeList.ViewInfo.PaintAppearance.SelectedRow.ForeColor : 
                        e.Node.TreeList.ViewInfo.PaintAppearance.Row.ForeColor;

                    if (color == e.Appearance.BackColor)
                    {
                        color = LookAndFeelHelper.GetSystemColor(
                                                                 ReflectionHelpers
                                                                     .GetProperty<UserLookAndFeel>(
                                                                                                   e.Node
                                                                                                    .TreeList,
                                                                                                   "ElementsLookAndFeel"),
                                                                 SkinHelper.DialogElementTextColor);
                    }

                    attr = ImageColorizer.GetColoredAttributes(color);
                }

                // Frame 0's bounds give the source rectangle and the drawn size, so every frame is
                // drawn at that size. The element offset shifts the position: with e.Bounds at
                // (10,20) and an offset of (2,3), the button is drawn at (12,22).
                var rect = info.Element.Image.GetImageBounds(0);
                var newBounds =
                    new Rectangle(e.Bounds.Location, rect.Size);
                newBounds.Offset(info.Element.Offset.Offset);
                // The frame chosen by ImageIndex is taken from the element's image collection.
                var im = info.Element.Image.GetImages().Images[info.ImageIndex];
                // The frame is drawn with attr, which tints it when glyph skinning set one and is
                // null otherwise.
                e.Cache.Paint.DrawImage(e.Graphics, im, new Rectangle(
                                                                      newBounds.Left,
                                                                      newBounds.Top,
                                                                      newBounds.Width,
                                                                      newBounds.Height),
                                        rect, attr);

                // Returning here skips the base button drawing, so the skin element is never
                // painted a second time.
                return;
            }

            base.DrawOpenCloseButton(e);
        }
    }
}
