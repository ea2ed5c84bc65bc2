/*
 * Moves a whole set of named values between a control implementing IGetSetValueArray and the
 * host's ElementValues dictionary. From controls to the article, the control writes all its values
 * into the dictionary, and these are then checked against the field definition. In every other
 * direction the dictionary is loaded into the control. The keys are chosen by the control itself,
 * since this class maps no single field.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeGui.Webbing;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.ComplexEdits.Generic.ExtendedGrids;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.ComplexEdits.Generic.ListOfLinks;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.ColorEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.DateEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.FilePathSelect;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.FontEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.FontEdit.FontStyleCheckEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.FontEdit.FontTotalSizeEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.ImageSelectors.BackgroundImageSelect;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.ImageSelectors.ImageSelect;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.NumericIntEditWithSlider;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.RadioButtonGroup;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.TextSelectCheckList;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.TextSelectRadioButtonList;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.SpecialEdits.HtmlGutterEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.SpecialEdits.VideoSizeDefaults;

namespace NorvoFen.Main.UI.PageItems.Common.DataExchange.Impls
{
	public class DataExchangeImplWebArticleOverview : DataExchangeImplBase
	{
		public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection, Control control, bool onlyArticleStyle, ExchangeContext exchangeContext)
		{
			var exchangeResult = new ExchangeResult();
			// The cast throws InvalidCastException when the control does not implement
			// IGetSetValueArray.
			IGetSetValueArray getValueArray = (IGetSetValueArray)control;
			// Any direction other than FromControlsToWebArticle is treated as loading values into
			// the control.
			if (exchangeDirection == DataExchangeDirection.FromControlsToWebArticle)
			{
				getValueArray.GetValues(exchangeContext.Host.ElementValues);
				// Validation runs after the values have been written into ElementValues, so it
				// checks the host dictionary as it now stands.
				DataExchangeController.CheckValidateValues(exchangeContext.Host.ElementValues, FieldDefinition);
			}
			else
			{
				// No validation is done when loading; the control receives the dictionary exactly
				// as it is.
				getValueArray.SetValues(exchangeContext.Host.ElementValues);
			}
			// A new, empty ExchangeResult is returned in both directions.
			return exchangeResult;
		}

		public DataExchangeImplWebArticleOverview(WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}
	}
}
