/*
 * Shows one shop article's options for stock tracking, ordering at zero stock and free shipping,
 * and maps them between a ShopArticleModel and check boxes. Initialize must run before the fill
 * methods: it stores the model and reads the shop-wide defaults. FillItemToControls falls back to
 * those defaults where the article has no own value. FillControlsToItem writes null where the
 * article matches the default, so only overrides are kept.
 */
#region Using directives

using System;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.Dashboard;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

#endregion

namespace NorvoFen.Main.Shop.Articles
{
	public partial class ShopArticleOptionsControl : DevExpressXtraUserControlBase
	{
		#region Member

		/// <summary>
		/// Shop-wide defaults from the settings, used both as fallbacks and to decide which article
		/// values count as overrides.
		/// </summary>
		ShopArticleModel _model;
		bool _stock;
		bool _allow0;

		#endregion

		#region Constructions

		public ShopArticleOptionsControl()
		{
			InitializeComponent();

			if (DesignModeHelper.IsDesignMode)
				return;
		}

		#endregion

		#region InitializeStore

		public void Initialize(ShopArticleModel model)
		{
			this._model = model;

			var context = MainHost.Instance.ShopContext;
			var settings = new ShopSettingsController(context).GetSettings(true);
			_stock = settings.CoreModel.UseStockManagement;
			_allow0 = settings.CoreModel.AllowOrdersWithZeroInStock;

			useStockCheckEdit.Visible = _stock;
			allowOrdersWithZeroInStockCheckEdit.Visible = _stock;
			myInfoSmallPictureBox2.Visible = _stock;
			myLabelControl3.Visible = _stock;
			manageStockOnlineLinkLabel.Visible = _stock;
			myInfoSmallPictureBox1.Visible = _stock;
			// With stock management off the stock row is hidden, so the free-shipping row moves up
			// into its place at the top.
			if (!_stock)
			{
				freeShippingCheckEdit.Top = useStockCheckEdit.Top;
				freeShippingInfoBox.Top = myInfoSmallPictureBox2.Top;
			}

			notifyNeedUpdateUI();
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Skips the base update in design mode, while the host is exiting, or when the
			// controller rejects this request.
			if (DesignModeHelper.IsDesignMode ||
				MainHost.Instance.IsExiting ||
				!this.UuiController.ShouldProcess(information))
			{
				return;
			}

			base.DoUpdateUI(information);
		}

		#endregion

		public override void FillItemToControls()
		{
			base.FillItemToControls();

			// A null article value shows the shop default; for example, null with shop stock on
			// shows checked.
			useStockCheckEdit.Checked = _model.UseStockManagement.GetValueOrDefault(_stock);
			allowOrdersWithZeroInStockCheckEdit.Checked = _model.AllowOrdersWithZeroInStock.GetValueOrDefault(_allow0);
			freeShippingCheckEdit.Checked = _model.FreeShipping;
		}

		public override void FillControlsToItem()
		{
			base.FillControlsToItem();

			// Stock tracking can only be switched off per article: checked stores null, unchecked
			// stores false, and with shop stock off it is always null.
			if(_stock)
			{
				if (useStockCheckEdit.Checked)
				{
					_model.UseStockManagement = null;
				}
				else
				{
					_model.UseStockManagement = false;
				}
			}
			else
			{
				_model.UseStockManagement = null;
			}

			// With a shop default of true, checked stores null and unchecked stores false.
			if(_allow0 == allowOrdersWithZeroInStockCheckEdit.Checked)
			{
				_model.AllowOrdersWithZeroInStock = null;
			}
			else
			{
				_model.AllowOrdersWithZeroInStock = allowOrdersWithZeroInStockCheckEdit.Checked;
			}
			_model.FreeShipping = freeShippingCheckEdit.Checked;


			base.ValidateItem();
		}

		public bool CanStore => true;

		void notifyNeedUpdateUI()
		{
			base.NotifyNeedUpdateUI();
			base.PerformUpdateUI(null);
		}

		#region Event-Handler

		void ShopArticleOptionsControl_Load(object sender, EventArgs e)
		{
		}

		void isActiveCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			notifyNeedUpdateUI();
		}

		private void manageStockOnlineLinkLabel_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			// Marks the link as handled so the editor does not open its text as a link.
			e.Handled = true;

			ShopDashboardShower.ShowDashboard(ShopDashboardShower.Mode.StockManagement);
		}

		private void myInfoSmallPictureBox2_Click(object sender, EventArgs e)
		{
			MainHost.Instance.ExecuteOnlineCommand("ShopArticleUseInventoryManagement", null);
		}

		private void myInfoSmallPictureBox1_Click(object sender, EventArgs e)
		{
			MainHost.Instance.ExecuteOnlineCommand("ShopArticleAllowOrderingWhenZeroInStock", null);
		}

		private void cloudProjectInfoBox_Click(object sender, EventArgs e)
		{
			MainHost.Instance.ExecuteOnlineCommand("ShopArticleFreeShipping", null);
		}
		#endregion
	}
}
