/*
 * Edits a logo in a web project's layout through a dialog, working on temporary copies of the
 * project's layout and variant. EditWebProjectLogoNew pauses UI command routing and developer mode
 * and builds the temporary context. If a normal user cannot edit the working variant, it records
 * an automatic variant and loads that instead. It then finds the logo item, reads its size limits
 * and width and height IDs, and shows the form. Only on OK does it store the new URL, point the
 * project at any automatic variant, and copy the working copies back.
 */
using System;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.DeveloperMode.Helper;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers;
using NorvoFen.Main.Project;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using NorvoFen.Main.App;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Helper
{
    /// <summary>
    ///     Editoren für Logos im Layout-Designer.
    /// </summary>
    internal static class LayoutDesignerLogoEditController
    {
        /// <summary>
        ///     Bearbeitet das angegebene Logo in einer neuen Variante im angegebenen Projekt.
        /// </summary>
        /// <exception cref="ArgumentNullException">logoUniqueID ist null (oder Empty).</exception>
        public static bool EditWebProjectLogoNew(
            WebProject project,
            out bool wantSettings,
            string logoUniqueID)
        {
            // An empty string is treated like null, so both throw before any pausing or temporary
            // copying starts.
            if (string.IsNullOrEmpty(logoUniqueID))
            {
                throw new ArgumentNullException(nameof(logoUniqueID));
            }

            // This is assigned on every path that returns normally, together with wantSettings.
            bool retval;

            // The using blocks dispose the pausers in reverse order on every exit, including
            // exceptions.
            using (new UICommandRoutingIdlePauser())
            using (new DeveloperModePauser())
            {
                // The dialog edits only this context's working copies, which reach the project
                // only through CopyBack after OK.
                using (var tempLvi =
                    new LayoutEditingTemporaryContext(
                        project,
                        WebProjectLayoutAndVariantExtensions.GetLayout(project, false),
                        WebProjectLayoutAndVariantExtensions.GetVariant(project, true)))
                {
                    using (var configureForm = new EditWebProjectLogoForm())
                    {
                        // Every read of WorkingCopyOfLayout or WorkingCopyOfVariant below comes
                        // after this call.
                        tempLvi.Create();

                        // FALL: Erstelle eine temporäre neue Variante (und wähle diese zum Speichern aus).
                        ZlpDirectoryInfo tempAutoVariantFolderPath = null;
                        // When a normal user may edit the variant directly,
                        // tempAutoVariantFolderPath stays null and the project's variant setting
                        // is left as it is.
                        if (!tempLvi.WorkingCopyOfVariant.Value.CanNormalUserEdit(tempLvi.WorkingCopyOfLayout.Value))
                        {
                            tempAutoVariantFolderPath = LayoutVariantController.RecordAutomaticVariant(
                                tempLvi.WorkingCopyOfLayout.Value, tempLvi.WorkingCopyOfVariant.Value,
                                tempLvi.AutomaticVariantTemporaryFolderPath);
                            // Loading the recorded folder means the value read and changed below
                            // comes from the automatic variant.
                            tempLvi.WorkingCopyOfVariant.Value.Load(tempAutoVariantFolderPath);
                        }


                        // Looks up the logo item in the working layout; its additional properties
                        // carry the editor's settings.
                        var itemThis = LayoutReadWriteImageHelper.DetectItem(tempLvi.WorkingCopyOfLayout.Value,
                            logoUniqueID, true);

                        var additionalUniqueIDForWidth = itemThis.GetAdditionalPropertyByName("widthUniqueID");
                        var additionalUniqueIDForHeight = itemThis.GetAdditionalPropertyByName("heightUniqueID");
                        // The limits are parsed from string properties, e.g. minWidth "120" and
                        // minHeight "40" give a minimum size of 120x40.
                        var size = new System.Drawing.Size(ConvertHelper.ToInt32(itemThis.GetAdditionalPropertyByName("minWidth")),
                            ConvertHelper.ToInt32(itemThis.GetAdditionalPropertyByName("minHeight")));
                        var maxSize = new System.Drawing.Size(ConvertHelper.ToInt32(itemThis.GetAdditionalPropertyByName("maxWidth")),
                            ConvertHelper.ToInt32(itemThis.GetAdditionalPropertyByName("maxHeight")));
                        // Only the two IDs are required here, and the size properties are not
                        // checked; a missing ID throws before the form is shown.
                        if (string.IsNullOrEmpty(additionalUniqueIDForWidth) ||
                            string.IsNullOrEmpty(additionalUniqueIDForHeight))
                        {
                            throw new ZpMainException(Resources.ProducerLogoEditor_EditValue_SpecifyAttributes);
                        }

                        // The value is looked up by the item's own UniqueID in the working layout.
                        var getValueInfo = new LayoutVariantGetValueInfo
                        {
                            ItemUniqueID = itemThis.UniqueID,
                            Layout = tempLvi.WorkingCopyOfLayout.Value,
                        };
                        var value =
                            tempLvi.WorkingCopyOfVariant.Value.GetValue(getValueInfo, null);

                        var currentLogoUrl = value.Value;

                        // If Initialize returns false, the dialog is skipped and the method ends
                        // as on cancel.
                        if (configureForm.Initialize(tempLvi.WorkingCopyOfLayout.Value,
                            tempLvi.WorkingCopyOfVariant.Value, currentLogoUrl, additionalUniqueIDForWidth,
                            additionalUniqueIDForHeight, size, maxSize, itemThis))
                        {
                            // The dialog is owned by whichever form is active at this moment.
                            if (configureForm.ShowDialog(System.Windows.Forms.Form.ActiveForm) == DialogResult.OK)
                            {
                                // The new URL goes into the value object read above, before the
                                // edit check and Store.
                                value.Value = configureForm.ImageUrl;
                                // This check runs after the change and before Store is called, so
                                // a disallowed edit stops by throwing before the variant is
                                // stored.
                                tempLvi.WorkingCopyOfVariant.Value.CheckThrowCanNormalUserEdit(
                                    tempLvi.WorkingCopyOfLayout.Value);
                                tempLvi.WorkingCopyOfVariant.Value.Store();
                                // Only when an automatic variant was recorded does the project
                                // switch to it by folder name and store its layout settings.
                                if (tempAutoVariantFolderPath != null)
                                {
                                    project.SettingsLayout.VariantFolderName = tempAutoVariantFolderPath.Name;
                                    project.SettingsLayout.Store();
                                }

                                wantSettings = configureForm.WantSettings;
                                retval = true;

                                // CopyBack runs last and only on OK, after the variant and
                                // settings are stored; an exception thrown earlier skips it.
                                tempLvi.CopyBack();
                            }
                            else
                            {
                                // Cancelling leaves the working copies uncopied, because CopyBack
                                // runs only on the OK path.
                                wantSettings = false;
                                retval = false;
                            }
                        }
                        else
                        {
                            wantSettings = false;
                            retval = false;
                        }
                    }
                }
            }

            return retval;
        }
    }
}
