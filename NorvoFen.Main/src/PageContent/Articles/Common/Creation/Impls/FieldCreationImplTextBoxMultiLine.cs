/*
 * Builds a multi-line text field as a new MoreExtendedMemoEdit. It accepts Enter, wraps words,
 * keeps its selection visible when unfocused, scrolls vertically and shows optional placeholder
 * text. Committed and live value changes go to the owner, and with create false the existing
 * editor is fetched by ID.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplTextBoxMultiLine : FieldCreationImplBase
	{
		public FieldCreationImplTextBoxMultiLine(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			MoreExtendedMemoEdit control;

			if (create)
			{
				var def = (WebStyleFieldDefinitionTextBoxMultiLine)FieldDefinition;

				control = new MoreExtendedMemoEdit();
				// AcceptsReturn lets Enter insert a line break inside the editor.
				control.Properties.AcceptsReturn = true;
				control.Properties.HideSelection = false;
				control.Properties.WordWrap = true;
				control.Properties.ScrollBars = ScrollBars.Vertical;				

				// Cue text is set only for a non-empty placeholder, so the control keeps its own
				// default otherwise.
				if(!string.IsNullOrEmpty(def.PlaceholderText))
				{
					control.CueText = def.PlaceholderText;
				}

				control.EditControlValueChanged += (_, _) =>
				{
					creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue);
				};

				control.EditControlLiveValueChanged += (_, _) =>
				{
					creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue, true);
				};
			}
			else
			{
				control = (MoreExtendedMemoEdit)creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult()
			{
				Control = control,
			};
		}

	}
}
