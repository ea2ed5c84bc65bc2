using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.UI.PageItems.Common.Main;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.GuiBases;
using NorvoFen.Main.UI.PageItems.Common.Layouting;

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    /// <summary>
    /// Creates the group control for a style group field.
    /// </summary>
    public class FieldCreationImplStyleGroup : FieldCreationImplBase
    {
        #region Public functionality. ########################################

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="fieldDefinition">The field definition.</param>
        public FieldCreationImplStyleGroup(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        /// <summary>
        /// Create or retrieve the control based on the creation mode.
        /// </summary>
        /// <param name="create">Whether to create or retrieve.</param>
        /// <param name="creationContext">The creation context.</param>
        /// <param name="uiFieldDefinition">Extra info about the field definition.</param>
        /// <returns>The result holding the group control.</returns>
        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            SurfaceEditorGroupControl control;
            if (create)
            {
                control = new SurfaceEditorGroupControl();

                control.BeforeExpandOrCollapse += (a, b) => { creationContext.LayoutEngineHost.NotifyNeedLayout(); };
                control.AfterExpandedOrCollapsed += (a, b) => { creationContext.LayoutEngineHost.NotifyNeedLayout(); };

                control.Initialize(this.FieldDefinition.Style, creationContext.Owner, creationContext.Provider, creationContext.LayoutEngineHost, this.FieldDefinition, uiFieldDefinition);
            }
            else
            {
                control = (SurfaceEditorGroupControl)creationContext.FindControl(this.FieldDefinition.ID);
            }

            return new CreationResult() { Control = control };
        }
        #endregion
    }
}
