/*
 * Abstract base for article objects that hold a value and a modified flag without a visible
 * control. Subclasses supply both, and the base keeps the project and field definition given at
 * construction.
 */
using EltaTor.WinForms.Common;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.NonVisuals
{

  public abstract class NonVisualArticleBase : IGetSetValue, IModifyAware
  {
    private readonly WebProject _project;

    public abstract object ControlValue { get; set; }
    public abstract bool IsModified { get; set; }

    protected NonVisualArticleBase(WebProject project, WebStyleFieldDefinitionBase fieldDefinition)
    {
      this._project = project;
      this.FieldDefinition = fieldDefinition;
    }

    public WebStyleFieldDefinitionBase FieldDefinition { get; }

    /// <summary>
    /// Does nothing by default; subclasses override it for setup after construction.
    /// </summary>
    public virtual void Initialize()
    {
    }
  }
}
