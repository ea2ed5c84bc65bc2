/*
 * Serves the program's previews and editor pages over HTTP on this machine. A request module maps
 * URL prefixes to local folders and then does one of three things: it streams the file, it renders
 * the file first, or it forwards PHP to the local Apache server and relays the answer. Initialize
 * sets the folders from the web project before it initialises the base server. Callers can add URL
 * rewrites that change the path before routing, and URL handlers that get requests no prefix took.
 * Text bodies can pass through a per-request callback that edits the HTML or CSS for the internal
 * or external preview.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using HttpServer;
using MoreLinq;
using EltaTor.Common.IO;
using EltaTor.Logging;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.DeveloperMode.External;
using NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer.ApacheWebserver;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering;
using NorvoFen.RuntimeBusinessLogic.Rendering.SingleWidgetFile;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedWebServer;
using System.ComponentModel.Design;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using EltaTor.Common;
using HtmlAgilityPack;

namespace NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer
{
    public sealed partial class PreviewWebServer : WebServer
    {
        /// <summary>
        /// Receives the decoded text of a response together with its content type, and returns the
        /// text to send in its place. The module builds one of these per request, bound to that
        /// request's rewritten path.
        /// </summary>
        public delegate string NeedModifyHtmlBeforeSending(string html, string contentType);

        /// <summary>
        /// Root folders for each URL prefix, all set by initializePaths. The two preview folders
        /// end with a backslash; the editing folders and the supplemental folder are kept as
        /// FullName returns them.
        /// </summary>
        private string _inlineEditingBaseFolderPath;
        private string _sourceEditingBaseFolderPath;
        private string _htmlEditingBaseFolderPath;
        private string _externalPreviewingSuplementalBaseFolderPath;
        private string _externalPreviewBaseFolderPath;
        private string _internalPreviewBaseFolderPath;
        /// <summary>
        /// The project given to Initialize. The /get-file route uses its base folder as the
        /// boundary, and the internal-preview reroute and the HTML rewriting use its assets and
        /// settings.
        /// </summary>
        private WebProject _project;

        /// <summary>
        /// Consulted in insertion order for requests that no fixed route took. Every handler is
        /// asked, even after an earlier one has accepted the request.
        /// </summary>
        private readonly List<IPreviewWebServerUrlHandler> _urlHandler = new List<IPreviewWebServerUrlHandler>();
        /// <summary>
        /// Each rewrite receives the path by ref from the previous one, in insertion order, before
        /// the URL map or any prefix is checked.
        /// </summary>
        private readonly List<UrlRewrite> _urlRewrites = new List<UrlRewrite>();

        public PreviewWebServer(string instanceName)
            : base(instanceName)
        {
        }

        public int LastPreviewPageID { get; set; }

        /// <summary>
        /// Uses the host's current project, not the _project field. True means rendered holds the
        /// text to send in place of the file.
        /// </summary>
        private static bool RenderContent(string filePath, out string rendered)
        {
            return new SingleWidgetFileRenderStuffProcessor(MainHost.Instance.Project).RenderContent(filePath, out rendered);
        }

        /// <summary>
        /// Sends the whole text at once with status 200. Content-Length is taken from the encoded
        /// buffer, not from the string length, so multibyte characters are counted correctly.
        /// </summary>
        internal static void SendText(IHttpResponse response, string text, string mimeType = "text/plain", Dictionary<string, string> additionalHeaders = null)
        {
            response.ContentType = mimeType;
            response.Status = HttpStatusCode.OK;
            AddNeverCache(response);
            CheckAddHeaders(response, additionalHeaders);
            byte[] buffer = GetBytesWithBom(text);
            response.ContentLength = buffer.Length;
            response.SendHeaders();
            response.SendBody(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Forwards a request to the local Apache server under the same path and query, then relays
        /// the answer. A HEAD request gets only empty 200 headers and never reaches Apache. For
        /// other methods it does the following in order: restarts Apache if needed, passes on
        /// client address headers and cookies, fetches the body, copies the content type, length
        /// and Content-Disposition, optionally rewrites a text body, and sends. An error status
        /// from Apache is passed on as that same status, while a failure with no HTTP answer
        /// becomes 502.
        /// </summary>
        internal static void CheckSendThroughApache(string instanceName, IHttpRequest request, IHttpResponse response, string filePath,
            NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending = null,
            Dictionary<string, string> additionalHeaders = null)
        {
            EltaTor.Logging.LogCentral.Current.Info("[Web server " + instanceName + "] Entering to send file „" + filePath + "“ through Apache.");
            string thisHostUrlBase = request.Uri.GetLeftPart(UriPartial.Authority);
            string requestUriPathAndQuery = request.Uri.PathAndQuery;

            var apacheBase = MainHost.Instance.ApacheWebServer.CoreBaseFullAbsoluteUrl;
            // Apache's root URL joined with the original path and query, for example
            // "/external-preview/a.php?x=1". The Apache configuration aliases both preview
            // prefixes to the output folder, so the prefix stays in the URL.
            var outUrl = ZlpPathHelper.CombineVirtual(apacheBase, requestUriPathAndQuery);

            response.Status = HttpStatusCode.OK;
            AddNeverCache(response);

            // Headers only, with length 0; additionalHeaders is used exactly as the caller passed
            // it.
            if (request.Method == "HEAD")
            {
                CheckAddHeaders(response, additionalHeaders);
                response.ContentLength = 0;
                response.SendHeaders();
                EltaTor.Logging.LogCentral.Current.Info("[Web server " + instanceName + "] Not sending through Apache.");
            }
            else
            {
                EltaTor.Logging.LogCentral.Current.Info("[Web server " + instanceName + "] Sending file „" + filePath + "“ through Apache.");
                var sw = new Stopwatch();
                sw.Start();
                try
                {
                    using (var wb = new WebClient())
                    {
                        // Restarts Apache when a project is set but its process is missing or has
                        // exited.
                        MainHost.Instance.ApacheWebServer.CheckRunning();

                        // The header name is matched case-insensitively, and its value is sent on
                        // to Apache under three header names.
                        var remoteAddress = request.Headers.AllKeys.FirstOrDefault(key => key.EqualsNoCase("REMOTE_ADDR"));
                        if (remoteAddress != null)
                        {
                            var remoteAddressFromHeaders = request.Headers[remoteAddress];
                            wb.Headers["REMOTE_ADDR"] = remoteAddressFromHeaders;
                            wb.Headers["HTTP_X_FORWARDED_FOR"] = remoteAddressFromHeaders;
                            wb.Headers["X-Forwarded-For"] = remoteAddressFromHeaders;
                        }

                        applyCookiesToWebClient(wb, request);

                        // Returns an empty array, without contacting Apache, for any method other
                        // than GET or POST.
                        var buf = coreSendToApache(wb, outUrl, request);

                        // Übertragung der Cookies wieder zurück vom Web-Client
                        if (buf.Length > 0)
                            applyCookiesFromWebClient(wb, response);

                        // Pass through the response headers
                        string divertedContentTypeFromApache = wb.ResponseHeaders?[HttpResponseHeader.ContentType];
                        // Null when Apache sent no Content-Type, or when the WebClient holds no
                        // response headers at all.
                        response.ContentType = divertedContentTypeFromApache;

                        string responseContentLength = wb.ResponseHeaders?[HttpResponseHeader.ContentLength];
                        int responseContentLengthAsInt;
                        int.TryParse(responseContentLength, out responseContentLengthAsInt);
                        // Uses Apache's Content-Length when it parses to a positive number, and
                        // the body length otherwise; for example, a missing header parses to 0, so
                        // buf.Length is used. The text rewrite below overwrites this value.
                        response.ContentLength = responseContentLengthAsInt > 0 ? responseContentLengthAsInt : buf.Length;

                        // Creating the dictionary here lets Content-Disposition be added even when
                        // the caller passed none. A dictionary that the caller did pass has the
                        // key added to it.
                        if (additionalHeaders == null)
                            additionalHeaders = new Dictionary<string, string>();

                        // copy Content-Disposition header
                        string contDispKey = wb.ResponseHeaders?.Keys.Cast<string>().FirstOrDefault(key => key.EqualsNoCase("Content-Disposition"));
                        if (!String.IsNullOrEmpty(contDispKey))
                        {
                            // Copied under Apache's own spelling of the key.
                            additionalHeaders[contDispKey] = wb.ResponseHeaders[contDispKey];
                        }

                        CheckAddHeaders(response, additionalHeaders);

                        if (needModifyHtmlBeforeSending != null &&
                            divertedContentTypeFromApache != null &&
                            divertedContentTypeFromApache.StartsWithNoCase("text/"))
                        {
                            // The media type without its parameters. For example, "text/html;
                            // charset=utf-8" gives "text/html", which is the form
                            // modifyHtmlBeforeSending switches on.
                            var typ = divertedContentTypeFromApache.Contains(';') ? divertedContentTypeFromApache.Substring(0, divertedContentTypeFromApache.IndexOf(';')) : divertedContentTypeFromApache;
                            // Takes everything after "charset=", trimmed, so the example above
                            // gives "utf-8". Without a charset, the project's raw written text
                            // file encoding setting is used.
                            var encStr = divertedContentTypeFromApache.ContainsNoCase("charset=") ? divertedContentTypeFromApache.Substring(divertedContentTypeFromApache.IndexOfNoCase("charset=") + "charset=".Length).Trim() : MainHost.Instance.Project.SettingsGeneral.RawWrittenTextFileEncoding;
                            // An unknown encoding name throws here. Only WebException is caught
                            // below, so the exception reaches the module, which logs it and
                            // rethrows.
                            var enc = Encoding.GetEncoding(encStr);

                            var restr = enc.GetString(buf);
                            restr = needModifyHtmlBeforeSending(restr, typ);
                            restr = restr.Replace(apacheBase.TrimEnd('/'), thisHostUrlBase.TrimEnd('/'));
                            buf = enc.GetBytes(restr);
                            // The length is recomputed because the text changed before it was
                            // encoded again.
                            response.ContentLength = buf.Length;
                        }

                        response.SendHeaders();
                        response.SendBody(buf, 0, buf.Length);
                    }
                }
                catch (WebException we)
                {
                    // Response is null when no HTTP answer came at all, for example when the
                    // connection was refused. That case is sent as 502 with the exception message.
                    HttpWebResponse wres = (HttpWebResponse)we.Response;
                    if (wres == null)
                    {
                        LogCentral.Current.Info($"[Web server {instanceName}] Core fetching from Apache failed with „{we.Message}“ after {sw.Elapsed.TotalSeconds} seconds for URL „{outUrl}“.");
                        SendStatusCode(HttpStatusCode.BadGateway, we.Message, instanceName, response, additionalHeaders);
                        return; //// ### Abbruch!
                    }
                    // Disposes Apache's error response once its status code and description have
                    // been relayed.
                    using (wres)
                    {
                        LogCentral.Current.Info($"[Web server {instanceName}] Core fetching from Apache resulted in error {wres.StatusCode} („{wres.StatusDescription}“) took {sw.Elapsed.TotalSeconds} seconds for URL „{outUrl}“.");
                        SendStatusCode(wres.StatusCode, wres.StatusDescription, instanceName, response, additionalHeaders);
                    }

                    return; //// ### Abbruch!
                }
                finally
                {
                    sw.Stop();
                }

                // Reached only on success, because both failure paths in the catch return early.
                EltaTor.Logging.LogCentral.Current.Info($"[Web server {instanceName}] Core fetching from Apache took {sw.Elapsed.TotalSeconds} seconds for URL „{outUrl}“.");

                EltaTor.Logging.LogCentral.Current.Info("[Web server " + instanceName + "] Sent file „" + filePath + "“ through Apache „" + outUrl + "“.");
            }
            EltaTor.Logging.LogCentral.Current.Info("[Web server " + instanceName + "] Finishing to send file „" + filePath + "“ through Apache.");
        }

        /// <summary>
        /// Sends all request cookies as one Cookie header, such as "a=1; b=2". With no cookies the
        /// header is added with an empty value.
        /// </summary>
        private static void applyCookiesToWebClient(WebClient client, IHttpRequest request)
        {
            client.Headers.Add(HttpRequestHeader.Cookie, String.Join("; ",
                                                                     request.Cookies.Select(c => c.Name + "=" + c.Value)));
        }

        /// <summary>
        /// For example, "sid=abc; path=/,lang=x; HttpOnly" splits into "sid=abc; path=/" and
        /// "lang=x; HttpOnly". Each part keeps only what comes before ';', giving "sid=abc" and
        /// "lang=x". Path and flags are dropped, and each cookie is added with DateTime.MinValue as
        /// its expiry.
        /// </summary>
        private static void applyCookiesFromWebClient(WebClient client, IHttpResponse response)
        {
            // Pass through the cookie from Apache
            var session_cookie = (client.ResponseHeaders["Set-Cookie"] ?? string.Empty);
            // Several cookies come folded into one value, split at each comma that starts a new name=value.
            var cookies = Regex.Split(session_cookie, @",(?=\s*[^;,=\s]+=)").Select(c => c.Split(';')[0]).Where(c => c.Trim().Length > 0);
            cookies.ForEach(cookie =>
                {
                    var kv = cookie.Split('=');
                    // A value that itself contains '=' splits into more than two parts, so
                    // "tok=a=b" gives three parts and is skipped; a cookie with an empty value is
                    // skipped as well.
                    if (kv.Length == 2 && !String.IsNullOrEmpty(kv[1].Trim()))
                    {
                        response.Cookies.Add(new ResponseCookie(kv[0].Trim(), kv[1].Trim(), DateTime.MinValue));
                    }
                });
        }

        /// <summary>
        /// Makes the request on the WebClient, which also keeps the response headers that the
        /// caller reads afterwards. POST forwards the request body, and GET forwards only the
        /// content type header. An error status throws WebException out to CheckSendThroughApache.
        /// </summary>
        private static byte[] coreSendToApache(WebClient client, string fullUrl, IHttpRequest request)
        {
            if (request.Method.EqualsNoCase("POST"))
            {
                LogCentral.Current.Info(
                 $"Using method „{request.Method}“ to call URL „{fullUrl}“ from URL „{request.Uri}“.");

                using (MemoryStream ms = new MemoryStream())
                {
                    // Reads from the start of the body, whatever position the stream was left at.
                    request.Body.Seek(0, SeekOrigin.Begin);
                    var buf = new byte[2048];
                    int bytes;
                    while ((bytes = request.Body.Read(buf, 0, buf.Length)) > 0)
                    {
                        ms.Write(buf, 0, bytes);
                    }
                    ms.Seek(0, SeekOrigin.Begin);

                    var content = ms.ToArray();

                    LogCentral.Current.Info(
                     $"Read „{content.Length}“ bytes for URL „{request.Uri}“. POSTing now to URL „{fullUrl}“.");

                    // Originalheader holen und aktualisieren
                    var contentTyp = request.Headers.Get("Content-Type");
                    // A POST without its own content type is sent as a form post.
                    contentTyp = String.IsNullOrEmpty(contentTyp) ? "application/x-www-form-urlencoded" : contentTyp;
                    client.Headers[HttpRequestHeader.ContentType] = contentTyp;

                    LogCentral.Current.Info(
                     $"About to POST „{content.Length}“ bytes to URL „{fullUrl}“ with content type „{contentTyp}“.");

                    // Uses the incoming method name as received, so "post" in any letter case is
                    // sent on unchanged.
                    var buffer = client.UploadData(fullUrl, request.Method, content);

                    LogCentral.Current.Info(
                     $"Read „{buffer.Length}“ bytes from POSTing to URL „{fullUrl}“ with content type „{contentTyp}“.");

                    return buffer;
                }
            }
            else if (request.Method.EqualsNoCase("GET"))
            {
                LogCentral.Current.Info(
                 $"Using method „{request.Method}“ to call URL „{fullUrl}“ from URL „{request.Uri}“.");

                // Originalheader holen und aktualisieren
                var contentTyp = request.Headers.Get("Content-Type");
                // A GET with no content type header sends none to Apache.
                if (!String.IsNullOrEmpty(contentTyp))
                    client.Headers[HttpRequestHeader.ContentType] = contentTyp;

                LogCentral.Current.Info(
                 $"About to GET from URL „{fullUrl}“ with content type „{contentTyp}“.");

                var buffer = client.DownloadData(fullUrl);

                LogCentral.Current.Info(
                 $"Read „{buffer.Length}“ bytes from GETing from URL „{fullUrl}“ with content type „{contentTyp}“.");

                return buffer;
            }
            else
            {
                LogCentral.Current.Warn(
                 $"Unknown HTTP header method „{request.Method}“ for URL „{fullUrl}“ from URL „{request.Uri}“.");

                // For a method such as PUT, the caller then sends 200 with an empty body of length
                // 0. No request has been made, so there are no response headers to copy.
                return new byte[0];
            }
        }

        /// <summary>
        /// When the renderer produces text, that text is written to a temp file with the same
        /// extension, so the extension still decides the content type. The temp file is sent
        /// through CheckSendFilePath and deleted in finally, even if sending throws. Otherwise the
        /// original file is sent unchanged. Text editing is off in both cases, so the callback is
        /// passed along but never called.
        /// </summary>
        internal static void CheckSendFilePathRendered(string instanceName, IHttpRequest request, IHttpResponse response, string filePath,
            NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending = null,
            Dictionary<string, string> additionalHeaders = null)
        {
            string rendered;
            if (RenderContent(filePath, out rendered))
            {
                var tempFile = ZlpPathHelper.GetTempFilePath(ZlpPathHelper.GetExtension(filePath));
                try
                {
                    ZlpIOHelper.WriteAllText(tempFile, rendered);
                    CheckSendFilePath(instanceName, request, response, tempFile, false, needModifyHtmlBeforeSending, additionalHeaders);
                }
                finally
                {
                    ZlpSafeFileOperations.SafeDeleteFile(tempFile);
                }
            }
            else
            {
                CheckSendFilePath(instanceName, request, response, filePath, false, needModifyHtmlBeforeSending, additionalHeaders);
            }
        }

        /// <summary>
        /// Sends a local file once DecideFilePath has picked which file to serve, and sends 404
        /// when there is none. The content type comes from the chosen file's extension. When
        /// PhpExecutionController wants to run the requested path, the script runs with the query
        /// as arguments, and its temp output file is sent and then deleted. With allowTextEdit and
        /// a text content type, the whole file is decoded as UTF-8, passed to the callback, and
        /// sent re-encoded; otherwise the file streams in 8192-byte blocks.
        /// </summary>
        internal static void CheckSendFilePath(string instanceName, IHttpRequest request, IHttpResponse response, string filePath,
            bool allowTextEdit = false,
            NeedModifyHtmlBeforeSending needModifyHtmlBeforeSending = null,
            Dictionary<string, string> additionalHeaders = null)
        {
            EltaTor.Logging.LogCentral.Current.Info("[Web server " + instanceName + "] Entering to send file „" + filePath + "“.");
            var originalFilePath = filePath;

            // May swap the path, for example from "page.html" to "page.php", or return null when
            // no file exists.
            filePath = DecideFilePath(filePath);

            if (!string.IsNullOrEmpty(filePath))
            {
                var ex = ZlpPathHelper.GetExtension(filePath);
                // Taken from the chosen path. An .html request answered by a .php file still gets
                // text/html, because both extensions map to it.
                response.ContentType = AdjustExtensions(ex);

                // Decided and run on the requested path, not on the path DecideFilePath chose.
                var execPhpScript = PhpExecutionController.WantExecute(originalFilePath)
                             ? PhpExecutionController.ExecutePhpScriptToTempFile(instanceName, originalFilePath, makeArgs(request))
                             : null;
                // For example, text/html, text/css and text/javascript qualify, while image/png
                // does not.
                var effectiveTextEdit = allowTextEdit && response.ContentType.ContainsNoCase("text");

                try
                {
                    // Opens the PHP output when there is one, and the chosen file otherwise, for
                    // shared reading. OpenAlways creates an empty file if the file has vanished
                    // since the existence check.
                    using (var fs = new FileStream(ZlpIOHelper.CreateFileHandle(execPhpScript?.FullName ?? filePath, ZetaLongPaths.Native.CreationDisposition.OpenAlways,
                                                                       ZetaLongPaths.Native.FileAccess.GenericRead, ZetaLongPaths.Native.FileShare.Read, false), System.IO.FileAccess.Read))
                    {
                        response.Status = System.Net.HttpStatusCode.OK;
                        CheckAddHeaders(response, additionalHeaders);
                        AddNeverCache(response);

                        // The file is already open, but only headers with length 0 go out.
                        if (request.Method == "HEAD")
                        {
                            response.ContentLength = 0;
                            response.SendHeaders();
                            EltaTor.Logging.LogCentral.Current.Info("[Web server " + instanceName + "] Not sending.");
                        }
                        else
                        {
                            EltaTor.Logging.LogCentral.Current.Info("[Web server " + instanceName + "] Sending file „" + filePath + "“.");

                            var contentLength = fs.Length;
                            // allowTextEdit is already part of effectiveTextEdit, so the second
                            // operand alone decides this branch.
                            if (allowTextEdit && effectiveTextEdit)
                            {
                                // The whole file is read in a single Read call, and only the bytes
                                // that call returned are decoded.
                                var buf = new byte[contentLength];
                                var read = fs.Read(buf, 0, buf.Length);
                                if (read > 0)
                                {
                                    var str = Encoding.UTF8.GetString(buf, 0, read);
                                    if (needModifyHtmlBeforeSending != null)
                                    {
                                        str = needModifyHtmlBeforeSending(str, response.ContentType);
                                    }
                                    var finalBuf = GetBytesWithBom(str);
                                    // The re-encoded length replaces the file length. For example,
                                    // a 1000-byte ASCII file that the callback grows by 60
                                    // characters is sent as 1060 bytes plus whatever
                                    // GetBytesWithBom adds.
                                    response.ContentLength = finalBuf.Length;
                                    response.SendHeaders();
                                    response.SendBody(finalBuf, 0, finalBuf.Length);
                                }
                                else
                                {
                                    // An empty file sends headers only, and the callback is never
                                    // called for it.
                                    response.ContentLength = 0;
                                    response.SendHeaders();
                                }
                            }
                            else
                            {
                                // The length is known from the file up front, so the headers go
                                // out before the first block.
                                response.ContentLength = contentLength;
                                response.SendHeaders();
                                var buf = new byte[8192];
                                int read = fs.Read(buf, 0, 8192);
                                while (read > 0)
                                {
                                    response.SendBody(buf, 0, read);
                                    read = fs.Read(buf, 0, 8192);
                                }
                            }

                            EltaTor.Logging.LogCentral.Current.Info("[Web server " + instanceName + "] Sent file „" + filePath + "“.");
                        }
                    }
                }
                finally
                {
                    // Runs whether sending succeeded or threw. When no PHP ran, it receives null.
                    ZlpSafeFileExtensions.SafeDelete(execPhpScript);
                }
            }
            else
            {
                // Reports the path as it was requested, because the chosen path is null here.
                Send404(instanceName, response, originalFilePath);
            }

            EltaTor.Logging.LogCentral.Current.Info("[Web server " + instanceName + "] Finishing to send file „" + filePath + "“.");
        }

        private static IDictionary<string, string> makeArgs(IHttpRequest request)
        {
            // A null request or a null query string gives null.
            return request?.QueryString?.ToDictionary(qs => qs.Name, qs => qs.Value);
        }

        /// <summary>
        /// Chooses the file to serve, or returns null when none exists; a null or empty input is
        /// returned unchanged. A .php path must exist. For .html, a .php twin wins when the .html
        /// is missing or the .php was written later. For example, if page.php was written a minute
        /// after page.html, page.php is served; equal times keep page.html. Any other path must
        /// exist.
        /// </summary>
        internal static string DecideFilePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return filePath;
            }

            if (filePath.EndsWithNoCase(".php"))
            {
                return ZlpIOHelper.FileExists(filePath) ? filePath : null;
            }
            if (filePath.EndsWithNoCase(".html"))
            {
                var phpFilePath = Path.ChangeExtension(filePath, ".php");
                if (ZlpIOHelper.FileExists(phpFilePath))
                {
                    if (ZlpIOHelper.FileExists(filePath))
                    {
                        var htmlLastWriteTime = ZlpIOHelper.GetFileLastWriteTime(filePath);
                        var phpLastWriteTime = ZlpIOHelper.GetFileLastWriteTime(phpFilePath);
                        return phpLastWriteTime > htmlLastWriteTime ? phpFilePath : filePath;
                    }

                    return phpFilePath;
                }

                return ZlpIOHelper.FileExists(filePath) ? filePath : null;
            }

            return ZlpIOHelper.FileExists(filePath) ? filePath : null;
        }

        /// <summary>
        /// Maps an extension, with or without its dot and in any case, to a MIME type. For example,
        /// ".JPG" becomes "jpg" and then "image/jpeg", and ".Png" gives "image/png". Null or empty
        /// input is returned unchanged, and unlisted extensions go to MimeHelper.
        /// </summary>
        internal static string AdjustExtensions(string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return extension;
            }

            var internalExtension = extension.TrimStart('.').ToLowerInvariant();

            switch (internalExtension)
            {
                case "htm":
                case "php3":
                case "php4":
                case "php5":
                case "php6":
                case "phtm":
                case "shtm":
                case "shtml":
                case "phtml":
                case "php":
                case "asp":
                case "aspx":
                case "cfml":
                case "cfm":
                case "jsp":
                case "cgi":
                case "pl":
                case "html":
                    return "text/html";
                case "css":
                case "less":
                    return "text/css";
                case "png":
                case "gif":
                case "jpeg":
                case "bmp":
                case "webp":
                    return "image/" + internalExtension;
                case "jpg":
                    return "image/jpeg";
                case "js":
                    return "text/javascript";
                case "swf":
                    return "application/x-shockwave-flash";
                case "svg":
                    return "image/svg+xml";
                default:
                    return MimeHelper.MapFileExtensionToMimeType(internalExtension);
            }
        }

        /// <summary>
        /// Slashes become backslashes before decoding, so an encoded "%2F" stays a forward slash
        /// inside the resulting path.
        /// </summary>
        internal static string ResolveUri(string baseFolderPath, string uri)
        {
            uri = uri.Replace('/', '\\');
            uri = PathHelper.UrlDecode(uri);
            var filePath = ZlpPathHelper.Combine(baseFolderPath, uri);

            return filePath;
        }

        /// <summary>The file that the URL names; with a base folder, null unless the file lies inside it.</summary>
        public static string ResolveUriEx(string uri, string baseFolderPath = null)
        {
            // Drops one leading slash and converts the rest with PathHelper. With a base folder,
            // the full path must start with the base's full path plus a backslash, so a base of
            // "C:\proj" accepts "C:\proj\a.txt" but rejects "C:\proj2\a.txt". Without a base, the
            // converted path is returned unchecked.
            if (uri.StartsWith("/"))
                uri = uri.Substring(1);
            var filePath = PathHelper.ConvertFileUrlToFilePath(uri);

            return baseFolderPath == null || !string.IsNullOrEmpty(filePath) &&
                   ZlpPathHelper.GetFullPath(filePath).StartsWithNoCase(ZlpPathHelper.SetBackSlashEnd(ZlpPathHelper.GetFullPath(baseFolderPath), true))
                ? filePath
                : null;
        }

        /// <summary>
        /// Removing first keeps each handler in the list only once, and moves a handler that is
        /// added again to the end, so it is asked last.
        /// </summary>
        internal void AddUrlHandler(IPreviewWebServerUrlHandler urlHandler)
        {
            this.RemoveUrlHandler(urlHandler);
            this._urlHandler.Add(urlHandler);
        }

        internal void RemoveUrlHandler(IPreviewWebServerUrlHandler urlHandler)
        {
            this._urlHandler.Remove(urlHandler);
        }

        public void AddUrlRewrite(UrlRewrite urlRewrite)
        {
            // The same remove-then-add as for handlers, so a rewrite added again moves to the end
            // and runs last.
            this.RemoveUrlRewrite(urlRewrite);
            this._urlRewrites.Add(urlRewrite);
        }

        private void RemoveUrlRewrite(UrlRewrite urlRewrite)
        {
            this._urlRewrites.Remove(urlRewrite);
        }

        public void ClearUrlRewrites()
        {
            this._urlRewrites.Clear();
        }

        protected override HttpServer.HttpModules.HttpModule CreateModule()
        {
            return new PreviewWebServerModule(this);
        }

        /// <summary>
        /// The folders are set first, so they are in place by the time the base server is
        /// initialised and its URL is logged.
        /// </summary>
        public void Initialize(WebProject webProject)
        {
            this.initializePaths(webProject);
            base.Initialize();
            LogCentral.Current.Info("Initialisiere " + base.InstanceName + " Webserver an URL „" + base.CoreBaseFullAbsoluteUrl + "“.");
        }

        /// <summary>
        /// Creates the two preview folders if they are missing. The editing folders prefer the
        /// user's copy when it holds the page file, and fall back to the packaging folder
        /// otherwise. The inline editing folder additionally passes through the layout. The
        /// supplemental folder is used as it is.
        /// </summary>
        private void initializePaths(WebProject project)
        {
            _project = project;
            var layout = project.GetLayout(false);
            var ffsManager = ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager;

            _internalPreviewBaseFolderPath = ZlpPathHelper.SetBackSlashEnd(project.SettingsOutput.GetPreviewBaseFolder().CheckCreate().FullName, true);
            _externalPreviewBaseFolderPath = ZlpPathHelper.SetBackSlashEnd(project.SettingsOutput.GetOutputBaseFolder().CheckCreate().FullName, true);

            var packagingFolder = ffsManager.PackagingFolder;
            _inlineEditingBaseFolderPath = layout.GetInlineEditingFolder(userOrPackagedFolder(ffsManager.InlineEditingFolder, packagingFolder.CombineDirectory(@"InlineEditing"), "zp-internal-preview.html")).FullName;
            // The HTML editor's page is the code editor's too.
            _sourceEditingBaseFolderPath = userOrPackagedFolder(ffsManager.SourceEditingFolder, packagingFolder.CombineDirectory(@"HtmlEditing"), "index.html").FullName;
            _htmlEditingBaseFolderPath = userOrPackagedFolder(ffsManager.HtmlEditingFolder, packagingFolder.CombineDirectory(@"HtmlEditing"), "index.html").FullName;
            _externalPreviewingSuplementalBaseFolderPath = ffsManager.ExternalPreviewingFolder.FullName;
        }

        /// <summary>
        /// The user's copy of a page of the program (first start, updates) when it holds the page, else the one shipped in
        /// the packaging folder, used in place.
        /// </summary>
        private static ZlpDirectoryInfo userOrPackagedFolder(ZlpDirectoryInfo userFolder, ZlpDirectoryInfo shippedFolder, string pageFileName)
        {
            // For example, a user InlineEditing folder without zp-internal-preview.html falls back
            // to InlineEditing inside the packaging folder.
            return userFolder.CombineFile(pageFileName).Exists ? userFolder : shippedFolder;
        }

        /// <summary>
        /// Routes each request in this order: rewrites, the URL map, the fixed prefixes, the root
        /// redirect, the URL handlers, and finally the base module. Every prefix branch returns
        /// true whether or not the file exists, because CheckSendFilePath answers a missing file
        /// with 404 itself.
        /// </summary>
        private sealed class PreviewWebServerModule : MyHttpModule
        {
            private readonly PreviewWebServer _owner;

            public PreviewWebServerModule(PreviewWebServer owner)
                : base(owner)
            {
                this._owner = owner;
            }

            public override bool Process(IHttpRequest request, IHttpResponse response, HttpServer.Sessions.IHttpSession session)
            {
                try
                {
                    // Only the path, without the query. Rewrites may change it and all routing
                    // uses the changed value, while modifyHtmlBeforeSending and
                    // isExternalPreviewRequest read the original request.Uri.
                    var urlAbsolute = request.Uri.AbsolutePath;
                    foreach (var urlRewrite in this._owner._urlRewrites)
                    {
                        urlRewrite(ref urlAbsolute);
                    }

                    NeedModifyHtmlBeforeSending modifyHtml =
                        (html, contentType) => this.modifyHtmlBeforeSending(request, urlAbsolute, html, contentType);

                    // Mapped files come before every prefix and are sent without text editing or a
                    // callback.
                    if (_owner.TryGetMappedFile(urlAbsolute, out var mappedFilePath))
                    {
                        PreviewWebServer.CheckSendFilePath(this._owner.InstanceName, request, response, mappedFilePath, false, null);
                        return true;
                    }

                    // The prefix tests are case-sensitive, so "/Internal-Preview" falls through to
                    // the handlers and the base module.
                    if (urlAbsolute.StartsWith("/internal-preview"))
                    {
                        // Strips the prefix and cleans the end, resolves the rest under the
                        // preview folder, and may then reroute media paths to the project's own
                        // files.
                        var localPath = ResolveUri(_owner._internalPreviewBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/internal-preview" }, urlAbsolute)));
                        localPath = CheckRerouteInternalPreviewFilePathToContentFilePath(_owner._project, _owner._internalPreviewBaseFolderPath, localPath);
                        // Decided only by a .php extension and a configured Apache program, so a
                        // rerouted path can also qualify.
                        if (ApacheWebServerProcessController.WantUseFor(localPath))
                        {
                            PreviewWebServer.CheckSendThroughApache(this._owner.InstanceName, request, response, localPath,
                                modifyHtml);
                        }
                        else
                        {
                            PreviewWebServer.CheckSendFilePath(this._owner.InstanceName, request, response, localPath, true,
                                modifyHtml);
                        }

                        return true;
                    }
                    if (urlAbsolute.StartsWith("/external-preview"))
                    {
                        var localPath = ResolveUri(_owner._externalPreviewBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/external-preview" }, urlAbsolute)));
                        // Both generator calls run before the file is chosen, so anything they
                        // write for this path is what gets sent.
                        PreviewPageOnDemandGenerator.CheckGeneratePage(localPath, request.Uri, true);
                        PreviewBundleOrAssetOnDemandGenerator.CheckGenerateBundleOrCopyAsset(localPath, request.Uri, true);

                        if (ApacheWebServerProcessController.WantUseFor(localPath))
                        {
                            PreviewWebServer.CheckSendThroughApache(this._owner.InstanceName, request, response, localPath,
                                modifyHtml);
                        }
                        else
                        {
                            PreviewWebServer.CheckSendFilePath(this._owner.InstanceName, request, response, localPath, true,
                                modifyHtml);
                        }

                        return true;
                    }
                    if (urlAbsolute.StartsWith("/inline-editing"))
                    {
                        // Editor pages are sent without text editing, so the callback never
                        // changes them.
                        var localPath = ResolveUri(_owner._inlineEditingBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/inline-editing" }, urlAbsolute)));
                        PreviewWebServer.CheckSendFilePath(this._owner.InstanceName, request, response, localPath,
                            false, modifyHtml);
                        return true;
                    }
                    if (urlAbsolute.StartsWith("/source-editing"))
                    {
                        var localPath = ResolveUri(_owner._sourceEditingBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/source-editing" }, urlAbsolute)));
                        PreviewWebServer.CheckSendFilePath(this._owner.InstanceName, request, response, localPath,
                            false, modifyHtml);
                        return true;
                    }
                    if (urlAbsolute.StartsWith("/html-editing"))
                    {
                        var localPath = ResolveUri(_owner._htmlEditingBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/html-editing" }, urlAbsolute)));
                        PreviewWebServer.CheckSendFilePath(this._owner.InstanceName, request, response, localPath,
                            false, modifyHtml);
                        return true;
                    }
                    if (urlAbsolute.StartsWith("/supplemental-external-previewing"))
                    {
                        // Text editing is on, and isExternalPreviewRequest counts this prefix as
                        // external.
                        var localPath = ResolveUri(_owner._externalPreviewingSuplementalBaseFolderPath, CleanUriEnd(RemoveUriStart(new[] { "/supplemental-external-previewing" }, urlAbsolute)));
                        PreviewWebServer.CheckSendFilePath(this._owner.InstanceName, request, response, localPath, true,
                            modifyHtml);
                        return true;
                    }
                    // Must be tested before "/get-file", because "/get-file-rendered" also starts
                    // with that prefix and would otherwise be taken by the wrong branch.
                    if (urlAbsolute.StartsWith("/get-file-rendered"))
                    {
                        // No base folder is given here, so any path that ResolveUriEx converts is
                        // accepted.
                        var localPath = ResolveUriEx(CleanUriEnd(RemoveUriStart(new[] { "/get-file-rendered" }, urlAbsolute)));
                        PreviewWebServer.CheckSendFilePathRendered(this._owner.InstanceName, request, response, localPath,
                            modifyHtml);
                        return true;
                    }
                    if (urlAbsolute.StartsWith("/get-file"))
                    {
                        // Only files inside the project's base folder are served. Any other path
                        // resolves to null, which DecideFilePath passes through and
                        // CheckSendFilePath answers with 404.
                        var localPath = ResolveUriEx(CleanUriEnd(RemoveUriStart(new[] { "/get-file" }, urlAbsolute)), _owner._project.BaseFolderPath.FullName);
                        PreviewWebServer.CheckSendFilePath(this._owner.InstanceName, request, response, localPath,
                            false, modifyHtml);
                        return true;
                    }

                    if (urlAbsolute == "/")
                    {
                        // The external preview's root, as "Open website preview in browser" opens it: it points the
                        // browser at the page named by "url" (in the query, or posted by the browser's start page).
                        var url = request.QueryString.FirstOrDefault(q => q.Name == "url")?.Value ??
                                  System.Web.HttpUtility.ParseQueryString(new StreamReader(request.Body).ReadToEnd())["url"];
                        // Without a url, the root falls through to the URL handlers and the base
                        // module.
                        if (!string.IsNullOrEmpty(url))
                        {
                            // Redirect is status 302, and Location carries the url exactly as it
                            // was received.
                            response.Status = HttpStatusCode.Redirect;
                            response.AddHeader("Location", url);
                            response.ContentLength = 0;
                            response.SendHeaders();
                            return true;
                        }
                    }

                    // Becomes true once any handler accepts, and the base module then does not
                    // run.
                    var processed = false;
                    foreach (var urlHandler in this._owner._urlHandler)
                    {
                        if (urlHandler.CheckWantProcess(urlAbsolute, request, response))
                            processed = true;
                    }

                    if (processed)
                        return true;

                    return base.Process(request, response, session);
                }
                catch (Exception e)
                {
                    // Logged here and rethrown, so the server still sees the failure.
                    LogCentral.Current.Warn(e);
                    throw;
                }
            }

            /// <summary>
            /// HTML for external requests goes through DeveloperModePreviewHelper,
            /// ResponsiveExternalPreviewHelper, RemoveInlineEditingElements and
            /// ReplaceAbsoluteServerUrls with the external base. Other HTML goes through
            /// RemoveUnwantedHtml, PreviewHelper.InsertAdditionalHtml, the responsive helper and
            /// ReplaceAbsoluteServerUrls with the internal base. CSS is changed only outside the
            /// external preview, and every other type passes through. The type must match exactly,
            /// so "text/html" matches but "Text/HTML" does not.
            /// </summary>
            private string modifyHtmlBeforeSending(IHttpRequest request, string urlAbsolute, string html, string contentType)
            {
                // Checks the original request path, not the rewritten one.
                if (request.Uri.AbsolutePath.Contains("zps-admin")) return html;

                switch (contentType)
                {
                    case "text/html":
                        {
                            if (isExternalPreviewRequest(request))
                            {
                                html = DeveloperModePreviewHelper.InsertAdditionalHtml(html, urlAbsolute);
                                html = NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer.ResponsiveExternalPreviewHelper.InsertAdditionalHtml(html);
                                html = PreviewHelper.RemoveInlineEditingElements(html);
                                html = PreviewHelper.ReplaceAbsoluteServerUrls(
                                    html,
                                    this._owner.ExternalPreviewBaseFullAbsoluteUrl,
                                     this._owner._project, urlAbsolute);
                            }
                            else
                            {
                                html = PreviewHelper.RemoveUnwantedHtml(html);
                                html = PreviewHelper.InsertAdditionalHtml(html);
                                html = NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer.ResponsiveExternalPreviewHelper.InsertAdditionalHtml(html);
                                html = PreviewHelper.ReplaceAbsoluteServerUrls(
                                    html,
                                    this._owner.InternalPreviewBaseFullAbsoluteUrl,
                                    this._owner._project, urlAbsolute);
                            }
                            break;
                        }
                    case "text/css":
                        {
                            if (!isExternalPreviewRequest(request))
                            {
                                html = PreviewHelper.RemoveUnwantedCss(html);
                            }
                            break;
                        }
                }

                return html;
            }
        }

        public string InternalPreviewBaseFullAbsoluteUrl
        {
            get { return base.CoreBaseFullAbsoluteUrl + "internal-preview"; }
        }

        public string ExternalPreviewBaseFullAbsoluteUrl
        {
            get { return base.CoreBaseFullAbsoluteUrl + "external-preview"; }
        }

        public string ExternalPreviewBaseFullRootAbsoluteUrl
        {
            // The only URL property here that turns a null base into an empty string.
            get { return base.CoreBaseFullAbsoluteUrl ?? ""; }
        }

        public string GetFileUrl
        {
            get { return base.CoreBaseFullAbsoluteUrl + "get-file"; }
        }

        public string GetFileRenderedUrl
        {
            get { return base.CoreBaseFullAbsoluteUrl + "get-file-rendered"; }
        }

        public static string InlineEditingBaseUrl
        {
            // A path relative to the server root, not a full URL.
            get { return "/inline-editing"; }
        }

        private static bool isExternalPreviewRequest(IHttpRequest request)
        {
            // Reads the original request path, and counts the supplemental prefix as external too.
            return request.Uri.AbsolutePath.StartsWith("/external-preview") || request.Uri.AbsolutePath.StartsWith("/supplemental-external-previewing");
        }

        public string MakeGetFileUrl(ZlpFileInfo filePath)
        {
            return this.MakeGetFileUrl(filePath.FullName);
        }

        public string MakeGetFileUrl(string filePath)
        {
            // The whole file path, drive and backslashes included, is encoded in UTF-8 with
            // upper-case hex escapes. The /get-file route converts it back through ResolveUriEx
            // and serves it only if it lies inside the project folder.
            var escapedUrl = ProducerPathHelper.UrlEncode(filePath, PathHelper.UrlEncoding.EncodeHexSequenceToUpperCase, Encoding.UTF8);
            return this.CoreBaseFullAbsoluteUrl + "get-file/" + escapedUrl;
        }

        /// <summary>
        /// Maps a file path under the internal preview folder to where its content lives. An image
        /// under media\images\ keeps the preview file if it exists, and a thumbnail otherwise stays
        /// as it is; any other image is looked up by working-copy and then content-copy file name,
        /// giving the asset's content file. A path under media\files\ is matched against each file
        /// asset's output path and gives its source file. Fonts prefer the output folder copy, and
        /// anything unmatched returns the input.
        /// </summary>
        public static string CheckRerouteInternalPreviewFilePathToContentFilePath(WebProject project,
           string internalPreviewBaseFolderPath,
           string previewFilePath)
        {
            string relativePath = ZlpPathHelper.SetForwardSlashBegin(ZlpPathHelper.SetBackSlashBegin(ZlpPathHelper.GetRelativePath(internalPreviewBaseFolderPath, previewFilePath), false), false);
            // Only the image check accepts both slash kinds; the thumbnail, file and font checks
            // test backslashes only.
            if (relativePath.StartsWithNoCase(@"media\images\") || relativePath.StartsWithNoCase(@"media/images/"))
            {
                if (ZlpIOHelper.FileExists(previewFilePath))
                {
                    //// In case of image resize mode (thumbnails, scaled images)
                    //// ### Fahre normal mit '/internal-previewing/'-Pfad weiter!
                    return previewFilePath;
                }

                if (relativePath.StartsWithNoCase(@"media\images\thumbnails\"))
                {
                    //// ### Fahre normal mit '/internal-previewing/'-Pfad weiter!
                }
                else
                {
                    // The prefix is 13 characters in either slash form, so
                    // "media\images\sub\a.png" gives "sub\a.png".
                    string imageFileName = relativePath.Substring(@"media\images\".Length);
                    //// Bild per Workingkopien-Name suchen
                    var imgAss = project.AssetManager.GetImageAssetByVisualWorkingCopyFileName(imageFileName)
                     ?? project.AssetManager.GetImageAssetByVisualContentCopyFileName(imageFileName);

                    if (imgAss != null)
                    {
                        return imgAss.GetFilePath(ImageFileVersion1.Content);
                    }
                }
            }
            else if (relativePath.StartsWithNoCase(@"media\files\"))
            {
                var fileAssets = project.AssetManager.GetAllFileAssets();

                // For example, "media\files\doc.pdf" becomes "/media/files/doc.pdf", which is
                // compared case-insensitively with each asset's path; the first match wins.
                string relativeVirtualOutputFilePath = ZlpPathHelper.ConvertBackSlashsToForwardSlashs(relativePath);
                relativeVirtualOutputFilePath = ZlpPathHelper.SetForwardSlashBegin(relativeVirtualOutputFilePath, true);
                foreach (var fileAsset in fileAssets)
                {
                    string relOutFilePath = fileAsset.CalculateRelativeVirtualOutputFilePath();
                    if (relOutFilePath.EqualsNoCase(relativeVirtualOutputFilePath))
                    {
                        return fileAsset.SourceFilePath.FullName;
                    }
                }
            }
            else if (relativePath.StartsWithNoCase(@"media\fonts\"))
            {
                string outputFilePath = project.SettingsOutput.GetOutputBaseFolder().FullName;
                string previewFilePathBase = project.SettingsOutput.GetPreviewBaseFolder().FullName;

                string outputFilePath2 = ZlpPathHelper.Combine(outputFilePath, relativePath);
                string previewFilePath2 = ZlpPathHelper.Combine(previewFilePathBase, relativePath);

                // The output folder copy is used when it exists. Otherwise the preview folder path
                // is returned, whether or not that file exists.
                return ZlpIOHelper.FileExists(outputFilePath2) ? outputFilePath2 : previewFilePath2;
            }
            return previewFilePath;
        }
    }
}
