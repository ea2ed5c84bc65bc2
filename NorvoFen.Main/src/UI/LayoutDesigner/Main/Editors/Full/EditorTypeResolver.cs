/*
 * Maps a layout profile item's editor type name to the value type, editor and type converter used
 * to edit that item. Matching ignores case because the name is lowered first. "zeta." names use
 * string values with a Producer editor. "system." names use plain types with no editor. Any
 * unknown name falls back to a string with no editor or converter. Every branch sets all three
 * properties, so the result never depends on what args held before.
 */
using System;

using NorvoFen.RuntimeBusinessLogic.Skins.Profile;

using NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors;

using NorvoFen.RuntimeBusinessLogic.Template.Layouts;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full {
    public static class EditorTypeResolver {
        public static void DoResolve(ResolveEditorTypeEventArgs args) {
            ProfileItem profileItem = args.LayoutItem;

            // EditorTypeName must be non-null. For example, "Zeta.ColorSelection" becomes
            // "zeta.colorselection" and takes the first case.
            string typeName = profileItem.EditorTypeName.ToLowerInvariant();
            switch (typeName) {
                case "zeta.colorselection":
                    args.Type = typeof(String);
                    args.EditorType = typeof(ProducerColorEditor);
                    args.TypeConverter = typeof(ProducerColorConverter);
                    break;

                case "zeta.fontfamilyselection":
                    args.Type = typeof(String);
                    args.EditorType = typeof(ProducerFontFamilyEditor);
                    args.TypeConverter = typeof(ProducerFontFamilyConverter);
                    break;

                // Font sizes get an editor but no converter, unlike the other "zeta." selections.
                case "zeta.fontsizeselection":
                    args.Type = typeof(String);
                    args.EditorType = typeof(ProducerFontSizeEditor);
                    args.TypeConverter = null;
                    break;

                case "zeta.imageselection":
                    args.Type = typeof(String);
                    args.EditorType = typeof(ProducerImageEditor);
                    args.TypeConverter = typeof(ProducerImageConverter);
                    break;

                case "zeta.logoselection":
                    args.Type = typeof(String);
                    args.EditorType = typeof(ProducerLogoEditor);
                    args.TypeConverter = typeof(ProducerLogoConverter);
                    break;

                case "zeta.fileselection":
                    args.Type = typeof(String);
                    args.EditorType = typeof(ProducerFileEditor);
                    args.TypeConverter = typeof(ProducerFileConverter);
                    break;

                // List values are still stored as a string and go through the list editor and its
                // converter.
                case "zeta.listselection":
                    args.Type = typeof(String);
                    args.EditorType = typeof(ProducerListEditor);
                    args.TypeConverter = typeof(ProducerListConverter);
                    break;

                // System types use the default editing for their type.
                case "system.string":
                    args.Type = typeof(String);
                    args.EditorType = null;
                    args.TypeConverter = null;
                    break;
                case "system.boolean":
                    args.Type = typeof(bool);
                    args.EditorType = null;
                    args.TypeConverter = null;
                    break;
                case "system.int32":
                    args.Type = typeof(int);
                    args.EditorType = null;
                    args.TypeConverter = null;
                    break;
                case "system.double":
                    // Double is the only system type that gets a converter.
                    args.Type = typeof(double);
                    args.EditorType = null;
                    args.TypeConverter = typeof(InvariantDoubleConverter);
                    break;

                // Unrecognised names are edited as plain strings rather than raising an error.
                default:
                    args.Type = typeof(String);
                    args.EditorType = null;
                    args.TypeConverter = null;
                    break;
            }
        }
    }
}
