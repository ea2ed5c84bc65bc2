/*
 * Context a dynamic dialog part reads from its owner and from the owner's form. The owner gives
 * the host control, project, page, the article being edited, label and focus settings, height
 * adjustments, extra configuration and a live name/value storage, and shares a settable widest
 * label width. Changes are reported through NotifyControlValueChanged with the field definition,
 * control and new value, with isLive set for live changes. The form exposes its control, headline
 * text, whether control height may be adjusted, a fonts-changed flag and a preview-update request.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageContent.Articles.Common.Main
{
  public interface IDynamicDialogPartOwner
  {
    IDynamicDialogPartOwnerForm OwningForm { get;  }

    Control OwningControl { get; }

    int WidestLabelWidth { get; set; }

    bool WantSetFocus { get; }

    WebProject WebProject { get; }
    WebPage Page { get; }
    WebArticle ArticleToEdit { get; }
    bool NoLabels { get; }
    int AdditionalHeightDeltaAdd { get; }
    bool AllowChangeHeightOfHostControl { get; }
    DynamicDialogPartConfigurationInformation AdditionalConfigurationInformation { get; }
    ISimpleLiveNameValueStorage LiveStorage { get; }

    void NotifyControlValueChanged(WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive = false);
  }

  public interface IDynamicDialogPartOwnerForm
  {
    Control OwnerControl { get; }
    bool CanAdjustControlHeight { get;  }
    String HeadlineText { get; }
    bool FontsChanged { get; set; }

    void NotifyNeedUpdatePreview();
  }
}
