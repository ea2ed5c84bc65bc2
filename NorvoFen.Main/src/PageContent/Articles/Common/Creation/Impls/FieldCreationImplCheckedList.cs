/*
 * Builds the checked-list editor for a checked-list field definition, or returns the one already
 * built for it. When create is true, a new list is configured from the definition and filled with
 * its values. Its committed and live edits are then routed to creationContext.Owner through
 * NotifyControlValueChanged, and the last argument tells the two apart. When create is false, the
 * control registered under the field's ID is returned without new handlers, so each control is
 * wired only once.
 */
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EltaTor.Common.Collections;
using MoreLinq;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplCheckedList : FieldCreationImplBase
    {
        public FieldCreationImplCheckedList(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }
        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            MoreMyCheckedListBoxControl control;

            if (create)
            {
                // The cast runs only on the create path and throws InvalidCastException if this
                // creator was handed a definition of another type.
                var def = (WebStyleFieldDefinitionCheckedList)FieldDefinition;

                // SelectionMode.None together with CheckOnClick makes a click toggle an item's
                // check mark instead of selecting it, and MultiSelect decides whether more than
                // one item may be checked at once.
                control = new MoreMyCheckedListBoxControl()
                {
                    SelectionMode = SelectionMode.None,
                    AllowMultipleChecks = def.MultiSelect,
                    ItemAutoHeight = true,
                    ShowFocusRect = true,
                    HotTrackItems = true,
                    HotTrackSelectMode = HotTrackSelectMode.SelectItemOnHotTrackEx,
                    CheckOnClick = true,
                    ShowToolTipForTrimmedText = DefaultBoolean.True,
                };


                // Items are added before the handlers below are attached, so filling the list
                // cannot reach the owner as a user edit.
                def.Values.ForEach(value => control.Items.Add(value));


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
                control = (MoreMyCheckedListBoxControl)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
            {
                Control = control
            };
        }
    }
}
