/*
 * Result of a background image selection: a success flag, the field name and a
 * StringObjectDictionary of values.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    using NorvoFen.CommonInterfaces;

    internal sealed class OnPageEditingSelectCssBackgroundImageResultApiModel
    {
        /// <summary>Success.</summary>
        public bool Success { get; set; }

        /// <summary>Field name.</summary>
        public string FieldName { get; set; }

        /// <summary>Values.</summary>
        public StringObjectDictionary Values { get; set; }
    }
}
