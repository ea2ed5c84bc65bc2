/*
 * Shows one shop option's text as a password, in a single-line box that masks its characters,
 * inside the base form's content area.
 */
using System.Drawing;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.OptionValues
{
    /// <summary>Edits the text of one shop option in place; the caller stores it after OK.</summary>
    public class MainShopOptionValueEditPasswordForm : ShopContentEditFormBase
    {
        private readonly ShopOptionValueTextEditControl _editControl = new ShopOptionValueTextEditControl(ShopOptionValueTextEditControl.Mode.Password);

        public MainShopOptionValueEditPasswordForm()
        {
            Name = "MainShopOptionValueEditPasswordForm";
        }

        public void Initialize(ShopOptionValueViewModel model)
        {
            _editControl.Initialize(model);
            // Initialize must run before showing. The form is 123 px high (30 + 48 + 45), since it
            // holds only one line. OK follows the control's CanStore.
            SetContent(_editControl, model.Name, new Size(480, 30 + 48 + 45), () => _editControl.CanStore);
        }
    }
}
