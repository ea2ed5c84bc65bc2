/*
 * Holds the settings for one build-publish alert as plain get/set properties, with no validation
 * and no logic linking one property to another.
 */
namespace NorvoFen.Main.BuildPublish.StatusIndicator
{
    #region Using Directives

    using System;

    #endregion Using Directives

    internal sealed class AlertInformation
    {
        /// <summary>
        /// Every property starts at its default: null for the strings, Image and ClickAction, false
        /// for the flags, and zero for Width.
        /// </summary>
        public AlertInformation()
        {
        }

        public BuildPublishAlertKind Kind
        {
            get;
            set;
        }

        public string Caption
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }

        public bool CanDismiss
        {
            get;
            set;
        }

        public byte[] Image
        {
            get;
            set;
        }

        public bool Clickable
        {
            get;
            set;
        }

        public int Width
        {
            get;
            set;
        }

        public string ClickText
        {
            get;
            set;
        }

        /// <summary>
        /// This class does not require a ClickAction when Clickable is true, so callers should
        /// check for null before invoking it.
        /// </summary>
        public Action ClickAction
        {
            get;
            set;
        }

        public bool ShowAsNotifyBar
        {
            get;
            set;
        }
    }
}
