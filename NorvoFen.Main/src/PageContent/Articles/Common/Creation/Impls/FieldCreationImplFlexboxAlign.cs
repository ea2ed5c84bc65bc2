/*
 * Builds or looks up the flexbox alignment editor for a field definition. On create, the control
 * takes its color mode from the creation context. When the definition allows reset, it is also
 * given the field's first default as its reset value. Its committed and live change events go to
 * the owner's NotifyControlValueChanged. Otherwise the control registered under the field's ID is
 * returned unchanged.
 */
using System.Linq;
using ZetaLongPaths;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FlexboxAlign;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplFlexboxAlign : FieldCreationImplBase
    {
        public FieldCreationImplFlexboxAlign(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }
        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            FlexboxAlignUserControl control;

            if (create)
            {
                // InfoTextColorMode may be null here, and then FromText is used.
                control = new FlexboxAlignUserControl()
                {
                    ColorMode = creationContext.InfoTextColorMode ?? NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox.MySimpleSvgPictureColorMode.FromText
                };

                var def = FieldDefinition;
                if (def.AllowReset)
                {
                    // Only the first entry of Defaults counts; an empty Defaults list or a null
                    // Value leaves defLazy null, and that null is still passed to SetAllowReset.
                    var defLazy = def.Defaults.FirstOrDefault()?.Value?.ValueLazy<object>();
                    control.SetAllowReset(defLazy);
                }

                control.EditControlValueChanged += (_, _) =>
                {
                    creationContext.Owner.NotifyControlValueChanged(def, control, null, false);
                };

                control.EditControlLiveValueChanged += (_, _) =>
                {
                    creationContext.Owner.NotifyControlValueChanged(def, control, null, true);
                };
            }
            else
            {
                control = (FlexboxAlignUserControl)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
            {
                Control = control
            };
        }        
    }
}
