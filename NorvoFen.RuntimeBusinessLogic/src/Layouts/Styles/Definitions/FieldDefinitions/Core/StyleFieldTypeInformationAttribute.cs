namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core
{
	using System;
	using System.Linq;
	using System.Reflection;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

	/// <summary>
	/// How a <see cref="StyleFieldType"/> is offered to the user: its title in the style and
	/// attribute editors, whether an attribute's value may be of it, and the field it makes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class StyleFieldTypeInformationAttribute : Attribute
	{
		public StyleFieldTypeInformationAttribute(string typeTitle)
		{
			TypeTitle = typeTitle;
		}

		public string TypeTitle { get; private set; }

		/// <summary>Whether an attribute (placeholder) value may be edited with a field of the type.</summary>
		public bool IsUsableInAttributes { get; set; }

		/// <summary>The type the attribute was read for.</summary>
		public StyleFieldType FieldType { get; private set; }

		/// <summary>The information of a field type (under whichever of its names it stands); for a type without it, its name as title and not usable in attributes.</summary>
		public static StyleFieldTypeInformationAttribute Get(StyleFieldType fieldType)
		{
			var read = typeof(StyleFieldType).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => fieldType.Equals(f.GetValue(null)))
				.Select(f => f.GetCustomAttribute<StyleFieldTypeInformationAttribute>()).FirstOrDefault(a => a != null);
			return new StyleFieldTypeInformationAttribute(read?.TypeTitle ?? fieldType.ToString())
			{
				IsUsableInAttributes = read?.IsUsableInAttributes ?? false,
				FieldType = fieldType
			};
		}

		/// <summary>A new field of the type (of its own class where it has one) for the style.</summary>
		public WebStyleFieldDefinitionBase CreateWebStyleFieldDefinitionInstance(IArticleStyleLike style)
		{
			var field = (WebStyleFieldDefinitionBase) Activator.CreateInstance(FieldDefinitionTypes.GetFieldDefinitionType(FieldType));
			field.Style = style;
			field.FieldType = FieldType;
			return field;
		}
	}
}
