/*
 * Creates a picture box that shows an image file named by a picture-box field definition, or
 * returns the one registered under the field ID. No change handlers are attached, so this control
 * sends no notifications to the owner.
 */
using System;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplPictureBox : FieldCreationImplBase
    {
        public FieldCreationImplPictureBox(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }
        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // The cast runs before the branch, so a definition of another type throws even when
            // the control is only being looked up.
            var def = (WebStyleFieldDefinitionPictureBox)FieldDefinition;

            Control returnValue;

            if (create)
            {
                var control = new PictureBox();
                {
                    // Parsing ignores case, so "zoom" gives PictureBoxSizeMode.Zoom; a name
                    // matching no member makes Enum.Parse throw.
                    control.SizeMode = (PictureBoxSizeMode)Enum.Parse(typeof(PictureBoxSizeMode), def.SizeMode, true);
                    // ImageLocation makes the box load from the path built here, e.g. images and
                    // logo.png give images\logo.png.
                    control.ImageLocation = ZlpPathHelper.Combine(def.FolderPath, def.ImageFileName);
                }
                returnValue = control;
            }
            else
            {
                var control = (PictureBox)creationContext.FindControl(FieldDefinition.ID);
                returnValue = control;
            }

            return new CreationResult
            {
                Control = returnValue
            };
        }
    }
}
