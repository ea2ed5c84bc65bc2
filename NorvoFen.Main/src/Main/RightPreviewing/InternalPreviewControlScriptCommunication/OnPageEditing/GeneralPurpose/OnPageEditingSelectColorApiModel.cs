/*
 * Request for a color selection, carrying Left and Top values, a ScopeType scope, an integer ID
 * and a field name.
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    using Main.LeftLayoutSection;

    internal sealed class OnPageEditingSelectColorApiModel
    {
        /// <summary>Left.</summary>
        public int Left { get; set; }

        /// <summary>Top.</summary>
        public int Top { get; set; }

        /// <summary>WebLayout scope type.</summary>
        public ScopeType ZpLeScope { get; set; }

        /// <summary>ID.</summary>
        public int ID { get; set; }

        /// <summary>Field name.</summary>
        public string FieldName { get; set; }
    }
}
