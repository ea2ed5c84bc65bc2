/*
 * Builds a ContainerAddInformation from the preview's parameter dictionary, the object that the
 * copy, cut and paste container controllers take as input. The selected page comes from the main
 * form, so the main window must exist. The parsed ID and context are then expanded into column,
 * paragraph and container objects.
 */
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Container.Paste;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph;
using EltaTor.Common;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Container
{
    /// <summary>
    /// This class combines all code for adding a container from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewContainerAddController
    {
        readonly IUpdateUI _owner;

        public PreviewContainerAddController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Context defaults to Container and Direction to Bottom when those keys do not parse.
        /// ContextID comes from the "ID" key, and the raw dictionary is kept.
        /// </summary>
        public static ContainerAddInformation Parse(StringStringDictionary parameters)
        {
            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
            var ai = new ContainerAddInformation
                     {
                         // File Metadata
                         Page = mainForm.PageTreeControl.TreeView.SelectedPage,

                         // Main params
                         AreaName = parameters["AreaName"],
                         Context = ConvertHelper.ToEnum(parameters["Context"], ArticleAddContext.Container),
                         ContextID = ConvertHelper.ToInt32(parameters["ID"]),
                         Direction = ConvertHelper.ToEnum(parameters["Direction"], ArticleAddDirection.Bottom),
                         AsSymlink = ConvertHelper.ToBoolean(parameters["AsSymlink"]),

                         RawParameters = parameters,
                     };

            // get rest of parameters
            var extendedContext = ContextInfoHelper.ExpandContextInfo(ai.ContextID, ai.Context);
            // ExpandContextInfo resolves ContextID and Context into the surrounding column,
            // paragraph and container; only these three results are copied over.
            ai.Column = extendedContext.Column;
            ai.Paragraph = extendedContext.Paragraph;
            ai.Container = extendedContext.Container;

            return ai;
        }
    }
}
