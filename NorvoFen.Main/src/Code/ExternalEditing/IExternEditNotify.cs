/*
 * Callback contract for external editing: start and stop notifications, and modification notices
 * for no item, one WebImageAsset, or an array of ExternalEditModifyItem.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;

namespace NorvoFen.Main.Code.ExternalEditing
{
    public interface IExternEditNotify
    {
        void OnStartEditingItem();
        void OnExternalModifiedItem();
        void OnExternalModifiedItem(WebImageAsset item);
        void OnExternalModifiedItems(ExternalEditModifyItem[] items);
        void OnStopEditingItem();
        void OnStopEditingItem(WebImageAsset item);
    }
}
