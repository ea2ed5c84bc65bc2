/*
 * Drives control creation for a set of style fields by walking three parallel lists in step. Each
 * field's creation information object gets its UI definition, the create flag and the shared
 * context. The lists must match in length, and a mismatch throws before any control is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using NorvoFen.Main.UI.Main.AreaSection.Objects;
using NorvoFen.Main.UI.Main.MultiView.Styles;
using NorvoFen.Main.UI.PageItems.Common.Layouting;
using NorvoFen.Main.UI.PageItems.WebItems;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.Creation
{
    public class FieldCreationController
    {
        public static void CreateFields(
            IList<WebStyleFieldDefinitionBase> fieldDefinitions,
            IList<UIOptimizedFieldDefinition> uiFieldDefinitions,
            IList<FieldCreationInformation> fieldCreationInformations, 
            bool create, CreationContext creationContext)
        {
            // All three lists are indexed together below, so unequal counts would pair entries
            // from different fields or run past the end of a shorter list.
            if (fieldDefinitions.Count != fieldCreationInformations.Count
                || fieldDefinitions.Count != uiFieldDefinitions.Count)
            {
                throw new System.Exception();
            }

            for (int i = 0; i < fieldDefinitions.Count; i++)
            {
                // Entry i of each list belongs to the same field, so three definitions lead to
                // exactly three calls.
                createOneField(fieldCreationInformations[i], uiFieldDefinitions[i], create, creationContext);
            }
        }

        private static void createOneField(FieldCreationInformation creationInformation, 
            UIOptimizedFieldDefinition uiFieldDefinition, bool create,
            CreationContext creationContext)
        {
            // create control
            creationInformation.CreateControl(create, uiFieldDefinition, creationContext);
        }
    }
}
