namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;

	/// <summary>The value stored for one shop option; null means the option's default.</summary>
	public class ShopOptionValueModel
	{
		public string Key { get; set; }
		public string Value { get; set; }

		public ShopOptionValueInfo Info => ShopOptionValueCatalog.Get(Key);

		public ShopOptionValueModel Initialize(ShopContext context)
		{
			return this;
		}

		/// <summary>
		/// Drops a value equal to the default (or empty), so the option follows its default again.
		/// With <paramref name="warningOnValueMissing"/> a required option left without value is refused.
		/// </summary>
		public void CheckResetIfDefault(ShopContext context, bool warningOnValueMissing)
		{
			if (string.IsNullOrEmpty(Value) || Value == Info?.DefaultValue)
			{
				Value = null;
			}

			if (warningOnValueMissing && Value == null && Info != null && Info.IsRequired && string.IsNullOrEmpty(Info.DefaultValue))
			{
				throw new System.ArgumentException($@"Für „{Info.Name}“ muss ein Wert angegeben werden.");
			}
		}
	}
}
