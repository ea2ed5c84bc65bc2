/*
 * Maps a layout item's editor type name, compared case-insensitively, to the value type, UI editor
 * type and type converter a property grid uses for it. Checks run in order and stop at the first
 * match, and names nothing matches fall back to a plain string with no editor and no converter.
 */
using System;
using NorvoFen.ExtendedControlsLibrary;
using NorvoFen.Main.ColorSelection.ForPropertyGrids;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.Editors;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using ZetaLongPaths;


namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full
{
    public static class EditorTypeResolver
    {

        /// <summary>
        /// Each branch sets all three outputs on args, so no value the caller put there beforehand
        /// survives. That includes null for the editor or converter where none applies.
        /// </summary>
        public static void DoResolve(ResolveEditorTypeEventArgs args)
        {
            // The name is lowercased once, so the comparisons below against lowercase literals
            // match any casing. For example, "Zeta.ColorSelection" becomes "zeta.colorselection"
            // and takes the first branch.
            var checkTypeName = args.LayoutItem.EditorTypeName.ToLowerInvariant();

            if (checkTypeName == "zeta.colorselection")
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerColorEditor);
                args.TypeConverter = typeof(ProducerColorConverter);
                return;
            }

            if (checkTypeName.EqualsNoCase("zeta.fontfamilyselection"))
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerFontFamilyEditor);
                args.TypeConverter = typeof(ProducerFontFamilyConverter);
                return;
            }

            if (checkTypeName == "zeta.fontsizeselection")
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerFontSizeEditor);
                // Font size selection has a custom editor but no converter, so the string value is
                // used as is.
                args.TypeConverter = null;
                return;
            }

            if (checkTypeName == "zeta.opacityselection")
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerOpacityEditor);
                args.TypeConverter = typeof(ProducerOpacityConverter);
                return;
            }

            if (checkTypeName == "zeta.imageselection")
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerImageEditor);
                args.TypeConverter = typeof(ProducerImageConverter);
                return;
            }


            if (checkTypeName == "zeta.logoselection")
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerLogoEditor);
                args.TypeConverter = typeof(ProducerLogoConverter);
                return;
            }

            if (checkTypeName == "zeta.fileselection")
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerFileEditor);
                args.TypeConverter = typeof(ProducerFileConverter);
                return;
            }

            if (checkTypeName == "zeta.listselection")
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerListEditor);
                args.TypeConverter = typeof(ProducerListConverter);
                return;
            }

            // Names of built-in system types map to the matching CLR type with no custom editor,
            // leaving editing to the grid's default handling for that type.
            if (checkTypeName == "system.string")
            {
                args.Type = typeof(string);
                args.EditorType = null;
                args.TypeConverter = null;
                return;
            }


            if (checkTypeName == "system.boolean")
            {
                args.Type = typeof(bool);
                args.EditorType = null;
                args.TypeConverter = null;
                return;
            }

            if (checkTypeName == "system.int32")
            {
                args.Type = typeof(Int32);
                args.EditorType = null;
                args.TypeConverter = null;
                return;
            }

            // Among the system types, only double gets a converter; the other three leave
            // TypeConverter null.
            if (checkTypeName == "system.double")
            {
                args.Type = typeof(double);
                args.EditorType = null;
                args.TypeConverter = typeof(InvariantDoubleConverter);
                return;
            }


            // This is the fallback for any name not listed above, such as "system.decimal", which
            // is edited as a plain string.
            args.Type = typeof(string);
            args.EditorType = null;
            args.TypeConverter = null;
        }


    }
}
