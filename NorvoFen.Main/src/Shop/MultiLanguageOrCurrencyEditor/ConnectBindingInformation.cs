/*
 * Describes one editor control bound to a multi-language text, and turns a legal entity into the
 * code that picks that entity's entry inside the text.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor
{
	public sealed class ConnectBindingInformation
	{
		public Control BindedControl { get; set; }
		public MultiLanguageText BindedText { get; set; }
		public string Key { get; set; }

		/// <summary>
		/// LanguageCode is the only mode that Code handles; any other value makes both Code
		/// overloads throw ArgumentOutOfRangeException.
		/// </summary>
		public PropertyMode PropertyMode { get; set; } = PropertyMode.LanguageCode;
		public object Tag1 { get; set; }
		public object Tag2 { get; set; }
	}

	public static class ConnectBindingInformationExtensions
	{
		public static string Code(this ConnectBindingInformation information, ShopLegalEntityViewModel legalEntity)
		{
			if (information == null) throw new ArgumentNullException(nameof(information));
			if (legalEntity == null) throw new ArgumentNullException(nameof(legalEntity));
			// The view-model overload only unwraps Model and delegates, so both overloads give the
			// same result for the same entity.
			return Code(information, legalEntity.Model);
		}

		public static string Code(this ConnectBindingInformation information, ShopLegalEntityModel legalEntity)
		{
			if (information == null) throw new ArgumentNullException(nameof(information));
			if (legalEntity == null) throw new ArgumentNullException(nameof(legalEntity));
			switch (information.PropertyMode)
			{
				case PropertyMode.LanguageCode:
					// The entity's language code is the key into MultiLanguageText, so entities
					// that share a language read and write the same entry.
					return legalEntity.LanguageCode;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
