/*
 * A modal dialog edits one WebStyleRootCategory: its UI name, internal name, order position,
 * default and selectable flags, and its child categories. Initialize must run before the form is
 * shown, because it stores the item and Load then fills the list box from that item's
 * ChildCategories. New, Edit and Delete change _item.ChildCategories immediately, before OK is
 * pressed, and refill the list box after each change. OK copies the control values back and
 * rebuilds ChildCategories from the list box. Every edit and selection handler calls
 * PerformUpdateUI, which reaches DoUpdateUI, and DoUpdateUI recomputes whether OK, Edit and Delete
 * are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Categories;

namespace NorvoFen.Main.PageContent.Articles.Styles.Categories;

public class ArticleStyleRootCategoryEditForm : ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
{
    /// <summary>
    /// The category being edited, null until Initialize is called; Load, fillCategories,
    /// FillControlsToItem and the list buttons all dereference it, so Initialize must come before
    /// the form loads.
    /// </summary>
    private WebStyleRootCategory _item;
    private ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panel1;
    private ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
    private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdCancel;
    private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton CmdOK;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl9;
    private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit uiNameTextEdit;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl labelControl11;
    private ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit orderPositionControl;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
    private ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit internalNameTextExit;
    private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit isDefaultCheckEdit;
    private ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
    private ExtendedControls.Core.Skinning.CustomListBox.Normal.MyListBoxControl categoriesListBox;
    private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonDelete;
    private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonEdit;
    private ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonNew;
    private ExtendedControls.Core.General.LineUserControl lineUserControl2;
    private ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit isSelectableCheckEdit;
    private ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine formTopHorizontalLine;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;


    public ArticleStyleRootCategoryEditForm()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }


    /// <summary>
    /// Returns early in designer mode, while the application is exiting, or when
    /// UuiController.ShouldProcess rejects the update; only after those checks does the base update
    /// run and the button states get set.
    /// </summary>
    public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
    {
        if (NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode)
        {
            return;
        }
        if (MainHost.Instance.IsExiting)
        {
            return;
        }
        if (!UuiController.ShouldProcess(information))
        {
            return;
        }

        base.DoUpdateUI(information);
        // Edit and Delete both cast SelectedItem, so they are enabled only while a child category
        // is selected.
        buttonDelete.Enabled = categoriesListBox.SelectedItem != null;
        buttonEdit.Enabled = categoriesListBox.SelectedItem != null;

        // Both names must be non-blank after trimming; for example, "  " trims to length 0, so OK
        // stays disabled, matching the Trim used when the values are written back.
        CmdOK.Enabled = uiNameTextEdit.Text.Trim().Length > 0 && internalNameTextExit.Text.Trim().Length > 0;
    }


    /// <summary>
    /// The lists are filled before FillItemToControls, and PerformUpdateUI(null) then sets the
    /// initial enabled state of the buttons.
    /// </summary>
    private void PageItemStyleRootCategoryEditForm_Load(object sender, EventArgs e)
    {
        CenterToParent();

        InitiallyFillLists();
        FillItemToControls();

        PerformUpdateUI(null);
    }


    /// <summary>
    /// CmdOK has DialogResult.OK, so the form closes with OK after this handler writes the values
    /// back into the item.
    /// </summary>
    private void CmdOK_Click(object sender, EventArgs e)
    {
        FillControlsToItem();
    }


    /// <summary>
    /// Copies the item's values into the editors; the list box is filled later, in Load.
    /// </summary>
    public void Initialize(WebStyleRootCategory item)
    {
        _item = item;

        uiNameTextEdit.Text = item.UIName;
        // The spin edit accepts whole numbers from -10000 to 10000, as set by its MinValue and
        // MaxValue.
        orderPositionControl.Value = item.OrderPosition;
        isDefaultCheckEdit.Checked = item.IsDefaultCategory;
        internalNameTextExit.Text = item.InternalName;
        isSelectableCheckEdit.Checked = item.IsSelectable;
    }


    protected override void InitiallyFillLists()
    {
        base.InitiallyFillLists();

        fillCategories();
    }


    /// <summary>
    /// Sorts _item.ChildCategories in place using the element type's comparison, then rebuilds the
    /// list box, so the list order always matches the collection order.
    /// </summary>
    private void fillCategories()
    {
        categoriesListBox.Items.Clear();
        _item.ChildCategories.Sort();

        foreach (WebStyleChildCategory category in _item.ChildCategories)
        {
            categoriesListBox.Items.Add(category);
        }
    }


    /// <summary>
    /// ChildCategories is rebuilt from the list box; because the list box was filled from the same
    /// collection, the same instances are written back in sorted order.
    /// </summary>
    protected override void FillControlsToItem()
    {
        base.FillControlsToItem();

        _item.UIName = uiNameTextEdit.Text.Trim();
        // The spin value is a decimal; IsFloatValue false and the N00 mask keep it whole before
        // the cast to int.
        _item.OrderPosition = (int)orderPositionControl.Value;
        _item.IsDefaultCategory = isDefaultCheckEdit.Checked;
        _item.InternalName = internalNameTextExit.Text.Trim();
        _item.IsSelectable = isSelectableCheckEdit.Checked;

        _item.ChildCategories.Clear();

        foreach (WebStyleChildCategory category in categoriesListBox.Items)
        {
            _item.ChildCategories.Add(category);
        }
    }


    private void uiNameTextEdit_EditValueChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }


    private void orderPositionControl_EditValueChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }


    private void internalNameTextExit_EditValueChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }


    private void isDefaultCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }


    private void categoriesListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }


    /// <summary>
    /// The button states are refreshed first, so the Enabled check on Edit reflects the current
    /// selection; the click is performed only when a category is selected.
    /// </summary>
    private void categoriesListBox_DoubleClick(object sender, EventArgs e)
    {
        PerformUpdateUI(null);

        if (buttonEdit.Enabled)
        {
            buttonEdit.PerformClick();
        }
    }


    /// <summary>
    /// The new category is added only if the child dialog returns OK; on cancel it is discarded.
    /// </summary>
    private void buttonNew_Click(object sender, EventArgs e)
    {
        WebStyleChildCategory category = new WebStyleChildCategory();
        using (ArticleStyleChildCategoryEditForm form = new ArticleStyleChildCategoryEditForm())
        {
            form.Initialize(category);

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                _item.ChildCategories.Add(category);
                fillCategories();
                PerformUpdateUI(null);
            }
        }
    }


    /// <summary>
    /// The selected instance itself is passed to the child form; on OK the list is refilled and
    /// re-sorted in case its sort position changed.
    /// </summary>
    private void buttonEdit_Click(object sender, EventArgs e)
    {
        WebStyleChildCategory category = (WebStyleChildCategory)categoriesListBox.SelectedItem;
        using (ArticleStyleChildCategoryEditForm form = new ArticleStyleChildCategoryEditForm())
        {
            form.Initialize(category);

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                fillCategories();
                PerformUpdateUI(null);
            }
        }
    }


    /// <summary>
    /// The selected instance is removed from the item's collection at once, without waiting for OK.
    /// </summary>
    private void buttonDelete_Click(object sender, EventArgs e)
    {
        _item.ChildCategories.Remove((WebStyleChildCategory)categoriesListBox.SelectedItem);
        fillCategories();
        PerformUpdateUI(null);
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only on an explicit Dispose, not during finalization.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }



    /// <summary>
    /// Designer-generated layout; it also sets CmdOK as AcceptButton and CmdCancel as CancelButton,
    /// and it wires both check boxes to the same CheckedChanged handler.
    /// </summary>
    private void InitializeComponent()
    {
        panel1 = new ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
        lineUserControl2 = new ExtendedControls.Core.General.LineUserControl();
        categoriesListBox = new ExtendedControls.Core.Skinning.CustomListBox.Normal.MyListBoxControl();
        buttonDelete = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
        buttonEdit = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
        buttonNew = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
        labelControl11 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        orderPositionControl = new ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
        myLabelControl2 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        myLabelControl1 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        labelControl9 = new ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
        internalNameTextExit = new ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        uiNameTextEdit = new ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
        isSelectableCheckEdit = new ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
        isDefaultCheckEdit = new ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
        formBottomPanel1 = new ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
        CmdCancel = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
        CmdOK = new ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
        formTopHorizontalLine = new ExtendedControls.Core.Skinning.CustomForm.FormTopHorizontalLine();
        ((ISupportInitialize)panel1).BeginInit();
        panel1.SuspendLayout();
        ((ISupportInitialize)categoriesListBox).BeginInit();
        ((ISupportInitialize)orderPositionControl).BeginInit();
        ((ISupportInitialize)orderPositionControl.Properties).BeginInit();
        ((ISupportInitialize)internalNameTextExit).BeginInit();
        ((ISupportInitialize)internalNameTextExit.Properties).BeginInit();
        ((ISupportInitialize)uiNameTextEdit).BeginInit();
        ((ISupportInitialize)uiNameTextEdit.Properties).BeginInit();
        ((ISupportInitialize)isSelectableCheckEdit.Properties).BeginInit();
        ((ISupportInitialize)isDefaultCheckEdit.Properties).BeginInit();
        formBottomPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // panel1
        // 
        panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
        panel1.Appearance.Options.UseBackColor = true;
        panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        panel1.Controls.Add(lineUserControl2);
        panel1.Controls.Add(categoriesListBox);
        panel1.Controls.Add(buttonDelete);
        panel1.Controls.Add(buttonEdit);
        panel1.Controls.Add(buttonNew);
        panel1.Controls.Add(labelControl11);
        panel1.Controls.Add(orderPositionControl);
        panel1.Controls.Add(myLabelControl2);
        panel1.Controls.Add(myLabelControl1);
        panel1.Controls.Add(labelControl9);
        panel1.Controls.Add(internalNameTextExit);
        panel1.Controls.Add(uiNameTextEdit);
        panel1.Controls.Add(isSelectableCheckEdit);
        panel1.Controls.Add(isDefaultCheckEdit);
        panel1.Dock = DockStyle.Fill;
        panel1.Location = new System.Drawing.Point(0, 1);
        panel1.Name = "panel1";
        panel1.Padding = new Padding(16);
        panel1.Size = new System.Drawing.Size(357, 412);
        panel1.TabIndex = 0;
        // 
        // lineUserControl2
        // 
        lineUserControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        lineUserControl2.Location = new System.Drawing.Point(19, 190);
        lineUserControl2.Name = "lineUserControl2";
        lineUserControl2.Size = new System.Drawing.Size(322, 1);
        lineUserControl2.TabIndex = 8;
        lineUserControl2.Text = "lineUserControl2";
        // 
        // categoriesListBox
        // 
        categoriesListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        categoriesListBox.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        categoriesListBox.Appearance.Options.UseFont = true;
        categoriesListBox.Location = new System.Drawing.Point(16, 228);
        categoriesListBox.Name = "categoriesListBox";
        categoriesListBox.Size = new System.Drawing.Size(227, 161);
        categoriesListBox.TabIndex = 10;
        categoriesListBox.WantDisabledBorder = false;
        categoriesListBox.SelectedIndexChanged += categoriesListBox_SelectedIndexChanged;
        categoriesListBox.DoubleClick += categoriesListBox_DoubleClick;
        // 
        // buttonDelete
        // 
        buttonDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        buttonDelete.Appearance.Options.UseFont = true;
        buttonDelete.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        buttonDelete.AppearanceDisabled.Options.UseForeColor = true;
        buttonDelete.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
        buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
        buttonDelete.Location = new System.Drawing.Point(250, 294);
        buttonDelete.Name = "buttonDelete";
        buttonDelete.Size = new System.Drawing.Size(93, 26);
        buttonDelete.TabIndex = 13;
        buttonDelete.Text = "LÖSCHEN";
        buttonDelete.WantDrawFocusRectangle = true;
        buttonDelete.Click += buttonDelete_Click;
        // 
        // buttonEdit
        // 
        buttonEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonEdit.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        buttonEdit.Appearance.Options.UseFont = true;
        buttonEdit.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        buttonEdit.AppearanceDisabled.Options.UseForeColor = true;
        buttonEdit.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
        buttonEdit.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        buttonEdit.InternalImageOffset = new System.Drawing.Point(0, 0);
        buttonEdit.Location = new System.Drawing.Point(250, 261);
        buttonEdit.Name = "buttonEdit";
        buttonEdit.Size = new System.Drawing.Size(93, 26);
        buttonEdit.TabIndex = 12;
        buttonEdit.Text = "&BEARBEITEN";
        buttonEdit.WantDrawFocusRectangle = true;
        buttonEdit.Click += buttonEdit_Click;
        // 
        // buttonNew
        // 
        buttonNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        buttonNew.Appearance.Options.UseFont = true;
        buttonNew.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        buttonNew.AppearanceDisabled.Options.UseForeColor = true;
        buttonNew.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
        buttonNew.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        buttonNew.InternalImageOffset = new System.Drawing.Point(0, 0);
        buttonNew.Location = new System.Drawing.Point(250, 228);
        buttonNew.Name = "buttonNew";
        buttonNew.Size = new System.Drawing.Size(93, 26);
        buttonNew.TabIndex = 11;
        buttonNew.Text = "NEU";
        buttonNew.WantDrawFocusRectangle = true;
        buttonNew.Click += buttonNew_Click;
        // 
        // labelControl11
        // 
        labelControl11.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        labelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        labelControl11.Appearance.Options.UseFont = true;
        labelControl11.Appearance.Options.UseForeColor = true;
        labelControl11.IsGrayed = false;
        labelControl11.Location = new System.Drawing.Point(16, 58);
        labelControl11.Name = "labelControl11";
        labelControl11.Size = new System.Drawing.Size(74, 19);
        labelControl11.TabIndex = 2;
        labelControl11.Text = "Reihenfolge:";
        // 
        // orderPositionControl
        // 
        orderPositionControl.EditValue = (decimal)0;
        orderPositionControl.Location = new System.Drawing.Point(116, 53);
        orderPositionControl.Name = "orderPositionControl";
        orderPositionControl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        orderPositionControl.Properties.Appearance.Options.UseFont = true;
        orderPositionControl.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        orderPositionControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
        orderPositionControl.Properties.AutoHeight = false;
        orderPositionControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        orderPositionControl.Properties.IsFloatValue = false;
        orderPositionControl.Properties.Mask.EditMask = "N00";
        orderPositionControl.Properties.MaxValue = new System.Decimal(new int[] { 10000, 0, 0, 0 });
        orderPositionControl.Properties.MinValue = new System.Decimal(new int[] { 10000, 0, 0, System.Int32.MinValue });
        orderPositionControl.Size = new System.Drawing.Size(72, 30);
        orderPositionControl.TabIndex = 3;
        orderPositionControl.EditValueChanged += orderPositionControl_EditValueChanged;
        // 
        // myLabelControl2
        // 
        myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        myLabelControl2.Appearance.Options.UseFont = true;
        myLabelControl2.Appearance.Options.UseForeColor = true;
        myLabelControl2.IsGrayed = false;
        myLabelControl2.Location = new System.Drawing.Point(16, 206);
        myLabelControl2.Name = "myLabelControl2";
        myLabelControl2.Size = new System.Drawing.Size(171, 19);
        myLabelControl2.TabIndex = 9;
        myLabelControl2.Text = "Untergeordnete Kategorien:";
        // 
        // myLabelControl1
        // 
        myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        myLabelControl1.Appearance.Options.UseFont = true;
        myLabelControl1.Appearance.Options.UseForeColor = true;
        myLabelControl1.IsGrayed = false;
        myLabelControl1.Location = new System.Drawing.Point(16, 95);
        myLabelControl1.Name = "myLabelControl1";
        myLabelControl1.Size = new System.Drawing.Size(92, 19);
        myLabelControl1.TabIndex = 4;
        myLabelControl1.Text = "Interner Name:";
        // 
        // labelControl9
        // 
        labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        labelControl9.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        labelControl9.Appearance.Options.UseFont = true;
        labelControl9.Appearance.Options.UseForeColor = true;
        labelControl9.IsGrayed = false;
        labelControl9.Location = new System.Drawing.Point(16, 21);
        labelControl9.Name = "labelControl9";
        labelControl9.Size = new System.Drawing.Size(59, 19);
        labelControl9.TabIndex = 0;
        labelControl9.Text = "UI-Name:";
        // 
        // internalNameTextExit
        // 
        internalNameTextExit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        internalNameTextExit.CueText = null;
        internalNameTextExit.Location = new System.Drawing.Point(116, 90);
        internalNameTextExit.Name = "internalNameTextExit";
        internalNameTextExit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        internalNameTextExit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        internalNameTextExit.Properties.Appearance.Options.UseFont = true;
        internalNameTextExit.Properties.Appearance.Options.UseForeColor = true;
        internalNameTextExit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        internalNameTextExit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        internalNameTextExit.Properties.AutoHeight = false;
        internalNameTextExit.Properties.NullValuePrompt = null;
        internalNameTextExit.Size = new System.Drawing.Size(225, 30);
        internalNameTextExit.TabIndex = 5;
        internalNameTextExit.EditValueChanged += internalNameTextExit_EditValueChanged;
        // 
        // uiNameTextEdit
        // 
        uiNameTextEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        uiNameTextEdit.CueText = null;
        uiNameTextEdit.Location = new System.Drawing.Point(116, 16);
        uiNameTextEdit.Name = "uiNameTextEdit";
        uiNameTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        uiNameTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
        uiNameTextEdit.Properties.Appearance.Options.UseFont = true;
        uiNameTextEdit.Properties.Appearance.Options.UseForeColor = true;
        uiNameTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        uiNameTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        uiNameTextEdit.Properties.AutoHeight = false;
        uiNameTextEdit.Properties.NullValuePrompt = null;
        uiNameTextEdit.Size = new System.Drawing.Size(225, 30);
        uiNameTextEdit.TabIndex = 1;
        uiNameTextEdit.EditValueChanged += uiNameTextEdit_EditValueChanged;
        // 
        // isSelectableCheckEdit
        // 
        isSelectableCheckEdit.Location = new System.Drawing.Point(116, 153);
        isSelectableCheckEdit.Name = "isSelectableCheckEdit";
        isSelectableCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        isSelectableCheckEdit.Properties.Appearance.Options.UseFont = true;
        isSelectableCheckEdit.Properties.AutoWidth = true;
        isSelectableCheckEdit.Properties.Caption = "Ist auswählbar";
        isSelectableCheckEdit.Size = new System.Drawing.Size(111, 19);
        isSelectableCheckEdit.TabIndex = 7;
        isSelectableCheckEdit.CheckedChanged += isDefaultCheckEdit_CheckedChanged;
        // 
        // isDefaultCheckEdit
        // 
        isDefaultCheckEdit.Location = new System.Drawing.Point(116, 127);
        isDefaultCheckEdit.Name = "isDefaultCheckEdit";
        isDefaultCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        isDefaultCheckEdit.Properties.Appearance.Options.UseFont = true;
        isDefaultCheckEdit.Properties.AutoWidth = true;
        isDefaultCheckEdit.Properties.Caption = "Standard-Kategorie";
        isDefaultCheckEdit.Size = new System.Drawing.Size(142, 19);
        isDefaultCheckEdit.TabIndex = 6;
        isDefaultCheckEdit.CheckedChanged += isDefaultCheckEdit_CheckedChanged;
        // 
        // formBottomPanel1
        // 
        formBottomPanel1.Controls.Add(CmdCancel);
        formBottomPanel1.Controls.Add(CmdOK);
        formBottomPanel1.Dock = DockStyle.Bottom;
        formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        formBottomPanel1.Location = new System.Drawing.Point(0, 413);
        formBottomPanel1.Name = "formBottomPanel1";
        formBottomPanel1.Size = new System.Drawing.Size(357, 44);
        formBottomPanel1.TabIndex = 1;
        // 
        // CmdCancel
        // 
        CmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        CmdCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        CmdCancel.Appearance.Options.UseFont = true;
        CmdCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        CmdCancel.AppearanceDisabled.Options.UseForeColor = true;
        CmdCancel.DialogResult = DialogResult.Cancel;
        CmdCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
        CmdCancel.ImeMode = ImeMode.NoControl;
        CmdCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        CmdCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
        CmdCancel.Location = new System.Drawing.Point(243, 9);
        CmdCancel.Name = "CmdCancel";
        CmdCancel.Size = new System.Drawing.Size(93, 26);
        CmdCancel.TabIndex = 1;
        CmdCancel.Text = "ABBRECHEN";
        CmdCancel.WantDrawFocusRectangle = true;
        // 
        // CmdOK
        // 
        CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        CmdOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        CmdOK.Appearance.Options.UseFont = true;
        CmdOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
        CmdOK.AppearanceDisabled.Options.UseForeColor = true;
        CmdOK.DialogResult = DialogResult.OK;
        CmdOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
        CmdOK.ImeMode = ImeMode.NoControl;
        CmdOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
        CmdOK.InternalImageOffset = new System.Drawing.Point(0, 0);
        CmdOK.Location = new System.Drawing.Point(144, 9);
        CmdOK.Name = "CmdOK";
        CmdOK.Size = new System.Drawing.Size(93, 26);
        CmdOK.TabIndex = 0;
        CmdOK.Text = "OK";
        CmdOK.WantDrawFocusRectangle = true;
        CmdOK.Click += CmdOK_Click;
        // 
        // formTopHorizontalLine
        // 
        formTopHorizontalLine.Dock = DockStyle.Top;
        formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
        formTopHorizontalLine.Name = "formTopHorizontalLine";
        formTopHorizontalLine.Size = new System.Drawing.Size(357, 1);
        formTopHorizontalLine.TabIndex = 3;
        // 
        // ArticleStyleRootCategoryEditForm
        // 
        AcceptButton = CmdOK;
        Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
        Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        CancelButton = CmdCancel;
        ClientSize = new System.Drawing.Size(357, 457);
        Controls.Add(panel1);
        Controls.Add(formBottomPanel1);
        Controls.Add(formTopHorizontalLine);
        Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ArticleStyleRootCategoryEditForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Hauptkategorie";
        Load += PageItemStyleRootCategoryEditForm_Load;
        ((ISupportInitialize)panel1).EndInit();
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ((ISupportInitialize)categoriesListBox).EndInit();
        ((ISupportInitialize)orderPositionControl.Properties).EndInit();
        ((ISupportInitialize)orderPositionControl).EndInit();
        ((ISupportInitialize)internalNameTextExit.Properties).EndInit();
        ((ISupportInitialize)internalNameTextExit).EndInit();
        ((ISupportInitialize)uiNameTextEdit.Properties).EndInit();
        ((ISupportInitialize)uiNameTextEdit).EndInit();
        ((ISupportInitialize)isSelectableCheckEdit.Properties).EndInit();
        ((ISupportInitialize)isDefaultCheckEdit.Properties).EndInit();
        formBottomPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
