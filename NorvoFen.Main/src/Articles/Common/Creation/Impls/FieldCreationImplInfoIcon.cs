/*
 * Creates a small help icon for a field. The icon shows the field's user info text as a tooltip
 * and, on a Ctrl-click, passes that text to the creation host. Lookup mode fetches the existing
 * icon by ID.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplInfoIcon : FieldCreationImplBase
    {

        public FieldCreationImplInfoIcon(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            PictureBox c;
            if ( create)
            {
                // The picture box sizes itself to the image, has no padding or margin, and is left
                // out of the tab order.
                c = new PictureBox
                {
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    AutoSize = true,
                    TabStop = false,
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    Image = ArticlesCreationResourcesHolder.InformationSmallWhite,
                    Cursor = Cursors.Help
                };

                c.Click += (a, b) =>
                {
                    // A plain click does nothing; ShowInfoText is called only while Ctrl is held.
                    if (Control.ModifierKeys.HasFlag(Keys.Control))
                    {
                        uiFieldDefinition.CreationInformation.CreationHost.ShowInfoText(FieldDefinition.UserInfoText);
                    }
                };

                // AutoPopDelay belongs to the shared tooltip controller, so the 20000 ms (20 s)
                // delay applies to that controller as a whole, not to this icon alone.
                uiFieldDefinition.CreationInformation.ToolTipController.AutoPopDelay = 20000;
                uiFieldDefinition.CreationInformation.ToolTipController.SetToolTip(c, FieldDefinition.UserInfoText);

            }
            else
            {
                c = (PictureBox)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
