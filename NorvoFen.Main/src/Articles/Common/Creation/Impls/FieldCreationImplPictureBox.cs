/*
 * Creates a picture box whose size mode and image file come from the definition, or otherwise
 * fetches the existing one by field ID.
 */
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplPictureBox : FieldCreationImplBase
    {

        public FieldCreationImplPictureBox(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // This cast runs on the lookup path as well, and it throws there too if the definition
            // is of another type.
            WebStyleFieldDefinitionPictureBox def = (WebStyleFieldDefinitionPictureBox)FieldDefinition;

            PictureBox c;
            if ( create)
            {
                c = new PictureBox();
                // The size mode name is parsed case-insensitively, so "zoom" gives
                // PictureBoxSizeMode.Zoom; an unknown name makes Enum.Parse throw.
                c.SizeMode = (PictureBoxSizeMode)System.Enum.Parse(typeof(PictureBoxSizeMode), def.SizeMode, true);
                // The image path is the definition's folder combined with its file name.
                c.ImageLocation = ZlpPathHelper.Combine(def.FolderPath, def.ImageFileName);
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
