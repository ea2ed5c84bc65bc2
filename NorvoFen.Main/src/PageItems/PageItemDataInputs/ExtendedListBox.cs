/*
 * A list box whose items can be moved one slot up or down, rewritten in place, or given repaired
 * order positions. The moves only shift entries in Items, and EnsureItemsOrderPositionsSet later
 * stores positions that follow the order the list then shows.
 */
using DevExpress.XtraEditors.Controls;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using ZetaAsync;

namespace NorvoFen.Main.PageContent.Articles {
    public class ExtendedListBox : ListBoxWithoutFocusRectangle {
        /// <summary>
        /// Index 0 is already at the top, so it and any index out of range leave the list
        /// unchanged.
        /// </summary>
        public void MoveItemUpByOne(int itemIndex) {
            if (itemIndex > 0 && itemIndex < Items.Count) {
                object item = Items[itemIndex];
                Items.Remove(item);
                Items.Insert(itemIndex - 1, item);
            }
        }

        /// <summary>
        /// The last index has no item below it and is excluded; the item is removed and reinserted
        /// one slot later.
        /// </summary>
        public void MoveItemDownByOne(int itemIndex) {
            if (itemIndex >= 0 && itemIndex < Items.Count - 1) {
                object item = Items[itemIndex];
                Items.Remove(item);
                Items.Insert(itemIndex + 1, item);
            }
        }

        /// <summary>Writes the item at the index again, so the list shows its changed text.</summary>
        public void SetItemValue(object item, int itemIndex) {
            if (itemIndex >= 0 && itemIndex < Items.Count) {
                Items[itemIndex] = item;
            }
        }

        /// <summary>
        /// Every item must implement IOrderPosition or the cast throws. Positions become strictly
        /// increasing in list order, and values already above their predecessor are kept: 3,3,1,7
        /// becomes 3,4,5,7, and only the two changed items are stored.
        /// </summary>
        public void EnsureItemsOrderPositionsSet(OrderPositionStoreInformation information) {

            int lastSetOrderPositionValue = -1;

            var items = Items;
            for (int i = 0; i < items.Count; i++) {
                object item = items[i];
                IOrderPosition itemWithOrderPosition = (IOrderPosition)item;
                int currentOrderPosition = itemWithOrderPosition.OrderPosition;
                if (currentOrderPosition <= lastSetOrderPositionValue) {
                    int correctedOrderPosition = lastSetOrderPositionValue + 1;
                    if (itemWithOrderPosition.OrderPosition != correctedOrderPosition) {
                        itemWithOrderPosition.OrderPosition = correctedOrderPosition;
                        itemWithOrderPosition.StoreOrderPosition(information);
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
