/*
 * One named entry in an article's Values list. Head is filled only for the "_rendered" entry, and
 * FieldType holds "built-in", "rendered", a style field's type name, or null.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    internal sealed class OnPageEditingArticleValueApiModel
    {
        /// <summary>Name.</summary>
        public string Name { get; set; }

        /// <summary>Value.</summary>
        public string Value { get; set; }

        /// <summary>HEAD contents.</summary>
        public string Head { get; set; }

        /// <summary>Field type.</summary>
        public string FieldType { get; set; }
    }
}
