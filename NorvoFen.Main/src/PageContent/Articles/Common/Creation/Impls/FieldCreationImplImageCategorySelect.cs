/*
 * Creates or retrieves the image-album selection control for an image category field. A new
 * ImageAlbumEnterUserControl reports committed and live value changes to the owner, together with
 * the field definition. When create is false, the existing control is found by the field's ID and
 * cast to the album control type.
 */
using JetBrains.Annotations;

using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplImageCategorySelect : FieldCreationImplBase
	{
		public FieldCreationImplImageCategorySelect([NotNull] WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			ImageAlbumEnterUserControl control;

			if (create)
			{
				control = new ImageAlbumEnterUserControl();

				// The base definition is passed to the owner without a cast.
				WebStyleFieldDefinitionBase def = FieldDefinition;

				control.EditControlValueChanged+= (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue); };

				// The trailing true marks this as a live change, unlike the committed handler
				// above.
				control.EditControlLiveValueChanged += (_, _) => { creationContext.Owner.NotifyControlValueChanged(def, control, control.ControlValue, true); };
			}
			else
			{
				// Throws InvalidCastException if the control under this ID is of another type.
				control = (ImageAlbumEnterUserControl)creationContext.FindControl(FieldDefinition.ID);
			}

			return new CreationResult
			{
				Control = control
			};
		}
	}
}
