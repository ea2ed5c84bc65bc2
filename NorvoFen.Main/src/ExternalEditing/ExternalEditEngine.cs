/*
 * Declares the option enums for external editing: whether to apply or discard external changes on
 * stop, start or stop, and absolute or relative paths. It also declares the callback interface
 * that is told when editing of an item starts, is modified externally, or stops.
 */
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeBusinessLogic;
using EltaTor.Tools;
using EltaTor.Logging;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using EltaTor.WinForms;

namespace NorvoFen.Main.ExternalEditing
{
	public enum ExternalEditStopAction
	{
		ApplyExternal, DiscardExternal
	}
	public enum ExternalEditStartStopMode
	{
		Start, Stop
	}
	public enum ExternalEditPathMode
	{
		Absolute, Relative
	}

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
