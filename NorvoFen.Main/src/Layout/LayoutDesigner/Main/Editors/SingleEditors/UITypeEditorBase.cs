using System.ComponentModel;
using System.Drawing.Design;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors
{
    /// <summary>
    /// Shared lookups for the editors; context.Instance must be a
    /// BaseLayoutConfigurationDesignerGridProvider or the casts throw.
    /// </summary>
    public abstract class UITypeEditorBase : UITypeEditor
    {
        /// <summary>
        /// Get current layout from the property table of the specified context
        /// </summary>
        internal static RuntimeBusinessLogic.Layouts.Core.Layout GetLayout(
            ITypeDescriptorContext context)
        {
            var provider = ((BaseLayoutConfigurationDesignerGridProvider)(context.Instance));
            return provider.Layout;
        }

        /// <summary>
        /// Get the owner of the editor of the property table
        /// </summary>
        internal static ISimpleEditControlOwner GetOwner(
            ITypeDescriptorContext context)
        {
            // Null when the full editor does not implement ISimpleEditControlOwner; callers
            // dereference it without a check.
            return GetFullEditor(context) as ISimpleEditControlOwner;
        }

        /// <summary>
        /// Get current variant working copy
        /// </summary>
        internal static Ref<LayoutVariant> GetVariant(
            ITypeDescriptorContext context)
        {
            var provider = ((BaseLayoutConfigurationDesignerGridProvider)(context.Instance));
            return provider.Variant;
        }

        /// <summary>
        /// Returns the editor object of the property table
        /// </summary>
        protected static IAnotherLayoutEditor GetFullEditor(
            ITypeDescriptorContext context)
        {
            BaseLayoutConfigurationDesignerGridProvider provider = (BaseLayoutConfigurationDesignerGridProvider)context.Instance;
            // Reads the editor from the provider's Data under the "Editor" key; a missing or
            // other-typed entry gives null.
            return provider.Data["Editor"] as IAnotherLayoutEditor;
        }
    }
}
