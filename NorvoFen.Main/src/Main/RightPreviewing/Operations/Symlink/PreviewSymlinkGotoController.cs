/*
 * Navigates from a symlink to its original element, either from parsed preview parameters or from
 * a ready SelectInfo. Both public entry points run their work through the active form's
 * SyncOrAsyncInvoke in Automatic mode and end in TreeGotoController.Goto. Parse reads the
 * symlink's context and ID and then fills the target fields from GotoContextInfoHelper. The
 * symlink-information path navigates with PageID 0 and the target's ID.
 */
using System;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Symlink.Goto;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using EltaTor.Common;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Symlink
{
    /// <summary>
    /// This class combines all code for retrieving a symlink original article from the preview
    /// editor and inline editing and is used by "PreviewApplicationManager"
    /// to implement the delegates for communication.
    /// </summary>
    internal sealed class PreviewSymlinkGotoController
    {
        readonly IUpdateUI _owner;

        public PreviewSymlinkGotoController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Entry point for parsed symlink parameters; the navigation runs inside the active form's
        /// invoke.
        /// </summary>
        public void GotoSymlinkOriginal(SymlinkGotoInformation information)
        {
            MainHost.GetIntelligentActiveForm().SyncOrAsyncInvoke(AsyncMode.Automatic, delegate
            {
                coreGotoSymlinkOriginal(information);
            });
        }

        /// <summary>
        /// Entry point for an existing SelectInfo; its fields are copied before navigating.
        /// </summary>
        public void GotoSymlinkOriginal(SelectInfo information)
        {
            MainHost.GetIntelligentActiveForm().SyncOrAsyncInvoke(AsyncMode.Automatic, delegate
            {
                coreGotoSymlinkOriginal(information);
            });
        }


        /// <summary>
        /// Navigation uses a new SelectInfo carrying only these six properties, so any other
        /// property keeps its default.
        /// </summary>
        static void coreGotoSymlinkOriginal(SelectInfo information)
        {
            var shallowCopy = new SelectInfo
            {
                PageID = information.PageID,
                ID = information.ID,
                Type = information.Type,
                EditArticle = information.EditArticle,
                ShowLocusEffect = information.ShowLocusEffect,
                SwitchToPageTree = information.SwitchToPageTree,
            };
            TreeGotoController.Goto(shallowCopy);
        }

        /// <summary>
        /// This pairs the target's ID with the symlink's own context type and uses PageID 0.
        /// </summary>
        static void coreGotoSymlinkOriginal(SymlinkGotoInformation information)
        {
            TreeGotoController.Goto(new SelectInfo {PageID = 0, ID = information.TargetContextID, Type = information.SymlinkContext});
        }

        /// <summary>
        /// Context defaults to Container when the "Context" key does not parse, and the raw
        /// dictionary is kept.
        /// </summary>
        public static SymlinkGotoInformation Parse(StringStringDictionary parameters)
        {
            var sc = new SymlinkGotoInformation
            {
                SymlinkContext = ConvertHelper.ToEnum(parameters["Context"], AreaNodeType.Container),
                SymlinkContextID = ConvertHelper.ToInt32(parameters["ID"]),
                RawParameters = parameters,
            };

            // get rest of parameters
            SymlinkGotoInformation extendedContext = GotoContextInfoHelper.ExpandContextInfo(sc.SymlinkContextID, sc.SymlinkContext);

            // Only the five target fields come from the expanded context; the symlink context, its
            // ID and RawParameters keep their parsed values.
            sc.TargetContextID = extendedContext.TargetContextID;
            sc.TargetArticle = extendedContext.TargetArticle;
            sc.TargetColumn = extendedContext.TargetColumn;
            sc.TargetParagraph = extendedContext.TargetParagraph;
            sc.TargetContainer = extendedContext.TargetContainer;
            return sc;
        }
    }
}
