/*
 * Creates or finds the small information icon shown beside a field. A new icon is an auto-sized
 * picture box that takes no tab stop and shows the skin's small white information image with a
 * help cursor. Its tooltip shows the field's UserInfoText, and a Ctrl+click sends the same text to
 * the creation host's ShowInfoText. When create is false, the picture box registered under the
 * field ID is returned without new handlers.
 */
using System.Windows.Forms;
using ZetaLongPaths;
using System.Drawing;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FlexboxAlign;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using EltaTor.Tools;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplInfoIcon : FieldCreationImplBase
    {
        public FieldCreationImplInfoIcon(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }
        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            PictureBox control;

            if (create)
            {
                control = new PictureBox()
                {
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    AutoSize = true,
                    TabStop = false,
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    Image = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.ArticlesCreationResourcesHolder.InformationSmallWhite,
                    Cursor = Cursors.Help
                };

                control.Click += (a, b) =>
{
    // A plain click does nothing; the host is asked only when Ctrl is held at the moment of the
    // click, as read from Control.ModifierKeys.
    if (Control.ModifierKeys.HasFlag(Keys.Control))
    {
        
        uiFieldDefinition.CreationInformation.CreationHost.ShowInfoText(FieldDefinition.UserInfoText);
    }
};
                var info_text = FieldDefinition.UserInfoText;

                // A value of 20000 milliseconds keeps the tooltip up for 20 seconds so longer
                // texts can be read; the delay is set on the controller taken from
                // CreationInformation, not on the icon.
                uiFieldDefinition.CreationInformation.ToolTipController.AutoPopDelay = 20000;
                uiFieldDefinition.CreationInformation.ToolTipController.SetToolTip(control, info_text);
                
            }
            else
            {
                control = (PictureBox)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
            {
                Control = control
            };
        }
    }
}
