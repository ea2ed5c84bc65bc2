namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base
{
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	public partial class WebStyleFieldDefinitionBase
	{
		/// <summary>The field type as the style's JSON writes it ("ImageSelect", ...).</summary>
		[JsonIgnore]
		public string TypeJsonNameAsString => JsonConvert.SerializeObject(FieldType, new StringEnumConverter()).Trim('"');
	}
}
