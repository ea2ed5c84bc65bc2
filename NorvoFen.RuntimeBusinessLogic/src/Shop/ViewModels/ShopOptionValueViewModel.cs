namespace NorvoFen.RuntimeBusinessLogic.Shop.ViewModels
{
	using System;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues;

	/// <summary>A row of the shop options grid: the option's name and (an excerpt of) its value.</summary>
	public class ShopOptionValueViewModel
	{
		public ShopOptionValueViewModel(ShopOptionValueModel model)
		{
			Model = model;
			ValueExcerpt = makeExcerpt();
		}

		[JsonIgnore]
		public ShopOptionValueModel Model { get; }

		[JsonIgnore]
		public ShopOptionValueInfo Info => Model.Info;

		public string Name => Info?.Name ?? Model.Key;

		/// <summary>The value stored; null or empty when the option has its default.</summary>
		public string ValueFromDB => Model.Value;

		/// <summary>The value in force: the stored one, else the default.</summary>
		public string ValueFullIntelli => string.IsNullOrEmpty(Model.Value) ? Info?.DefaultValue : Model.Value;

		/// <summary>The value as the grid shows it: one line, shortened; a password hidden; a selection by its text.</summary>
		public string ValueExcerpt { get; set; }

		public string FilterSearchString => Name + @" " + ValueExcerpt;

		private string makeExcerpt()
		{
			var value = ValueFullIntelli;
			if (string.IsNullOrEmpty(value)) return value;

			switch (Info?.Kind)
			{
				case ShopOptionValueKind.Password:
					return new string('•', 8);
				case ShopOptionValueKind.SelectList:
					return Info.DropDownValues.FirstOrDefault(d => string.Equals(d.Key, value, StringComparison.OrdinalIgnoreCase))?.Value ?? value;
				case ShopOptionValueKind.Boolean:
					return bool.TryParse(value, out var b) && b ? @"Ja" : @"Nein";
			}

			var line = value.Replace("\r", string.Empty).Split('\n').FirstOrDefault(l => l.Trim().Length > 0)?.Trim() ?? string.Empty;
			return line.Length > 80 ? line.Substring(0, 80) + @"…" : line;
		}
	}
}
