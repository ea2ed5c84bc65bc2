/*
 * Defines the exception the guard calls throw when a required connection is missing; it takes only
 * a reason, and its Message getter builds a German message from that reason each time it is read.
 */
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace NorvoFen.Main.WebAccess
{
    /// <summary>
    /// Its message is built from Reason, which is serialized with it.
    /// </summary>
    [Serializable]
    public class MustHaveInternetConnectionException : Exception
    {
        public MustHaveInternetConnectionException(string reason)
        {
            Reason = reason;
        }

        protected MustHaveInternetConnectionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Reason = info.GetString(nameof(Reason));
        }

        public string Reason { get; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(Reason), Reason);
        }

        public override string Message
        {
            get
            {
                if (string.IsNullOrEmpty(Reason))
                {
                    return "Sie müssen mit dem Internet verbunden sein.";
                }

                // A reason that already reads as a sentence is shown alone. Any other reason is
                // appended to the standard text, e.g. "Update laden" gives "Sie müssen mit dem
                // Internet verbunden sein: Update laden.".
                return isFullSentence(Reason) ? Reason : "Sie müssen mit dem Internet verbunden sein: " + make(Reason);
            }
        }

        private static bool isFullSentence(string reason)
        {
            if (string.IsNullOrWhiteSpace(reason)) return false;
            if (!reason.EndsWith(".")) return false;
            // A reason counts as a sentence when it ends with a period and has at least five
            // whitespace-separated words; e.g. "Bitte zuerst mit dem Server verbinden." has six.
            return Regex.Split(reason.Trim(), @"\s+").Length >= 5;
        }

        private static string make(string reason)
        {
            if (string.IsNullOrWhiteSpace(reason)) return string.Empty;
            // Trailing periods and spaces are stripped and exactly one period is added, so "Lizenz
            // prüfen.." becomes "Lizenz prüfen.".
            reason = reason.Trim().TrimEnd('.').Trim();
            return reason + ".";
        }
    }
}
