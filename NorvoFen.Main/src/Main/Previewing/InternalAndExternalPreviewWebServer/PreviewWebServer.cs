/*
 * Runs the HTTP server behind the internal preview, the external preview, the inline-editing
 * assets and the file downloads. Its nested module applies the registered URL rewrites and then
 * routes each request by path prefix: /internal-preview, /external-preview, /inline-editing and
 * /get-file. Other requests go to the registered handlers and then to the base module. A file is
 * either streamed from disk through CheckSendFilePath, where PHP may first be run into a temp
 * file, or fetched from the Apache server through CheckSendThroughApache. In both cases text
 * responses can pass through a NeedModifyHtmlBeforeSending callback. Initialize(WebProject) sets
 * the folder paths and the project that the routing reads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using HttpServer;
using HttpServer.HttpModules;
using HttpServer.Sessions;
using MoreLinq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorvoFen.CommonInterfaces.MiscInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.ApacheWebserver;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.Generators;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.PhpInterpreter;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.PreviewPages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PresentationEditor;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedWebServer;
using ZetaLongPaths;
using NorvoFen.Main.Layout.DeveloperMode.External;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.Tools;

namespace NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer
{
    public sealed class PreviewWebServer : WebServer
    {
        #region Felder
        string _inlineEditingBaseFolderPath;
        string _externalPreviewBaseFolderPath;
        string _internalPreviewBaseFolderPath;

        /// <summary>
        /// Extra handlers asked in turn for any request that no built-in prefix matches.
        /// AddUrlHandler keeps each one listed once.
        /// </summary>
        readonly List<IPreviewWebServerUrlHandler> _urlHandler = new List<IPreviewWebServerUrlHandler>();
        /// <summary>
        /// Delegates that edit the request path in place, applied in the order added, before any
        /// prefix is tested.
        /// </summary>
        readonly List<UrlRewrite> _urlRewrites = new List<UrlRewrite>();

        /// <summary>
        /// Set by initializePaths. The module reads it for the get-file folder check, for content
        /// rerouting and for URL replacement.
        /// </summary>
        WebProject _webProject;
        #endregion

        #region Construction
        public PreviewWebServer(string instanceName)
            : base(instanceName)
        {
        }

        public int LastPreviewPageID { get; set; }

        protected override HttpModule CreateModule()
        {
            return new PreviewWebServerModule(this);
        }

        /// <summary>
        /// Paths and the project are stored before the base initialization runs. After that the log
        /// line reports CoreBaseFullAbsoluteUrl.
        /// </summary>
        public void Initialize(WebProject webProject)
        {
            initializePaths(webProject);
            Initialize();

            LogCentral.Current.Info("Initialisiere " + InstanceName + " Webserver an URL '" + CoreBaseFullAbsoluteUrl + "'.");
        }
        #endregion

        #region SendText
        internal static void SendText(IHttpResponse response, string text, string mimeType = "text/plain", Dictionary<string, string> additionalHeaders = null)
        {
            response.ContentType = mimeType;
            response.Status = HttpStatusCode.OK;
            AddNeverCache(response);
            CheckAddHeaders(response, additionalHeaders);

            // Content-Length comes from the encoded byte array, not from the string length, so it
            // matches exactly what SendBody writes.
            byte[] bytes = GetBytesWithBom(text);
            response.ContentLength = bytes.Length;

            response.SendHeaders();
            response.SendBody(bytes, 0, bytes.Length);
        }
        #endregion

        /// <summary>
        /// Receives decoded response text and its MIME type, and returns the text to send in its
        /// place.
        /// </summary>
        internal delegate string NeedModifyHtmlBeforeSending(string html, string contentType);

        #region CheckRenderSendSvgAsPng
        /// <summary>
        /// The PNG is written to a temp file and served through CheckSendFilePath, so it gets the
        /// same headers and HEAD handling as any other file. The image/png type comes from the temp
        /// file's extension.
        /// </summary>
        static void CheckRenderSendSvgAsPng(string instanceName, IHttpRequest request, IHttpResponse response, string filePath,
            bool allowTextEdit, NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending, Dictionary<string, string> additionalHeaders = null)
        {
            var tempPngFilePath = ZlpFileInfo.GetTemp().ChangeExtension(".png");
            try
            {
                using (Image bitmap = SvgHelper.RenderSvgToImage(filePath))
                {
                    ImageHelper.SaveImage(bitmap, tempPngFilePath);
                    CheckSendFilePath(instanceName, request, response, tempPngFilePath.FullName,
                        allowTextEdit, needModifyHtmlBeforeSending, additionalHeaders);
                }
            }
            finally
            {
                // Runs even when rendering or sending throws, so the temp PNG is always removed.
                tempPngFilePath.SafeDelete();
            }
        }
        #endregion

        #region CheckSendThroughApache
        /// <summary>
        /// Sends the request to the Apache server at the same path and query string and relays its
        /// answer. Text responses can be rewritten on the way, and Apache's base URL is swapped for
        /// the address the browser used.
        /// </summary>
        internal static void CheckSendThroughApache(string instanceName, IHttpRequest request, IHttpResponse response, string filePath,
            NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending = null, Dictionary<string, string> additionalHeaders = null)
        {
            LogCentral.Current.Info($"[Web server {instanceName}] Entering to send file '{filePath}' through Apache.");

            // Scheme and authority of the incoming request, used later to point links in rewritten
            // text back at this server.
            string baseUrl = request.Uri.GetLeftPart(UriPartial.Authority);

            string urlPath = request.Uri.PathAndQuery; //without URL host and scheme
            string coreBaseUrl = MainHost.Instance.ApacheWebServer.CoreBaseFullAbsoluteUrl;
            string fullUrl = ZlpPathHelper.CombineVirtual(coreBaseUrl, urlPath);

            response.Status = HttpStatusCode.OK;
            AddNeverCache(response);

            // A HEAD request is answered with headers only and never reaches Apache, so no
            // Content-Type from Apache is set on it.
            if (request.Method == "HEAD")
            {
                CheckAddHeaders(response, additionalHeaders);
                response.ContentLength = 0;
                response.SendHeaders();
                LogCentral.Current.Info($"[Web server {instanceName}] Not sending through Apache.");
                LogCentral.Current.Info($"[Web server {instanceName}] Finishing to send file '{filePath}' through Apache.");
                return;
            }

            LogCentral.Current.Info($"[Web server {instanceName}] Sending file '{filePath}' through Apache.");

            var sw = new Stopwatch();
            sw.Start();
            try
            {
                using (var client = new WebClient())
                {
                    MainHost.Instance.ApacheWebServer.CheckRunning();

                    // The remote address header, if the request has one, is forwarded under three
                    // header names.
                    var xForwardedForKey = request.Headers.AllKeys.FirstOrDefault(key => key.EqualsNoCase("REMOTE_ADDR"));
                    if (xForwardedForKey != null)
                    {
                        var xForwardedForValue = request.Headers[xForwardedForKey];
                        client.Headers["REMOTE_ADDR"] = xForwardedForValue;
                        client.Headers["HTTP_X_FORWARDED_FOR"] = xForwardedForValue;
                        client.Headers["X-Forwarded-For"] = xForwardedForValue;
                    }

                    applyCookiesToWebClient(client, request);

                    byte[] bytes = coreSendToApache(client, fullUrl, request);
                    // Cookies from Apache are passed on only when it returned a non-empty body.
                    if (bytes.Length > 0)
                    {
                        applyCookiesFromWebClient(client, response);
                    }

                    var contentType = client.ResponseHeaders[HttpResponseHeader.ContentType];
                    response.ContentType = contentType;

                    string contentLength = client.ResponseHeaders[HttpResponseHeader.ContentLength];
                    int contentLengthOfResponse;
                    int.TryParse(contentLength, out contentLengthOfResponse);
                    // Apache's Content-Length is used when it parses to a positive number.
                    // Otherwise the byte count is used: a missing header parses to 0 and falls
                    // back to bytes.Length.
                    response.ContentLength = contentLengthOfResponse <= 0
                                                    ? bytes.Length
                                                    : contentLengthOfResponse;

                    if (additionalHeaders == null)
                    {
                        additionalHeaders = new Dictionary<string, string>();
                    }
                    // Content-Disposition is copied with the key's casing as Apache sent it, so
                    // download file names reach the browser.
                    var dispoKey = client.ResponseHeaders.Keys.Cast<string>().FirstOrDefault(key => key.EqualsNoCase("Content-Disposition"));
                    if (!string.IsNullOrEmpty(dispoKey))
                    {
                        additionalHeaders[dispoKey] = client.ResponseHeaders[dispoKey];
                    }
                    CheckAddHeaders(response, additionalHeaders);

                    // Only text responses are decoded and rewritten, and only when a callback was
                    // given. Other bodies are relayed byte for byte.
                    if (needModifyHtmlBeforeSending != null &&
                        contentType != null &&
                        contentType.StartsWithNoCase("text/"))
                    {
                        // "text/html; charset=utf-8" gives the MIME type "text/html" and the
                        // charset "utf-8". With no charset, the project's configured text file
                        // encoding is used.
                        string mimeType = contentType.Contains(';') ? contentType.Substring(0, contentType.IndexOf(';')) : contentType;

                        string charSetName = contentType.ContainsNoCase("charset=")
                                                    ? contentType.Substring(contentType.IndexOfNoCase("charset=") + "charset=".Length).Trim()
                                                    : MainHost.Instance.WebProject.SettingsGeneral.RawWrittenTextFileEncoding;
                        var encoding = Encoding.GetEncoding(charSetName);

                        string text = encoding.GetString(bytes);
                        string modifiedText = needModifyHtmlBeforeSending(text, mimeType);
                        // Absolute links that point at Apache are rewritten to the address the
                        // browser used. Content-Length is then recomputed from the re-encoded
                        // bytes.
                        modifiedText = modifiedText.Replace(coreBaseUrl.TrimEnd('/'), baseUrl.TrimEnd('/'));
                        bytes = encoding.GetBytes(modifiedText);
                        response.ContentLength = bytes.Length;
                    }

                    response.SendHeaders();
                    response.SendBody(bytes, 0, bytes.Length);
                }
            }
            catch (WebException error)
            {
                // A WebException without a response (no connection, timeout) becomes 502 Bad
                // Gateway. An HTTP error from Apache is relayed with its own status code and
                // description.
                var webResponse = (HttpWebResponse)error.Response;
                if (webResponse == null)
                {
                    LogCentral.Current.Info($"[Web server {instanceName}] Core fetching from Apache failed with '{error.Message}' after {sw.Elapsed.TotalSeconds} seconds for URL '{fullUrl}'.");

                    SendStatusCode(HttpStatusCode.BadGateway, error.Message, instanceName, response, additionalHeaders);
                    return;
                }

                LogCentral.Current.Info($"[Web server {instanceName}] Core fetching from Apache resulted in error {webResponse.StatusCode} ('{webResponse.StatusDescription}') took {sw.Elapsed.TotalSeconds} seconds for URL '{fullUrl}'.");

                SendStatusCode(webResponse.StatusCode, webResponse.StatusDescription, instanceName, response, additionalHeaders);
                return;
            }
            finally
            {
                sw.Stop();
            }

            LogCentral.Current.Info($"[Web server {instanceName}] Core fetching from Apache took {sw.Elapsed.TotalSeconds} seconds for URL '{fullUrl}'.");

            LogCentral.Current.Info($"[Web server {instanceName}] Sent file '{filePath}' through Apache '{fullUrl}'.");

            LogCentral.Current.Info($"[Web server {instanceName}] Finishing to send file '{filePath}' through Apache.");
        }

        /// <summary>
        /// Sends the browser's cookies on as a single Cookie header of "name=value" pairs joined by
        /// "; ".
        /// </summary>
        static void applyCookiesToWebClient(WebClient client, IHttpRequest request)
        {
            client.Headers.Add(HttpRequestHeader.Cookie, string.Join("; ", request.Cookies.Select(c => c.Name + "=" + c.Value)));
        }

        /// <summary>
        /// Copies cookies from Apache's Set-Cookie value into the response. Only name and value are
        /// kept, and the attributes after the first ';' are dropped.
        /// </summary>
        static void applyCookiesFromWebClient(WebClient client, IHttpResponse response)
        {
            var setCookieHeaderValue = client.ResponseHeaders["Set-Cookie"] ?? string.Empty;
            // Several cookies come folded into one value, split at each comma that starts a new name=value.
            var cookies = Regex.Split(setCookieHeaderValue, @",(?=\s*[^;,=\s]+=)").Select(c => c.Split(';')[0]).Where(c => c.Trim().Length > 0);
            cookies.ForEach(cookie =>
                                {
                                    // A pair is skipped when its value is blank or itself contains
                                    // '=', which gives more than two parts. For example "a=1;
                                    // path=/, b=2; HttpOnly" yields cookies a=1 and b=2.
                                    var kv = cookie.Split('=');
                                    if (kv.Length == 2 && !string.IsNullOrEmpty(kv[1].Trim()))
                                    {
                                        response.Cookies.Add(new ResponseCookie(kv[0].Trim(), kv[1].Trim(), DateTime.MinValue));
                                    }
                                });
        }

        /// <summary>
        /// Handles POST and GET only. Any other method returns an empty array, and the caller then
        /// sends an empty 200 response.
        /// </summary>
        static byte[] coreSendToApache(WebClient client, string fullUrl, IHttpRequest request)
        {
            if (request.Method.EqualsNoCase("POST"))
            {
                LogCentral.Current.Info($"Using method '{request.Method}' to call URL '{fullUrl}' from URL '{request.Uri}'.");
                using (var ms = new MemoryStream())
                {
                    // The body is rewound first, so the whole body is forwarded even if it was
                    // read earlier. It is then copied in 2 KB chunks.
                    request.Body.Seek(0, SeekOrigin.Begin);
                    byte[] b = new byte[2048];
                    int bytesRead;
                    while ((bytesRead = request.Body.Read(b, 0, b.Length)) > 0)
                    {
                        ms.Write(b, 0, bytesRead);
                    }
                    ms.Seek(0, SeekOrigin.Begin);
                    var bytes = ms.ToArray();

                    LogCentral.Current.Info($"Read '{bytes.Length}' bytes for URL '{request.Uri}'. POSTing now to URL '{fullUrl}'.");

                    var contentType = request.Headers.Get("Content-Type");
                    // A POST without a Content-Type is sent as form-urlencoded.
                    contentType = string.IsNullOrEmpty(contentType)
                                        ? "application/x-www-form-urlencoded"
                                        : contentType;
                    client.Headers[HttpRequestHeader.ContentType] = contentType;

                    LogCentral.Current.Info($"About to POST '{bytes.Length}' bytes to URL '{fullUrl}' with content type '{contentType}'.");

                    var resultBytes = client.UploadData(fullUrl, request.Method, bytes);

                    LogCentral.Current.Info($"Read '{resultBytes.Length}' bytes from POSTing to URL '{fullUrl}' with content type '{contentType}'.");

                    return resultBytes;
                }
            }
            else if (request.Method.EqualsNoCase("GET"))
            {
                LogCentral.Current.Info($"Using method '{request.Method}' to call URL '{fullUrl}' from URL '{request.Uri}'.");
                var contentType = request.Headers.Get("Content-Type");
                if (!string.IsNullOrEmpty(contentType))
                {
                    client.Headers[HttpRequestHeader.ContentType] = contentType;
                }

                LogCentral.Current.Info("About to GET from URL '" + fullUrl + "' with content type '" + contentType + "'.");

                // DownloadData throws a WebException on an error status, and
                // CheckSendThroughApache handles it.
                var textBytes = client.DownloadData(fullUrl);

                LogCentral.Current.Info($"Read '{textBytes.Length}' bytes from GETing from URL '{fullUrl}' with content type '{contentType}'.");

                return textBytes;
            }
            else
            {
                LogCentral.Current.Warn($"Unknown HTTP header method '{request.Method}' for URL '{fullUrl}' from URL '{request.Uri}'.");
                return new byte[0];
            }
        }
        #endregion

        #region CheckSendFilePath
        /// <summary>
        /// Sends a file from disk. The path is first resolved by DecideFilePath, and a missing file
        /// gives a 404. PHP output comes from a temp file, and text types can be rewritten when
        /// allowTextEdit is true.
        /// </summary>
        internal static void CheckSendFilePath(string instanceName, IHttpRequest request, IHttpResponse response, string filePath,
            bool allowTextEdit = false, NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending = null, Dictionary<string, string> additionalHeaders = null)
        {
            LogCentral.Current.Info($"[Web server {instanceName}] Entering to send file '{filePath}'.");

            string oldFilePath = filePath;
            // oldFilePath keeps the requested path. It is passed to the PHP check and to the 404
            // message, while filePath may now be a sibling .php or null.
            filePath = DecideFilePath(filePath);

            if (!string.IsNullOrEmpty(filePath))
            {
                string extension = ZlpPathHelper.GetExtension(filePath);
                response.ContentType = AdjustExtensions(extension);

                ZlpFileInfo tempFile = null;
                // When PHP runs, the temp file with its output is streamed instead of the source
                // file. The content type still comes from the resolved file's extension.
                if (PhpExecutionController.WantExecute(oldFilePath))
                {
                    tempFile = PhpExecutionController.ExecutePhpScriptToTempFile(instanceName, oldFilePath, makeArgs(request));
                }

                // Only MIME types containing "text", such as text/html, text/css and
                // text/javascript, are decoded and rewritten.
                bool isTextAllowedToEdit = allowTextEdit && response.ContentType.ContainsNoCase("text");

                try
                {
                    // The file is opened read-only with read sharing, so other readers can use it
                    // while it is sent.
                    using (var file = new FileStream(ZlpIOHelper.CreateFileHandle(tempFile?.FullName ?? filePath,
                        ZetaLongPaths.Native.CreationDisposition.OpenAlways,
                        ZetaLongPaths.Native.FileAccess.GenericRead,
                        ZetaLongPaths.Native.FileShare.Read), FileAccess.Read))
                    {
                        response.Status = HttpStatusCode.OK;
                        AddNeverCache(response);
                        CheckAddHeaders(response, additionalHeaders);

                        if (request.Method == "HEAD")
                        {
                            response.ContentLength = 0;
                            response.SendHeaders();
                            LogCentral.Current.Info($"[Web server {instanceName}] Not sending.");
                        }
                        else
                        {
                            LogCentral.Current.Info($"[Web server {instanceName}] Sending file '{filePath}'.");

                            long bytesToRead = file.Length;
                            if (allowTextEdit && isTextAllowedToEdit)
                            {
                                // The whole file is read into memory and decoded as UTF-8. It is
                                // then passed to the callback, re-encoded, and Content-Length is
                                // set from the new bytes.
                                byte[] fileContent = new byte[bytesToRead];
                                int count = file.Read(fileContent, 0, fileContent.Length);
                                if (count > 0)
                                {
                                    var text = Encoding.UTF8.GetString(fileContent, 0, count);
                                    if (needModifyHtmlBeforeSending != null)
                                    {
                                        text = needModifyHtmlBeforeSending(text, response.ContentType);
                                    }

                                    var bytes = GetBytesWithBom(text);
                                    response.ContentLength = bytes.Length;
                                    response.SendHeaders();
                                    response.SendBody(bytes, 0, bytes.Length);
                                }
                                else
                                {
                                    response.ContentLength = 0;
                                    response.SendHeaders();
                                }
                            }
                            else
                            {
                                // Unedited files are streamed in 8 KB chunks, with Content-Length
                                // set to the file size before the headers are sent.
                                response.ContentLength = bytesToRead;
                                response.SendHeaders();
                                byte[] buffer = new byte[8192];
                                int readBytes = file.Read(buffer, 0, 8192);
                                while (readBytes > 0)
                                {
                                    response.SendBody(buffer, 0, readBytes);
                                    readBytes = file.Read(buffer, 0, 8192);
                                }
                            }

                            LogCentral.Current.Info($"[Web server {instanceName}] Sent file '{filePath}'.");
                        }
                    }
                }
                finally
                {
                    // Deletes the PHP output file, whether or not sending succeeded.
                    tempFile?.SafeDelete();
                }
            }
            else
            {
                // The original requested path is reported, not the resolved one, which is null
                // here.
                Send404(instanceName, response, oldFilePath);
            }
            LogCentral.Current.Info($"[Web server {instanceName}] Finishing to send file '{filePath}'.");
        }

        static IDictionary<string, string> makeArgs(IHttpRequest request)
        {
            var queryString = request?.QueryString;
            // Turns the query string into name/value arguments for the PHP run. A null request
            // gives null, and ToDictionary throws if two entries share a name.
            return queryString?.ToDictionary(qs => qs.Name, qs => qs.Value);
        }
        #endregion

        #region DecideFilePath
        /// <summary>
        /// Picks the file to serve for a path. It returns the path itself if the file exists, or
        /// null if it does not, except for .html, which may switch to a .php file of the same name.
        /// </summary>
        internal static string DecideFilePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return filePath;
            }

            if (filePath.EndsWithNoCase(".php"))
            {
                if (!ZlpIOHelper.FileExists(filePath))
                {
                    return null;
                }

                return filePath;
            }

            // For "page.html": if only page.php exists, page.php is used. If both exist, the one
            // written most recently wins, and a tie goes to page.html. If neither exists, null is
            // returned.
            if (filePath.EndsWithNoCase(".html"))
            {
                const string alternatePhpEnding = ".php";

                var phpFileFilePath = System.IO.Path.ChangeExtension(filePath, alternatePhpEnding);
                if (ZlpIOHelper.FileExists(phpFileFilePath))
                {
                    if (ZlpIOHelper.FileExists(filePath))
                    {
                        var htmlChanged = ZlpIOHelper.GetFileLastWriteTime(filePath);
                        var phpChanged = ZlpIOHelper.GetFileLastWriteTime(phpFileFilePath);
                        if (phpChanged > htmlChanged)
                        {
                            return phpFileFilePath;
                        }

                        return filePath;
                    }

                    return phpFileFilePath;
                }

                if (!ZlpIOHelper.FileExists(filePath))
                {
                    return null;
                }

                return filePath;
            }

            if (!ZlpIOHelper.FileExists(filePath))
            {
                return null;
            }

            return filePath;
        }
        #endregion

        #region AdjustExtensions
        /// <summary>
        /// Maps an extension, with or without its dot and in any case, to a MIME type. Null or
        /// empty input is returned as it is.
        /// </summary>
        internal static string AdjustExtensions(string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return extension;
            }

            var ext = extension.TrimStart('.').ToLowerInvariant();
            switch (ext)
            {
                // Server-side script extensions map to text/html because their output is sent as a
                // page. This also lets the HTML rewriting in CheckSendFilePath apply to them.
                case "html":
                case "php":
                case "asp":
                case "htm":
                case "cfm":
                case "cfml":
                case "aspx":
                case "php3":
                case "php4":
                case "php5":
                case "php6":
                case "phtml":
                case "phtm":
                case "shtml":
                case "shtm":
                case "pl":
                case "jsp":
                case "cgi":
                    return "text/html";
                case "css":
                case "less":
                    return "text/css";
                case "js":
                    return "text/javascript";
                // These extensions are also their MIME subtypes, so ".PNG" gives "image/png".
                // "jpg" needs its own case because the subtype is "jpeg".
                case "png":
                case "gif":
                case "jpeg":
                case "bmp":
                    return "image/" + ext;
                case "jpg":
                    return "image/jpeg";
                case "swf":
                    return "application/x-shockwave-flash";
                case "svg":
                    return "image/svg+xml";
                default:
                    return MimeHelper.MapFileExtensionToMimeType(ext);
            }
        }
        #endregion

        #region ResolveUri
        /// <summary>
        /// Turns a URL path into a file path under baseFolderPath. Returns null when the decoded
        /// path leads outside that folder, for example through "..\". With an empty base folder the
        /// combined path is returned without this check.
        /// </summary>
        internal static string ResolveUri(string baseFolderPath, string uri)
        {
            uri = uri.Replace('/', '\\');
            uri = PathHelper.UrlDecode(uri);
            string result = ZlpPathHelper.Combine(baseFolderPath, uri);
            if (string.IsNullOrEmpty(baseFolderPath))
            {
                return result;
            }

            // The base gets a trailing backslash, so a sibling folder such as "preview2" cannot
            // pass a prefix test meant for "preview".
            string fullBaseFolderPath = ZlpPathHelper.SetBackSlashEnd(ZlpPathHelper.GetFullPath(baseFolderPath));
            string fullResult = ZlpPathHelper.GetFullPath(result);
            // The result is allowed when it is the base folder itself or lies inside it.
            if (!fullResult.StartsWithNoCase(fullBaseFolderPath) &&
                !ZlpPathHelper.SetBackSlashEnd(fullResult).EqualsNoCase(fullBaseFolderPath))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Strips the leading slash and turns the rest into a local file path. The /get-file branch
        /// then checks that the path lies inside the project folder.
        /// </summary>
        static string ResolveUriEx(string uri)
        {
            if (uri.StartsWith("/"))
            {
                uri = uri.Substring(1);
            }
            string path = PathHelper.ConvertFileUrlToFilePath(uri);
            return path;
        }
        #endregion

        #region Urls etc.
        /// <summary>
        /// Removing first means a handler is never listed twice. Adding it again moves it to the
        /// end of the order.
        /// </summary>
        public void AddUrlHandler(IPreviewWebServerUrlHandler urlHandler)
        {
            RemoveUrlHandler(urlHandler);
            _urlHandler.Add(urlHandler);
        }

        public void RemoveUrlHandler(IPreviewWebServerUrlHandler urlHandler)
        {
            _urlHandler.Remove(urlHandler);
        }

        /// <summary>
        /// Same remove-then-add rule as AddUrlHandler, so re-adding a rewrite moves it to the end
        /// of the order in which rewrites run.
        /// </summary>
        public void AddUrlRewrite(UrlRewrite urlRewrite)
        {
            RemoveUrlRewrite(urlRewrite);
            _urlRewrites.Add(urlRewrite);
        }

        void RemoveUrlRewrite(UrlRewrite urlRewrite)
        {
            _urlRewrites.Remove(urlRewrite);
        }

        public void ClearUrlRewrites()
        {
            _urlRewrites.Clear();
        }

        /// <summary>
        /// Stores the project and the three folders that the /internal-preview, /external-preview
        /// and /inline-editing prefixes resolve against.
        /// </summary>
        void initializePaths(WebProject webProject)
        {
            _webProject = webProject;

            _internalPreviewBaseFolderPath = ZlpPathHelper.SetBackSlashEnd(webProject.SettingsOutput.GetPreviewBaseFolder().CheckCreate().FullName);
            _externalPreviewBaseFolderPath = ZlpPathHelper.SetBackSlashEnd(webProject.SettingsOutput.GetOutputBaseFolder().CheckCreate().FullName);
            _inlineEditingBaseFolderPath = webProject.GetLayout().GetInlineEditingFolder(MainHost.Instance.FolderStorageManager.InlineEditingFolder).FullName;
        }

        /// <summary>
        /// Maps a file in the internal preview folder to the project's original asset when the
        /// preview folder has no copy of it. Any other path is returned unchanged.
        /// </summary>
        public static string CheckRerouteInternalPreviewFilePathToContentFilePath(WebProject webProject, string internalPreviewBaseFolderPath, string previewFilePath)
        {
            const string C_MEDIA_IMAGES_BACK = @"media\images\";
            const string C_MEDIA_FILES_BACK = @"media\files\";

            // The media prefixes below have no leading backslash, so the relative path is compared
            // in that form.
            string relativePreviewFilePath = ZlpPathHelper.SetBackSlashBegin(ZlpPathHelper.GetRelativePath(internalPreviewBaseFolderPath, previewFilePath), false);

            if (relativePreviewFilePath.StartsWithNoCase(C_MEDIA_IMAGES_BACK))
            {
                // A file already present in the preview folder is served as is, even under
                // media\images.
                if (ZlpIOHelper.FileExists(previewFilePath))
                {
                    // If there are two image assets with the same file name (only file name part is the same), then the file name may differ.
                    return previewFilePath;
                }

                // Thumbnails are never rerouted. Other image names are looked up first as a
                // working-copy file name, then as a content-copy file name, and the asset's source
                // image is returned.
                if (!relativePreviewFilePath.StartsWithNoCase(@"media\images\thumbnails\"))
                {
                    string fileName = relativePreviewFilePath.Substring(C_MEDIA_IMAGES_BACK.Length);
                    var imageAsset = webProject.AssetManager.GetImageAssetByVisualWorkingCopyFileName(fileName) ??
                                     webProject.AssetManager.GetImageAssetByVisualContentCopyFileName(fileName);
                    if (imageAsset != null)
                    {
                        return imageAsset.GetFilePath(ImageFileVersion.Source);
                    }
                }
            }
            else if (relativePreviewFilePath.StartsWithNoCase(C_MEDIA_FILES_BACK))
            {
                var files = webProject.AssetManager.GetAllFileAssets();

                // "media\files\doc.pdf" becomes "/media/files/doc.pdf", the form in which each
                // file asset reports its virtual output path. The first case-insensitive match
                // returns that asset's source file.
                string searchFilePath = ZlpPathHelper.ConvertBackSlashsToForwardSlashs(relativePreviewFilePath);
                searchFilePath = ZlpPathHelper.SetForwardSlashBegin(searchFilePath);

                foreach (var fileAsset in files)
                {
                    var virtualOutputFilePath = fileAsset.CalculateRelativeVirtualOutputFilePath();
                    if (virtualOutputFilePath.EqualsNoCase(searchFilePath))
                    {
                        return fileAsset.SourceFilePath.FullName;
                    }
                }
            }

            return previewFilePath;
        }
        #endregion

        #region Properties
        public string InternalPreviewBaseFullAbsoluteUrl
        {
            get { return CoreBaseFullAbsoluteUrl + "internal-preview"; }
        }

        public string ExternalPreviewBaseFullAbsoluteUrl
        {
            get { return CoreBaseFullAbsoluteUrl + "external-preview"; }
        }

        public string GetFileUrl
        {
            get { return CoreBaseFullAbsoluteUrl + "get-file"; }
        }

        public static string InlineEditingBaseUrl
        {
            get { return "/inline-editing"; }
        }
        #endregion

        #region isExternalPreviewRequest
        /// <summary>
        /// Checks the original request path, not the path after URL rewrites.
        /// </summary>
        static bool isExternalPreviewRequest(IHttpRequest request)
        {
            return request.Uri.AbsolutePath.StartsWith("/external-preview");
        }
        #endregion

        #region MakeGetFileUrl
        public string MakeGetFileUrl(ZlpFileInfo filePath)
        {
            return MakeGetFileUrl(filePath.FullName);
        }

        /// <summary>
        /// Puts the full local path, URL-encoded, under "get-file/". The /get-file branch of the
        /// module decodes it and serves the file only if it lies inside the project folder.
        /// </summary>
        public string MakeGetFileUrl(string filePath)
        {
            string encodedFilePath = ProducerPathHelper.UrlEncode(filePath);
            return CoreBaseFullAbsoluteUrl + "get-file/" + encodedFilePath;
        }
        #endregion

        #region PreviewWebServerModule
        /// <summary>
        /// The request handler that the base server gets through CreateModule. It does all routing
        /// for this server.
        /// </summary>
        class PreviewWebServerModule : MyHttpModule
        {
            readonly PreviewWebServer _owner;

            public PreviewWebServerModule(PreviewWebServer owner)
                : base(owner)
            {
                _owner = owner;
            }

            /// <summary>
            /// Returns true once a prefix branch or a handler has answered. Otherwise the base
            /// module decides.
            /// </summary>
            public override bool Process(IHttpRequest request, IHttpResponse response, IHttpSession session)
            {
                string urlAbsolute = request.Uri.AbsolutePath;

                // Each rewrite may change urlAbsolute in place. All later prefix tests and
                // handlers see the rewritten path.
                foreach (var urlRewrite in _owner._urlRewrites)
                {
                    urlRewrite(ref urlAbsolute);
                }

                // Rewrites text responses for the branches below. contentType must be exactly
                // "text/html" or "text/css", and any other type is returned unchanged.
                NeedModifyHtmlBeforeSending modifyHtml = (text, contentType) =>
                {
                    // Any request whose original path contains "zps-admin" is sent without
                    // changes.
                    if (request.Uri.AbsolutePath.Contains("zps-admin"))
                    {
                        return text;
                    }

                    // External preview keeps the page as published: it adds the developer-mode
                    // markup, removes inline-editing placeholders and points URLs at the external
                    // base. Internal preview cleans the page, adds the inline-editing scripts and
                    // points URLs at the internal base.
                    switch (contentType)
                    {
                        case "text/html":
                            if (isExternalPreviewRequest(request))
                            {
                                text = DeveloperModePreviewHelper.InsertAdditionalHtml(text, urlAbsolute);
                                text = PreviewHelper.RemoveInlineEditingElements(text);
                                text = PreviewHelper.ReplaceAbsoluteServerUrls(text, _owner.ExternalPreviewBaseFullAbsoluteUrl, _owner._webProject, urlAbsolute);
                            }
                            else
                            {
                                text = PreviewHelper.RemoveUnwantedHtml(text);
                                text = PreviewHelper.InsertAdditionalHtml(text);
                                text = PreviewHelper.ReplaceAbsoluteServerUrls(text, _owner.InternalPreviewBaseFullAbsoluteUrl, _owner._webProject, urlAbsolute);
                            }
                            break;
                        case "text/css":
                            if (!isExternalPreviewRequest(request))
                            {
                                text = PreviewHelper.RemoveUnwantedCss(text);
                            }
                            break;
                    }

                    return text;
                };

                if (urlAbsolute.StartsWith("/internal-preview"))
                {
                    // A path that leads outside the preview folder resolves to null and gets a 404
                    // before any file is touched.
                    string filePath = ResolveUri(_owner._internalPreviewBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/internal-preview" }, urlAbsolute)));
                    if (filePath == null)
                    {
                        Send404(_owner.InstanceName, response, urlAbsolute);
                        return true;
                    }
                    // Media files missing from the preview folder are served from the project's
                    // assets.
                    filePath = CheckRerouteInternalPreviewFilePathToContentFilePath(_owner._webProject, _owner._internalPreviewBaseFolderPath, filePath);

                    // Apache serves the files its controller accepts. Everything else is read from
                    // disk with text editing on.
                    if (ApacheWebServerProcessController.WantUseFor(filePath))
                    {
                        CheckSendThroughApache(_owner.InstanceName, request, response, filePath, modifyHtml);
                    }
                    else
                    {
                        CheckSendFilePath(_owner.InstanceName, request, response, filePath, true, modifyHtml);
                    }
                    return true;
                }

                if (urlAbsolute.StartsWith("/external-preview"))
                {
                    string filePath = ResolveUri(_owner._externalPreviewBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/external-preview" }, urlAbsolute)));
                    if (filePath == null)
                    {
                        Send404(_owner.InstanceName, response, urlAbsolute);
                        return true;
                    }

                    // Both generator calls get the resolved path and the request URI, and run
                    // before the file is chosen and sent.
                    PreviewPageOnDemandGenerator.CheckGeneratePage(filePath, request.Uri, true);
                    PreviewBundleOrAssetOnDemandGenerator.CheckGenerateBundleOrCopyAsset(filePath, request.Uri, true);

                    if (ApacheWebServerProcessController.WantUseFor(filePath))
                    {
                        CheckSendThroughApache(_owner.InstanceName, request, response, filePath, modifyHtml);
                    }
                    else
                    {
                        CheckSendFilePath(_owner.InstanceName, request, response, filePath, true, modifyHtml);
                    }
                    return true;
                }

                if (urlAbsolute.StartsWith("/inline-editing"))
                {
                    string filePath = ResolveUri(_owner._inlineEditingBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/inline-editing" }, urlAbsolute)));
                    if (filePath == null)
                    {
                        Send404(_owner.InstanceName, response, urlAbsolute);
                        return true;
                    }
                    // Inline-editing files are sent with text editing off, so the callback is
                    // never applied to them.
                    CheckSendFilePath(_owner.InstanceName, request, response, filePath, false, modifyHtml);
                    return true;
                }

                if (urlAbsolute.StartsWith("/get-file"))
                {
                    string filePath = ResolveUriEx(CleanUriEnd(RemoveUriStart(new[] { "/get-file" }, urlAbsolute)));
                    // Only paths inside the project's base folder are served. Anything else,
                    // including a path that does not convert, gets a 404.
                    if (string.IsNullOrEmpty(filePath) ||
                        !ZlpPathHelper.GetFullPath(filePath).StartsWithNoCase(ZlpPathHelper.SetBackSlashEnd(ZlpPathHelper.GetFullPath(_owner._webProject.BaseFolderPath.FullName))))
                    {
                        Send404(_owner.InstanceName, response, urlAbsolute);
                        return true;
                    }

                    // SVG files are sent as PNG images rendered from them.
                    if (SvgHelper.IsSvgImage(filePath))
                    {
                        CheckRenderSendSvgAsPng(_owner.InstanceName, request, response, filePath, false, modifyHtml);
                    }
                    else
                    {
                        CheckSendFilePath(_owner.InstanceName, request, response, filePath, false, modifyHtml);
                    }
                    return true;
                }

                // Every handler is asked, even after one has accepted the request. The request
                // counts as handled if any of them returned true.
                bool processed = false;
                foreach (var urlHandler in _owner._urlHandler)
                {
                    if (urlHandler.CheckWantProcess(urlAbsolute, request, response))
                    {
                        processed = true;
                    }
                }

                if (processed)
                {
                    return true;
                }

                // Requests that no prefix or handler took go to the base module.
                return base.Process(request, response, session);
            }
        }
        #endregion
    }
}
