/*
 * Talks to a server-side PHP service by posting JSON to service scripts and reading flat JSON
 * dictionaries back. It covers querying server information, running named commands, listing,
 * checking, downloading, uploading and removing remote files and folders, and changing modes.
 * Configure must be called first, because every request reads the stored configuration for keys,
 * base URI, proxy, chunk size and a fallback progress notifier. Each public method builds a
 * dictionary, calls sendJsonToServer inside Expect100ContinueProtect.DoExpect100ContinueProtect,
 * maps the returned keys onto a result object, and rethrows any failure wrapped as a plain
 * Exception. Uploads may first pack small files into temporary zips; each file is then announced
 * with an initialize call and sent as base64 chunks with bounded retries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using MoreLinq;
using Newtonsoft.Json;
using LorriLin.ClientRuntime.Helper;
using LorriLin.ClientRuntime.Parameters;
using NorvoFen.AppVersion;

namespace LorriLin.ClientRuntime.Main
{
    /// <summary>
    /// Provides all client-methods for file-transfer with a corresponting server-PHP-library (file transfer server package).
    /// </summary>
    public sealed class PhpFileTransferClientEngine
    {
        /// <summary>
        /// The maximum total unzipped size of the files in one compressed zip-file.
        /// </summary>
        private const int MaxUnzippedFileSizeBytes = 10485760;

        /// <summary>
        /// The used file transfer configuration.
        /// </summary>
        private PhpFileTransferClientConfiguration _configuration;

        
        /// <summary>
        /// Only zip single files being smaller than this size.
        /// </summary>
        private const int ZipFilesSmallerThanBytes = 2097152;

        /// <summary>
        /// If a chunk-sent produced and error, we want to wait for a given amount of time, then try transferring again.
        /// </summary>
        private static readonly TimeSpan RetryChunkErrorPauseTime = new TimeSpan(0, 0, 5);


        /// <summary>
        /// The maximum number of retries per chunk.
        /// </summary>
        private const int MaxRetriesPerChunckCount = 4;

        /// <summary>
        /// The maximum number of total retries.
        /// 
        /// This should avoid a permanent connection error on huge data transfer.
        /// 
        /// </summary>
        private const int MaxTotalRetriesCount = 40;

        /// <summary>
        /// Repacks the upload list when there are at least two files. Every file under
        /// ZipFilesSmallerThanBytes (2,097,152) goes into temporary zips whose tracked unzipped
        /// total stays within MaxUnzippedFileSizeBytes (10,485,760), and larger files pass through
        /// unchanged. It returns a new information object, so the caller's list is left as is. The
        /// zips are created with temporaryFiles, and SendFiles sends them inside that holder's
        /// using block.
        /// </summary>
        private PhpFileTransferSendFilesInformation makeCompression(PhpFileTransferSendFilesInformation information, TemporaryFilesHolder temporaryFiles)
        {
            // A single file, or none, gains nothing from zipping, so the same instance is returned
            // untouched.
            if (information.Files.Length <= 1)
            {
                // nothing to do here
                return information;
            }
            // Only the flag and the notifier are copied here; Files is filled at the end from
            // newFileList.
            PhpFileTransferSendFilesInformation result = new PhpFileTransferSendFilesInformation
            {
                CompressFilesIfAvailable = information.CompressFilesIfAvailable,
                ProgressNotify = information.ProgressNotify
            };

            List<PhpFileTransferClientFilePathInfo> newFileList = new List<PhpFileTransferClientFilePathInfo>();

            TemporaryZipFile temporaryZipFile = new TemporaryZipFile(temporaryFiles)
            {
                Progress = delegate
                {
                    // Reports progress only to the per-call notifier; unlike checkWantCancel,
                    // there is no fallback to the configuration's notifier. Returning false
                    // signals that cancellation was requested.
                    if (information.ProgressNotify != null)
                    {
                        information.ProgressNotify.OnProgress(this, EventArgs.Empty);
                    }
                    var wantCancel = information.ProgressNotify != null && information.ProgressNotify.WantCancel;
                    return !wantCancel;

                }
            };

            // add all smaller files to zips (we do not want to send many small files one after another)
            foreach (PhpFileTransferClientFilePathInfo p1 in information.Files)
            {
                // FileInfo.Length throws for a missing local file, so a bad path fails here before
                // anything is sent.
                FileInfo fp1 = new FileInfo(p1.LocalFilePath);
                // Only files strictly smaller than 2,097,152 bytes are zipped; a file of exactly
                // that size is sent on its own. Example with seven files of 1,572,864 bytes each:
                // six fit (9,437,184 bytes). The seventh would bring the total to 11,010,048,
                // above 10,485,760, so the first zip is finished and the seventh starts a second
                // one.
                if (fp1.Length < ZipFilesSmallerThanBytes)
                {
                    // smaller file: add all files to temporaray zip

                    if (temporaryZipFile.CurrentUnzippedSizeBytes + fp1.Length > MaxUnzippedFileSizeBytes)
                    {
                        // next file would exceed size for unzipping, but 
                        // one zip file should be smaller than MaxUnzippedFileSizeBytes bytes.
                        temporaryZipFile.Finish();
                        // makeFileName must run after Finish and before New, so that it reads the
                        // path of the zip just closed. The remote folder always comes from the
                        // first file of the original list, not from the files inside this zip.
                        newFileList.Add(makeFileName(temporaryZipFile, information.Files[0]));
                        temporaryZipFile.New();
                    }

                    temporaryZipFile.AddFile(fp1, p1.RemoteFilePath);
                }
                else
                {
                    // large file: nothing to do here, just add
                    newFileList.Add(p1);
                }
            }

            // The last zip is finished and queued only when its tracked unzipped size is above
            // zero, so a run with only large files adds no empty zip.
            if (temporaryZipFile.CurrentUnzippedSizeBytes > 0)
            {
                temporaryZipFile.Finish();
                newFileList.Add(makeFileName(temporaryZipFile, information.Files[0]));
            }

            // In the new list, large files keep their original order, and each zip sits at the
            // point where it was finished; the last zip comes at the end.
            result.Files = newFileList.ToArray();

            return result;
        }

        /// <summary>
        /// Builds the upload entry for a finished zip. The local path is the zip itself, the remote
        /// path is the zip's file name placed in the directory of p1's remote path, and WantUnzip
        /// asks the server to unpack it. Example with zip file name Z: /data/in/a.txt gives
        /// /data/in/Z, data/in/a.txt gives data/in/Z, and a.txt gives Z.
        /// </summary>
        private static PhpFileTransferClientFilePathInfo makeFileName(TemporaryZipFile tempZipFile, PhpFileTransferClientFilePathInfo p1)
        {
            string relDir = getPathPart(p1.RemoteFilePath);
            string relFile = Path.GetFileName(tempZipFile.TempFilePath);

            // Trimming before joining avoids a double slash when relDir ends with one. An empty
            // relDir yields a leading slash, which the next step keeps or removes.
            string newRelativePath = relDir.TrimEnd(new char[] { '/' }) + "/" + relFile;

            // The leading slash follows p1's remote path, so the zip target is absolute or
            // relative just as the original was.
            if (p1.RemoteFilePath.StartsWith("/"))
            {
                // keep slash at beginning
                newRelativePath = "/" + newRelativePath.TrimStart(new char[] { '/' });
            }
            else
            {
                // no slash at beginning, match target
                newRelativePath = newRelativePath.TrimStart(new char[] { '/' });
            }

            return new PhpFileTransferClientFilePathInfo
            {
                LocalFilePath = tempZipFile.TempFilePath,
                RemoteFilePath = newRelativePath,
                WantUnzip = true
            };
        }

        /// <summary>
        /// Returns everything before the last slash, after dropping trailing slashes. Examples:
        /// a/b/c.txt gives a/b and a/b/ gives a. /c.txt gives an empty string because the slash is
        /// at index 0, and c.txt, null and an empty string also give an empty string.
        /// </summary>
        private static string getPathPart(string remoteFilePath)
        {
            if (string.IsNullOrEmpty(remoteFilePath))
            {
                return string.Empty;
            }
            remoteFilePath = remoteFilePath.TrimEnd(new char[] { '/' });
            if (!remoteFilePath.Contains("/"))
            {
                return string.Empty;
            }
            return remoteFilePath.Substring(0, remoteFilePath.LastIndexOf("/", StringComparison.Ordinal));
        }


        /// <summary>
        /// Wraps any failure in a plain Exception with the same message and the original as
        /// InnerException, so callers of the public methods always catch this type. Data set by
        /// sendJsonToServer stays on the inner exception.
        /// </summary>
        private static Exception cleanupExceptionMessage(Exception exception)
        {
            return new Exception(exception.Message, exception);
        }


        /// <summary>
        /// Creates a fresh WebClient for each request from the configuration; the caller must
        /// dispose it.
        /// </summary>
        private WebClient getWebClient()
        {
            WebClient wc = new WebClient();
            if (_configuration.ServerPhpBaseUri != null)
            {
                wc.BaseAddress = _configuration.ServerPhpBaseUri.ToString();
            }
            if (_configuration.Proxy != null)
            {
                wc.Proxy = _configuration.Proxy;
            }
            // ServicePointManager.Expect100Continue is process-wide, so switching it off affects
            // every later HTTP request in the process. A true option leaves the current global
            // value as it is.
            if (!_configuration.Expect100Continue)
            {
                ServicePointManager.Expect100Continue = false;
            }
            return wc;
        }

        /// <summary>
        /// Single request path for every service call. It adds apiKey (ApiKey2) and version to
        /// data, posts it as JSON to the service script, and returns the response as a dictionary
        /// after checking it for a server-reported exception. The dictionary passed in is modified,
        /// so callers see the two added keys afterwards.
        /// </summary>
        private Dictionary<string, object> sendJsonToServer(string serviceFileName, IDictionary<string, object> data)
        {
            // Null data still produces a request that carries just apiKey and version.
            if (data == null)
            {
                data = new Dictionary<string, object>();
            }

            data["apiKey"] = _configuration.ApiKey2;
            data["version"] = version;

            string json = JsonConvert.SerializeObject(data);

            // Copy of the payload without apiKey, used for the trace and attached to errors.
            string loggableJson = JsonConvert.SerializeObject(data.Where(pair => pair.Key != "apiKey").ToDictionary(pair => pair.Key, pair => pair.Value));

            Trace.TraceInformation(loggableJson);

            // ApiKey1 goes into the URL path rather than the body. With key K the folder is
            // _zppft-K, and without a key it is just _zppft. The script name is combined onto that
            // folder's service path under the base URI.
            var apiKey1 = _configuration.ApiKey1;
            if (!string.IsNullOrEmpty(apiKey1))
            {
                apiKey1 = "-" + apiKey1;
            }

            var pathPart = "_zppft" + apiKey1;
            var uri = PathExtensions.Combine(PathExtensions.Combine(_configuration.ServerPhpBaseUri, pathPart + "/service"), serviceFileName);

            Trace.TraceInformation(uri.ToString());

            string rawResult;

            WebClient wc = getWebClient();

            try
            {
                // UploadString sends the JSON string with WebClient's default upload method, POST,
                // and blocks until the response body arrives.
                rawResult = wc.UploadString(uri, json);
            }
            catch (WebException webException)
            {
                // Only WebException is translated here. The new exception keeps the message and
                // carries the trimmed JSON, the URL and the WebExceptionStatus in Data for
                // diagnosis; other exceptions pass through unchanged.
                throw new Exception(webException.Message, webException)
                {
                    Data =
                    {
                        ["JSON"] = loggableJson,
                        ["URL"] = uri.ToString(),
                        ["Status"] = webException.Status,
                    }
                };
            }
            finally
            {
                // Disposal runs whether the request succeeded or threw.
                wc.Dispose();
            }
            

            Dictionary<string, object> result = null; 

            // Deserialization runs inside ZppJsonReadProtector.Protect, which receives the URI and
            // the raw text. In an object-valued dictionary, Json.NET stores JSON integers as long
            // and strings as string, and the typed casts in the public methods rely on this.
            ZppJsonReadProtector.Protect(uri, rawResult, () =>
            {
                result = JsonConvert.DeserializeObject<Dictionary<string, object>>(rawResult);
            });

            // A JSON null body deserializes to null and is replaced by an empty dictionary, so
            // later key lookups fail with KeyNotFoundException rather than NullReferenceException.
            Dictionary<string, object> serverResult = result ?? new Dictionary<string, object>();

            // Runs before returning so every caller sees server-side errors as exceptions, and
            // safeTransferBytes treats them as retryable failures.
            doHandleException(serverResult);

            return serverResult;

        }


        /// <summary>
        /// Throws when the response's isException flag converts to true through
        /// ConvertHelper.ToBoolean, so true, "1", "yes" and the other accepted strings all count. A
        /// non-empty exceptionMessage becomes the exception text; otherwise a fixed German message
        /// pointing to the server log is used. A missing or false flag leaves the response alone.
        /// </summary>
        private static void doHandleException(IDictionary<string, object> dictionary)
        {
            object isExceptionObj;
            if (dictionary.TryGetValue("isException", out isExceptionObj) && ConvertHelper.ToBoolean(isExceptionObj))
            {
                object exceptionMessageObj;
                if (dictionary.TryGetValue("exceptionMessage", out exceptionMessageObj))
                {
                    if (!string.IsNullOrEmpty(exceptionMessageObj != null ? exceptionMessageObj.ToString() : null))
                    {
                        throw new Exception(exceptionMessageObj.ToString());
                    }
                }

                throw new Exception("Server-Fehler bei der PHP-Kommunikation. Überprüfen Sie die Protokolldatei auf Ihrem Server.");
            }
        }
        /// <summary>
        /// Must be called before any other public method, because every request dereferences the
        /// stored configuration. The instance is kept by reference, so later changes to it apply to
        /// the following calls.
        /// </summary>
        public void Configure(PhpFileTransferClientConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Sent with every request as a four-part string built from AppVersionInfo.Version, for
        /// example 1.2.3.4.
        /// </summary>
        private string version
        {
            get
            {
                return AppVersionInfo.Version.ToString(4);
            }
        }

        /// <summary>
        /// Gets information on remote server.
        /// </summary>
        /// <param name="information">Information.</param>
        /// <returns></returns>
        public PhpFileTransferServerResult GetServerInformation(PhpFileTransferServerInformation information)
        {
            try
            {
                PhpFileTransferServerResult result = new PhpFileTransferServerResult();
                Expect100ContinueProtect.DoExpect100ContinueProtect(delegate ()
                {
                    var jsonInformation = new Dictionary<string, object>
                    {

                    };

                    // The request carries only apiKey and version.
                    var serverResult = sendJsonToServer("get-server-information.php", jsonInformation);

                    // Success is true only when the server echoes an apiKey equal to ApiKey2. A
                    // missing key throws KeyNotFoundException, and a non-string value throws
                    // InvalidCastException.
                    result.Success = (string)serverResult["apiKey"] == _configuration.ApiKey2;
                    // The PHP version is parsed strictly with the Version constructor, so a value
                    // such as 8.1.2-dev throws. Extension versions below use the lenient
                    // checkGetVersion instead.
                    result.PhpVersion = new Version((string)(serverResult["phpVersion"]));

                    result.ExtensionVersions =
                        serverResult
                            .Where(pair => pair.Key.StartsWith("phpExtensionVersion."))
                            .Select(pair =>
                            {
                                var extensionVersion = new ExtensionVersion();
                                // A key phpExtensionVersion.zip yields the name zip. The raw text
                                // is kept in VersionRaw even when parsing falls back to 0.0.
                                extensionVersion.Name = pair.Key.Substring("phpExtensionVersion.".Length);
                                extensionVersion.Version = checkGetVersion(pair.Value.ToString());
                                extensionVersion.VersionRaw = pair.Value.ToString();
                                return extensionVersion;
                            }).ToArray();
                });

                return result;
            }
            catch (Exception ex)
            {
                throw cleanupExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Lenient parse: 7.4.3 gives 7.4.3, while text such as 7.4.3-dev or an empty string gives
        /// Version 0.0 instead of throwing.
        /// </summary>
        private static Version checkGetVersion(string rawVersion)
        {
            Version result;
            if (!Version.TryParse(rawVersion, out result))
            {
                return new Version();
            }
            return result;
        }

        /// <summary>
        /// Chmods a folder or file.
        /// </summary>
        /// <param name="information">Information.</param>
        /// <returns></returns>
        public PhpFileTransferChmodResult Chmod(PhpFileTransferChmodInformation information)
        {
            try
            {
                PhpFileTransferChmodResult result = new PhpFileTransferChmodResult();
                Expect100ContinueProtect.DoExpect100ContinueProtect(delegate ()
                {
                    var jsonInformation = new Dictionary<string, object>
                    {
                        {"mode",  information.Mode},
                        {"path", information.RemotePath}
                    };

                    var serverResult = sendJsonToServer("chmod.php", jsonInformation);
                    // Result stays an empty dictionary. Only the success flag is read and
                    // converted by ConvertHelper.ToBoolean, and a missing success key throws.
                    result.Result = new Dictionary<string, string>();
                    result.Success = ConvertHelper.ToBoolean(serverResult["success"]);
                });

                return result;
            }
            catch (Exception ex)
            {
                throw cleanupExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Executes a command on the remote-server.
        /// 
        /// The additional information from the server is mapped to a resulting string dictionary.
        /// 
        /// Please see details in ZPP help.
        /// </summary>
        /// <param name="information">Information.</param>
        /// <returns></returns>
        public PhpFileTransferCommandResult ExecuteCommand(PhpFileTransferCommandInformation information)
        {
            try
            {
                PhpFileTransferCommandResult result = new PhpFileTransferCommandResult();
                Expect100ContinueProtect.DoExpect100ContinueProtect(delegate ()
                {
                    var jsonInformation = new Dictionary<string, object>
                    {
                        {"commandName", information.CommandName}
                    };

                    var serverResult = sendJsonToServer("execute-command.php", jsonInformation);

                    result.Result = new Dictionary<string, string>();
                    // Copies every key with the genericResult. prefix, with the prefix removed and
                    // the value as text; for example, genericResult.output becomes output. Other
                    // keys, such as apiKey and version, are ignored.
                    serverResult.Where(pair => pair.Key.StartsWith("genericResult.")).ForEach(pair => result.Result.Add(pair.Key.Substring("genericResult.".Length), pair.Value.ToString()));
                });

                return result;
            }
            catch (Exception ex)
            {
                throw cleanupExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Gets remote files from the server-side file transfer folder.
        /// 
        /// The Pattern follows PHP-Parameter for glob()
        /// - empty or null means all
        /// - special characters: asterisk=all, questionmark=jeder einzelne Buchstabe irgendetwas, eckige Klammern = File-Character Mask ([abc] = a, b or c; [a-d] desweilen wie [abcd], [^def] alle außer def), 
        /// 
        /// </summary>
        /// <param name="information">Information.</param>
        /// <returns></returns>
        public PhpFileTransferRemoteFilesResult GetRemoteFiles(PhpFileTransferRemoteFilesInformation information)
        {
            try
            {
                PhpFileTransferRemoteFilesResult result = new PhpFileTransferRemoteFilesResult();
                Expect100ContinueProtect.DoExpect100ContinueProtect(delegate ()
                {
                    var jsonInformation = new Dictionary<string, object>
                    {
                        {"relativeFolderPath", information.RelativeFolderPath},
                        {"searchPattern", information.SearchPattern},
                        {"recursive", information.Recursive}
                    };


                    var serverResult = sendJsonToServer("get-remote-files.php", jsonInformation);

                    // The list arrives flattened into indexed keys. With a count of 2, the loop
                    // reads remoteFileInfos.0.* and remoteFileInfos.1.*; a count of 0 gives an
                    // empty array.
                    var remoteFileInfosCount = ConvertHelper.ToInt32(serverResult["remoteFileInfos.count"]);

                    List<PhpFileTransferRemoteFileInfo> lfi = new List<PhpFileTransferRemoteFileInfo>();

                    for (int i = 0; i < remoteFileInfosCount; i++)
                    {
                        // fileSize is cast straight to long, which works because Json.NET stores
                        // JSON integers as Int64. A size sent as a string or a decimal number
                        // throws InvalidCastException.
                        PhpFileTransferRemoteFileInfo fi = new PhpFileTransferRemoteFileInfo
                        {
                            RelativeFilePathToRequestedFolder = (string)serverResult[string.Format("remoteFileInfos.{0}.relativeFilePathToRequestedFolder", i)],
                            RelativeFilePathToRoot = (string)serverResult[string.Format("remoteFileInfos.{0}.relativeFilePathToRoot", i)],
                            FileSize = (long)serverResult[string.Format("remoteFileInfos.{0}.fileSize", i)]
                        };

                        lfi.Add(fi);
                    }

                    result.RemoteFileInfos = lfi.ToArray();
                });

                return result;
            }
            catch (Exception ex)
            {
                throw cleanupExceptionMessage(ex);
            }
        }


        /// <summary>
        /// Gets remote information whether a remote file exists
        /// </summary>
        /// <param name="information">Information.</param>
        /// <returns></returns>
        public PhpFileTransferFileExistsResult FileExists(PhpFileTransferFileExistsInformation information)
        {
            try
            {
                PhpFileTransferFileExistsResult result = new PhpFileTransferFileExistsResult();
                Expect100ContinueProtect.DoExpect100ContinueProtect(delegate ()
                {
                    var jsonInformation = new Dictionary<string, object>
                    {
                        {"relativeFilePath", information.RelativeRemoteFilePath}
                    };

                    var serverResult = sendJsonToServer("file-exists.php", jsonInformation);

                    // A missing fileExists key throws; otherwise the value is converted by
                    // ConvertHelper.ToBoolean.
                    result.Exists = ConvertHelper.ToBoolean(serverResult["fileExists"]);
                });

                return result;
            }
            catch (Exception ex)
            {
                throw cleanupExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Downloads a remote file to a local folder.
        /// </summary>
        /// <param name="information">Information.</param>
        /// <returns></returns>
        public PhpFileTransferDownloadFileResult DownloadFile(PhpFileTransferDownloadFileInformation information)
        {
            try
            {
                PhpFileTransferDownloadFileResult result = new PhpFileTransferDownloadFileResult();
                Expect100ContinueProtect.DoExpect100ContinueProtect(delegate ()
                {
                    var jsonInformation = new Dictionary<string, object>
                    {
                        {"relativeFilePath", information.RelativeRemoteFilePath}
                    };

                    var serverResult = sendJsonToServer("download-file.php", jsonInformation);

                    string relativeFilePath = information.RelativeRemoteFilePath;

                    // The whole file arrives base64-encoded in one JSON response and is held in
                    // memory in full; downloads are not chunked.
                    byte[] fileBytes = System.Convert.FromBase64String(serverResult["fileContent"].ToString());

                    // Forward slashes become backslashes, the Windows separator that
                    // Path.GetFileName splits on. So docs/sub/a.txt yields a.txt, and the remote
                    // folder structure is dropped.
                    string fileName = Path.GetFileName(relativeFilePath.Replace('/', '\\'));

                    string localFilePath = Path.Combine(information.LocalFolderPath, fileName);

                    // An existing local file with the same name is deleted and replaced, not
                    // merged or renamed.
                    if (File.Exists(localFilePath))
                    {
                        File.Delete(localFilePath);
                    }

                    File.WriteAllBytes(localFilePath, fileBytes);

                    result.LocalFilePath = localFilePath;

                });

                return result;
            }
            catch (Exception ex)
            {
                throw cleanupExceptionMessage(ex);
            }
        }


        /// <summary>
        /// Sends local files to the server-side file tranfer folder.
        /// </summary>
        /// <param name="information">Information.</param>
        /// <returns></returns>
        public PhpFileTransferSendFilesResult SendFiles(PhpFileTransferSendFilesInformation information)
        {
            try
            {
                PhpFileTransferSendFilesResult result = new PhpFileTransferSendFilesResult();
                List<PhpFileTransferSendFilesResult.OneFile> transfered = new List<PhpFileTransferSendFilesResult.OneFile>();
                // The start time is taken before compression, so TransferDuration includes the
                // zipping time.
                DateTime start = DateTime.Now;

                // The temporary zips are created with this holder, and it is disposed only after
                // the transfer loop has finished.
                using (TemporaryFilesHolder temporaryFiles = new TemporaryFilesHolder())
                {
                    // Post-PhpFileTransferSendFilesInformation instance
                    if (information.CompressFilesIfAvailable)
                    {
                        // information is replaced by the repacked list, so the loop below and the
                        // returned Files describe zips and large files rather than the original
                        // small files.
                        information = makeCompression(information, temporaryFiles);
                    }

                    Expect100ContinueProtect.DoExpect100ContinueProtect(delegate ()
                    {
                        foreach (PhpFileTransferClientFilePathInfo fp1 in information.Files)
                        {
                            // Checked before each file, so a cancel before the first file returns
                            // an empty Files array; files already sent stay in the result.
                            if (checkWantCancel(information.ProgressNotify))
                            {
                                break;
                            }

                            // The total retry counter starts at zero for every file, so
                            // MaxTotalRetriesCount caps retries within one file's chunks.
                            int totalRetryCount = 0;

                            // A cancel mid-file stops the loop without adding that file to the
                            // result, although its initialize call and earlier chunks were already
                            // sent.
                            bool cancelled = doTransferFile(ref totalRetryCount, fp1, information.ProgressNotify);
                            if (cancelled)
                            {
                                break;
                            }
                            // The length is narrowed to int; in an unchecked context, sizes above
                            // int.MaxValue do not fit and come out wrapped.
                            transfered.Add(new PhpFileTransferSendFilesResult.OneFile
                            {
                                FileSize = (int)new FileInfo(fp1.LocalFilePath).Length,
                                LocalFilePath = fp1.LocalFilePath,
                                RemoteFilePath = fp1.RemoteFilePath
                            });
                        }
                    });
                }
                DateTime end = DateTime.Now;
                result.TransferDuration = end - start;

                result.Files = transfered.ToArray();
                return result;
            }
            catch (Exception ex)
            {
                throw cleanupExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Uploads one file. An initialize call announces the path, packet count, size and unzip
        /// flag and returns a token. The file is then read in ChunkSizeBytes pieces, and each piece
        /// is sent with that token and its zero-based packet number. Returns true when cancelled
        /// between chunks and false after the last chunk.
        /// </summary>
        private bool doTransferFile(ref int totalRetryCount, PhpFileTransferClientFilePathInfo file, IPhpFileTransferClientProgressNotify progressNotify)
        {

            Dictionary<string, object> jsonInformation = new Dictionary<string, object>();

            long fileLength = (new FileInfo(file.LocalFilePath)).Length;
            // Ceiling division: with the default 49,152-byte chunk, a 100,000-byte file gives 2
            // full packets plus 1,696 bytes left over, so 3 packets. An empty file gives 0
            // packets, is still initialized, and sends no chunk. A ChunkSizeBytes of 0 throws
            // DivideByZeroException here.
            int totalNumberOfPackets = (int)(fileLength / _configuration.ChunkSizeBytes);
            if (fileLength % _configuration.ChunkSizeBytes > 0)
            {
                totalNumberOfPackets++;
            }

            Trace.TraceInformation("About to transfer file '{0}' with size = {1:0,0}, total number of packets = {2}.", Path.GetFileName(file.LocalFilePath), fileLength, totalNumberOfPackets);

            /*
             * 
             * Send initialize ... unique token. By this, we declare the server, how many chunks we do want to send.
             */
            jsonInformation["relativeFilePath"] = file.RemoteFilePath;
            jsonInformation["totalNumberOfPackets"] = totalNumberOfPackets;
            jsonInformation["totalFileSizeBytes"] = fileLength;
            jsonInformation["wantUnzip"] = file.WantUnzip;

            var serverResult = sendJsonToServer("send-file-initialize.php", jsonInformation);

            // The token ties the following chunk calls to this upload; a response without it
            // throws KeyNotFoundException.
            string uniqueToken = serverResult["uniqueToken"].ToString();

            // FileShare.Read lets other readers open the file while it is being sent, but not
            // writers.
            using (FileStream local = new FileStream(file.LocalFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {

                byte[] bytesToTransfer;

                // One buffer is reused for every full chunk. This works because each chunk is
                // base64-encoded inside safeTransferBytes before the next Read overwrites the
                // buffer.
                byte[] bytes = new byte[_configuration.ChunkSizeBytes];

                int bytesRead;

                int currentPacketNumber = 0;

                while ((bytesRead = local.Read(bytes, 0, bytes.Length)) > 0)
                {
                    // The check before each chunk also fires OnProgress, so progress is reported
                    // once per chunk.
                    if (checkWantCancel(progressNotify))
                    {
                        return true;
                    }

                    // A short read, normally the last chunk, is copied into an array of exactly
                    // bytesRead bytes so that no leftover buffer bytes are sent; for example, the
                    // final 1,696 bytes in the example above.
                    if (bytesRead == bytes.Length)
                    {
                        bytesToTransfer = bytes;
                    }
                    else
                    {
                        List<byte> bytesL = new List<byte>(bytes);
                        bytesToTransfer = bytesL.GetRange(0, bytesRead).ToArray();
                    }

                    // Blocks until the chunk is accepted or the retry limits are exceeded; in the
                    // second case the exception ends the upload.
                    safeTransferBytes(ref totalRetryCount, uniqueToken, bytesToTransfer, currentPacketNumber, totalNumberOfPackets);

                    currentPacketNumber++;
                }
            }
            return false;
        }


        /// <summary>
        /// Sends bytes, but retries if retries are allowed.
        /// </summary>
        /// <param name="uniqueToken">Unique token.</param>
        /// <param name="bytesToTransfer">Bytes to transfer.</param>
        /// <param name="currentPacketNumber">Current packet number.</param>
        /// <param name="totalNumberOfPackets">Total number of packets.</param>
        private void safeTransferBytes(ref int totalRetryCount, string uniqueToken, byte[] bytesToTransfer, int currentPacketNumber, int totalNumberOfPackets)
        {
            // retryCount counts failures of this chunk only, while totalRetryCount is shared by
            // reference across all chunks of the current file.
            int retryCount = 0;
            while (true)
            {
                try
                {
                    Dictionary<string, object> jsonInformation = new Dictionary<string, object>
                    {
                        {"uniqueToken", uniqueToken},
                        {"bytes", System.Convert.ToBase64String(bytesToTransfer)},
                        {"packetNumber", currentPacketNumber}
                    };

                    Trace.TraceInformation("About to transfer chunk with {0} bytes, packet number {1} of {2}.", bytesToTransfer.Length, currentPacketNumber, totalNumberOfPackets);

                    var serverResult = sendJsonToServer("send-file-transfer.php", jsonInformation);

                    Trace.TraceInformation("Successfully transfered chunk with {0} bytes, packet number {1} of {2}.", bytesToTransfer.Length, currentPacketNumber, totalNumberOfPackets);

                    break;
                }
                catch (Exception ex)
                {
                    // Every exception counts here, including server-reported errors raised by
                    // doHandleException, not only network failures.
                    Trace.TraceInformation("Caught WebException during transfer chunk with {0} bytes, packet number {1} of {2}: {3}", bytesToTransfer.Length, currentPacketNumber, totalNumberOfPackets, ex);

                    retryCount++;
                    totalRetryCount++;

                    // The first failure sets retryCount to 1 and the fifth sets it to 5, above
                    // MaxRetriesPerChunckCount (4). So a chunk gets at most five attempts, and
                    // then the exception is rethrown with its original stack.
                    if (retryCount > MaxRetriesPerChunckCount)
                    {
                        Trace.TraceInformation("More than the allowed number of errors per chunk occurred ({0}). Forwarding exception.", MaxRetriesPerChunckCount);
                        throw;
                    }

                    // At most 40 failed attempts are tolerated across one file; the 41st rethrows
                    // even if this chunk still has attempts left.
                    if (totalRetryCount > MaxTotalRetriesCount)
                    {
                        Trace.TraceInformation("More than the allowed number of total errors occurred ({0}). Forwarding exception.", MaxTotalRetriesCount);
                        throw;
                    }

                    Trace.TraceInformation("Sleeping for {0} before retrying again to upload chunk.", RetryChunkErrorPauseTime);
                    // Waits five seconds before the next attempt and blocks the calling thread;
                    // the JSON is rebuilt from the same bytes on each attempt.
                    Thread.Sleep(RetryChunkErrorPauseTime);
                   
                }
            }
        }

        /// <summary>
        /// Fires OnProgress and then reports WantCancel. It prefers the per-call notifier and falls
        /// back to the configured one; with neither, it never cancels.
        /// </summary>
        private bool checkWantCancel(IPhpFileTransferClientProgressNotify progressNotify)
        {
            var pro = progressNotify ?? _configuration.ProgressNotify;

            if (pro != null)
            {
                pro.OnProgress(this, EventArgs.Empty);
            }
            // null handling, maybe progressNotify is set
            return pro != null && pro.WantCancel;
        }

        /// <summary>
        /// Removes remote files from the server-side file transfer folder.
        /// </summary>
        /// <param name="information">Information.</param>
        /// <returns></returns>
        public PhpFileTransferRemoveFilesResult RemoveFiles(PhpFileTransferRemoveFilesInformation information)
        {
            try
            {
                PhpFileTransferRemoveFilesResult result = new PhpFileTransferRemoveFilesResult();
                Expect100ContinueProtect.DoExpect100ContinueProtect(delegate ()
                {
                    // Paths are flattened into remoteFilePaths.count plus one indexed key per
                    // path. Two paths send a count of 2 with remoteFilePaths.0.relativeFilePath
                    // and remoteFilePaths.1.relativeFilePath.
                    var jsonInformation = new Dictionary<string, object>
                    {
                        {"remoteFilePaths.count", information.RemoteFilePaths.Length}
                    };

                    for (int i = 0; i < information.RemoteFilePaths.Length; i++)
                    {
                        jsonInformation[string.Format("remoteFilePaths.{0}.relativeFilePath", i)] = information.RemoteFilePaths[i];
                    }
                    
                    // Nothing beyond the exception check is read from the response, so the
                    // returned result carries no data and failures surface only as exceptions.
                    sendJsonToServer("remove-files.php", jsonInformation);
                });

                return result;
            }
            catch (Exception ex)
            {
                throw cleanupExceptionMessage(ex);
            }
        }


        /// <summary>
        /// Removes remote folders from the server-side file transfer folder.
        /// </summary>
        /// <param name="information">Information.</param>
        /// <returns></returns>
        public PhpFileTransferRemoveFoldersResult RemoveFolders(PhpFileTransferRemoveFoldersInformation information)
        {
            try
            {
                PhpFileTransferRemoveFoldersResult result = new PhpFileTransferRemoveFoldersResult();
                Expect100ContinueProtect.DoExpect100ContinueProtect(delegate ()
                {
                    var jsonInformation = new Dictionary<string, object>
                    {
                        {"onlyIfEmpty", information.OnlyIfEmpty},
                        {"remoteFolderPaths.count", information.RemoteFolderPaths.Length}
                    };

                    for (int i = 0; i < information.RemoteFolderPaths.Length; i++)
                    {
                        string remoteFolderPath = information.RemoteFolderPaths[i];

                        jsonInformation[string.Format("remoteFolderPaths.{0}.relativeFolderPath", i)] = remoteFolderPath;
                    }

                    // As with RemoveFiles, success means only that no exception was thrown.
                    sendJsonToServer("remove-folders.php", jsonInformation);
                });

                return result;
            }
            catch (Exception ex)
            {
                throw cleanupExceptionMessage(ex);
            }
        }



    }
}
