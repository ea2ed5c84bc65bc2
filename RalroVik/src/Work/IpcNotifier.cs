/*
 * Sends a scheme URL to another process over ZetaIpc and reports whether that process accepted it.
 * The request is the JSON object {"Message":"UriScheme","Url":url}, sent to the record's port.
 * Success needs a reply dictionary whose Message is "Result" and whose Result is "OK". The obj
 * argument is used only for the log line.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ZetaIpc.Runtime.Client;
using RalroVik.Helper;
using RalroVik.Shared;

namespace RalroVik.Work
{
    internal static class IpcNotifier
    {
        public static bool NotifyApplication(UriSchemaActionObjectInfo obj, UsedPortStorage.ProcessPortInfo info, string url)
        {
            QuickLogger.Log(@"Starting IPC with ID „{0}“, port „{1}“ for project „{2}“, object „{3}“. URL = „{4}“.",
                info.ProcessID, info.Port, info.Content, obj.Url, url);

            var ipc = new IpcClient();
            ipc.Initialize(info.Port);

            var sendObj = new Dictionary<string, string>
                          {
                              { Messages.Message, Messages.MessageValueUriScheme },
                              { Messages.ParamUrl, url },
                          };

            var sendTxt = JsonConvert.SerializeObject(sendObj, Formatting.Indented);
            // Waits for and returns the reply text.
            var recTxt = ipc.Send(sendTxt);

            var recObj = JsonConvert.DeserializeObject<Dictionary<string, string>>(recTxt);
            // The ContainsKey checks come first because the indexer throws KeyNotFoundException on
            // a missing key.
            if (recObj != null
             && recObj.ContainsKey(Messages.Message)
             && recObj.ContainsKey(Messages.MessageValueResult)
             && recObj[Messages.Message] == Messages.MessageValueResult
             && recObj[Messages.MessageValueResult] == Messages.ResultValueOK)
            {
                QuickLogger.Log(@"Received successful reply from IPC call.");
                return true;
            }
            else
            {
                QuickLogger.Log(@"Received erroneous reply from IPC call (raw: „{0}“).", recTxt);
                return false;
            }
        }
    }
}
