/*
 * A WinForms user control for choosing one form asset. A read-only text box shows the chosen
 * asset's name, and a drop-down button opens a popup menu listing the project's form assets above
 * a fixed item that opens the new-form dialog. The ID is kept in a private field, and ControlValue
 * reads and writes it in full form through WebHelper. Setting the ID refreshes the text via
 * updateDisplay, picking a menu item also runs the UI update, and both mark the control modified.
 * The menu is rebuilt only when flagged stale: on first opening and after the new-form dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Assets.FormsNew.Main;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomDropDownButton;
using SolsaRel.Skinning.CustomTextEdit;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Properties;
using System.Drawing.Design;

namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs
{
	/// <exclude/>
	[Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public class FormAssetEnterUserControl : DevExpressXtraUserControlBase,
		IGetSetValue, IModifyAware
	{
		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private MyTextEdit textBox1;
		private MyDropDownButton loadDropDownButton;
		private PopupMenu popupMenu1;
		private BarManager barManager1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem buttonNewForm;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAssetEnterUserControl));
			this.textBox1 = new MyTextEdit();
			this.loadDropDownButton = new MyDropDownButton();
			this.popupMenu1 = new PopupMenu(this.components);
			this.buttonNewForm = new BarButtonItem();
			this.barManager1 = new BarManager(this.components);
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.textBox1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Bold = false;
			this.textBox1.Name = "textBox1";
			this.textBox1.Properties.Appearance.Font = ((Font)(resources.GetObject("textBox1.Properties.Appearance.Font")));
			this.textBox1.Properties.Appearance.Options.UseFont = true;
			this.textBox1.Properties.ReadOnly = true;
			this.textBox1.EditValueChanged += new EventHandler(this.extendedComboBox1_SelectedIndexChanged);
			// 
			// loadDropDownButton
			// 
			resources.ApplyResources(this.loadDropDownButton, "loadDropDownButton");
			this.loadDropDownButton.Appearance.Font = ((Font)(resources.GetObject("loadDropDownButton.Appearance.Font")));
			this.loadDropDownButton.Appearance.Options.UseFont = true;
			this.loadDropDownButton.DropDownControl = this.popupMenu1;
			this.loadDropDownButton.Image = ((Image)(resources.GetObject("loadDropDownButton.Image")));
			this.loadDropDownButton.ImageLocation = ImageLocation.MiddleCenter;
			this.loadDropDownButton.Name = "loadDropDownButton";
			this.loadDropDownButton.ShowArrowButton = false;
			// 
			// popupMenu1
			// 
			this.popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this.buttonNewForm, true)});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			this.popupMenu1.BeforePopup += new CancelEventHandler(this.popupMenu1_BeforePopup);
			// 
			// buttonNewForm
			// 
			resources.ApplyResources(this.buttonNewForm, "buttonNewForm");
			this.buttonNewForm.Id = 0;
			this.buttonNewForm.Name = "buttonNewForm";
			this.buttonNewForm.ItemClick += new ItemClickEventHandler(this.buttonNewForm_ItemClick);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new BarItem[] {
				this.buttonNewForm});
			this.barManager1.MaxItemId = 1;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			// 
			// FormAssetEnterUserControl
			// 
			this.Appearance.BackColor = ((Color)(resources.GetObject("FormAssetEnterUserControl.Appearance.BackColor")));
			this.Appearance.Font = ((Font)(resources.GetObject("FormAssetEnterUserControl.Appearance.Font")));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.loadDropDownButton);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MaximumSize = new Size(4096, 28);
			this.MinimumSize = new Size(100, 28);
			this.Name = "FormAssetEnterUserControl";
			resources.ApplyResources(this, "$this");
			this.Load += new EventHandler(this.FormAssetEnterUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.textBox1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Holds the ID from DetectObjectType's out value, or the raw value when no form asset type
		/// is detected and that out value is empty.
		/// </summary>
		private string _formAssetObjectID;
		private bool _isModified;
		/// <summary>
		/// Makes the first assignment refresh the display even when the value equals the field,
		/// e.g. setting null while the field is still null.
		/// </summary>
		private bool _formAssetObjectIDSet;

		#region Constructors

		public FormAssetEnterUserControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Update UI

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips the update in the designer, while the application exits, or when the
			// controller declines this request.
			if (!(DesignMode || (MainHost.Current.IsExiting || !this.UuiController.ShouldProcess(information)))) {
				base.DoUpdateUI(information); // Must Be Last
				updateDisplay();
			}
		}

		#endregion
		
		#region Size Constraint Handling

		[Browsable(false)]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			// Ignores whatever was stored, so the height is always 28.
			get { return new Size(4096, 28); }
			set { base.MaximumSize = value; }
		}

		[Browsable(false)]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get { return new Size(28, 28); }
			set { base.MinimumSize = value; }
		}
		
		#endregion
		
		#region Properties

		/// <exclude/>
		public string FormAssetObjectID
		{
			get {
				if (string.IsNullOrEmpty(_formAssetObjectID)) {
					return string.Empty;
				}
				return _formAssetObjectID;
			}
			// Example: a value detected as another object type with a non-empty out string throws;
			// one with an empty out string is stored unchanged.
			set {
				string str;
				if (WebHelper.DetectObjectType(value, out str) != ObjectType.FormAsset) {
					if (!string.IsNullOrEmpty(str)) {
						throw new Exception();
					}
					str = value;
				}
				// An unchanged value skips the display refresh, but the line after still marks the
				// control modified.
				if (_formAssetObjectID != str || !_formAssetObjectIDSet) {
					_formAssetObjectIDSet = true;
					_formAssetObjectID = str;
					updateDisplay();
				}
				_isModified = true;
			}
		}

		/// <exclude/>
		public string FullFormAssetObjectID
		{
			get {
				// An empty ID yields an empty string rather than a built full ID.
				if (string.IsNullOrEmpty(FormAssetObjectID)) {
					return string.Empty;
				}
				return WebHelper.BuildObjectIDString(FormAssetObjectID, ObjectType.FormAsset);
			}
			// Used by ControlValue; null or empty clears the selection.
			private set {
				if (string.IsNullOrEmpty(value)) {
					FormAssetObjectID = string.Empty;
				}
				else {
					FormAssetObjectID = WebHelper.ExtractObjectIDString(value, ObjectType.FormAsset);
				}
			}
		}

		/// <exclude/>
		public WebFormAsset SelectedFormAsset
		{
			get {
				return MainHost.Current.WebProject.AssetManager.GetFormAssetByObjectID(this.FormAssetObjectID);
			}
		}

		#endregion

		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object ControlValue
		{
			get { return this.FullFormAssetObjectID; }
			// A non-string value becomes null here and so clears the selection.
			set { this.FullFormAssetObjectID = value as string; }
		}

		public bool IsModified
		{
			get { return _isModified; }
			set { _isModified = value; }
		}
		
		#region Private Helper Methods

		private void updateDisplay()
		{
			WebFormAsset formAsset = SelectedFormAsset;
			// Three states: a found asset shows its name; no ID shows the no-selection text; an ID
			// without a matching asset shows the invalid text.
			if (!EmptyHelper.IsNullOrEmpty(formAsset)) {
				textBox1.Enabled = true;
				textBox1.Text = formAsset.Name;
			}
			else {
				if (string.IsNullOrEmpty(this.FormAssetObjectID)) {
					textBox1.Enabled = false;
					textBox1.Text = Resources.Str_UIPageItems_NoFormSelected;
				}
				else {
					textBox1.Enabled = false;
					textBox1.Text = Resources.Str_UIPageItems_InvalidFormSelected;
				}
			}
		}

		#endregion

		private void FormAssetEnterUserControl_Load(object sender, EventArgs e)
		{
			if (!DesignMode) {
				this.PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Starts true so the first popup builds the list.
		/// </summary>
		private bool _needRefill = true;

		private void popupMenu1_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (_needRefill) {
				// Keeps only the last link, the new-form item, because asset items are inserted
				// before it from index 0.
				while (popupMenu1.ItemLinks.Count > 1) {
					popupMenu1.ItemLinks.RemoveAt(0);
				}
				WebFormAssetCollection formAssets = MainHost.Current.WebProject.AssetManager.GetAllFormAssets();
				int index = 0;
				foreach (WebFormAsset formAsset in formAssets) {
					// Each click handler captures this iteration's asset and check item.
					WebFormAsset f2 = formAsset;
					BarCheckItem button = new BarCheckItem();
					button.Caption = formAsset.Name;
					button.Tag = formAsset;
					button.Checked = this.FormAssetObjectID == formAsset.ObjectID;
					// A shared group index lets only one asset item be checked at a time.
					button.GroupIndex = 1;
					button.ItemClick += (a, b) => {
						FormAssetObjectID = f2.ObjectID;
						button.Checked = true;
						this._isModified = true;
						PerformUpdateUI(null);
					};
					popupMenu1.ItemLinks.Insert(index, button);
					++index;
				}
				_needRefill = false;
			}
			// Once any asset is listed, the caption is replaced and never set back.
			if (popupMenu1.ItemLinks.Count > 1) {
				buttonNewForm.Caption = Resources.FormAssetEnterUserControl_popupMenu1_BeforePopup_Forms;
			}
		}

		private void extendedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changes to the text box value rerun the UI update.
			PerformUpdateUI(null);
		}
		
		private void buttonNewForm_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (AssetManagementFormsNewForm form = new AssetManagementFormsNewForm()) {
				form.ShowDialog(this);
				// Marks the list stale so the next popup reloads it, including any newly created
				// forms.
				_needRefill = true;
			}
		}
	}
}
