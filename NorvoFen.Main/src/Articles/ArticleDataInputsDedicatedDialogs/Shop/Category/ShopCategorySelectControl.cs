/*
 * Shows a shop category as a readable path of its ancestor names and reports that category's
 * number as the control's value. Initialize or the ControlValue setter stores the id, then asks
 * for a UI refresh. DoUpdateUI looks the category up, climbs its parent chain and joins the names
 * into the read-only text box. The drop-down menu's two items open a category dialog and refresh
 * afterwards. Everything shown is rebuilt from _categoryIdToSelect on each refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.Category;

[Designer(typeof(MyButtonCustomerDesigner))]
public class ShopCategorySelectControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
{
    private bool _isModified;
    /// <summary>
    /// Id of the category being shown and reported; an id with no matching category gives the "no
    /// category" placeholder.
    /// </summary>
    private int _categoryIdToSelect;
    private IContainer components;
    private MyTextEdit nameTextBox;
    private MyDropDownButton buttonImportImage;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private MyBarManager barManager1;
    private MyPopupMenu popupMenu1;
    private BarButtonItem buttonSelectCategory;
    private BarButtonItem buttonEditCategory;

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MaximumSize
    {
        get
        {
            // The getter always reports a height of 30 whatever was set, so layout keeps the
            // control to one row; the setter still passes the value to the base.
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
    public override Size MinimumSize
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

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object ControlValue
    {
        get
        {
            return GetSelectedCategoryId();
        }
        set
        {
            // Setting the value goes through Initialize so the shown path is rebuilt straight
            // away.
            Initialize(ConvertHelper.ToInt32(value));
        }
    }

    public bool IsModified
    {
        get
        {
            return _isModified;
        }
        set
        {
            _isModified = value;
        }
    }

    protected override Padding DefaultMargin => MyTextEdit.DefMargin;

    public ShopCategorySelectControl()
    {
        InitializeComponent();
        _ = base.DesignMode;
    }

    public void Initialize(int categoryIdToSelect)
    {
        _categoryIdToSelect = categoryIdToSelect;
        PerformUpdateUI(null);
    }

    public int GetSelectedCategoryId()
    {
        return _categoryIdToSelect;
    }

    public override void DoUpdateUI(UpdateUIInformation information)
    {
        // Skips work in the designer, while the application is exiting, or when the update
        // controller declines this update.
        if (!DesignMode && !MainHost.Instance.IsExiting && base.UuiController.ShouldProcess(information))
        {
            base.DoUpdateUI(information);
            var shopContext = MainHost.Instance.ShopContext;
            ShopCategoryController shopCategoryController = new ShopCategoryController(shopContext);
            ShopLegalEntityController shopLegalEntityController = new ShopLegalEntityController(shopContext);
            // The default legal entity gives the language code used to pick each category's name.
            var shopLegalEntityModel = shopLegalEntityController.GetDefaultEntity()!;
            var shopCategoryModel = shopCategoryController.GetCategoryById(_categoryIdToSelect);
            // An unknown id disables the box and hides the edit item, since there is nothing to
            // edit.
            if (shopCategoryModel == null)
            {
                nameTextBox.Enabled = false;
                buttonEditCategory.Visibility = BarItemVisibility.Never;
                nameTextBox.Text = "Keine Kategorie ausgewählt";
                nameTextBox.ForeColor = Color.Empty;
                return;
            }
            List<string> list = new List<string>();
            var currentCategory = shopCategoryModel;
            // Climbs from the selected category to the root, inserting each name at the front so
            // the root comes first; a root's ParentId is 0, which finds no category. Example: "Shoes" with
            // parent "Clothing" gives ["Shoes"], then ["Clothing", "Shoes"], shown as "Clothing »
            // Shoes".
            while (currentCategory != null)
            {
                list.Insert(0, currentCategory.GetLanguage(shopLegalEntityModel.LanguageCode, shopContext).Name);
                currentCategory = shopCategoryController.GetCategoryById(currentCategory.ParentId);
            }
            nameTextBox.Enabled = true;
            buttonEditCategory.Visibility = BarItemVisibility.Always;
            nameTextBox.Text = string.Join(" » ", list);
        }
    }

    private void ShopCategorySelectControl_Load(object sender, EventArgs e)
    {
        if (!base.DesignMode)
        {
            PerformUpdateUI(null);
        }
    }

    /// <summary>
    /// Attached to both EditValueChanged and TextChanged of the text box.
    /// </summary>
    private void nameTextBox_TextChanged(object sender, EventArgs e)
    {
        PerformUpdateUI(null);
    }

    private void buttonEditCategory_Click(object sender, ItemClickEventArgs e)
    {
        var shopContext = MainHost.Instance.ShopContext;
        ShopCategoryController shopCategoryController = new ShopCategoryController(shopContext);
        var shopCategoryModel = shopCategoryController.GetCategoryById(_categoryIdToSelect);
        // The edit item is only visible when a category was found, so the model passed here comes
        // from a successful lookup; the refresh afterwards shows any renamed path.
        EditShopController.ShowShopCategory(shopCategoryModel);
        PerformUpdateUI(null);
    }

    private void buttonSelectCategory_Click(object sender, ItemClickEventArgs e)
    {
        var shopContext = MainHost.Instance.ShopContext;
        ShopCategoryController shopCategoryController = new ShopCategoryController(shopContext);
        var shopCategoryModel = shopCategoryController.GetCategoryById(_categoryIdToSelect);
        // The current category is handed to the dialog; if it returns no category, the id becomes
        // 0, which shows the placeholder unless a category has that id.
        _categoryIdToSelect = (EditShopController.ShowShopCategories(shopCategoryModel, selectMode: true)?.Id ?? 0);
        PerformUpdateUI(null);
    }

    protected override void Dispose(bool disposing)
    {
        // components owns the popup menu and bar manager created in InitializeComponent.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a read-only text box on the left that stretches with the control, and a
    /// right-anchored drop-down button whose popup menu holds the select item and the edit item,
    /// the edit item starting a new group.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        nameTextBox = new MyTextEdit();
        buttonImportImage = new MyDropDownButton();
        popupMenu1 = new MyPopupMenu(components);
        buttonSelectCategory = new BarButtonItem();
        buttonEditCategory = new BarButtonItem();
        barManager1 = new MyBarManager(components);
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        ((ISupportInitialize)nameTextBox).BeginInit();
        ((ISupportInitialize)nameTextBox.Properties).BeginInit();
        ((ISupportInitialize)popupMenu1).BeginInit();
        ((ISupportInitialize)barManager1).BeginInit();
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
        nameTextBox.Size = new Size(224, 30);
        nameTextBox.TabIndex = 0;
        nameTextBox.TabStop = false;
        nameTextBox.EditValueChanged += nameTextBox_TextChanged;
        nameTextBox.TextChanged += nameTextBox_TextChanged;
        //
        // buttonImportImage
        //
        buttonImportImage.AllowGlyphSkinning = DefaultBoolean.True;
        buttonImportImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonImportImage.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        buttonImportImage.Appearance.Options.UseFont = true;
        buttonImportImage.DropDownArrowStyle = DropDownArrowStyle.Hide;
        buttonImportImage.DropDownControl = popupMenu1;
        buttonImportImage.Location = new Point(227, 0);
        buttonImportImage.Name = "buttonImportImage";
        buttonImportImage.Size = new Size(139, 28);
        buttonImportImage.TabIndex = 6;
        buttonImportImage.Text = "Kategorie wählen";
        //
        // popupMenu1
        //
        popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new LinkPersistInfo(buttonSelectCategory),
            new LinkPersistInfo(buttonEditCategory, true)
        });
        popupMenu1.Manager = barManager1;
        popupMenu1.Name = "popupMenu1";
        //
        // buttonSelectCategory
        //
        buttonSelectCategory.Caption = "Kategorie wählen";
        buttonSelectCategory.Id = 5;
        buttonSelectCategory.Name = "buttonSelectCategory";
        buttonSelectCategory.ItemClick += buttonSelectCategory_Click;
        //
        // buttonEditCategory
        //
        buttonEditCategory.Caption = "Bearbeiten";
        buttonEditCategory.Id = 6;
        buttonEditCategory.Name = "buttonEditCategory";
        buttonEditCategory.ItemClick += buttonEditCategory_Click;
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
            buttonSelectCategory,
            buttonEditCategory
        });
        barManager1.MaxItemId = 9;
        //
        // barDockControlTop
        //
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new Point(0, 0);
        barDockControlTop.Manager = barManager1;
        barDockControlTop.Size = new Size(366, 0);
        //
        // barDockControlBottom
        //
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new Point(0, 30);
        barDockControlBottom.Manager = barManager1;
        barDockControlBottom.Size = new Size(366, 0);
        //
        // barDockControlLeft
        //
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new Point(0, 0);
        barDockControlLeft.Manager = barManager1;
        barDockControlLeft.Size = new Size(0, 30);
        //
        // barDockControlRight
        //
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new Point(366, 0);
        barDockControlRight.Manager = barManager1;
        barDockControlRight.Size = new Size(0, 30);
        //
        // ShopCategorySelectControl
        //
        Appearance.BackColor = Color.Transparent;
        Appearance.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
        Appearance.ForeColor = Color.FromArgb(54, 59, 67);
        Appearance.Options.UseBackColor = true;
        Appearance.Options.UseFont = true;
        Appearance.Options.UseForeColor = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(buttonImportImage);
        Controls.Add(nameTextBox);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        MaximumSize = new Size(2048, 30);
        MinimumSize = new Size(100, 30);
        Name = "ShopCategorySelectControl";
        Size = new Size(366, 30);
        Load += ShopCategorySelectControl_Load;
        ((ISupportInitialize)nameTextBox.Properties).EndInit();
        ((ISupportInitialize)nameTextBox).EndInit();
        ((ISupportInitialize)popupMenu1).EndInit();
        ((ISupportInitialize)barManager1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
