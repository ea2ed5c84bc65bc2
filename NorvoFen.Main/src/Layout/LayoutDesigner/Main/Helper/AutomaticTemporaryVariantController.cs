/*
 * Merges a layout's automatically created temporary variants into a given set of variants. For
 * each call, GetTemporaryAutoVariantFolderPaths lists the subfolders of a 'variants' folder, which
 * sits under the constructor's base folder in the layout's FolderNameIntelligent subfolder.
 * CheckAddTemporaryVariants then turns each subfolder into a LayoutVariant with Project scope. A
 * subfolder whose name matches an existing variant replaces that entry at the same position, and
 * any other subfolder is appended at the end. The caller's sequence is only read; all changes go
 * into a new list.
 */
using System.Collections.Generic;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Helper
{
    internal sealed class AutomaticTemporaryVariantController
    {
        /// <summary>
        /// Root folder holding each layout's temporary variant folders; it is set once in the
        /// constructor.
        /// </summary>
        private readonly ZlpDirectoryInfo _automaticVariantTemporaryBaseFolderPath;

        public AutomaticTemporaryVariantController(ZlpDirectoryInfo automaticVariantTemporaryBaseFolderPath)
        {
            _automaticVariantTemporaryBaseFolderPath = automaticVariantTemporaryBaseFolderPath;
        }

        /// <summary>
        /// Example: with variants A and B and temporary folders "b" and "C", the result is A, then
        /// the variant built from folder b at B's position if the names match under EqualsNoCase,
        /// then the variant built from C.
        /// </summary>
        public IEnumerable<LayoutVariant> CheckAddTemporaryVariants(
            IEnumerable<LayoutVariant> variants,
            NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout)
        {
            var list = new List<LayoutVariant>();
            // A null input starts from an empty list, so the result then holds only temporary
            // variants.
            if (variants != null) list.AddRange(variants);

            var tempAutoVariantPaths = GetTemporaryAutoVariantFolderPaths(layout);
            // Null means the layout has no temporary variants folder, and a copy of the input
            // comes back unchanged.
            if (tempAutoVariantPaths != null)
            {
                foreach (var tempAutoVariantPath in tempAutoVariantPaths)
                {
                    var alreadyExisting = false;

                    for (var i = 0; i < list.Count; i++)
                    {
                        var alreadyVariant = list[i];
                        if (alreadyVariant.Name.EqualsNoCase(tempAutoVariantPath.Name))
                        {
                            // FALL 0: Es gibt bereits einen nicht-temporären Variantenordner mit diesem Pfad.
                            // Das isses natürlich auch, überschreibt den - nur damit es beim Speichern
                            // der Einstellungen nicht als temporär wirkt
                            list[i] = new LayoutVariant(tempAutoVariantPath){Scope = FolderScope.Project};
                            alreadyExisting = true;
                            // Only the first matching entry is replaced; any later entry with the
                            // same name stays as it was.
                            break;
                        }
                    }

                    if (!alreadyExisting) list.Add(new LayoutVariant(tempAutoVariantPath){Scope = FolderScope.Project});
                }
            }

            return list.ToArray();
        }

        private ZlpDirectoryInfo[] GetTemporaryAutoVariantFolderPaths(NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout)
        {
            // Builds the path base\<FolderNameIntelligent>\variants for this layout.
            var tempAutoFolderNameThis = _automaticVariantTemporaryBaseFolderPath.CombineDirectory(layout.FolderNameIntelligent, "variants");
            var tempAutoFoldersThisDi = tempAutoFolderNameThis;
            // Only immediate subdirectories are returned, and each one becomes one variant.
            return tempAutoFoldersThisDi.Exists ? tempAutoFoldersThisDi.GetDirectories() : null;
        }
    }
}
