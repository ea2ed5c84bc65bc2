/*
 * A one-line, read-only button edit that shows and edits a CSS background image setting, kept as a
 * model in a shared string-object dictionary under a field name. SetInformation remembers the
 * dictionary, field name and style, writing defaults for new content, and then refreshGuiFields
 * reads the model back through CssBackgroundImageSelectController, loads a preview of the image
 * and colors the box from the model's color. Clicking the box opens an edit dialog on the same
 * dictionary, and the close button clears the model. GetInformation copies the model into a target
 * dictionary, and edits are reported through EditControlValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect.Helper;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage;
using NorvoFen.ImageEditing.Core.MemoryLeaks;

using ZetaLongPaths;

using ColorHelpers = ZetaColorTools.ColorConvertingHelper;
using ColorTools = ZetaColorTools.ColorHelper;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect.Resources;
using NorvoFen.BaseImaging;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect
{
  public class CssBackgroundImageSelectUserControl : DevExpressXtraUserControlBase, IModifyAware
  {
    /// <summary>
    /// Dictionary, field name and style are set by SetInformation; every model read goes through
    /// GetModel(_values, _fieldName), so SetInformation must run before any refresh or UI update.
    /// </summary>
    private StringObjectDictionary _values = null;
    private string _fieldName = null;
    private IArticleStyleLike _style = null;

    private MyButtonEdit imageTextBox;
    private MyToolTipController toolTipController1;
    private IContainer components = null;

    protected override Padding DefaultMargin { get { return MyTextEdit.DefMargin; } }

    /// <summary>The control is one text box line high.</summary>
    private int MinHeight => ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel;

    private int MaxHeight => ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel;

    /// <summary>
    /// Outside design mode the caret is hidden and any selection is reset on each click and mouse
    /// event, so the read-only box never shows highlighted text.
    /// </summary>
    public CssBackgroundImageSelectUserControl()
    {
      this.InitializeComponent();

      if (DesignModeHelper.IsDesignMode == false)
      {
        imageTextBox.DoHideCaret();

        imageTextBox.Click += (a, b) => { imageTextBox.SelectionLength = 0; };
        imageTextBox.MouseClick += (a, b) => { imageTextBox.SelectionLength = 0; };
        imageTextBox.DoubleClick += (a, b) => { imageTextBox.SelectionLength = 0; };
        imageTextBox.MouseLeave += (a, b) => { imageTextBox.SelectionLength = 0; };
        imageTextBox.MouseUp += (a, b) => { imageTextBox.SelectionLength = 0; };
        imageTextBox.MouseMove += (a, b) => { imageTextBox.SelectionLength = 0; };
      }
    }

    /// <summary>
    /// The getter ignores what the setter stored: the height is always the single-line text box
    /// height and the width may grow to Int16.MaxValue (32767).
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override Size MaximumSize
    {
      get
      {
        return new Size(Int16.MaxValue, this.MaxHeight);
      }
      set
      {
        base.MaximumSize = value;
      }
    }

    /// <summary>
    /// The getter always reports a width of 10 and the single-line text box height, whatever was
    /// assigned.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override Size MinimumSize
    {
      get
      {
        return new Size(10, this.MinHeight);
      }
      set
      {
        base.MinimumSize = value;
      }
    }

    bool IModifyAware.IsModified { get; set; }

    public void Initialize()
    {
    }

    public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
    public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

    /// <summary>
    /// The handler is copied to a local first so that a subscriber removed between the null check
    /// and the call cannot cause a null invocation.
    /// </summary>
    private void notifyEditControlLiveValueChanged()
    {
      EventHandler<EditControlValueChangedEventArgs> handler = EditControlLiveValueChanged;
      if (handler != null)
      {
        handler(this, new EditControlValueChangedEventArgs());
      }
    }

    private void notifyEditControlValueChanged()
    {
      EventHandler<EditControlValueChangedEventArgs> handler = EditControlValueChanged;
      if (handler != null)
      {
        handler(this, new EditControlValueChangedEventArgs());
      }
    }

    /// <summary>
    /// If the target dictionary is another instance than the remembered one, the remembered model
    /// is copied into it under the given field name. If the remembered model is empty, the field is
    /// then removed from the target through DeleteModel with the current project.
    /// </summary>
    public void GetInformation(StringObjectDictionary values, string fieldName)
    {
      if (values != _values)
      {
        CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);
        CssBackgroundImageSelectController.PutModel(values, fieldName, model);
      }

      CssBackgroundImageSelectModel checkModel = CssBackgroundImageSelectController.GetModel(_values, _fieldName);
      if (checkModel.IsEmpty())
      {
        CssBackgroundImageSelectController.DeleteModel(values, fieldName, AppHost.MainHost.Instance.Project);
      }
    }

    /// <summary>
    /// For new content the defaults come from the first of the style's field definitions whose name
    /// matches the field name case-insensitively; First throws if there is none. The control is
    /// then marked modified in every case, refreshed and reported as changed.
    /// </summary>
    public void SetInformation(StringObjectDictionary values, string fieldName, IArticleStyleLike style, bool isNew)
    {
      _values = values;
      _fieldName = fieldName;
      _style = style;

      if (isNew)
      {
        CssBackgroundImageSelectModel defaultModel = CssBackgroundImageSelectController.GetDefaults(_style.FieldDefinitions.First(fd => fd.Name.EqualsNoCase(_fieldName)).Defaults);
        CssBackgroundImageSelectController.PutModel(_values, _fieldName, defaultModel);
      }
      else
      {
      }

      ((IModifyAware)this).IsModified = true;

      this.refreshGuiFields();
      this.notifyEditControlValueChanged();
    }

    /// <summary>
    /// Resolved again on every read from the model's image object ID through the project's asset
    /// manager; nothing is cached.
    /// </summary>
    private WebImageAsset selectedImage
    {
      get
      {
        CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);
        return AppHost.MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(model.ImageObjectID);
      }
    }

    /// <summary>
    /// The box counts as showing an image only when the asset is non-empty and its full-size file
    /// exists. Otherwise the text tells apart an empty image ID from an ID whose asset is missing.
    /// </summary>
    private void refreshGuiFields()
    {
      WebImageAsset imageAsset = this.selectedImage;
      this.updatePreview(imageAsset);

      bool isImage = !EmptyHelper.IsNullOrEmpty(imageAsset) && imageAsset.DoesFileExist(ImageFileVersion.FullSize);

      if (isImage)
      {
        this.imageTextBox.ToolTip = Properties.Resources.Edit;

        this.imageTextBox.CueText = String.Empty;

        this.imageTextBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.imageTextBox.Properties.Appearance.Options.UseTextOptions = true;
      }
      else
      {
        this.imageTextBox.ToolTip = Properties.Resources.Edit;

        CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

        if (String.IsNullOrEmpty(model.ImageObjectID))
        {
          this.imageTextBox.Text = Properties.Resources.NoImageSelected;
          this.imageTextBox.CueText = String.Empty;
          this.imageTextBox.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.CueTextColor;
        }
        else
        {
          this.imageTextBox.Text = Properties.Resources.InvalidImageSelected;
          this.imageTextBox.CueText = String.Empty;
        }

        this.imageTextBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.imageTextBox.Properties.Appearance.Options.UseTextOptions = true;
      }

      // The model's HTML color sets the text and back color of the box over a checkerboard
      // background. A null or Color.Empty result becomes Transparent, so the checkerboard shows
      // through.
      String textColor = CssBackgroundImageSelectController.GetModel(_values, _fieldName).Color;

      Color colorToSet = ColorHelpers.Instance.ConvertHtmlColorToColor(textColor) ?? Color.Transparent;
      if (colorToSet == Color.Empty)
      {
        colorToSet = Color.Transparent;
      }

      this.imageTextBox.BackgroundImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LogoImageDrawingResourcesHolder.Checkerboard;

      String colorText = ColorHelpers.Instance.GetColorText(colorToSet);
      this.imageTextBox.Text = colorText;
      this.imageTextBox.BackColor = colorToSet;

      // The text turns white only on a dark and mostly opaque color: grayscale red below 128 and
      // alpha above 128. Transparent has alpha 0 and so always gets black text.
      Color colorGS = ColorTools.MakeGrayScale(colorToSet);
      Color foreColor = (colorGS.R < 128) && (colorToSet.A > 128) ? Color.White : Color.Black;
      this.imageTextBox.ForeColor = foreColor;

      // Runs DoUpdateUI, which sets whether the clear button is visible.
      this.PerformUpdateUI();
    }

    private Image _imageToDisplay = null;

    /// <summary>
    /// The previous preview is always disposed before it is replaced or cleared, so only one loaded
    /// image is held. Invalidate triggers the paint that draws it.
    /// </summary>
    private void updatePreview(WebImageAssetBase asset)
    {
      if (asset == null || asset.DoesFileExist(ImageFileVersion.FullSize) == false)
      {
        _imageToDisplay.SafeDispose();
        _imageToDisplay = null;
      }
      else
      {
        _imageToDisplay.SafeDispose();
        var imageLoaderSaver = new ZetaImagingLoaderSaver();
        // Loads the full-size file, using the project's setting for whether images are loaded with
        // their color profile.
        _imageToDisplay = imageLoaderSaver.LoadImage(new ZlpFileInfo(asset.GetFilePath(ImageFileVersion.FullSize)), asset.WebProject.SettingsImages.LoadImagesWithColorProfile, null);
      }

      this.Invalidate();
    }

    /// <summary>
    /// Skips work in design mode, while the application exits, or when the update controller
    /// declines this update. The clear button, index 0, is shown only when an image ID is set.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if ((DesignModeHelper.IsDesignMode) || (AppHost.MainHost.Instance.IsExiting) || (this.UuiController.ShouldProcess(information) == false))
      {
        return;
      }

      base.DoUpdateUI(information);

      CssBackgroundImageSelectModel model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);
      this.imageTextBox.Properties.Buttons[0].Visible = !String.IsNullOrEmpty(model.ImageObjectID);
    }

    /// <summary>
    /// Button 0 clears the image: the model is deleted in a cloned dictionary, and the model read
    /// back from the clone is put into the real dictionary, which updates that dictionary in place.
    /// Any other button index throws.
    /// </summary>
    private void urlTextBox_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      int index = e.Button.Index;
      switch (index)
      {
        case 0:
          {
            StringObjectDictionary values = (StringObjectDictionary)_values.Clone();
            CssBackgroundImageSelectController.DeleteModel(values, _fieldName, AppHost.MainHost.Instance.Project);
            CssBackgroundImageSelectModel modelToPut = CssBackgroundImageSelectController.GetModel(values, _fieldName);
            CssBackgroundImageSelectController.PutModel(_values, _fieldName, modelToPut);

            this.refreshGuiFields();
            this.notifyEditControlValueChanged();
            // Set so that the Click that follows the button press does not also open the edit
            // dialog.
            _ignoreNextClick = true;

            break;
          }

        default:
          {
            throw new IndexOutOfRangeException();
          }
      }
    }

    /// <summary>
    /// The dialog edits the same dictionary instance, so after OK the control only needs to refresh
    /// and report the change.
    /// </summary>
    private void doSelectOrEditImage()
    {
      using (CssBackgroundImageSelectEditForm2 editForm = new CssBackgroundImageSelectEditForm2())
      {
        editForm.SetInformation(_values, _fieldName, _style, false);

        if (editForm.ShowDialog(this) == DialogResult.OK)
        {
          this.refreshGuiFields();
          this.notifyEditControlValueChanged();
        }
      }
    }

    /// <summary>
    /// The flag is consumed by one click: that click is skipped and later clicks open the dialog
    /// again.
    /// </summary>
    private void imageTextBox_Click(object sender, EventArgs e)
    {
      if (_ignoreNextClick == false)
      {
        this.doSelectOrEditImage();
      }

      _ignoreNextClick = false;
    }

    private void imageTextBox_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      this.urlTextBox_Properties_ButtonClick(sender, e);
    }

    private void imageTextBox_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      this.urlTextBox_Properties_ButtonClick(sender, e);
    }

    private bool _ignoreNextClick = false;

    /// <summary>
    /// The preview is released only when the handle is destroyed for good, not when it is recreated
    /// while the control lives on.
    /// </summary>
    protected override void OnHandleDestroyed(EventArgs e)
    {
      base.OnHandleDestroyed(e);
      if (!this.RecreatingHandle)
      {
        _imageToDisplay.SafeDispose();
        _imageToDisplay = null;
      }
    }

    /// <summary>
    /// Fits the preview into a box 24 pixels wide and 6 pixels less than the client height, keeping
    /// its aspect ratio, inset by 3 pixels and centered vertically. Example: a 30-pixel-high
    /// control and a 100x50 image give ratios 0.24 and 0.48, so 0.24 is used; the image is drawn
    /// 24x12 at top 3 + (24 - 12) / 2 = 9.
    /// </summary>
    private void imageTextBox_Paint(object sender, PaintEventArgs e)
    {
      if (_imageToDisplay != null)
      {
        SizeF maximumSize = new SizeF(24, this.ClientRectangle.Height - 6);

        float ratio0 = maximumSize.Width / _imageToDisplay.Width;
        float ratio1 = maximumSize.Height / _imageToDisplay.Height;
        float ratioToUse = Math.Min(ratio0, ratio1);

        Size displaySize = new Size((int)(_imageToDisplay.Width * ratioToUse), (int)(_imageToDisplay.Height * ratioToUse));

        e.Graphics.DrawImage(
          _imageToDisplay,
          new Rectangle(this.ClientRectangle.Left + 3, (int)(this.ClientRectangle.Top + 3 + (maximumSize.Height - displaySize.Height) / 2), displaySize.Width, displaySize.Height),
          0,
          0,
          _imageToDisplay.Width,
          _imageToDisplay.Height,
          GraphicsUnit.Pixel);
      }
    }

    /// <summary>
    /// The components container owns the tooltip controller and disposes it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The single editor button added here is index 0, the clear button used by the button
    /// handlers. ReadOnly and HideTextEditor make the box work as a click target rather than a text
    /// field.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
      this.imageTextBox = new MyButtonEdit();
      this.toolTipController1 = new MyToolTipController(this.components);
      ((ISupportInitialize)(this.imageTextBox)).BeginInit();
      ((ISupportInitialize)(this.imageTextBox.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // imageTextBox
      // 
      this.imageTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.imageTextBox.CueText = "Klick zum Bearbeiten";
      this.imageTextBox.Cursor = Cursors.Hand;
      this.imageTextBox.Location = new Point(0, 0);
      this.imageTextBox.Name = "imageTextBox";
      this.imageTextBox.Properties.AllowFocused = false;
      this.imageTextBox.Properties.AllowGlyphSkinning = DefaultBoolean.True;
      this.imageTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.imageTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.imageTextBox.Properties.Appearance.Options.UseFont = true;
      this.imageTextBox.Properties.Appearance.Options.UseForeColor = true;
      this.imageTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
      this.imageTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.imageTextBox.Properties.AutoHeight = false;
      serializableAppearanceObject1.ForeColor = Color.FromArgb(54, 59, 67);
      serializableAppearanceObject1.Options.UseForeColor = true;
      serializableAppearanceObject1.Options.UseTextOptions = true;
      this.imageTextBox.Properties.Buttons.AddRange(new EditorButton[] {
        new EditorButton(ButtonPredefines.Close, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject1, "Bild löschen", null, null, true)});
      this.imageTextBox.Properties.NullValuePrompt = null;
      this.imageTextBox.Properties.ReadOnly = true;
      this.imageTextBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
      this.imageTextBox.Properties.ButtonClick += new ButtonPressedEventHandler(this.urlTextBox_Properties_ButtonClick);
      this.imageTextBox.Size = new Size(283, 30);
      this.imageTextBox.TabIndex = 1;
      this.imageTextBox.ButtonClick += new ButtonPressedEventHandler(this.imageTextBox_ButtonClick);
      this.imageTextBox.ButtonPressed += new ButtonPressedEventHandler(this.imageTextBox_ButtonPressed);
      this.imageTextBox.Click += new EventHandler(this.imageTextBox_Click);
      this.imageTextBox.Paint += new PaintEventHandler(this.imageTextBox_Paint);
      // 
      // CssBackgroundImageSelectUserControl
      // 
      this.Appearance.BackColor = Color.Transparent;
      this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.imageTextBox);
      this.MaximumSize = new Size(4096, 30);
      this.MinimumSize = new Size(30, 30);
      this.Name = "CssBackgroundImageSelectUserControl";
      this.Size = new Size(283, 30);
      ((ISupportInitialize)(this.imageTextBox.Properties)).EndInit();
      ((ISupportInitialize)(this.imageTextBox)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
