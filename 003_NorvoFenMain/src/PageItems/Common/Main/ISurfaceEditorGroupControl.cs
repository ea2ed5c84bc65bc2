using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.Main.PageItems.Common.Layouting;

namespace NorvoFen.Main.PageItems.Common.Main
{
  public interface ISurfaceEditorGroupControl
  {
    PageItemSurfaceEditorUserControl SurfaceControl { get; }
    void Initialize(IDynamicDialogPartOwner owner, IDynamicDialogPartProvider provider, IPseudoLayoutEngineHost layoutEngineHost, WebStyleFieldDefinitionBase fieldDefinition, UIOptimizedFieldDefinition uiFieldDefinition);
    void UpdateTitle();
  }
}
