/*
 * Creates or retrieves the image selection control for a field. The definition's LargePreviewImage
 * flag chooses between ImageEnterUserControlNew and ImageEnterUserControl, and both are wired the
 * same way for committed and live value changes. The definition is cast before the branch, so both
 * creation and lookup require a WebStyleFieldDefinitionImageSelect.
 */
using JetBrains.Annotations;

using MoreLinq;

using Newtonsoft.Json;

using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

using EltaTor.Common.Collections;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplImageSelect : FieldCreationImplBase
	{
		public FieldCreationImplImageSelect([NotNull] WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			var def = (WebStyleFieldDefinitionImageSelect)FieldDefinition;

			System.Windows.Forms.Control control;

			if (create)
			{
				// Each branch keeps a typed local control1 so that its handlers read ControlValue
				// from the concrete type, while control holds it as a plain Control for the
				// result.
				if(def.LargePreviewImage)
				{
					var control1 = new ImageEnterUserControlNew();
					control = control1;

					control1.EditControlValueChanged += (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, control1, control1.ControlValue); };
					control1.EditControlLiveValueChanged += (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, control1, control1.ControlValue, true); };
				}
				else
				{
					var control1 = new ImageEnterUserControl();
					control = control1;

					// This handler reports committed changes; the live handler below passes true.
					control1.EditControlValueChanged += (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, control1, control1.ControlValue); };

					control1.EditControlLiveValueChanged += (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, control1, control1.ControlValue, true); };
				}

			}
			else
			{
				// No cast, so the control is returned as found, whichever of the two types it was
				// created as.
				control = creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult
			{
				Control = control
			};
		}
	}
}
