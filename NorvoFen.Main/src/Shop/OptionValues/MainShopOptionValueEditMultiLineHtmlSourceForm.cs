/*
 * Shows one shop option's text as HTML source: a monospaced multi-line box without word wrap,
 * placed in the base form's content area.
 */
using System.Drawing;
using NorvoFen.Main.Shop.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.OptionValues
{
    /// <summary>Edits the text of one shop option in place; the caller stores it after OK.</summary>
    public class MainShopOptionValueEditMultiLineHtmlSourceForm : ShopContentEditFormBase
    {
        private readonly ShopOptionValueTextEditControl _editControl = new ShopOptionValueTextEditControl(ShopOptionValueTextEditControl.Mode.MultiLineHtmlSource);

        public MainShopOptionValueEditMultiLineHtmlSourceForm()
        {
            Name = "MainShopOptionValueEditMultiLineHtmlSourceForm";
        }

        public void Initialize(ShopOptionValueViewModel model)
        {
            _editControl.Initialize(model);
            // Initialize must run before the form is shown, because only it sets the content. The
            // option's name becomes the caption, and OK is enabled only while the control's
            // CanStore holds.
            SetContent(_editControl, model.Name, new Size(640,420), () => _editControl.CanStore);
        }
    }
}
