using DevExpress.XtraEditors.Controls;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using SolsaRel.Skinning.CustomListBox.Normal;
using ZetaAsync;

namespace NorvoFen.Main.PageItems.PageItemDataInputs {
    public class ExtendedListBox : ListBoxWithoutFocusRectangle {
        public void MoveItemUpByOne(int itemIndex) {
            if (itemIndex > 0 && itemIndex < Items.Count) {
                object item = Items[itemIndex];
                Items.Remove(item);
                Items.Insert(itemIndex - 1, item);
            }
        }

        public void MoveItemDownByOne(int itemIndex) {
            if (itemIndex >= 0 && itemIndex < Items.Count - 1) {
                object item = Items[itemIndex];
                Items.Remove(item);
                Items.Insert(itemIndex + 1, item);
            }
        }

        public void EnsureItemsOrderPositionsSet(
            object threadPoolManager,  
            object postExecuteCallback, 
            AsynchronousMode asynchronousMode) {

            int lastSetOrderPositionValue = -1;

            ListBoxItemCollection items = Items;
            for (int i = 0; i < items.Count; i++) {
                object item = items[i];
                IOrderPosition itemWithOrderPosition = (IOrderPosition)item;
                int currentOrderPosition = itemWithOrderPosition.OrderPosition;
                if (currentOrderPosition <= lastSetOrderPositionValue) {
                    int correctedOrderPosition = lastSetOrderPositionValue + 1;
                    if (itemWithOrderPosition.OrderPosition != correctedOrderPosition) {
                        itemWithOrderPosition.OrderPosition = correctedOrderPosition;
                        itemWithOrderPosition.StoreOrderPosition(
                            threadPoolManager, null, asynchronousMode, StoreInformation.All
                            );
                    }
                    lastSetOrderPositionValue = correctedOrderPosition;
                }
                else {
                    lastSetOrderPositionValue = currentOrderPosition;
                }
            }
        }

    }
}
