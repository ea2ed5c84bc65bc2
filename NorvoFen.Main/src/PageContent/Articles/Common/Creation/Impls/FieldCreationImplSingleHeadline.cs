/*
 * Supplies the single-line headline editor for one style field, building a new control or fetching
 * the control registered under the field ID. A new control takes its cue text from the
 * definition's placeholder when one is set. It reports both value and live changes to the owner
 * with its current value. The handlers pass the definition cast to the headline type.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json.Linq;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using StyleDefault = NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.StyleDefault;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplSingleHeadline : FieldCreationImplBase
    {
        public FieldCreationImplSingleHeadline(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            SingleHeadlineUserControlNew editControl;
            if (create == true)
            {
                // The cast runs only when creating, so a FieldDefinition of another type throws
                // InvalidCastException here but not on the lookup path.
                WebStyleFieldDefinitionSingleHeadline def = (WebStyleFieldDefinitionSingleHeadline) FieldDefinition;

                editControl = new SingleHeadlineUserControlNew();

                // A null or empty PlaceholderText leaves CueText at whatever the control already
                // has, rather than overwriting it with an empty string.
                if (String.IsNullOrEmpty(def.PlaceholderText) == false)
                {
                    editControl.CueText = def.PlaceholderText;
                }

                // The flag is false for EditControlValueChanged and true for
                // EditControlLiveValueChanged, and ControlValue is read through IGetSetValue when
                // each event fires.
                editControl.EditControlValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(def, editControl, ((IGetSetValue) editControl).ControlValue, false); };
                editControl.EditControlLiveValueChanged += delegate { creationContext.Owner.NotifyControlValueChanged(def, editControl, ((IGetSetValue) editControl).ControlValue, true); };
            }
            else
            {
                // Casting to SingleHeadlineUserControlNew throws InvalidCastException if another
                // control type is registered under the ID.
                editControl = (SingleHeadlineUserControlNew) creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult { Control = editControl };
        }
    }
}
