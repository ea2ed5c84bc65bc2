/*
 * Presents a layout's configuration items to a property grid through ICustomTypeDescriptor:
 * GetProperties builds one string-typed descriptor per item, and each descriptor reads and writes
 * that item's value in the variant held by the shared Variant reference. The descriptors read
 * Variant.Value again at every call, so the value the reference holds at that moment decides what
 * the grid shows and where edits go. The category subclass only adds the category it was built
 * for.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Configuration
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;

	/// <summary>
	/// What the layout designer's property grid shows: one property per layout item, whose value
	/// is the item's value in the variant (setting it changes the variant), with the editor and
	/// converter the program names for the item (<see cref="LayoutConfigurationItem.GetEditorType"/>).
	/// </summary>
	public class BaseLayoutConfigurationDesignerGridProvider : ICustomTypeDescriptor
	{
		public BaseLayoutConfigurationDesignerGridProvider(Layout layout, Ref<LayoutVariant> variant,
			IEnumerable<LayoutConfigurationItem> items)
		{
			Layout = layout;
			Variant = variant;
			// Items are copied once, so later changes to the passed sequence do not reach the grid
			// or GetItemByUniqueID.
			Items = items.ToArray();
		}

		public Layout Layout { get; }

		public Ref<LayoutVariant> Variant { get; }

		public LayoutConfigurationItem[] Items { get; }

		/// <summary>Values the editors of the grid share (e.g. "Editor", the editor control); a missing key gives null.</summary>
		public Hashtable Data { get; } = new Hashtable();

		public LayoutConfigurationItem GetItemByUniqueID(string uniqueID)
		{
			// Matching ignores case; with duplicate IDs the first item wins, and an unknown ID
			// gives null.
			return Items.FirstOrDefault(i => string.Equals(i.UniqueID, uniqueID, StringComparison.OrdinalIgnoreCase));
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// The attribute filter is ignored, and every call builds new descriptors, each of
			// which asks the ResolveEditorType handlers for its editor.
			return new PropertyDescriptorCollection(Items.Select(i => (PropertyDescriptor) new ItemPropertyDescriptor(this, i)).ToArray());
		}

		public PropertyDescriptorCollection GetProperties() => GetProperties(null);

		public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(this, true);

		public string GetClassName() => TypeDescriptor.GetClassName(this, true);

		public string GetComponentName() => TypeDescriptor.GetComponentName(this, true);

		public TypeConverter GetConverter() => TypeDescriptor.GetConverter(this, true);

		public EventDescriptor GetDefaultEvent() => null;

		public PropertyDescriptor GetDefaultProperty() => null;

		public object GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);

		public EventDescriptorCollection GetEvents(Attribute[] attributes) => EventDescriptorCollection.Empty;

		public EventDescriptorCollection GetEvents() => EventDescriptorCollection.Empty;

		/// <summary>
		/// Returning the provider makes the grid pass it as the component to GetValue and SetValue.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd) => this;

		private sealed class ItemPropertyDescriptor : PropertyDescriptor
		{
			private readonly BaseLayoutConfigurationDesignerGridProvider _owner;
			private readonly LayoutConfigurationItem _item;
			private readonly ResolveEditorTypeEventArgs _editor;

			/// <summary>
			/// The item's UniqueID becomes the property name, and the same ID is kept in a
			/// LayoutConfigurationItemUniqueIDAttribute so the grid's properties can be mapped back
			/// to items.
			/// </summary>
			public ItemPropertyDescriptor(BaseLayoutConfigurationDesignerGridProvider owner, LayoutConfigurationItem item)
				: base(item.UniqueID, attributesOf(item, item.GetEditorType()))
			{
				_owner = owner;
				_item = item;
				_editor = item.GetEditorType();
			}

			private static Attribute[] attributesOf(LayoutConfigurationItem item, ResolveEditorTypeEventArgs editor)
			{
				// The shown name falls back to the UniqueID, and the category falls back from
				// Group to Category to an empty string.
				var result = new List<Attribute>
				{
					new DisplayNameAttribute(item.Name ?? item.UniqueID),
					new CategoryAttribute(item.Group ?? item.Category ?? string.Empty),
					new LayoutConfigurationItemUniqueIDAttribute(item.UniqueID)
				};
				if (editor.EditorType != null)
				{
					// The editor is given by its assembly-qualified name, with UITypeEditor as the
					// editor base type.
					result.Add(new EditorAttribute(editor.EditorType.AssemblyQualifiedName,
						"System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"));
				}

				if (editor.TypeConverter != null)
				{
					result.Add(new TypeConverterAttribute(editor.TypeConverter));
				}

				return result.ToArray();
			}

			public override Type ComponentType => typeof(BaseLayoutConfigurationDesignerGridProvider);

			/// <summary>
			/// Read-only when there is no variant reference or it holds no variant.
			/// </summary>
			public override bool IsReadOnly => _owner.Variant?.Value == null;

			public override Type PropertyType => typeof(string);

			public override bool CanResetValue(object component) => _item.DefaultValue != null;

			public override object GetValue(object component)
			{
				var variant = _owner.Variant?.Value;
				// Without a variant the item's DefaultValue is shown; with one, the variant's
				// value, or null when the variant returns none.
				return variant == null
					? _item.DefaultValue
					: variant.GetValue(new LayoutVariantGetValueInfo {Item = _item, Layout = _owner.Layout}, null)?.Value;
			}

			public override void SetValue(object component, object value)
			{
				// The value is stored as text; without a variant nothing is stored, but
				// ValueChanged is still raised.
				_owner.Variant?.Value?.SetValue(_item, value?.ToString());
				OnValueChanged(component, EventArgs.Empty);
			}

			/// <summary>
			/// Reset is offered only when DefaultValue is not null, and it writes that default into
			/// the variant.
			/// </summary>
			public override void ResetValue(object component) => SetValue(component, _item.DefaultValue);

			/// <summary>
			/// Returning false keeps the grid from showing any value as changed.
			/// </summary>
			public override bool ShouldSerializeValue(object component) => false;
		}
	}

	/// <summary>The items of one category of the full editor, for its property grid.</summary>
	public class LayoutConfigurationCategoryDesignerGridProvider : BaseLayoutConfigurationDesignerGridProvider
	{
		public LayoutConfigurationCategoryDesignerGridProvider(LayoutConfigurationCategory category, Layout layout,
			Ref<LayoutVariant> variant, IEnumerable<LayoutConfigurationItem> items)
			: base(layout, variant, items)
		{
			Category = category;
		}

		public LayoutConfigurationCategory Category { get; }
	}
}
