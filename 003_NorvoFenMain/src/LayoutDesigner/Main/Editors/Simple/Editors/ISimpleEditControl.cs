using System;
using System.Drawing;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors
{
  public interface ISimpleEditControl
  {
    bool IsModified
    {
      get;
    }

    event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

    void SetOwner(ISimpleEditControlOwner owner);
    void SetItem(LayoutConfigurationItem item);

    void MarkAsUnmodified();
  }

  public interface ISimpleEditControlOwner
  {
    LayoutConfiguration LayoutConfiguration
    {
      get;
    }

    TellaRa.ColorSchemes.IColorScheme GetUsedColors();
    void AddColorToUsedColors(Color color, int maxColors);
    void AddWebProjectActionToDoOnOK(Action<RuntimeBusinessLogic.Webbing.Projects.WebProject> action);
  }
}
