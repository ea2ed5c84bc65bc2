/*
 * Turns script calls from the Unsplash page into actions on the hosting control. Each call gives a
 * function name and a JSON string; every handled call returns the JSON "{}". Work that touches the
 * control or the shell is marshalled through SyncOrAsyncInvoke, because calls from the browser can
 * arrive off the UI thread.
 */
using System;
using Newtonsoft.Json.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash.SelectBrowserScriptCommunication
{
    internal sealed class UnsplashGetSetScriptCommunicator
    {
        readonly ImageSelectionFromUnsplashControl _owner;

        public UnsplashGetSetScriptCommunicator(ImageSelectionFromUnsplashControl owner)
        {
            _owner = owner;
        }

        public string DispatchScriptCall(string function, string key)
        {
            switch (function)
            {
                case "downloadImage": return handleDownloadImage(key);
                case "openUrl": return handleOpenUrl(key);
                default:
                    {
                        // Any other function name throws, and the bound wrapper logs that before
                        // rethrowing.
                        throw new UnhandledHostApiCallException(function);
                    }
            }
        }

        string handleDownloadImage(string key)
        {
            JObject keyJson = JObject.Parse(key);

            string id = keyJson.GetString("id");
            string url = keyJson.GetString("imageUrl");
            string pingEventUrl = keyJson.GetString("downloadLocation");
            // Expects "id", "imageUrl", "downloadLocation" and "doubleClick" in the JSON payload.
            bool doubleClick = keyJson.GetBool("doubleClick");

            // A missing or empty id becomes a new GUID in "N" format, 32 hex digits with no
            // hyphens, so the temp file name still has an id part.
            if (string.IsNullOrEmpty(id))
                id = Guid.NewGuid().ToString("N");

            _owner.SyncOrAsyncInvoke(AsyncMode.Default, () =>
            {
                _owner.NotifySelectAndDownloadImage(id, url, pingEventUrl, doubleClick);
            });

            return "{}";
        }

        string handleOpenUrl(string key)
        {
            JObject keyJson = JObject.Parse(key);

            string url = keyJson.GetString("url");

            // Only absolute http or https URLs are opened. Relative, file: or other schemes are
            // ignored without an error, and the call still returns "{}".
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                _owner.SyncOrAsyncInvoke(AsyncMode.Default, () =>
                {
                    MainHost.Instance.ShellExecute(url);
                });
            }

            return "{}";
        }
    }
}
