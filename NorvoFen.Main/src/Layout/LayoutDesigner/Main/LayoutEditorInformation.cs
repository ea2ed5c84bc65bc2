using System;
using ZetaLongPaths;
using NorvoFen.Main.ColorSelection.Environment;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Helper;
using NorvoFen.Main.Layout.LayoutDesigner.Main.StateMachine;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main
{
    /// <summary>
    /// Shared context of one layout designer: project, controllers and screen parts. It also serves
    /// as the color scheme environment for the layout being edited.
    /// </summary>
    sealed class LayoutEditorInformation : IColorSchemeEnvironment
    {
        /// <summary>
        /// Owner web project
        /// </summary>
        public WebProject WebProject { get; set; }

        /// <summary>
        /// Original web project of web project (=project where project is going to be deployed too by this backend)
        /// </summary>
        public WebProject WebProjectOriginal { get; set; }

        /// <summary>
        /// If True: Initial state = True: Selectcontrol is expanded at start. Else = Control is collapsed at start.
        /// </summary>
        public bool InitiallyExpandLayoutSelection { get; set; }

        
        /// <summary>
        /// Null until a layout is open; the color scheme members and ReadController below then
        /// return null instead of throwing.
        /// </summary>
        public LayoutEditingTemporaryContext EditingContext { get; set; }

        /// <summary>
        /// Modification controller
        /// </summary>
        public ModificationController ModificationController { get; set; } 

        /// <summary>
        /// Controller for pausing events
        /// </summary>
        public EventsPausingController EventsPausingController { get; set; } 

        /// <summary>
        /// Preivew controller
        /// </summary>
        public LayoutDesignerPreviewController PreviewController { get; set; }

        /// <summary>
        /// Editor controller
        /// </summary>
        public LayoutDesignerEditorController EditorController { get; set; }

        /// <summary>
        /// Layout and variant select controller
        /// </summary>
        public LayoutDesignerLayoutAndVariantSelectController SelectController { get; set; }

        /// <summary>
        /// File changes controller
        /// </summary>
        public LayoutFileChangesNotificationController ChangesNotificationController { get; set; }

        /// <summary>
        /// State machine controller: Controller for refreshing GUI, Controller for activity enabling
        /// </summary>
        public StateMachineController StateMachine { get; set; }

        /// <summary>
        /// GUI-objects
        /// </summary>
        public LayoutEditorGuiInformation GuiInfo { get; set; }

        /// <summary>
        /// Functions: Returns true if form is closing.
        /// </summary>
        public Func<bool> IsClosing { get; set; }








        /// <summary>
        /// Web font usage
        /// </summary>
        public IPersistentPairStorage WebFontUsageStorage { get; set; }








        /// <summary>
        /// Explicit implementation, so the interface reads the same project as the public
        /// WebProject property.
        /// </summary>
        WebProject IColorSchemeEnvironment.WebProject
        {
            get { return WebProject; }
        }

        /// <summary>
        /// Gives the working copy, not the saved layout, so color work sees edits that have not
        /// been saved yet.
        /// </summary>
        RuntimeBusinessLogic.Layouts.Core.Layout IColorSchemeEnvironment.Layout
        {
            get { return EditingContext?.WorkingCopyOfLayout?.Value; }
        }

        LayoutVariant IColorSchemeEnvironment.Variant
        {
            // Null if no variant working copy exists.
            get { return EditingContext?.WorkingCopyOfVariant?.Value; }
        }

        /// <summary>
        /// Null while there is no editing context.
        /// </summary>
        public ScopedTemplateContentReadController ReadController
        {
            get { return EditingContext?.ReadController; }
        }
    }
}
