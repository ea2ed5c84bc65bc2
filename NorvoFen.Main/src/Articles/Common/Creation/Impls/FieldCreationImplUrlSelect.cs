/*
 * Supplies the URL field: on create it builds a URL entry user control and passes the definition's
 * placeholder through SetCueText when one is set. Otherwise it finds the existing control by
 * definition ID. The control is returned in a CreationResult.
 */
using System;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplUrlSelect : FieldCreationImplBase
    {
        public FieldCreationImplUrlSelect(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            UrlEnterUserControl uec;
            if (create)
            {
                uec = new UrlEnterUserControl();
                // The cast to the URL-select definition happens only on the create path, after the
                // control exists.
                var fd = (WebStyleFieldDefinitionUrlSelect)FieldDefinition;
                // A null or empty placeholder skips SetCueText, leaving the control's own default.
                if (!String.IsNullOrEmpty(fd.PlaceholderText))
                {
                    uec.SetCueText(fd.PlaceholderText);
                }
            } else
            {
                // The control found by ID must be a UrlEnterUserControl, or the cast throws.
                uec = (UrlEnterUserControl)creationContext.FindControl(FieldDefinition.ID);
            }

            var cr = new CreationResult
            {
                Control = uec,
            };

            return cr;
        }
    }
}
