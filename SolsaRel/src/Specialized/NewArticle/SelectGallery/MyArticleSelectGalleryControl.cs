/*
 * Shows article choices as a vertical, skinned gallery. AddArticles turns the sorted
 * BaseCategoryInfo groups and their sorted BaseItemInfo entries into captioned groups and checks
 * the first item; GetSelectedItem hands back the checked entry. Once the control exists,
 * OnCreateControl applies the skin fonts, colors and layout, mostly only outside design mode. At
 * run time CreateGallery and CreateViewInfo swap in the custom gallery and view info, which bring
 * in the custom painters and group layout. Each check change raises SelectedIndexchanged, with
 * ItemCheckMode set to single check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using SolsaRel.General;
using SolsaRel.Skinning;
using SolsaRel.Specialized.NewArticle.Infos;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace SolsaRel.Specialized.NewArticle.SelectGallery
{
    [ProvideProperty("PopupContextMenu", typeof(System.Windows.Forms.Control))]
    [ToolboxItem(true),
     Designer("DevExpress.XtraBars.Ribbon.Design.GalleryControlDesigner, DevExpress.XtraBars.v15.1.Design")]
    public class MyArticleSelectGalleryControl : GalleryControl
    {
        /// <summary>
        /// Pixel width and height given to Gallery.ImageSize, so each item image is laid out at 48
        /// by 48.
        /// </summary>
        internal const int ImageWidth = 48;
        internal const int ImageHeight = 48;

        internal const int ItemWidth = 160;
        internal const int ItemHeight = 54;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // The same skin dimension object supplies the fonts and colors here and in
            // setTextOptions; the font is applied even in the designer, and everything inside the
            // block below only at run time.
            var settings = SkinHelper.ArticleSelectGalleryDimensions;

            Appearance.Font = settings.ItemFont;

            if (!DesignMode)
            {
                base.BackColor = settings.BackgroundColor;

                Gallery.ItemImageLayout = ImageLayoutMode.Squeeze;
                Gallery.ImageSize = new Size(ImageWidth, ImageHeight);
                Gallery.ShowItemText = true;
                Gallery.ColumnCount = 200;
                Gallery.ShowScrollBar = ShowScrollBar.Auto;
                Gallery.ClearSelectionOnClickEmptySpace = false;
                Gallery.AllowFilter = false;
                Gallery.ShowGroupCaption = true;
                // Single check together with keyboard checking makes the checked item the
                // selection that GetSelectedItem reads.
                Gallery.ItemCheckMode = ItemCheckMode.SingleCheck;
                Gallery.DrawImageBackground = false;
                Gallery.CheckSelectedItemViaKeyboard = true;

                Gallery.ItemImageLocation = Locations.Top;
                Gallery.ItemTextPadding = new DevExpress.Skins.SkinPaddingEdges(0, 0, 8, 0);
                
                // Disabled reuses the normal color and Pressed gets the selected color; the item
                // painter's GetAppearance picks among these states when it draws captions and item
                // images.
                setTextOptions(Gallery.Appearance.ItemCaptionAppearance.Normal, settings.ItemNormalTextColor);
                setTextOptions(Gallery.Appearance.ItemCaptionAppearance.Disabled, settings.ItemNormalTextColor);
                setTextOptions(Gallery.Appearance.ItemCaptionAppearance.Hovered, settings.ItemNormalHoverTextColor);
                setTextOptions(Gallery.Appearance.ItemCaptionAppearance.Pressed, settings.ItemSelectedTextColor);

                Gallery.Appearance.GroupCaption.Font = settings.GroupFont;
                Gallery.Appearance.GroupCaption.ForeColor = settings.GroupTextColor;
                Gallery.Appearance.GroupCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
                Gallery.Appearance.GroupCaption.Options.UseFont = true;
                Gallery.Appearance.GroupCaption.Options.UseTextOptions = true;
                Gallery.Appearance.GroupCaption.Options.UseForeColor = true;

                Gallery.DistanceBetweenItems = 4;

                // Subscribed only at run time, so SelectedIndexchanged never fires in the
                // designer.
                Gallery.ItemCheckedChanged += gallery_ItemCheckedChanged;
            }
        }

        /// <summary>
        /// Applies the shared item font, near-aligned and vertically centered text, and the given
        /// color to one caption state, and turns on the Use flags so these settings take effect.
        /// </summary>
        private static void setTextOptions(AppearanceObject appearanceObject, Color textColor)
        {
            appearanceObject.Font = SkinHelper.ArticleSelectGalleryDimensions.ItemFont;
            appearanceObject.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            appearanceObject.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            appearanceObject.ForeColor = textColor;
            appearanceObject.Options.UseForeColor = true;
            appearanceObject.Options.UseFont = true;
            appearanceObject.Options.UseTextOptions = true;
        }

        /// <summary>
        /// Fires on every check change and carries no index; callers read the new choice through
        /// GetSelectedItem.
        /// </summary>
        private void gallery_ItemCheckedChanged(object sender, GalleryItemEventArgs e)
        {
            SelectedIndexchanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectedIndexchanged;

        /// <summary>
        /// Returns the Tag of the first checked item cast to BaseItemInfo, or null when nothing is
        /// checked; a checked item whose Tag is neither null nor a BaseItemInfo makes the cast
        /// throw.
        /// </summary>
        public BaseItemInfo GetSelectedItem()
        {
            var list = Gallery.GetCheckedItems();

            if (list != null && list.Count > 0)
                return (BaseItemInfo) list[0].Tag;

            return null;
        }

        /// <summary>
        /// Replaces all groups: the old ones are cleared first, so a null or empty call leaves the
        /// gallery empty. Categories and items appear in ascending OrderPosition; List.Sort is not
        /// stable, so entries with equal positions may swap.
        /// </summary>
        public void AddArticles(params BaseCategoryInfo[] infos)
        {
            Gallery.Groups.Clear();

            if (infos == null || infos.Length == 0)
                return;

            List<BaseCategoryInfo> groupList = infos.ToList();
            groupList.Sort((x, y) => x.OrderPosition.CompareTo(y.OrderPosition));

            // i counts items across all groups, so only the first item of the first non-empty
            // category is checked; groupIndex counts every category, empty ones included.
            int i = 0;
            int groupIndex = 0;

            foreach (var info in groupList)
            {
                // The int index in Tag is read by the group painter and group view info, and index
                // 0 gets no separator and the normal caption height. Text must not be null, since
                // it is upper-cased.
                var group = new MyArticleSelectGalleryItemGroup { Caption = info.Text.ToUpperInvariant(), Tag = groupIndex };

                Gallery.Groups.Add(group);

                groupIndex++;

                // A category without items still shows its caption.
                if (info.Items == null || info.Items.Length == 0)
                    continue;

                List<BaseItemInfo> itemList = info.Items.ToList();
                itemList.Sort((x, y) => x.OrderPosition.CompareTo(y.OrderPosition));

                foreach (var item in itemList)
                {
                    // Tag keeps the source BaseItemInfo so GetSelectedItem can return it.
                    group.Items.Add(new MyArticleSelectGalleryItem()
                    {
                        Caption = item.Text,
                        Image = item.Image,
                        Tag = item,
                        Checked = i == 0
                    });

                    i++;
                }
            }
        }

        protected override GalleryControlClient CreateClient()
        {
            return new MyArticleSelectGalleryControlClient(this);
        }

        /// <summary>
        /// Always reports NoBorder and stores NoBorder whatever is assigned; hidden from the
        /// designer and from serialization.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; }
            set { base.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder; }
        }

        /// <summary>
        /// Always returns the skin background color and ignores the assigned value, storing that
        /// same skin color instead.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return SkinHelper.ArticleSelectGalleryDimensions.BackgroundColor; }
            set { base.BackColor = SkinHelper.ArticleSelectGalleryDimensions.BackgroundColor; }
        }

        /// <summary>
        /// Design mode keeps the stock gallery and view info; at run time the custom ones are
        /// created, and they supply the custom painters and group layout.
        /// </summary>
        protected override GalleryControlGallery CreateGallery()
        {
            return DesignModeHelper.IsDesignMode ? base.CreateGallery() : new MyArticleSelectGalleryControlGallery(this);
        }

        protected override DevExpress.XtraEditors.ViewInfo.BaseStyleControlViewInfo CreateViewInfo()
        {
            return DesignModeHelper.IsDesignMode ? base.CreateViewInfo() : new MyArticleSelectGalleryControlViewInfo(this);
        }
    }

    /// <summary>
    /// Client subclass returned by CreateClient; both constructors only pass through to the base.
    /// </summary>
    public class MyArticleSelectGalleryControlClient : GalleryControlClient
    {
        public MyArticleSelectGalleryControlClient()
        {
        }

        public MyArticleSelectGalleryControlClient(GalleryControl galleryControl)
            : base(galleryControl)
        {
        }
    }
}
