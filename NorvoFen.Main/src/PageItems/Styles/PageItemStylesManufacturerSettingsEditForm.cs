/*
 * A modal dialog for maintaining the root style categories stored in the widgets web project's
 * general settings. On load it reloads those settings and takes their category collection, or an
 * empty one, into _categories, then shows it sorted in the list box. New, Edit and Delete change
 * _categories, using a PageItemStyleRootCategoryEditForm for new and edited entries, then refill
 * the list and refresh the button states. OK writes the list back to the settings and stores them,
 * while Cancel reloads the settings. VisibilityWrapper pairs a WebStyleVisibilityKind with its
 * enum description as display text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using EltaTor.Tools;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckBox;
using SolsaRel.Skinning.CustomComboBox.Normal;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGroupControl;
using SolsaRel.Skinning.CustomGroupControl.Normal;
using SolsaRel.Skinning.CustomImageComboBox;
using SolsaRel.Skinning.CustomLabel;
using SolsaRel.Skinning.CustomLabel.Normal;
using SolsaRel.Skinning.CustomListBox.Normal;
using SolsaRel.Skinning.CustomPageControl.Normal;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomRadioGroup;
using SolsaRel.Skinning.CustomRadioGroup.Normal;
using SolsaRel.Skinning.CustomTab.Normal;
using SolsaRel.Skinning.CustomTap;
using SolsaRel.Skinning.CustomTextBox.Normal;
using SolsaRel.Skinning.CustomTextBox.Normal.ColorPicker;

namespace NorvoFen.Main.PageItems.Styles
{
  // ReSharper disable LocalizableElement
  public class PageItemStylesManufacturerSettingsEditForm
  // ReSharper restore LocalizableElement
    : DevExpressXtraFormBase
  {
    /// <summary>
    /// The collection being edited. When the settings hold one, this is that same object, so adds
    /// and removals change the settings in memory before OK or Cancel is chosen.
    /// </summary>
    WebStyleRootCategoryCollection
      _categories;

    private IContainer components;
    private FormBottomPanel formBottomPanel1;
    private MySimpleButton CmdCancel;
    private MySimpleButton CmdOK;
    private MyPanelControl panel1;
    private MySimpleButton buttonDelete;
    private MySimpleButton buttonEdit;
    private MySimpleButton buttonNew;
    private MyListBoxControl categoriesListBox;


    public PageItemStylesManufacturerSettingsEditForm()
    {
      InitializeComponent();
    }


    /// <summary>
    /// Enables Edit and Delete only while a list item is selected. The update is skipped in the
    /// designer, while the host is exiting, or when UuiController rejects it.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (!DesignMode)
      {
        if (!RuntimeBaseHost.Current.IsExiting)
        {
          if (UuiController.ShouldProcess(information))
          {
            base.DoUpdateUI(information);

            buttonDelete.Enabled = !(categoriesListBox.SelectedItem == null);
            buttonEdit.Enabled = !(categoriesListBox.SelectedItem == null);
          }
        }
      }
    }


    protected override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      // Loading first makes the dialog start from the stored state rather than from earlier
      // unsaved changes.
      MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.Load();
      _categories =
        MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.RootStyleCategories
        ??
        new WebStyleRootCategoryCollection();

      fillCategories();
    }


    /// <summary>
    /// Sorts _categories in place, then rebuilds the list box from it. Every change therefore shows
    /// in sorted order, and the list box always mirrors the collection.
    /// </summary>
    private void fillCategories()
    {
      categoriesListBox.Items.Clear();

      _categories.Sort();

      foreach (WebStyleRootCategory category in _categories)
      {
        categoriesListBox.Items.Add(category);
      }
    }


    private void PageItemStylesManufacturerSettingsEditForm_Load(
      object sender, EventArgs e)
    {
      // Lists are filled before FillItemToControls. The UI update comes last so the button states
      // match the freshly filled list.
      CenterToParent();

      InitiallyFillLists();
      FillItemToControls();

      PerformUpdateUI(null);
    }


    private void CmdOK_Click(object sender, EventArgs e)
    {
      // Copies the list box items, which match _categories in sorted order, into a new collection.
      // CmdOK's DialogResult then closes the dialog with OK.
      WebStyleRootCategoryCollection categories = new WebStyleRootCategoryCollection();
      foreach (WebStyleRootCategory category in categoriesListBox.Items)
      {
        categories.Add(category);
      }
      MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.RootStyleCategories = categories;

      MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.Store();
    }


    private void PageItemStylesManufacturerSettingsEditForm_FormClosing(
      object sender, FormClosingEventArgs e)
    {
      // Reloading on Cancel drops changes already made to the settings' own collection through
      // _categories.
      if (DialogResult == DialogResult.Cancel)
      {
        MainHost.Current.WebProject.WidgetsWebProject.SettingsGeneral.Load();
      }
    }


    private void categoriesListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }


    private void categoriesListBox_DoubleClick(object sender, EventArgs e)
    {
      // Refreshes the button states first, so a double-click with no selected item does not open
      // the editor.
      PerformUpdateUI(null);
      if (buttonEdit.Enabled)
      {
        buttonEdit.PerformClick();
      }
    }


    private void buttonNew_Click(object sender, EventArgs e)
    {
      WebStyleRootCategory
        category = new WebStyleRootCategory(MainHost.Current.WebProject.WidgetsWebProject);
      using (PageItemStyleRootCategoryEditForm form = new PageItemStyleRootCategoryEditForm())
      {
        form.Initialize(category);

        // The new category joins the list only if the editor returns OK; otherwise it is
        // discarded.
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          _categories.Add(category);

          fillCategories();
          PerformUpdateUI(null);
        }
      }
    }


    private void buttonEdit_Click(object sender, EventArgs e)
    {
      WebStyleRootCategory category = (WebStyleRootCategory)categoriesListBox.SelectedItem;

      using (PageItemStyleRootCategoryEditForm form = new PageItemStyleRootCategoryEditForm())
      {
        // The editor changes the selected object in place. The list is refilled afterward because
        // the edit may change how the category sorts.
        form.Initialize(category);

        if (form.ShowDialog(this) == DialogResult.OK)
        {
          fillCategories();
          PerformUpdateUI(null);
        }
      }
    }


    private void buttonDelete_Click(object sender, EventArgs e)
    {
      // Relies on Delete being enabled only while an item is selected.
      _categories.Remove((WebStyleRootCategory)categoriesListBox.SelectedItem);

      fillCategories();
      PerformUpdateUI(null);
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
      formBottomPanel1 = new FormBottomPanel();
      CmdCancel = new MySimpleButton();
      CmdOK = new MySimpleButton();
      panel1 = new MyPanelControl();
      categoriesListBox = new MyListBoxControl();
      buttonDelete = new MySimpleButton();
      buttonEdit = new MySimpleButton();
      buttonNew = new MySimpleButton();
      formBottomPanel1.SuspendLayout();
      ((ISupportInitialize)panel1).BeginInit();
      panel1.SuspendLayout();
      ((ISupportInitialize)categoriesListBox).BeginInit();
      SuspendLayout();
      // 
      // formBottomPanel1
      // 
      formBottomPanel1.Controls.Add(CmdCancel);
      formBottomPanel1.Controls.Add(CmdOK);
      formBottomPanel1.Dock = DockStyle.Bottom;
      formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
      formBottomPanel1.Location = new Point(0, 248);
      formBottomPanel1.Name = "formBottomPanel1";
      formBottomPanel1.Size = new Size(333, 44);
      formBottomPanel1.TabIndex = 7;
      // 
      // CmdCancel
      // 
      CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      CmdCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      CmdCancel.Appearance.Options.UseFont = true;
      CmdCancel.DialogResult = DialogResult.Cancel;
      CmdCancel.ImeMode = ImeMode.NoControl;
      CmdCancel.Location = new Point(226, 8);
      CmdCancel.Name = "CmdCancel";
      CmdCancel.Size = new Size(93, 28);
      CmdCancel.TabIndex = 6;
      CmdCancel.Text = "Abbrechen";
      CmdCancel.WantDrawFocusRectangle = true;
      // 
      // CmdOK
      // 
      CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      CmdOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      CmdOK.Appearance.Options.UseFont = true;
      CmdOK.DialogResult = DialogResult.OK;
      CmdOK.ImeMode = ImeMode.NoControl;
      CmdOK.Location = new Point(128, 8);
      CmdOK.Name = "CmdOK";
      CmdOK.Size = new Size(93, 28);
      CmdOK.TabIndex = 5;
      CmdOK.Text = "OK";
      CmdOK.WantDrawFocusRectangle = true;
      CmdOK.Click += CmdOK_Click;
      // 
      // panel1
      // 
      panel1.Appearance.BackColor = Color.Transparent;
      panel1.Appearance.Options.UseBackColor = true;
      panel1.BorderStyle = BorderStyles.NoBorder;
      panel1.Controls.Add(categoriesListBox);
      panel1.Controls.Add(buttonDelete);
      panel1.Controls.Add(buttonEdit);
      panel1.Controls.Add(buttonNew);
      panel1.Dock = DockStyle.Fill;
      panel1.Location = new Point(0, 0);
      panel1.Name = "panel1";
      panel1.Padding = new Padding(16);
      panel1.Size = new Size(333, 248);
      panel1.TabIndex = 8;
      // 
      // categoriesListBox
      // 
      categoriesListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      categoriesListBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      categoriesListBox.Appearance.Options.UseFont = true;
      categoriesListBox.Location = new Point(16, 16);
      categoriesListBox.Name = "categoriesListBox";
      categoriesListBox.Size = new Size(203, 214);
      categoriesListBox.TabIndex = 0;
      categoriesListBox.SelectedIndexChanged += categoriesListBox_SelectedIndexChanged;
      categoriesListBox.DoubleClick += categoriesListBox_DoubleClick;
      // 
      // buttonDelete
      // 
      buttonDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      buttonDelete.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      buttonDelete.Appearance.Options.UseFont = true;
      buttonDelete.Location = new Point(226, 86);
      buttonDelete.Name = "buttonDelete";
      buttonDelete.Size = new Size(93, 28);
      buttonDelete.TabIndex = 7;
      buttonDelete.Text = "Löschen";
      buttonDelete.WantDrawFocusRectangle = true;
      buttonDelete.Click += buttonDelete_Click;
      // 
      // buttonEdit
      // 
      buttonEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      buttonEdit.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      buttonEdit.Appearance.Options.UseFont = true;
      buttonEdit.Location = new Point(226, 51);
      buttonEdit.Name = "buttonEdit";
      buttonEdit.Size = new Size(93, 28);
      buttonEdit.TabIndex = 6;
      buttonEdit.Text = "Bearbeiten";
      buttonEdit.WantDrawFocusRectangle = true;
      buttonEdit.Click += buttonEdit_Click;
      // 
      // buttonNew
      // 
      buttonNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      buttonNew.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      buttonNew.Appearance.Options.UseFont = true;
      buttonNew.Location = new Point(226, 16);
      buttonNew.Name = "buttonNew";
      buttonNew.Size = new Size(93, 28);
      buttonNew.TabIndex = 5;
      buttonNew.Text = "Neu";
      buttonNew.WantDrawFocusRectangle = true;
      buttonNew.Click += buttonNew_Click;
      // 
      // PageItemStylesManufacturerSettingsEditForm
      // 
      AcceptButton = CmdOK;
      Appearance.BackColor = Color.FromArgb(247, 247, 247);
      Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
      Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      Appearance.Options.UseForeColor = true;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = CmdCancel;
      ClientSize = new Size(333, 292);
      Controls.Add(panel1);
      Controls.Add(formBottomPanel1);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "PageItemStylesManufacturerSettingsEditForm";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Hauptkategorien";
      FormClosing += PageItemStylesManufacturerSettingsEditForm_FormClosing;
      Load += PageItemStylesManufacturerSettingsEditForm_Load;
      formBottomPanel1.ResumeLayout(false);
      ((ISupportInitialize)panel1).EndInit();
      panel1.ResumeLayout(false);
      ((ISupportInitialize)categoriesListBox).EndInit();
      ResumeLayout(false);
    }
  }


  /// <summary>
  /// Lets a list control show a WebStyleVisibilityKind by its enum description through ToString,
  /// while Value keeps the enum itself.
  /// </summary>
  class VisibilityWrapper  
  {
    readonly WebStyleVisibilityKind
      _value;


    public VisibilityWrapper(WebStyleVisibilityKind value)
    {
      _value = value;
    }


    public WebStyleVisibilityKind Value
    {
      get { return _value; }
    }


    public override string ToString()
    {
      return _value.GetEnumDescription();
    }
  }
}
