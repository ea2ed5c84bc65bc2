/*
 * Property-grid converter that offers the layout's preset font names as choices. Both overrides
 * return true, so the list is supported and exclusive and the editor shows a closed list rather
 * than free text.
 */
using System.ComponentModel;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors
{
    public class ProducerFontFamilyConverter : TypeConverter
    {
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
			// Expects the grid's edited instance to be a
			// LayoutConfigurationCategoryDesignerGridProvider; for any other type the cast throws.
			LayoutConfigurationCategoryDesignerGridProvider provider = (LayoutConfigurationCategoryDesignerGridProvider)context.Instance;

			StandardValuesCollection gen = new StandardValuesCollection(provider.Layout.Configuration.PresetFontNames);
			
			return gen;
        }
    }
}
