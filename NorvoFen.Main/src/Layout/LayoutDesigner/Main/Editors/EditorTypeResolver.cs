/*
 * Resolves a layout item's editor type name to the value type, editor type and converter type for
 * a property grid, and writes all three onto the event arguments. The name is matched against a
 * fixed set, ignoring case. The zeta.* names map to string values with their own editor and
 * converter pair, the system.* names map to their .NET type, and any other name falls back to
 * string.
 */
using System;
using ZetaLongPaths;
using NorvoFen.Main.ColorSelection.ForPropertyGrids;
using NorvoFen.Main.Layout.LayoutDesigner.ColorSelection;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using EltaTor.Common;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors
{
	/// <summary>
	/// Maps a layout item's editor type name to the property-grid value type, editor and converter.
	/// </summary>
	public static class EditorTypeResolver
	{
		/// <summary>
		/// Every branch assigns all three properties, so anything already set on args is always
		/// overwritten. EditorTypeName must not be null, since it is lower-cased before any check.
		/// </summary>
		public static void DoResolve(ResolveEditorTypeEventArgs args)
		{
            // Lower-cased first so the comparisons below ignore case.
            string name = args.LayoutItem.EditorTypeName.ToLowerInvariant();

		    // The name is already lower-case, so plain == here matches any casing of the literal,
		    // just as the EqualsNoCase checks below do.
		    if ( name == "zeta.colorselection" )
		    {
		        // The value is kept as a string; the editor and converter pair handle choosing and
		        // displaying it.
		        args.Type = typeof(string);
		        args.EditorType = typeof(ProducerColorEditor);
		        args.TypeConverter = typeof(ProducerColorConverter);
            }
            else if ( name.EqualsNoCase("zeta.fontfamilyselection") )
            {
		        args.Type = typeof(string);
		        args.EditorType = typeof(ProducerFontFamilyEditor);
		        args.TypeConverter = typeof(ProducerFontFamilyConverter);
            }
            else if ( name.EqualsNoCase("zeta.logoselection") )
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerLogoEditor);
                args.TypeConverter = typeof(ProducerLogoConverter);
            }
            else if ( name.EqualsNoCase("zeta.fileselection") )
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerFileEditor);
                args.TypeConverter = typeof(ProducerFileConverter);
            }
            else if ( name.EqualsNoCase("zeta.listselection") )
            {
                args.Type = typeof(string);
                args.EditorType = typeof(ProducerListEditor);
                args.TypeConverter = typeof(ProducerListConverter);
            }
		    else if ( name.EqualsNoCase("system.string") )
		    {
                args.Type = typeof(string);
		        // Null means no custom editor or converter is supplied for this type.
		        args.EditorType = null; 
		        args.TypeConverter = null;
            }
            else if ( name.EqualsNoCase("system.double") )
            {
                args.Type = typeof (double);
                args.EditorType = null;
                // This is the only branch that sets a converter without an editor.
                args.TypeConverter = typeof(InvariantDoubleConverter);
            }
            else if ( name.EqualsNoCase("zeta.fontsizeselection") )
            {
                args.Type = typeof (string);
                args.EditorType = typeof(ProducerFontSizeEditor);
                args.TypeConverter = typeof(ProducerFontSizeConverter);
            }
            else if ( name.EqualsNoCase("zeta.opacityselection") )
            {
                args.Type = typeof (string);
                args.EditorType = typeof(ProducerOpacityEditor);
                args.TypeConverter = typeof(ProducerOpacityConverter);
            }
            else if ( name.EqualsNoCase("zeta.imageselection") )
            {
                args.Type = typeof (string);
                args.EditorType = typeof(ProducerImageEditor);
                args.TypeConverter = typeof(ProducerImageConverter);
            }
            else if ( name.EqualsNoCase("system.boolean") )
            {
                args.Type = typeof(bool);
                args.EditorType = null; 
                args.TypeConverter = null;
            }
            else if ( name.EqualsNoCase("system.int32") )
            {
                args.Type = typeof(Int32);
		        args.EditorType = null; 
		        args.TypeConverter = null;
            }
		    else
		    {
		        // fall back to string.
		        args.Type = typeof(string);
                // Unrecognised names, for example "system.decimal", get the same result as
                // system.string.
                args.EditorType = null; 
                args.TypeConverter = null;
		    }
		}
	}
}
