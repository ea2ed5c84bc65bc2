/*
 * Shows the chosen CSS background image as a preview inside a drop-down text box, while the
 * embedded content control holds the real value. Owner, item, the modified flag and
 * Get/SetInformation all pass straight through to that content control. Value changes coming from
 * the content control redraw the preview only when they are flagged as major. Outside listeners
 * hear about a change only when the popup closes.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Tools;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning.CustomPopupContainer;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple
{
	public partial class CssBackgroundImageSelectSimpleUserControl : DevExpressXtraUserControlBase, ISimpleEditControl, IModifyAware
	{
		private ISimpleEditControlOwner _owner;
		private LayoutConfigurationItem _item;
		protected override Padding DefaultMargin => MyTextEdit.DefMargin;

		public CssBackgroundImageSelectSimpleUserControl()
		{
			InitializeComponent();
			// With only Top|Left anchoring, sizing the control to the text box leaves the box's
			// own size untouched. At runtime the Right anchor then lets the box stretch with the
			// control.
			imageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			Width = imageTextBox.Width;
			Height = imageTextBox.Height;
			if (!DesignMode)
			{
				imageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				cssBackgroundImageSelectSimpleUserControlContentControl1.EditControlValueChanged += simpleColorEditDropDownContentControl1_EditControlValueChanged;
				// The content control's OK button closes the popup, and it can also ask for the
				// popup to be opened.
				cssBackgroundImageSelectSimpleUserControlContentControl1.OKClicked += delegate
				{
					imageTextBox.ClosePopup();
				};
				cssBackgroundImageSelectSimpleUserControlContentControl1.NeedOpenDropDown += delegate
				{
					imageTextBox.ShowPopup();
				};
			}
		}

		public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

		void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
		{
			_owner = owner;
			((ISimpleEditControl)cssBackgroundImageSelectSimpleUserControlContentControl1).SetOwner(owner);
		}

		void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
		{
			_item = item;
			((ISimpleEditControl)cssBackgroundImageSelectSimpleUserControlContentControl1).SetItem(item);
		}

		private void simpleColorEditDropDownContentControl1_EditControlValueChanged(object sender, EventArgs e)
		{
			// The args are cast without a check, so any other args type raises an
			// InvalidCastException here.
			CssBackgroundImageSelectSimpleEditControlValueChangedEventArgs cssBackgroundImageSelectSimpleEditControlValueChangedEventArgs = (CssBackgroundImageSelectSimpleEditControlValueChangedEventArgs)(object)e;
			// Minor changes leave the preview as it is.
			if (cssBackgroundImageSelectSimpleEditControlValueChangedEventArgs.SomethingMajorChanged)
			{
				refreshGuiFields();
			}
		}

		private void notifyEditControlValueChanged()
		{
			EventHandler<EditControlValueChangedEventArgs> editControlValueChanged = this.EditControlValueChanged;
			if (editControlValueChanged != null)
			{
				editControlValueChanged(this, new EditControlValueChangedEventArgs());
			}
		}

		bool IModifyAware.IsModified
		{
			get
			{
				// The modified state lives only in the content control; this control keeps no flag
				// of its own.
				return ((IModifyAware)cssBackgroundImageSelectSimpleUserControlContentControl1).IsModified;
			}
			set
			{
				((IModifyAware)cssBackgroundImageSelectSimpleUserControlContentControl1).IsModified = value;
			}
		}

		/// <summary>
		/// Does nothing; all set-up happens in the constructor and in SetInformation.
		/// </summary>
		public void Initialize()
		{
		}

		public void GetInformation(StringObjectDictionary values, string fieldName)
		{
			cssBackgroundImageSelectSimpleUserControlContentControl1.GetInformation(values, fieldName);
		}

		public void SetInformation(StringObjectDictionary elementValues, string name, IArticleStyleLike articleStyle, bool isNew, ISimpleLiveNameValueStorage liveOtherValues)
		{
			cssBackgroundImageSelectSimpleUserControlContentControl1.SetInformation(elementValues, name, articleStyle, isNew, liveOtherValues);
			// Redraws right after loading, so the preview matches the loaded value.
			refreshGuiFields();
		}

		private void refreshGuiFields()
		{
			NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.WebImageAsset selectedImage = cssBackgroundImageSelectSimpleUserControlContentControl1.SelectedImage;
			// A preview needs both a non-empty asset and an existing processed file. Otherwise the
			// box shows a tiled checkerboard.
			bool hasProcessedImage = !EmptyHelper.IsNullOrEmpty(selectedImage) && selectedImage.DoesFileExist(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.ImageFileVersion.Processed);
			imageTextBox.BackgroundImage = (hasProcessedImage ? ImageHelper.LoadImage(selectedImage.GetFilePath(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.ImageFileVersion.Processed)) : LogoImageDrawingResourcesHolder.Checkerboard);
			imageTextBox.BackColor = Color.Transparent;
			// The text is cleared so that only the background image shows in the box.
			imageTextBox.Text = string.Empty;
			imageTextBox.BackgroundImageLayout = (hasProcessedImage ? ImageLayout.Center : ImageLayout.Tile);
			PerformUpdateUI(null);
		}

		private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
		{
			// The outward event fires once when the popup closes, not for each edit made inside
			// it.
			notifyEditControlValueChanged();
		}
	}
}
