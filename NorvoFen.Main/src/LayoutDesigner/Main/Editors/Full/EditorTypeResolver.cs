/*
 * Maps a layout item's editor type name to the value type, editor type and type converter, and
 * writes all three onto the resolve event arguments. The name is lower-cased before matching, so
 * matching ignores case. Names starting with "zeta." pick a custom editor that works on string
 * values. Names starting with "system." pick a plain CLR type with no custom editor. Any other
 * name falls back to string with no editor or converter. Every branch sets all three properties,
 * so nothing from an earlier resolution on the same arguments object survives.
 */
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Full.Editors;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Full {
    public static class EditorTypeResolver {
        public static void DoResolve(ResolveEditorTypeEventArgs args) {
            // Invariant lower-casing makes, for example, "Zeta.ColorSelection" and
            // "ZETA.COLORSELECTION" both hit the first case. The name must not be null, because
            // ToLowerInvariant is called on it directly.
            string effectiveTypeName = args.LayoutItem.EditorTypeName.ToLowerInvariant();
            switch (effectiveTypeName) {
                // Every custom selection stores its value as a string, so the layout item keeps
                // text such as an HTML color rather than a typed object.
                case "zeta.colorselection": {
                        args.Type = typeof(string);
                        args.EditorType = typeof(ProducerColorEditor);
                        args.TypeConverter = typeof(ProducerColorConverter);
                        break;
                    }

                case "zeta.fontfamilyselection": {
                        args.Type = typeof(string);
                        args.EditorType = typeof(ProducerFontFamilyEditor);
                        args.TypeConverter = typeof(ProducerFontFamilyConverter);
                        break;
                    }

                case "zeta.fontsizeselection": {
                        args.Type = typeof(string);
                        args.EditorType = typeof(ProducerFontSizeEditor);
                        // Unlike the other "zeta." cases, no converter is set here, so only the
                        // editor handles the string value.
                        args.TypeConverter = null;
                        break;
                    }

                case "zeta.opacityselection": {
                        args.Type = typeof(string);
                        args.EditorType = typeof(ProducerOpacityEditor);
                        args.TypeConverter = typeof(ProducerOpacityConverter);
                        break;
                    }

                case "zeta.imageselection": {
                        args.Type = typeof(string);
                        args.EditorType = typeof(ProducerImageEditor);
                        args.TypeConverter = typeof(ProducerImageConverter);
                        break;
                    }

                case "zeta.logoselection": {
                        args.Type = typeof(string);
                        args.EditorType = typeof(ProducerLogoEditor);
                        args.TypeConverter = typeof(ProducerLogoConverter);
                        break;
                    }

                case "zeta.fileselection": {
                        args.Type = typeof(string);
                        args.EditorType = typeof(ProducerFileEditor);
                        args.TypeConverter = typeof(ProducerFileConverter);
                        break;
                    }

                case "zeta.listselection": {
                        args.Type = typeof(string);
                        args.EditorType = typeof(ProducerListEditor);
                        args.TypeConverter = typeof(ProducerListConverter);
                        break;
                    }

                // The "system." cases assign null to the editor and converter explicitly, so the
                // property grid's defaults for that type apply.
                case "system.string": {
                        args.Type = typeof(string);
                        args.EditorType = null;
                        args.TypeConverter = null;
                        break;
                    }

                case "system.boolean": {
                        args.Type = typeof(bool);
                        args.EditorType = null;
                        args.TypeConverter = null;
                        break;
                    }

                case "system.int32": {
                        args.Type = typeof(int);
                        args.EditorType = null;
                        args.TypeConverter = null;
                        break;
                    }

                case "system.double": {
                        args.Type = typeof(double);
                        args.EditorType = null;
                        // Double is the only "system." type given a converter of its own; int and
                        // bool rely on the default.
                        args.TypeConverter = typeof(InvariantDoubleConverter);
                        break;
                    }

                // Unknown names, including an empty string, end up as a plain string property with
                // the default text editing.
                default: {
                        args.Type = typeof(string);
                        args.EditorType = null;
                        args.TypeConverter = null;
                        break;
                    }
            }
        }
    }
}
