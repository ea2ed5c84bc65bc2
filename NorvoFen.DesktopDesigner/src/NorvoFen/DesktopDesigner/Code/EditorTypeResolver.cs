/*
 * Maps a layout item's editor type name, compared case-insensitively, to the value type, editor
 * and type converter set on the args. The six "ralvenor." selection names all produce string
 * values with a producer-specific editor; font family and font size are the two that get no
 * converter. The four "system." names map to their CLR types with no custom editor. Any
 * unrecognised name falls back to a plain string with no editor or converter.
 */
using System;

using NorvoFen.DesktopDesigner.UI.Editors;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;

namespace NorvoFen.DesktopDesigner.Code
{
    public static class EditorTypeResolver
    {
        public static void DoResolve(ResolveEditorTypeEventArgs args)
        {
            // For example, "System.Int32" becomes "system.int32" and yields typeof(int). A null
            // EditorTypeName throws here, before any case is tried.
            string lowerCaseEditorTypeName = args.LayoutItem.EditorTypeName.ToLowerInvariant();
            switch (lowerCaseEditorTypeName)
            {
                case "ralvenor.colorselection":
                    args.Type = typeof(string);
                    args.EditorType = typeof(ProducerColorEditor);
                    args.TypeConverter = typeof(ProducerColorConverter);
                    break;

                case "ralvenor.fontfamilyselection":
                    args.Type = typeof(string);
                    args.EditorType = typeof(ProducerFontFamilyEditor);
                    args.TypeConverter = null;
                    break;

                case "ralvenor.fontsizeselection":
                    args.Type = typeof(string);
                    args.EditorType = typeof(ProducerFontSizeEditor);
                    args.TypeConverter = null;
                    break;

                case "ralvenor.imageselection":
                    args.Type = typeof(string);
                    args.EditorType = typeof(ProducerImageEditor);
                    args.TypeConverter = typeof(ProducerImageConverter);
                    break;

                case "ralvenor.fileselection":
                    args.Type = typeof(string);
                    args.EditorType = typeof(ProducerFileEditor);
                    args.TypeConverter = typeof(ProducerFileConverter);
                    break;

                case "ralvenor.listselection":
                    args.Type = typeof(string);
                    args.EditorType = typeof(ProducerListEditor);
                    args.TypeConverter = typeof(ProducerListConverter);
                    break;

                case "system.string":
                    args.Type = typeof(string);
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
                    args.Type = typeof(double);
                    args.EditorType = null;
                    // Double is the only "system." type that is given a converter here.
                    args.TypeConverter = typeof(InvariantDoubleConverter);
                    break;

                // Every unmatched name is treated the same as "system.string".
                default:
                    args.Type = typeof(string);
                    args.EditorType = null;
                    args.TypeConverter = null;
                    break;
            }
        }
    }
}
