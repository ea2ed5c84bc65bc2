using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.PageItems.Common.Main
{
  public interface IDynamicDialogPartOwner
  {
    IDynamicDialogPartOwnerForm OwnerForm { get;  }

    Control OwningControl { get; }

    int WidestLabelWidth { get; set; }

    bool WantSetFocus { get; }

    WebProject WebProject { get; }
    WebPage Page { get; }
    WebPageItem PageItemToEdit { get; }
    bool NoLabels { get; }
    int AdditionalHeightDeltaAdd { get; }
    ISimpleLiveNameValueStorage LiveStorage { get; }

  }

  public interface IDynamicDialogPartOwnerForm
  {
    Form OwnerForm { get; }
    bool CanAdjustFormHeight { get;  }
    String HeadlineText { get; }

    
      
  }
}
