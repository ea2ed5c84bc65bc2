namespace NorvoFen.RuntimeBusinessLogic.Webbing.Attributes
{
	using System.Linq;
	using EltaTor.Common;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>
	/// The attribute edited by the article surface editor (the attribute dialog): its style is its
	/// <see cref="FieldStyle"/>, and <see cref="Values"/> holds the one value, under the name of that
	/// style's field, so that what the editor writes there is the attribute's <see cref="Value"/>.
	/// </summary>
	public partial class WebAttribute : IDynamicDialogPartProvider
	{
		private const string DefaultValueFieldName = @"value";

		private readonly StringObjectDictionary _values = new StringObjectDictionary();

		public string Value
		{
			get
			{
				if (_values.TryGetValue(valueFieldName, out var value) || _values.Count == 1 && (value = _values.Values.First()) != null)
				{
					return value as string ?? ConvertHelper.ToString(value);
				}

				return null;
			}
			set
			{
				_values.Clear();
				_values[valueFieldName] = value;
			}
		}

		/// <summary>The value under the name of <see cref="FieldStyle"/>'s field (taken there if the field was renamed).</summary>
		public StringObjectDictionary Values
		{
			get
			{
				var name = valueFieldName;
				if (!_values.ContainsKey(name) && _values.Count == 1)
				{
					var value = _values.Values.First();
					_values.Clear();
					_values[name] = value;
				}

				return _values;
			}
		}

		IArticleStyleLike IDynamicDialogPartProvider.ArticleStyle => FieldStyle;

		WebArticle IDynamicDialogPartProvider.Article => null;

		public bool IsNew => ID <= 0;

		private string valueFieldName => _fieldStyle?.FieldDefinitions.FirstOrDefault()?.Name ?? DefaultValueFieldName;
	}
}
