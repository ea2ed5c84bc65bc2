namespace NorvoFen.RuntimeBusinessLogic.Layouts.Tools
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

	/// <summary>
	/// Reads and writes the value of one layout item (by its unique ID) in a variant of a layout:
	/// the variant's own value, else the item's default value from the layout's configuration.
	/// </summary>
	public class LayoutItemReadWriterHelperController
	{
		private readonly Layout _layout;
		private readonly LayoutVariant _variant;

		public LayoutItemReadWriterHelperController(Layout layout, LayoutVariant variant, ProfilerInfos profilerInfos = null)
		{
			_layout = layout;
			_variant = variant;
			ProfilerInfos = profilerInfos;
		}

		public ProfilerInfos ProfilerInfos { get; }

		/// <summary>The variant's value of the item, else the item's default value; null for an unknown item or none named.</summary>
		public string GetItemFromLayout(string uniqueID)
		{
			if (string.IsNullOrEmpty(uniqueID))
			{
				return null;
			}

			if (_variant != null && _variant.Values.TryGetValue(uniqueID, out var value))
			{
				return value;
			}

			return _layout?.Configuration.GetItemByUniqueID(uniqueID)?.DefaultValue;
		}

		/// <summary>Like <see cref="GetItemFromLayout"/>; without a variant the layout's default value.</summary>
		public string GetItemFromTemplateOrLayout(string uniqueID)
		{
			return GetItemFromLayout(uniqueID);
		}

		/// <summary>Sets the variant's value of the item; with <paramref name="store"/> the variant's values file is written.</summary>
		public void SetItemToLayout(string uniqueID, object value, bool store = true)
		{
			if (_variant == null)
			{
				return;
			}

			var text = value?.ToString();
			var item = _layout?.Configuration.GetItemByUniqueID(uniqueID);
			if (item != null)
			{
				_variant.SetValue(item, text);
			}
			else
			{
				_variant.Values[uniqueID] = text;
				_variant.NotifyValueChanged();
			}

			if (store)
			{
				_variant.Store();
			}
		}
	}
}
