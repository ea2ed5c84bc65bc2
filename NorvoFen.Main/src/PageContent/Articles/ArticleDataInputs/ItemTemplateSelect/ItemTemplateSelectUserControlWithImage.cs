/*
 * Offers a combo box of item template names for a web article's style, each with a thumbnail, and
 * exposes the chosen template's internal name as the control's value. checkFilled builds the item
 * list and the image collection together, pairing each template with the index of its picture.
 * Initialize and the value getter and setter all call it first. A thumbnail comes from the
 * template's bitmap if it has one, otherwise from its rendered SVG, otherwise from a rendered
 * default template icon. Selection and text changes raise ValueChanged and refresh the UI, and
 * disposing the control disposes the image holders.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MoreLinq;
using EltaTor.Tools.Imaging;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeGui.MiscControls;

#endregion

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect
{
  [Designer(typeof(MyButtonCustomerDesigner))]
  public class ItemTemplateSelectUserControlWithImage : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
  {
    public ItemTemplateSelectUserControlWithImage()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Clearing _everFilled forces checkFilled to rebuild the items and images for the new
    /// article's style. Returns this for chaining.
    /// </summary>
    public ItemTemplateSelectUserControlWithImage Initialize(WebArticle article)
    {
      _article = article;
      _everFilled = false;
      checkFilled();
      return this;
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MaximumSize
    {
      // Height always follows the combo box. A value set here, such as the 2048x50 from
      // InitializeComponent, is stored on the base but not reported by this getter.
      get => new Size(4096, extendedComboBox1.Height);
      set => base.MaximumSize = value;
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MinimumSize
    {
      get => new Size(30, extendedComboBox1.Height);
      set => base.MinimumSize = value;
    }

    protected override Padding DefaultMargin => MyTextEdit.DefMargin;

    private string itemTemplateName
    {
      get
      {
        if (DesignModeHelper.IsDesignMode) return null;

        checkFilled();
        var name = extendedComboBox1.SelectedItem as ImageComboBoxItem;
        // The item's Value holds the ItemTemplateName. The result is null when nothing is
        // selected.
        var itemTemplateName = name?.Value as ItemTemplateName;
        return itemTemplateName?.InternalName;
      }
      set
      {
        if (DesignModeHelper.IsDesignMode) return;

        checkFilled();
        if (!string.IsNullOrEmpty(value))
        {
          var items = extendedComboBox1.Properties.Items;
          // Each item is cast to ImageComboBoxItem and its Value to ItemTemplateName. This holds
          // because checkFilled adds only such items.
          foreach (ImageComboBoxItem item in items)
          {
            var itemTemplateName = (ItemTemplateName)item.Value;
            if (itemTemplateName.InternalName.EqualsNoCase(value))
            {
              extendedComboBox1.SelectedItem = item;
              return;
            }
          }
        }

        // A null, empty or unmatched name clears the selection.
        extendedComboBox1.SelectedIndex = -1;
      }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public object ControlValue
    {
      get => itemTemplateName;
      // A non-string value becomes null and clears the selection.
      set => itemTemplateName = value as string;
    }

    public bool IsModified { get; set; }

    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();
      checkFilled();
    }

    /// <summary>
    /// Does nothing while no article is set. It rebuilds on the first call after Initialize and
    /// again whenever the list is empty, so a style without templates is queried on each value
    /// access.
    /// </summary>
    private void checkFilled()
    {
      if (_article == null) return;

      if (!_everFilled || extendedComboBox1.Properties.Items.Count <= 0)
      {
        _everFilled = true;
        extendedComboBox1.Properties.Items.Clear();
        // Items and images are cleared together so that each item's image index points into this
        // fill's images. The first fill also removes the images loaded from resources in
        // InitializeComponent.
        bitmapImageCollection.Clear();
        // The query passes true here, where the text-only control passes false.
        var itemTemplates =
          new ItemTemplateManager(MainHost.Instance.ScopedTemplateContentReadController).GetItemTemplateNames(
            _article.StyleName, true);
        itemTemplates?
          .ForEach(name =>
          {
            var thumb = name.ThumbBitmapImage;
            if (thumb == null)
            {
              var thumbSvg = name.ThumbSvgImage;
              if (thumbSvg == null)
              {
                // Rendering uses bitmapImageCollection.ImageSize, which InitializeComponent sets
                // to 48x48, so changing that size changes the rendered thumbnails too. The tint is
                // read from the current skin at fill time, so a later skin change shows only after
                // a rebuild.
                var itemTemplateBitmapImageRendered = SvgHelper.RenderSvgToImage(
                  RuntimeBusinessLogicImageHelper.ItemTemplateBitmapImage.Bytes,
                  new SvgHelperRenderInformation
                  {
                    Size = bitmapImageCollection.ImageSize,
                    Colorize = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.IconNormalColor
                  });
                // Wrapping the rendered image in a holder lets it go through _imageHolders the
                // same way as a template's own bitmap.
                thumb = new MemoryStreamBitmapImageHolder(itemTemplateBitmapImageRendered);
                // Holders are kept in _imageHolders so that their streams are released when the
                // control is disposed.
                var imageIndex = bitmapImageCollection.Images.Add(_imageHolders.Add(thumb, null));
                extendedComboBox1.Properties.Items.Add(new ImageComboBoxItem(name,
                  imageIndex));
              }
              else
              {
                // Same rendering as the default branch, but from the template's own SVG bytes.
                var itemTemplateBitmapImageRendered = SvgHelper.RenderSvgToImage(thumbSvg.Bytes,
                  new SvgHelperRenderInformation
                  {
                    Size = bitmapImageCollection.ImageSize,
                    Colorize = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.IconNormalColor
                  });
                thumb = new MemoryStreamBitmapImageHolder(itemTemplateBitmapImageRendered);
                var imageIndex = bitmapImageCollection.Images.Add(_imageHolders.Add(thumb, null));
                extendedComboBox1.Properties.Items.Add(new ImageComboBoxItem(name,
                  imageIndex));
              }
            }
            else
            {
              // A ready bitmap thumbnail is added without rendering or tinting.
              var imageIndex = bitmapImageCollection.Images.Add(_imageHolders.Add(thumb, null));
              extendedComboBox1.Properties.Items.Add(new ImageComboBoxItem(name,
                imageIndex));
            }
          });

        // A rebuild always leaves the control unmodified.
        IsModified = false;
      }
    }

    public event EventHandler ValueChanged;

    /// <summary>
    /// Listeners run before the UI refresh, and the handlers below refresh once more afterwards.
    /// </summary>
    protected void OnValueChanged(EventArgs args)
    {
      ValueChanged?.Invoke(this, args);

      PerformUpdateUI();
    }

    private void extendedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      OnValueChanged(EventArgs.Empty);

      PerformUpdateUI();
    }

    private void extendedComboBox1_TextUpdate(object sender, EventArgs e)
    {
      OnValueChanged(EventArgs.Empty);

      PerformUpdateUI();
    }

    /// <summary>
    /// The UI is refreshed on load only at run time, not in the designer.
    /// </summary>
    private void ItemTemplateSelectUserControlWithImage_Load(object sender, EventArgs e)
    {
      if (!DesignModeHelper.IsDesignMode)
      {
        PerformUpdateUI();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Holders are disposed only when disposing is true, not on the finalizer path.
        _imageHolders.Dispose();
      }

      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(ItemTemplateSelectUserControlWithImage));
      this.extendedComboBox1 = new MyImageComboBoxEdit();
      this.bitmapImageCollection = new ImageCollection(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.extendedComboBox1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bitmapImageCollection)).BeginInit();
      this.SuspendLayout();
      // 
      // extendedComboBox1
      // 
      this.extendedComboBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                                                       | AnchorStyles.Right)));
      this.extendedComboBox1.CueText = null;
      this.extendedComboBox1.DisplayMember = null;
      this.extendedComboBox1.Location = new System.Drawing.Point(0, 0);
      this.extendedComboBox1.Name = "extendedComboBox1";
      this.extendedComboBox1.Properties.AllowFocused = false;
      this.extendedComboBox1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F,
        System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.extendedComboBox1.Properties.Appearance.Options.UseFont = true;
      this.extendedComboBox1.Properties.AppearanceDisabled.ForeColor =
        System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
      this.extendedComboBox1.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.extendedComboBox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.extendedComboBox1.Properties.DropDownRows = 20;
      this.extendedComboBox1.Properties.LargeImages = this.bitmapImageCollection;
      this.extendedComboBox1.Properties.NullValuePrompt = null;
      this.extendedComboBox1.Properties.SmallImages = this.bitmapImageCollection;
      this.extendedComboBox1.Size = new System.Drawing.Size(100, 50);
      this.extendedComboBox1.TabIndex = 0;
      this.extendedComboBox1.SelectedIndexChanged += new System.EventHandler(this.extendedComboBox1_SelectedIndexChanged);
      this.extendedComboBox1.TextChanged += new System.EventHandler(this.extendedComboBox1_TextUpdate);
      // 
      // bitmapImageCollection
      // 
      this.bitmapImageCollection.ImageSize = new System.Drawing.Size(48, 48);
      this.bitmapImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
      // 
      // Appearance
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.extendedComboBox1);
      this.MaximumSize = new System.Drawing.Size(2048, 50);
      this.MinimumSize = new System.Drawing.Size(100, 50);
      this.Name = "ItemTemplateSelectUserControlWithImage";
      this.Size = new System.Drawing.Size(100, 50);
      this.Load += new System.EventHandler(this.ItemTemplateSelectUserControlWithImage_Load);
      ((System.ComponentModel.ISupportInitialize)(this.extendedComboBox1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bitmapImageCollection)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
    
    /// <summary>
    /// Owns every thumbnail holder that checkFilled creates. It is not cleared when the list is
    /// rebuilt and is disposed with the control.
    /// </summary>
    private readonly MemoryStreamBitmapImageHolderCollection _imageHolders = new MemoryStreamBitmapImageHolderCollection();

    private WebArticle _article;
    private IContainer components = null;
    private bool _everFilled;
    private MyImageComboBoxEdit extendedComboBox1;
    /// <summary>
    /// Serves as both the small and the large image list of the combo box, so every item's image
    /// index refers to this collection.
    /// </summary>
    private ImageCollection bitmapImageCollection;
  }
}
