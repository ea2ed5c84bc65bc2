/*
 * An editor field that holds a reference to one image asset and shows its name and a small
 * preview. The bare ID is kept in _imageObjectID; the ControlValue setter strips a typed object ID
 * string down to that bare ID, and the getter rebuilds the typed string. The popup items either
 * import an image or clear it, and both paths go through assignAsset, which refreshes the display
 * and raises the committed event, then the live event. DoUpdateUI shows the clearing item only
 * while an ID is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using EltaTor.Tools.Imaging;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Flexible;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.InDialog;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using System.Drawing;
using NorvoFen.Main.App;
using EltaTor.WinForms.Common;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using DevExpress.XtraBars;
using EltaTor.Tools;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect
{
	[Designer(typeof(NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.MyButtonCustomerDesigner))]
	public class ImageEnterUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware, IImageEnterUserControl
	{
		/// <summary>
		/// Bare image ID without the type prefix; null or empty means no image.
		/// </summary>
		private string _imageObjectID;
		/// <summary>
		/// Makes the first assignment refresh the UI even when the new ID equals the current null.
		/// </summary>
		private bool _imageObjectIDSet = false;

		private IContainer components;
		private MyTextEdit nameTextBox;
		private MyInDialogDropDownButton buttonImportImage;
		private MyBarManager barManager1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem buttonImportImage2;
		private MyPopupMenu imagePopupMenu;
		private LightweightImagePreviewControl imagePreviewControl;
		private BarButtonItem buttonNoImage;

		/// <summary>
		/// Uses the text edit's margin so this field lines up with plain text fields.
		/// </summary>
		protected override Padding DefaultMargin
		{
			get
			{
				return MyTextEdit.DefMargin;
			}
		}

		public ImageEnterUserControl()
		{
			InitializeComponent();
			if (!DesignMode)
			{
				imagePreviewControl.BackColor = SkinHelper.ReadOnlyTextEditBackgroundColor;
			}
		}

		/// <summary>
		/// The getter always returns a fixed 30 pixel height, so whatever the setter passes to base
		/// is never read back through this property.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize // @override
		{
			get
			{
				return new Size(16384, 30);
			}
			set
			{
				base.MaximumSize = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize // @override
		{
			get
			{
				return new Size(10, 30);
			}
			set
			{
				base.MinimumSize = value;
			}
		}

		/// <summary>
		/// The getter returns the typed ID string; the setter accepts either a typed image ID or a
		/// bare ID.
		/// </summary>
		private string imageObjectID
		{
			get
			{
				if (!DesignMode)
				{
					return getImageObjectID(full: true);
				}
				return null;
			}
			set
			{
				if (!DesignMode)
				{
					string fileAssetObjectID;
					// If the value is detected as another object type, the out ID is non-empty and
					// the setter throws; if nothing is detected, the value itself is used as the
					// bare ID.
					if (WebHelper.DetectObjectType(value, out fileAssetObjectID) != ObjectType.Image)
					{
						if (!string.IsNullOrEmpty(fileAssetObjectID))
						{
							throw new ZpMainException();
						}
						fileAssetObjectID = value;
					}
					// Updates only on a real change or on the first assignment.
					if (_imageObjectID != fileAssetObjectID || !_imageObjectIDSet)
					{
						_imageObjectIDSet = true;
						_imageObjectID = fileAssetObjectID;
						PerformUpdateUI(null);
					}
					refreshGuiFields();
					// Set even when the ID is unchanged.
					IsModified = true;
				}
			}
		}

		/// <summary>
		/// Looked up again on every access, so the result follows the project's current assets and
		/// can be null for an unknown ID.
		/// </summary>
		private WebImageAsset selectedImage
		{
			get
			{
				return MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(_imageObjectID);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		#region IGetSetValue Member

		// @override IGetSetValue
		public object ControlValue
		{
			get
			{
				return imageObjectID;
			}
			set
			{
				imageObjectID = ConvertHelper.ToString(value);
			}
		}

		#endregion

		#region IModifyAware Member

		public bool IsModified { get; set; }

		#endregion

		/// <summary>
		/// Skipped in the designer and while the application is exiting.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information) // @override
		{
			if (!DesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);
				buttonNoImage.SetVisible(!string.IsNullOrEmpty(_imageObjectID));
			}
		}

		/// <summary>
		/// There are three states: no ID shows an empty text with cue text; an ID with no matching
		/// asset shows red error text; a found asset shows its name, in red if its original file is
		/// missing.
		/// </summary>
		private void refreshGuiFields()
		{
			WebImageAsset webImageAsset = selectedImage;
			updatePreview(webImageAsset);
			if (EmptyHelper.IsNullOrEmpty(webImageAsset))
			{
				if (string.IsNullOrEmpty(_imageObjectID))
				{
					nameTextBox.Text = string.Empty;
					nameTextBox.CueText = Resources.NoImageSelected;
					nameTextBox.ForeColor = Color.Empty;
				}
				else
				{
					nameTextBox.Text = Resources.InvalidImageSelected;
					nameTextBox.CueText = string.Empty;
					nameTextBox.ForeColor = Color.Red;
				}
			}
			else
			{
				nameTextBox.Text = webImageAsset.Name;
				nameTextBox.CueText = string.Empty;
				nameTextBox.ForeColor = (webImageAsset.DoesFileExist(ImageFileVersion.Original) ? Color.Empty : Color.Red);
			}
		}

		/// <summary>
		/// With full set to true, the stored ID is wrapped as a typed image ID; an empty ID gives
		/// null either way.
		/// </summary>
		private string getImageObjectID(bool full)
		{
			if (!string.IsNullOrEmpty(_imageObjectID))
			{
				if (!full)
				{
					return _imageObjectID;
				}
				return WebHelper.BuildObjectIDString(_imageObjectID, ObjectType.Image);
			}
			return null;
		}

		private void imageEnterUserControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				refreshGuiFields();
				PerformUpdateUI(null);
			}
		}

		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private void buttonImportImage2_ItemClick(object sender, ItemClickEventArgs e)
		{
			// If the import returns null, assignAsset clears the image, just as the no-image item
			// does.
			WebImageAsset webImageAsset = AssetManagementImagesUIHelper.QuickImportImageNew(true, null);
			assignAsset(webImageAsset);
		}

		private void assignAsset(WebImageAsset asset)
		{
			// Unlike the imageObjectID setter, this path does no type detection and leaves
			// _imageObjectIDSet unchanged.
			_imageObjectID = asset?.ObjectID;
			IsModified = true;
			refreshGuiFields();
			PerformUpdateUI(null);

			// A chosen image is a committed change and a live one, committed first.
			EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
			EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
		}

		public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
		public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

		/// <summary>
		/// The preview is hidden unless the asset exists and its original file is on disk;
		/// otherwise that original file is loaded for display.
		/// </summary>
		private void updatePreview(WebImageAssetBase asset)
		{
			if (asset == null || !asset.DoesFileExist(ImageFileVersion.Original))
			{
				imagePreviewControl.Visible = false;
				return;
			}
			Image displayImage = ImageHelper.LoadImage(asset.GetFilePath(ImageFileVersion.Original));
			imagePreviewControl.DisplayImage(displayImage);
			imagePreviewControl.Visible = true;
		}

		private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
		{
			assignAsset(null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The popup menu lists the import item and then the no-image item, which starts a new
		/// group. The preview is anchored right at x 180, inside the 209 pixel wide name box.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ImageEnterUserControl));
			nameTextBox = new MyTextEdit();
			buttonImportImage = new MyInDialogDropDownButton();
			imagePopupMenu = new MyPopupMenu(components);
			buttonImportImage2 = new BarButtonItem();
			buttonNoImage = new BarButtonItem();
			barManager1 = new MyBarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			imagePreviewControl = new LightweightImagePreviewControl();
			((ISupportInitialize)nameTextBox).BeginInit();
			((ISupportInitialize)nameTextBox.Properties).BeginInit();
			((ISupportInitialize)imagePopupMenu).BeginInit();
			((ISupportInitialize)barManager1).BeginInit();
			((ISupportInitialize)imagePreviewControl).BeginInit();
			SuspendLayout();
			// 
			// nameTextBox
			// 
			nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			nameTextBox.CueText = null;
			nameTextBox.Location = new Point(0, 0);
			nameTextBox.Name = "nameTextBox";
			nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			nameTextBox.Properties.Appearance.Options.UseFont = true;
			nameTextBox.Properties.Appearance.Options.UseForeColor = true;
			nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
			nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			nameTextBox.Properties.AutoHeight = false;
			nameTextBox.Properties.NullValuePrompt = null;
			nameTextBox.Properties.ReadOnly = true;
			nameTextBox.Size = new Size(209, 30);
			nameTextBox.TabIndex = 1;
			nameTextBox.TextChanged += nameTextBox_TextChanged;
			// 
			// buttonImportImage
			// 
			buttonImportImage.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonImportImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonImportImage.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
			buttonImportImage.Appearance.Options.UseFont = true;
			buttonImportImage.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			buttonImportImage.DropDownControl = imagePopupMenu;
			buttonImportImage.Image = (Image)resources.GetObject("buttonImportImage.Image");
			buttonImportImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			buttonImportImage.InternalCaptionOffset = new Point(0, 0);
			buttonImportImage.InternalImageOffset = new Point(0, 0);
			buttonImportImage.Location = new Point(212, 0);
			buttonImportImage.Name = "buttonImportImage";
			buttonImportImage.Size = new Size(69, 30);
			buttonImportImage.TabIndex = 0;
			buttonImportImage.Text = "Bild";
			buttonImportImage.WantCenterDropDownArrow = true;
			buttonImportImage.WantDrawFocusRectangle = false;
			// 
			// imagePopupMenu
			// 
			imagePopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(buttonImportImage2),
				new LinkPersistInfo(buttonNoImage, true)
			});
			imagePopupMenu.Manager = barManager1;
			imagePopupMenu.Name = "imagePopupMenu";
			// 
			// buttonImportImage2
			// 
			buttonImportImage2.Caption = "Auswählen";
			buttonImportImage2.Id = 0;
			buttonImportImage2.Name = "buttonImportImage2";
			buttonImportImage2.ItemClick += buttonImportImage2_ItemClick;
			// 
			// buttonNoImage
			// 
			buttonNoImage.Caption = "Kein Bild";
			buttonNoImage.Id = 4;
			buttonNoImage.Name = "buttonNoImage";
			buttonNoImage.ItemClick += buttonNoImage_ItemClick;
			// 
			// barManager1
			// 
			barManager1.DockControls.Add(barDockControlTop);
			barManager1.DockControls.Add(barDockControlBottom);
			barManager1.DockControls.Add(barDockControlLeft);
			barManager1.DockControls.Add(barDockControlRight);
			barManager1.Form = this;
			barManager1.Items.AddRange(new BarItem[]
			{
				buttonImportImage2,
				buttonNoImage
			});
			barManager1.MaxItemId = 5;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new Point(0, 0);
			barDockControlTop.Size = new Size(281, 0);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new Point(0, 30);
			barDockControlBottom.Size = new Size(281, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new Point(0, 0);
			barDockControlLeft.Size = new Size(0, 30);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new Point(281, 0);
			barDockControlRight.Size = new Size(0, 30);
			// 
			// imagePreviewControl
			// 
			imagePreviewControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			imagePreviewControl.Location = new Point(180, 2);
			imagePreviewControl.Name = "imagePreviewControl";
			imagePreviewControl.Padding = new Padding(10, 16, 16, 16);
			imagePreviewControl.Size = new Size(26, 26);
			imagePreviewControl.TabIndex = 2;
			imagePreviewControl.TabStop = false;
			// 
			// ImageEnterUserControl
			// 
			Appearance.BackColor = Color.Transparent;
			Appearance.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(imagePreviewControl);
			Controls.Add(buttonImportImage);
			Controls.Add(nameTextBox);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			MaximumSize = new Size(2048, 30);
			MinimumSize = new Size(100, 30);
			Name = "ImageEnterUserControl";
			Size = new Size(281, 30);
			Load += imageEnterUserControl_Load;
			((ISupportInitialize)nameTextBox.Properties).EndInit();
			((ISupportInitialize)nameTextBox).EndInit();
			((ISupportInitialize)imagePopupMenu).EndInit();
			((ISupportInitialize)barManager1).EndInit();
			((ISupportInitialize)imagePreviewControl).EndInit();
			ResumeLayout(false);
		}
	}
}
