/*
 * Opens the dialog that copies a symlink element to other pages, from the preview editor's
 * parameters. Parse turns the parameter dictionary into a SymlinkShowInformation, and
 * ShowContextInfoHelper fills in the entity, its surrounding objects and its original.
 * ShowSymlinks then opens the dialog through the active form's SyncOrAsyncInvoke in Automatic
 * mode.
 */
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Symlink.Show;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.PageContent.Symlink;
using EltaTor.Common;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Symlink
{
    /// <summary>
    /// This class combines all code for showing the symlink drop targets from the preview
    /// editor and inline editing and is used by "PreviewApplicationManager"
    /// to implement the delegates for communication.
    /// </summary>
    internal sealed class PreviewSymlinkShowController
    {
        readonly IUpdateUI _owner;

        public PreviewSymlinkShowController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// The dialog is opened inside the active form's invoke, not directly on the caller's
        /// thread.
        /// </summary>
        public void ShowSymlinks(SymlinkShowInformation information)
        {
            MainHost.GetIntelligentActiveForm().SyncOrAsyncInvoke(AsyncMode.Automatic, delegate
            {
                coreShowSymlinks(information);
            });
        }
        /// <summary>
        /// The owner form is resolved again inside the invoked delegate, and null is passed as the
        /// third argument.
        /// </summary>
        static void coreShowSymlinks(SymlinkShowInformation information)
        {
            SymlinkCopyToPagesUIController.ShowDialog(MainHost.GetIntelligentActiveForm(), information, null);
        }

        /// <summary>
        /// Context defaults to Container when the "Context" key does not parse, and ContextID comes
        /// from the "ID" key.
        /// </summary>
        public static SymlinkShowInformation Parse(StringStringDictionary parameters)
        {
            var sc = new SymlinkShowInformation
            {
                Context = ConvertHelper.ToEnum(parameters["Context"], AreaNodeType.Container),
                ContextID = ConvertHelper.ToInt32(parameters["ID"]),
                RawParameters = parameters,
            };

            // get rest of parameters
            SymlinkShowInformation extendedContext = ShowContextInfoHelper.ExpandContextInfo(sc.ContextID, sc.Context);

            // Ten resolved values are copied from the expanded context, including the original
            // element's ID, type and page. Context, ContextID and RawParameters keep their parsed
            // values.
            sc.Entity = extendedContext.Entity;
            sc.Article = extendedContext.Article;
            sc.Column = extendedContext.Column;
            sc.Paragraph = extendedContext.Paragraph;
            sc.Container = extendedContext.Container;
            sc.Page = extendedContext.Page;
            sc.Project = extendedContext.Project;
            sc.OriginalElementID = extendedContext.OriginalElementID;
            sc.OriginalElementType = extendedContext.OriginalElementType;
            sc.OriginalPageID = extendedContext.OriginalPageID;
            return sc;
        }
    }
}
