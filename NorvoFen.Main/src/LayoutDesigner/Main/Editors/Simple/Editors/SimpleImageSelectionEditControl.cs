/*
 * Shows the image behind a layout configuration value and lets the user pick another image or
 * clear it. The value is a path string kept in _filePath. getImageFilePath resolves it to an image
 * asset's preview file or to a stock image file, and updateImage loads that file into
 * pictureEdit1. A click on the picture or the select button opens ImageSelectionForm; the chosen
 * URL, or null from the clear button, goes through the ControlValue setter and then
 * EditControlValueChanged is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Menu;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Stocks;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using EltaTor.Tools;
using EltaTor.Tools.Imaging;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors
{
	public class SimpleImageSelectionEditControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, IGetSetValue, IModifyAware, ISimpleEditControl
	{
		private readonly RuntimeBusinessLogic.Layouts.Core.Layout _layout;
		/// <summary>
		/// Held as a Ref, so its Value is read anew on each lookup; the Ref and its Value may be
		/// null, and the lookups then fall back to the owner's layout.
		/// </summary>
		private readonly Ref<LayoutVariant> _variant;
		private string _filePath;
		private bool _isModified;
		private LayoutConfigurationItem _item;
		private ISimpleEditControlOwner _owner;

		private IContainer components;
		private PictureEdit pictureEdit1;
		private MyBarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem buttonSelectImage;
		private BarButtonItem buttonNoImage;
		private MyPopupMenu popupMenu;

		public SimpleImageSelectionEditControl(RuntimeBusinessLogic.Layouts.Core.Layout layout, Ref<LayoutVariant> variant)
		{
			_layout = layout;
			_variant = variant;
			InitializeComponent();
		}

		#region IGetSetValue

		/// <summary>
		/// Non-string values become null through the as cast; every assignment reloads the picture
		/// and sets the modified flag, whoever makes it.
		/// </summary>
		object IGetSetValue.ControlValue
		{
			get { return _filePath; }
			set
			{
				_filePath = value as string;
				updateImage();
				_isModified = true;
			}
		}

		#endregion

		#region IModifyAware

		bool IModifyAware.IsModified
		{
			get { return _isModified; }
			set { _isModified = value; }
		}

		#endregion

		#region ISimpleEditControl

		public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

		void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
		{
			_owner = owner;
		}

		void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
		{
			_item = item;
		}

		#endregion

		/// <summary>
		/// A null or no longer existing file clears the picture, so the NullText caption shows
		/// instead.
		/// </summary>
		private void updateImage()
		{
			ZlpFileInfo filePath = getImageFilePath();
			if (filePath != null && filePath.Exists)
			{
				pictureEdit1.Image = ImageHelper.LoadImage(filePath);
			}
			else
			{
				pictureEdit1.Image = null;
			}
		}

		/// <summary>
		/// Values that DetectObjectType reports as ImageAssetGuid resolve to the asset's preview
		/// file, or to null when no asset has that ID. All other values are looked up as relative
		/// stock image paths.
		/// </summary>
		private ZlpFileInfo getImageFilePath()
		{
			string objectID;
			ObjectType type = WebHelper.DetectObjectType(_filePath, out objectID);
			if (type == ObjectType.ImageAssetGuid)
			{
				WebImageAsset asset = MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(objectID);
				if (!EmptyHelper.IsNullOrEmpty(asset))
				{
					return new ZlpFileInfo(asset.GetFilePath(ImageFileVersion1.Preview));
				}
				else
				{
					return null;
				}
			}
			else
			{
				// The variant is asked first; only when it is missing or has no match is the
				// owner's layout asked, so SetOwner must have run before such a lookup.
				LayoutStockImage img = _variant?.Value?.GetStockImageByRelativeFilePath(_filePath) ?? _owner.LayoutConfiguration.Layout.GetStockImageByRelativeFilePath(_filePath);
				if (img != null)
				{
					return img.FilePath;
				}
				else
				{
					return null;
				}
			}
		}

		private void pictureEdit1_Click(object sender, EventArgs e)
		{
			using (ImageSelectionForm form = new ImageSelectionForm())
			{
				RuntimeBusinessLogic.Layouts.Core.Layout layout = _owner.LayoutConfiguration.Layout;
                ZlpFileInfo filePath = this.getImageFilePath();
				// Passes the full path of the currently resolved file, or null when the value
				// resolves to nothing.
				form.Initialize(layout, _variant?.Value, filePath == null ? null : filePath.FullName, true);
				if (form.ShowDialog() == DialogResult.OK)
				{
					((IGetSetValue)this).ControlValue = form.ImageUrl;
                    // The handler is copied to a local so that the null check and the call use the
                    // same delegate.
                    EventHandler<EditControlValueChangedEventArgs> h = this.EditControlValueChanged;
					if (h != null)
						h(this, new EditControlValueChangedEventArgs());
				}
			}
		}

		private void buttonSelectImage_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Passes null for sender and arguments; pictureEdit1_Click does not read them.
			this.pictureEdit1_Click(null, null);
		}

		private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
		{
			RuntimeBusinessLogic.Layouts.Core.Layout layout = _layout;
			// Points LastImportSourceFolderPath at this layout's stock images folder before the
			// value is cleared.
			LogoCopyAndSelectionHelper.LastImportSourceFolderPath = layout.StockImagesFolderPath;

			((IGetSetValue)this).ControlValue = null;
			EventHandler<EditControlValueChangedEventArgs> h = this.EditControlValueChanged;
			if (h != null)
				h(this, new EditControlValueChangedEventArgs());
		}

		private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
		{
			// Hides the clear item whenever there is no value to clear.
			bool showItem = ((IGetSetValue)this).ControlValue != null;
			this.buttonNoImage.Visibility = showItem ? BarItemVisibility.Always : BarItemVisibility.Never;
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
		/// ShowMenu is off, so right-clicking the picture shows popupMenu, bound through
		/// SetPopupContextMenu, instead of the editor's own menu. MaxItemId 2 follows the item Ids
		/// 0 and 1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.pictureEdit1 = new PictureEdit();
			this.barManager = new MyBarManager(this.components);
			this.popupMenu = new MyPopupMenu(this.components);
			this.buttonSelectImage = new BarButtonItem();
			this.buttonNoImage = new BarButtonItem();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			((ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			((ISupportInitialize)(this.barManager)).BeginInit();
			((ISupportInitialize)(this.popupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureEdit1
			// 
			this.pictureEdit1.Dock = DockStyle.Fill;
			this.pictureEdit1.Location = new Point(0, 0);
			this.pictureEdit1.MenuManager = this.barManager;
			this.pictureEdit1.Name = "pictureEdit1";
			this.barManager.SetPopupContextMenu(this.pictureEdit1, this.popupMenu);
			this.pictureEdit1.Properties.NullText = "Kein Bild";
			this.pictureEdit1.Properties.ShowMenu = false;
			this.pictureEdit1.Properties.SizeMode = PictureSizeMode.Squeeze;
			this.pictureEdit1.Size = new Size(214, 114);
			this.pictureEdit1.TabIndex = 2;
			this.pictureEdit1.Click += new EventHandler(this.pictureEdit1_Click);
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new BarItem[] {
				this.buttonSelectImage,
				this.buttonNoImage});
			this.barManager.MaxItemId = 2;
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this.buttonSelectImage),
				new LinkPersistInfo(this.buttonNoImage)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			this.popupMenu.BeforePopup += new CancelEventHandler(this.popupMenu_BeforePopup);
			// 
			// buttonSelectImage
			// 
			this.buttonSelectImage.Caption = "Bild auswählen";
			this.buttonSelectImage.Id = 0;
			this.buttonSelectImage.Name = "buttonSelectImage";
			this.buttonSelectImage.ItemClick += new ItemClickEventHandler(this.buttonSelectImage_ItemClick);
			// 
			// buttonNoImage
			// 
			this.buttonNoImage.Caption = "Kein Bild";
			this.buttonNoImage.Id = 1;
			this.buttonNoImage.Name = "buttonNoImage";
			this.buttonNoImage.ItemClick += new ItemClickEventHandler(this.buttonNoImage_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Size = new Size(214, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 114);
			this.barDockControlBottom.Size = new Size(214, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 0);
			this.barDockControlLeft.Size = new Size(0, 114);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(214, 0);
			this.barDockControlRight.Size = new Size(0, 114);
			// 
			// SimpleImageSelectionEditControl
			// 
			this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
			this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.pictureEdit1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Cursor = Cursors.Hand;
			this.Name = "SimpleImageSelectionEditControl";
			this.Size = new Size(214, 114);
			((ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			((ISupportInitialize)(this.barManager)).EndInit();
			((ISupportInitialize)(this.popupMenu)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
