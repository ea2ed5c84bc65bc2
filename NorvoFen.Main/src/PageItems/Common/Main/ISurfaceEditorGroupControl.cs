/*
 * Group control wrapping an article surface editor: Initialize wires it to the dialog part owner,
 * provider, layout engine host and both field definitions, and UpdateTitle refreshes its title.
 */
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;

namespace NorvoFen.Main.PageContent.Articles.Common.Main
{
  public interface ISurfaceEditorGroupControl
  {
    ArticleSurfaceEditorUserControl SurfaceControl { get; }
    void Initialize(IDynamicDialogPartOwner owner, IDynamicDialogPartProvider provider, IPseudoLayoutEngineHost layoutEngineHost, WebStyleFieldDefinitionBase fieldDefinition, UIOptimizedFieldDefinition uiFieldDefinition);
    void UpdateTitle();
  }
}
