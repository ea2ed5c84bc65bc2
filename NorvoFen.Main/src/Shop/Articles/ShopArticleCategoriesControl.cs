/*
 * Hosts a category select list for choosing which categories an article belongs to. Initialize
 * must run before InitiallyFillLists, because it stores the article model that the later steps
 * read. InitiallyFillLists checks the article's stored categories plus an optional extra category.
 * A new article with no categories falls back to the first root category instead.
 * FillControlsToItem turns the checked IDs back into category models, saves them for the article
 * and then validates. Update requests from the child list are passed on and also refresh this
 * control's own UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Categories;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

namespace NorvoFen.Main.Shop.Articles
{
    public class ShopArticleCategoriesControl : DevExpressXtraUserControlBase
    {
        private IContainer components = null;

        public ShopArticleCategoriesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True only while at least one category is checked, so an article can't be stored without
        /// a category.
        /// </summary>
        public bool CanStore => mainShopCategoriesReadOnlySelectControl1.HasCheckedItems;

        public void Initialize(ShopArticleModel model, ShopCategoryModel categoryToSelect = null)
        {
            (new ShopCategoryController(MainHost.Instance.ShopContext)).EnsureAtLeastOneCategory();
            _model = model;
            _categoryToSelect = categoryToSelect;
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            ShopArticleController articleController = new ShopArticleController(MainHost.Instance.ShopContext);
            // A null result gives an empty set, and a null category Id maps to 0. A new model with
            // a null Id queries article 0.
            IEnumerable<int> catIDs = articleController.GetCategoriesForArticle(_model.Id ?? 0)?.Select(i => i.Id ?? 0) ?? new int[0];
            // Union removes duplicates, and Where drops the 0 that stands in for no extra
            // category. Example: stored {3, 5} with extra category 5 gives {3, 5}.
            List<int> catsToSelect =
                catIDs
                .Union(new[] {_categoryToSelect?.Id ?? 0})
                .Where(c => c > 0)
                .ToList();
            // The root-category fallback applies only to a new article (Id null or at most 0). An
            // existing article with no categories keeps an empty selection.
            if (catsToSelect.Empty() && (_model.Id ?? 0) <= 0)
            {
                ShopCategoryController cc = new ShopCategoryController(MainHost.Instance.ShopContext);
                ShopCategoryModel rootCat = cc.GetRootCategories().FirstOrDefault();
                // If no root exists, one category is created and the lookup is retried once. If it
                // is still null, nothing is preselected.
                if (rootCat is null)
                {
                    cc.EnsureAtLeastOneCategory();
                    rootCat = cc.GetRootCategories().FirstOrDefault();
                }
                if (rootCat != null)
                    catsToSelect.Add(rootCat.Id ?? 0);
            }
            // Filtering again drops a root category whose Id was null and became 0.
            mainShopCategoriesReadOnlySelectControl1.Initialize(false,
                catsToSelect.Where(c => c > 0).ToArray());
            mainShopCategoriesReadOnlySelectControl1.InitiallyFillLists();
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            ShopCategoryModel[] cats = new ShopCategoryController(MainHost.Instance.ShopContext).GetCategories(
                mainShopCategoriesReadOnlySelectControl1.GetCheckedGroupIDs());

            ShopArticleController ac = new ShopArticleController(MainHost.Instance.ShopContext);
            // Saving runs inside ProtectStore, and ValidateItem runs only after that call returns.
            ShopStoreHelper.ProtectStore(() =>
                ac.SetCategoriesForArticle(_model, cats));

            ValidateItem();
        }

        private void mainShopCategoriesReadOnlySelectControl1_NeedUpdateUI(object sender, EventArgs e)
        {
            notifyNeedUpdateUI();
        }

        /// <summary>
        /// Raises this control's own update notification first, then refreshes its UI immediately.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NotifyNeedUpdateUI();
            PerformUpdateUI(null);
        }
        private ShopArticleModel _model;
        private ShopCategoryModel _categoryToSelect;
        private MainShopCategoriesReadOnlySelectControl mainShopCategoriesReadOnlySelectControl1;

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
            mainShopCategoriesReadOnlySelectControl1 = new MainShopCategoriesReadOnlySelectControl();
            SuspendLayout();
            // 
            // mainShopCategoriesReadOnlySelectControl1
            // 
            mainShopCategoriesReadOnlySelectControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            mainShopCategoriesReadOnlySelectControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            mainShopCategoriesReadOnlySelectControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            mainShopCategoriesReadOnlySelectControl1.Appearance.Options.UseBackColor = true;
            mainShopCategoriesReadOnlySelectControl1.Appearance.Options.UseFont = true;
            mainShopCategoriesReadOnlySelectControl1.Appearance.Options.UseForeColor = true;
            mainShopCategoriesReadOnlySelectControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            mainShopCategoriesReadOnlySelectControl1.Location = new System.Drawing.Point(0, 0);
            mainShopCategoriesReadOnlySelectControl1.Name = "mainShopCategoriesReadOnlySelectControl1";
            mainShopCategoriesReadOnlySelectControl1.Size = new System.Drawing.Size(353, 286);
            mainShopCategoriesReadOnlySelectControl1.TabIndex = 0;
            mainShopCategoriesReadOnlySelectControl1.NeedUpdateUI += new System.EventHandler(this.mainShopCategoriesReadOnlySelectControl1_NeedUpdateUI);
            // 
            // ShopArticleCategoriesControl
            // 
            Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(mainShopCategoriesReadOnlySelectControl1);
            Name = "ShopArticleCategoriesControl";
            Size = new System.Drawing.Size(353, 286);
            ResumeLayout(false);

        }
    }
}
