namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base
{
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;

	/// <summary>
	/// A field of an article style (widget): the value an article of the style keeps under
	/// <see cref="Name"/>, with the label and input its editor shows and how the value is checked.
	/// It is kept in the style's widget.json.
	/// </summary>
	[JsonConverter(typeof(FieldDefinitionJsonConverter))]
	public partial class WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionBase()
		{
		}

		/// <summary>A new field of a style.</summary>
		public WebStyleFieldDefinitionBase(IArticleStyleLike style)
		{
			Style = style;
		}

		/// <summary>The style the field was made for; null for a field read from a file.</summary>
		[JsonIgnore]
		public IArticleStyleLike Style { get; set; }

		/// <summary>The ID of the field in its style; given when the field is added.</summary>
		public Guid ID { get; set; }

		/// <summary>The name the article keeps the field's value under.</summary>
		public string Name { get; set; }

		public string Label { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public StyleFieldType FieldType { get; set; }

		/// <summary>A hint shown beside the input.</summary>
		public string UserInfoText { get; set; }

		/// <summary>A regular expression the value must match; empty for any value.</summary>
		public string ValidationExpression { get; set; }

		public string ValidationHelpText { get; set; }

		public bool IsRequired { get; set; }

		public bool IsRequiredOnlyWhenHeadlineIsEmpty { get; set; }

		public bool AllowReset { get; set; }

		/// <summary>The field's default values (the one named "default" is the value of a new article).</summary>
		public List<StyleDefault> Defaults { get; set; } = new List<StyleDefault>();

		/// <summary>The width of the input: below 1 a share of the editor's width (0.5 is half), else pixels.</summary>
		public double Width { get; set; }

		/// <summary>The height of the input: in pixels when <see cref="TreatHeightAsPixel"/>, else in rows (one row unless set).</summary>
		public double Height { get; set; } = 1;

		/// <summary>The fields of a group field.</summary>
		public List<WebStyleFieldDefinitionBase> Children { get; set; } = new List<WebStyleFieldDefinitionBase>();

		[JsonIgnore]
		public object Tag { get; set; }

		[JsonIgnore]
		public WebStyleFieldDefinitionBase Parent { get; set; }

		[JsonIgnore]
		public string TypeAsString => FieldType.ToString();

		[JsonIgnore]
		public string IntelligentValidationHelpText =>
			string.IsNullOrEmpty(ValidationHelpText) && !string.IsNullOrEmpty(ValidationExpression)
				? string.Format(@"The value must match „{0}“.", ValidationExpression)
				: ValidationHelpText;

		[JsonIgnore]
		public bool WantShowInfoText => !string.IsNullOrEmpty(UserInfoText);

		[JsonIgnore]
		public bool WantShowLabel => !string.IsNullOrEmpty(Label);

		public WebStyleFieldDefinitionBase[] GetChildren()
		{
			return Children.ToArray();
		}

		/// <summary>A copy with copies of the child fields.</summary>
		public WebStyleFieldDefinitionBase Clone()
		{
			var clone = (WebStyleFieldDefinitionBase) MemberwiseClone();
			clone.Children = Children.ConvertAll(c =>
			{
				var child = c.Clone();
				child.Parent = clone;
				return child;
			});
			return clone;
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty(Label) ? Name : Label;
		}
	}

	/// <summary>Reads a field as the class of its <see cref="WebStyleFieldDefinitionBase.FieldType"/>.</summary>
	internal sealed class FieldDefinitionJsonConverter : JsonConverter
	{
		public override bool CanWrite => false;

		public override bool CanConvert(Type objectType)
		{
			return typeof(WebStyleFieldDefinitionBase).IsAssignableFrom(objectType);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null)
			{
				return null;
			}

			var json = JObject.Load(reader);
			var fieldType = json[nameof(WebStyleFieldDefinitionBase.FieldType)]?.ToObject<StyleFieldType>(serializer) ?? StyleFieldType.Undefined;
			var field = (WebStyleFieldDefinitionBase) Activator.CreateInstance(FieldDefinitionTypes.GetFieldDefinitionType(fieldType));
			serializer.Populate(json.CreateReader(), field);
			field.Children.ForEach(c => c.Parent = field);
			return field;
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotSupportedException();
		}
	}
}
