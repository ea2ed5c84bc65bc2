/*
 * Wraps a shop category list model as a node for an extended tree list, exposing its ID and parent
 * ID for building the hierarchy and its order position for sorting. Order and parent changes are
 * first written into the model and then stored through a new ShopCategoryController inside
 * ShopStoreHelper.ProtectStore. A node whose Model is null is a filter node: its IDs read as 0,
 * its order position as int.MinValue, and all store calls do nothing.
 */
using ZetaAsync;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Optimized;
using NorvoFen.Main.Shop.Helper;

namespace NorvoFen.Main.Shop.Categories
{
    public sealed class ShopCategoryViewViewModel : IOrderPosition, IExtendedTreeHierarchy
    {
        // ############### CONSTRUCTOR ################

        public ShopCategoryViewViewModel(ShopCategoryInListModel viewModel)
        {
            Model = viewModel;
        }

        public ShopCategoryInListModel Model { get; }
        public ShopCategoryViewViewModelCollection Owner { get; set; }

        // ################ GETTERS AND SETTERS ##################

        public ShopCategoryViewViewModelCollection Children { get; set; }
        /// <summary>
        /// Name and description joined by one space, e.g. "Shoes" and "Summer" give "Shoes Summer".
        /// </summary>
        public string FilterSearchString => Model.Name + @" " + Model.Description;

        public bool IsFilterNode => Model == null;

        public bool IsSelected { get; set; }

        public int ID => Model?.Id ?? 0;

        public int ParentID => Model?.ParentId ?? 0;

        #region Implementation of IOrderPosition

        int IOrderPosition.OrderPosition
        {
            // int.MinValue puts a filter node ahead of any real position.
            get => Model?.OrderPosition ?? int.MinValue;
            set
            {
                if (Model != null)
                    Model.OrderPosition = value;
            }
        }

        /// <summary>
        /// Stores the position already held in the model, so the setter has to run first.
        /// </summary>
        void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation information)
        {
            if (Model != null)
            {
                ShopCategoryController sc = new ShopCategoryController(MainHost.Instance.ShopContext);
                ShopStoreHelper.ProtectStore(() => sc.StoreOrderPosition(Model.Id, Model.OrderPosition));
            }
        }

        #endregion

        #region Implementation of IExtendedTreeHierarchy

        void IExtendedTreeHierarchy.SetAndStoreNewParent(IExtendedTreeHierarchy parent)
        {
            if (Model != null)
            {
                // The parent must be this node type or null; a null parent yields ParentId 0
                // through default.
                ShopCategoryViewViewModel parentViewModel = (ShopCategoryViewViewModel) parent;
                ShopCategoryController sc = new ShopCategoryController(MainHost.Instance.ShopContext);
                Model.ParentId = parentViewModel?.Model?.Id ?? default;
                ShopStoreHelper.ProtectStore(() => sc.SetNewParent(Model.Id, Model.ParentId));
            }
        }

        #endregion
    }
}
