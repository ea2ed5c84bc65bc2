/*
 * Handles cache requests that arrive as a function name plus a JSON string. DispatchScriptCall
 * accepts only function names beginning with "caching_" and parses the key argument as a JSON
 * object. It then sends the four known names to Get, Set, Remove or Clear. Each handler binds the
 * JSON onto its own private model, calls the host's SystemCache, and returns an anonymous object,
 * which DispatchScriptCall serializes into the result string. A false return with a null result
 * means the call is not a caching call.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Persistance;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.Caching
{
    internal sealed class CachingScriptCommunicator
    {
        /// <summary>
        /// Read from MainHost.Instance at each use rather than stored in a field, so every handler
        /// goes through whatever the host instance is at call time.
        /// </summary>
        private static IPersistanceEnvironment Environment => MainHost.Instance;

        public bool DispatchScriptCall(string function, string key, out string result)
        {
            bool isForUs = function.StartsWith("caching_");

            if (!isForUs)
            {
                result = null;
                return false;
            }

            // Parsing runs before the switch, so malformed JSON throws even for an unknown
            // "caching_" name that would otherwise reach the default case and return false.
            JObject json = JObject.Parse(key);

            switch (function)
            {
                case "caching_get":
                    // For a key of {"Key":"a","Fallback":"b"} the result is
                    // {"Found":true,"Key":"a","Value":...}, where Value is whatever
                    // SystemCache.Get returns for key "a" and fallback "b".
                    result = JsonConvert.SerializeObject(Get(json));
                    return true;

                case "caching_set":
                    result = JsonConvert.SerializeObject(Set(json));
                    return true;

                case "caching_remove":
                    result = JsonConvert.SerializeObject(Remove(json));
                    return true;

                case "caching_clear":
                    result = JsonConvert.SerializeObject(Clear(json));
                    return true;

                default:
                    result = null;
                    return false;
            }
        }

        private static object Get(JToken json)
        {
            GetModel model = json.ToObject<GetModel>();
            if (model == null)
            {
                return new { Found = false };
            }

            return new
            {
                Found = true,
                Key = model.Key,
                Value = Environment.SystemCache.Get(model.Key, model.Fallback)
            };
        }

        private static object Set(JToken json)
        {
            SetModel model = json.ToObject<SetModel>();

            if (model == null)
            {
                return new { Found = false };
            }

            Environment.SystemCache.Set(model.Key, model.Value);

            return new
            {
                Found = true,
                Key = model.Key,
                Value = model.Value
            };
        }

        private static object Remove(JToken json)
        {
            RemoveModel model = json.ToObject<RemoveModel>();

            if (model == null)
            {
                return new { Found = false };
            }

            Environment.SystemCache.Remove(model.Key);

            return new
            {
                Found = true,
                Key = model.Key
            };
        }

        /// <summary>
        /// Unlike the other handlers this one has no null branch and always reports Found as true;
        /// a missing model or missing Reason reaches ClearCache as null.
        /// </summary>
        private object Clear(JObject json)
        {
            ClearModel model = json.ToObject<ClearModel>();
            Environment.SystemCache.ClearCache(model?.Reason);

            return new
            {
                Found = true,
                Reason = model?.Reason
            };
        }

        private sealed class GetModel
        {
            public string Key { get; set; }

            public string Fallback { get; set; }
        }

        private sealed class RemoveModel
        {
            public string Key { get; set; }
        }

        private sealed class SetModel
        {
            public string Key { get; set; }

            public string Value { get; set; }
        }

        private sealed class ClearModel
        {
            public string Reason { get; set; }
        }
    }
}
