/*
 * Shows one shop option's text as plain multi-line text, with the edit control placed in the base
 * form's content area.
 */
using System.Drawing;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.OptionValues
{
    /// <summary>Edits the text of one shop option in place; the caller stores it after OK.</summary>
    public class MainShopOptionValueEditMultiLinePlainTextForm : ShopContentEditFormBase
    {
        private readonly ShopOptionValueTextEditControl _editControl = new ShopOptionValueTextEditControl(ShopOptionValueTextEditControl.Mode.MultiLinePlainText);

        public MainShopOptionValueEditMultiLinePlainTextForm()
        {
            Name = "MainShopOptionValueEditMultiLinePlainTextForm";
        }

        public void Initialize(ShopOptionValueViewModel model)
        {
            _editControl.Initialize(model);
            // Initialize must run before showing, since only here is the content set. The caption
            // is the option's name, and OK depends on the control's CanStore at each UI update.
            SetContent(_editControl, model.Name, new Size(560,360), () => _editControl.CanStore);
        }
    }
}
