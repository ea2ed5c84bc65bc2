namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions
{
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	/// <summary>A default value of a field of an article style, as its widget.json holds it.</summary>
	public class StyleDefault
	{
		/// <summary>What the default is for ("default" for the value of a new article).</summary>
		public string Name { get; set; }

		[JsonProperty(@"Value")]
		public JToken RawValue { get; set; }

		[JsonIgnore]
		public StyleDefaultValue Value => RawValue == null ? null : new StyleDefaultValue(RawValue);
	}

	/// <summary>A default value, read as the type it is asked for.</summary>
	public class StyleDefaultValue
	{
		private readonly JToken _value;

		public StyleDefaultValue(JToken value)
		{
			_value = value;
		}

		/// <summary>The value as <typeparamref name="T"/>; for <see cref="object"/> the text or number as written.</summary>
		public T ValueLazy<T>()
		{
			return _value.ToObject<T>();
		}
	}
}
