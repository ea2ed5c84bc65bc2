/*
 * Checks every stored shop option value against its description. A blank value fails only when the
 * option is required. An integer must parse and lie within its range, a boolean must parse, and a
 * selection must match one of its keys, with case ignored. The failures collect as German messages
 * in a result, which the caller can test with HasErrors and join with GetCumulatedErrorMessage.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper.Validation
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues;

	public class ShopOptionValueValidationInformation
	{
		/// <summary>Something the check asks whether to stop (an ICancelable of the caller's); null: runs to its end.</summary>
		public object Cancelable { get; set; }
	}

	public class ShopOptionValueValidationResult
	{
		/// <summary>
		/// The messages keep the order in which the option controller returns the values.
		/// </summary>
		public List<string> ValidationErrors { get; } = new List<string>();

		public bool HasErrors()
		{
			return ValidationErrors.Count > 0;
		}

		/// <summary>All error messages, one per line.</summary>
		public string GetCumulatedErrorMessage()
		{
			return string.Join(Environment.NewLine, ValidationErrors);
		}
	}

	/// <summary>Checks the shop's option values: required ones given, numbers in their range, selections among their entries.</summary>
	public class ShopOptionValueValidationController
	{
		private readonly ShopContext _context;

		public ShopOptionValueValidationController(ShopContext context)
		{
			_context = context;
		}

		public ShopOptionValueValidationResult Validate(ShopOptionValueValidationInformation information)
		{
			var result = new ShopOptionValueValidationResult();
			foreach (var option in new ShopOptionValueController(_context).GetAllOptionValues())
			{
				var info = option.Info;
				var value = option.ValueFullIntelli;

				// A value that is only whitespace counts as blank. A blank value gets no further
				// checks, whether or not it is required.
				if (string.IsNullOrWhiteSpace(value))
				{
					if (info.IsRequired) result.ValidationErrors.Add($@"„{info.Name}“ muss angegeben werden.");
					continue;
				}

				// Kinds not listed below get no check beyond the required one.
				switch (info.Kind)
				{
					case ShopOptionValueKind.Integer:
						// The number is parsed with the invariant culture, and the range bounds
						// are inclusive. With 1 to 10, " 5" passes because surrounding whitespace
						// is allowed, while "12", "1,5" and "1.5" all fail.
						if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) || number < info.MinIntValue || number > info.MaxIntValue)
						{
							result.ValidationErrors.Add($@"„{info.Name}“ muss eine ganze Zahl von {info.MinIntValue} bis {info.MaxIntValue} sein.");
						}
						break;
					case ShopOptionValueKind.Boolean:
						// bool.TryParse accepts "true" or "false" in any case.
						if (!bool.TryParse(value, out _)) result.ValidationErrors.Add($@"„{info.Name}“ muss „Ja“ oder „Nein“ sein.");
						break;
					case ShopOptionValueKind.SelectList:
						// With no drop-down entries, All is true, so every non-blank value is
						// reported.
						if (info.DropDownValues.All(d => !string.Equals(d.Key, value, StringComparison.OrdinalIgnoreCase)))
						{
							result.ValidationErrors.Add($@"„{info.Name}“ hat keinen der möglichen Werte.");
						}
						break;
				}
			}
			return result;
		}
	}
}
