/*
 * Builds a single headline input whose cue text is taken from the definition's placeholder when
 * one is given, or otherwise returns the existing control found by field ID.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputs.Headline;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplSingleHeadline : FieldCreationImplBase
    {


        public FieldCreationImplSingleHeadline(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) :
            base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            SingleHeadlineUserControlNew c;
            if(create)
            {
                WebStyleFieldDefinitionSingleHeadline def = (WebStyleFieldDefinitionSingleHeadline)FieldDefinition;

                c = new SingleHeadlineUserControlNew();
                // A null or empty placeholder leaves the control's own default cue text untouched.
                if(!string.IsNullOrEmpty(def.PlaceholderText))
                {
                    c.CueText = def.PlaceholderText;
                }
            }
            else
            {
                // The cast throws if the control under this ID is not a
                // SingleHeadlineUserControlNew, while a null result would pass through the cast
                // unchanged.
                c = (SingleHeadlineUserControlNew)creationContext.FindControl(FieldDefinition.ID);
            }


            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
