/*
 * Pairs a simple edit control with the owner it draws shared editing context from. The owner
 * supplies the layout configuration, web project, modification controller and the current variant
 * through a Ref, keeps a scheme of used colors that controls can add to up to a maximum count, and
 * can ensure an editable working copy of the variant is selected. A control receives its owner and
 * a LayoutConfigurationItem, and raises EditControlValueChanged when its value changes.
 */
using System;
using System.Drawing;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Helper;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls
{
  public interface ISimpleEditControl
  {
    event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

    void SetOwner(ISimpleEditControlOwner owner);
    void SetItem(LayoutConfigurationItem item);
  }

  public interface ISimpleEditControlOwner
  {
    LayoutConfiguration LayoutConfiguration
    {
      get;
    }

    WebProject WebProject
    {
      get;
    }

    ModificationController ModificationController
    {
      get;
    }

    Ref<LayoutVariant> Variant
    {
      get;
    }

    IColorScheme GetUsedColors();
    void AddColorToUsedColors(Color color, int maxColors);
    void EnsureEditableVariantWorkingCopyAndSelected();
  }
}
