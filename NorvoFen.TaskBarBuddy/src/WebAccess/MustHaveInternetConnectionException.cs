/*
 * Signals that an operation needs an internet connection, with an optional Reason that survives
 * serialization. Message picks one of three forms: a fixed default text when Reason is null or
 * empty; that text, a colon and the tidied Reason when isFullSentence rejects it; or Reason
 * unchanged when it passes.
 */
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace NorvoFen.TaskBarBuddy.WebAccess
{
    [Serializable]
    public class MustHaveInternetConnectionException : Exception
    {
        public MustHaveInternetConnectionException(string reason)
        {
            Reason = reason;
        }

        protected MustHaveInternetConnectionException(SerializationInfo info, StreamingContext context) : base(info,
            context)
        {
            // Reads the entry that GetObjectData writes under the same name, so the two keys must
            // stay in step.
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

                if (!isFullSentence(Reason))
                {
                    return "Sie müssen mit dem Internet verbunden sein: " + make(Reason);
                }

                return Reason;
            }
        }

        /// <summary>
        ///     Checks whether the given value is a full sentence.
        /// </summary>
        private static bool isFullSentence(string reason)
        {
            if (string.IsNullOrWhiteSpace(reason))
            {
                return false;
            }

            if (!reason.EndsWith("."))
            {
                return false;
            }

            // A full sentence needs a final period and at least five whitespace-separated words,
            // so "Server is down." (three words) still gets the prefix.
            var parts = Regex.Split(reason.Trim(), @"\s+");
            return parts.Length >= 5;
        }

        /// <summary>
        ///     Mach etwas zum Rundfunkreifen Satz.
        /// </summary>
        private static string make(string reason)
        {
            if (string.IsNullOrWhiteSpace(reason))
            {
                return string.Empty;
            }

            reason = reason.Trim().TrimEnd('.').Trim();
            return reason + ".";
        }
    }
}
