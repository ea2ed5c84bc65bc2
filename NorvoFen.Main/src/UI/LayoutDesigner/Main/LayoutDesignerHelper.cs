/*
 * Lets the user replace a web project's logo image. A file dialog picks an image, a temporary
 * working copy of the project's layout is created, and the logo item is found in it by its unique
 * ID. The item's value becomes either a copied image path or the URL chosen in a selection form,
 * and the item definitions are stored. A snapshot of the working copy is then applied to the
 * template, and the template is pushed to the web project. The method returns true only when that
 * whole sequence ran.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common;
using ZetaLongPaths;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.UI.LayoutDesigner.Main
{
    public class LayoutDesignerHelper
    {
        /// <summary>
        /// logoUniqueID defaults to "logo"; null or empty throws before any dialog opens. The
        /// nested using blocks dispose the file dialog, the form and the temporary context on every
        /// return path, exceptions included.
        /// </summary>
        public static bool EditWebProjectLogo(IRuntimeBusinessLogicHost host, WebProject project, string logoUniqueID = "logo")
        {
            if (string.IsNullOrEmpty(logoUniqueID))
            {
                throw new ArgumentNullException("logoUniqueID");
            }

            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                ProducerLogoEditor.InitOpenFileDialog(dlg, false);

                //
                // Einstellungen für den Logo-Dialog zusammensuchen und Ändern durchführen - wenn der User auf "Ändern" geht ...
                //

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    using (var logoForm = new LogoSelectionForm())
                    {
                        // The context is built from the layout and variant currently set on the
                        // project, and Create must run before WorkingCopyOfLayout is read. All
                        // edits below go to that working copy.
                        using (LayoutEditingTemporaryContext context = new LayoutEditingTemporaryContext(project.SettingsLayout.Layout, project.SettingsLayout.Variant))
                        {
                            context.Create();

                            // Throws when no master-visible item carries logoUniqueID, so a layout
                            // without a logo item fails here.
                            LayoutConfigurationItem currentLogoItem = detectLogoItem(context.WorkingCopyOfLayout, logoUniqueID);

                            //
                            // Logo-Dialog einrichten
                            //

                            string logoWidthUniqueID = currentLogoItem.GetAttributeByName("widthUniqueID");
                            string logoHeightUniqueID = currentLogoItem.GetAttributeByName("heightUniqueID");

                            // The logo item must name both its width and height items through
                            // attributes. If either is missing or empty, an exception is thrown
                            // after the context was created but before anything is stored.
                            if (string.IsNullOrEmpty(logoWidthUniqueID) || string.IsNullOrEmpty(logoHeightUniqueID))
                            {
                                throw new Exception(Resources.ProducerLogoEditor_EditValue_SpecifyAttributes);
                            }

                            bool uploaded = logoForm.Initialize(context.WorkingCopyOfLayout, ConvertHelper.ToString(dlg.FileName), logoWidthUniqueID, logoHeightUniqueID);
                            // When Initialize returns true, the picked file is copied by
                            // DoCopyImage and the returned path becomes the item's value, and the
                            // selection form is never shown. Otherwise the form is shown below.
                            if (uploaded)
                            {
                                context.WorkingCopyOfLayout.ResetStockImages();

                                //
                                // Folder-Cache aktualisieren ...
                                //

                                ProducerLogoEditor.LastImportSourceFolderPath = context.WorkingCopyOfLayout.StockImagesFolderPath;

                                //
                                // Logo-Datei kopieren ...
                                //

                                string logoPath = LogoSelectionForm.DoCopyImage(context.WorkingCopyOfLayout, ConvertHelper.ToString(dlg.FileName));
                                context.WorkingCopyOfLayout.UserItemDefinitions[currentLogoItem].Value = logoPath;
                                // Definitions are stored before finishEditingWebProjectLogo so the
                                // snapshot and template update start from the changed item.
                                context.WorkingCopyOfLayout.UserItemDefinitions.Store();

                                finishEditingWebProjectLogo(host, project, context);
                                return true;
                            }

                            //
                            // Logo-Dialog anzeigen und ggf. Änderungen übernehmen ...
                            //

                            if (logoForm.ShowDialog() == DialogResult.OK)
                            {
                                context.WorkingCopyOfLayout.ResetStockImages();

                                //
                                // Folder-Cache aktualisieren ...
                                //

                                ProducerLogoEditor.LastImportSourceFolderPath = context.WorkingCopyOfLayout.StockImagesFolderPath;

                                //
                                // Logo-Datei wählen ...
                                //

                                context.WorkingCopyOfLayout.UserItemDefinitions[currentLogoItem].Value = logoForm.ImageUrl;
                                context.WorkingCopyOfLayout.UserItemDefinitions.Store();

                                finishEditingWebProjectLogo(host, project, context);
                                return true;
                            }

                            // Form cancelled: nothing is stored and the working copy is dropped
                            // with the context.
                            return false;
                        }
                    }
                }

                // File dialog cancelled: no context is ever created.
                return false;
            }
        }

        /// <summary>
        /// Order matters: the snapshot is taken first because its file name is passed to
        /// ApplyLayoutModificationsToTemplate, and only then is the changed template pushed to the
        /// web project.
        /// </summary>
        private static void finishEditingWebProjectLogo(IRuntimeBusinessLogicHost host, WebProject project, LayoutEditingTemporaryContext context)
        {
            ZlpFileInfo snapshot = LayoutSnapshotManager.TakeAutomaticSnapshot(host, project, context.WorkingCopyOfLayout);
            LayoutEditingUIController.ApplyLayoutModificationsToTemplate(project, context.WorkingCopyOfLayout, snapshot.Name, true);

            // Primärseite aktualisieren...
            var refresher = new TemplateRefreshController(host, project, project.TemplateProjectsManager);
            refresher.ApplyTemplateModificationsToWebProject(false);
        }

        private static LayoutConfigurationItem detectLogoItem(Layout layout, string logoUniqueID)
        {
            // Find returns the first match, so with duplicate IDs the earliest item in GetAllItems
            // wins; no match gives null and the exception below names the missing ID.
            LayoutConfigurationItem currentLogoItem = new List<LayoutConfigurationItem>(layout.Configuration.GetAllItems(LayoutElementVisibility.Master, false)).Find(x => x.UniqueID == logoUniqueID);
            if (currentLogoItem == null)
            {
                throw new Exception(string.Format(Resources.LayoutDesignerHelper_NoLogoItemFound, logoUniqueID));
            }
            return currentLogoItem;
        }
    }
}
