namespace NorvoFen.RuntimeBusinessLogic.Layouts.Variants
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using ZetaLongPaths;

	public partial class LayoutVariant
	{
		/// <summary>Raised when values of the variant were changed.</summary>
		public LayoutVariantValueChangedEvent ValueChanged { get; } = new LayoutVariantValueChangedEvent();

		/// <summary>Whether a normal user may change this variant of <paramref name="layout"/> (see <see cref="CanNormalUserEdit()"/>).</summary>
		public bool CanNormalUserEdit(Layout layout)
		{
			return CanNormalUserEdit();
		}

		public void CheckThrowCanNormalUserEdit(Layout layout)
		{
			if (!CanNormalUserEdit(layout))
			{
				throw new InvalidOperationException($"The variant '{Name}' of the layout '{layout.Name}' may not be changed.");
			}
		}

		/// <summary>The value of a layout item in this variant (the item's default value when the variant sets none).</summary>
		public LayoutVariantValue GetValue(LayoutVariantGetValueInfo info, LayoutVariantValue defaultValue)
		{
			var item = info.Item ?? info.Layout?.Configuration.GetItemByUniqueID(info.ItemUniqueID);
			var uniqueID = item?.UniqueID ?? info.ItemUniqueID;
			if (uniqueID == null)
			{
				return defaultValue;
			}

			if (!Values.ContainsKey(uniqueID) && item == null && defaultValue != null)
			{
				return defaultValue;
			}

			return new LayoutVariantValue(this, uniqueID, item);
		}

		/// <summary>Sets the value of a layout item and tells the handlers of <see cref="ValueChanged"/>.</summary>
		public void SetValue(LayoutConfigurationItem item, string value)
		{
			Values[item.UniqueID] = value;
			ValueChanged.Raise(this, new LayoutConfigurationItemValueChangesEventArgs(new[] {item}));
		}

		/// <summary>Tells the handlers of <see cref="ValueChanged"/> that values changed (all may have).</summary>
		public void NotifyValueChanged()
		{
			ValueChanged.Raise(this, new LayoutConfigurationItemValueChangesEventArgs(null));
		}

		/// <summary>Sets all values at once; null empties the variant.</summary>
		public void ReplaceValues(IEnumerable<LayoutVariantValue> newValues)
		{
			var copy = newValues?.Select(v => new KeyValuePair<string, string>(v.ItemUniqueID, v.Value)).ToList();
			Values.Clear();
			copy?.ForEach(v => Values[v.Key] = v.Value);
			NotifyValueChanged();
		}

		/// <summary>Reads the variant from another folder, which becomes its folder.</summary>
		public void Load(ZlpDirectoryInfo folderPath)
		{
			BaseFolderPath = folderPath;
			Reload();
		}

		/// <summary>Reads the values file again.</summary>
		public void Reload()
		{
			_values = null;
			_isAutomatic = null;
			NotifyValueChanged();
		}

		/// <summary>Keeps the values read so far and writes them to another folder from now on, under that folder's name (a renamed variant).</summary>
		public void ChangeBaseFolderPath(ZlpDirectoryInfo folderPath)
		{
			var keep = values;
			keep.Name = folderPath.Name;
			BaseFolderPath = folderPath;
			_values = keep;
		}
	}

	/// <summary>Which value of a variant <see cref="LayoutVariant.GetValue"/> reads.</summary>
	public class LayoutVariantGetValueInfo
	{
		public string ItemUniqueID { get; set; }

		/// <summary>The layout whose item it is (for its default value).</summary>
		public Layout Layout { get; set; }

		public LayoutConfigurationItem Item { get; set; }
	}

	/// <summary>The value of one layout item in a variant; setting <see cref="Value"/> changes the variant.</summary>
	public class LayoutVariantValue
	{
		private readonly LayoutVariant _variant;
		private readonly LayoutConfigurationItem _item;

		public LayoutVariantValue(LayoutVariant variant, string itemUniqueID, LayoutConfigurationItem item)
		{
			_variant = variant;
			_item = item;
			ItemUniqueID = itemUniqueID;
		}

		public string ItemUniqueID { get; }

		public string Value
		{
			get => _variant.Values.TryGetValue(ItemUniqueID, out var value) ? value : _item?.DefaultValue;
			set
			{
				if (_item != null)
				{
					_variant.SetValue(_item, value);
				}
				else
				{
					_variant.Values[ItemUniqueID] = value;
					_variant.NotifyValueChanged();
				}
			}
		}

		public override string ToString() => Value;
	}

	/// <summary>The handlers of <see cref="LayoutVariant.ValueChanged"/>.</summary>
	public sealed class LayoutVariantValueChangedEvent
	{
		private readonly List<EventHandler<LayoutConfigurationItemValueChangesEventArgs>> _handlers =
			new List<EventHandler<LayoutConfigurationItemValueChangesEventArgs>>();

		/// <summary>Adds a handler; with <paramref name="once"/> a handler already added is not added again.</summary>
		public void Add(EventHandler<LayoutConfigurationItemValueChangesEventArgs> handler, bool once = false)
		{
			lock (_handlers)
			{
				if (!once || !_handlers.Contains(handler))
				{
					_handlers.Add(handler);
				}
			}
		}

		public void Remove(EventHandler<LayoutConfigurationItemValueChangesEventArgs> handler)
		{
			lock (_handlers)
			{
				_handlers.Remove(handler);
			}
		}

		public void Raise(object sender, LayoutConfigurationItemValueChangesEventArgs args)
		{
			EventHandler<LayoutConfigurationItemValueChangesEventArgs>[] handlers;
			lock (_handlers)
			{
				handlers = _handlers.ToArray();
			}

			foreach (var handler in handlers)
			{
				handler(sender, args);
			}
		}
	}
}
