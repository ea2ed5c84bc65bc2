// Stand-in for DevExpress (DevExpress.Data.Mask and XtraEditors.Mask): mask settings and the managers that turn typed text into an edit value.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Mask
{
	/// <summary>Holds the edited text and turns it into a value.</summary>
	public abstract class MaskManager
	{
		public string DisplayText { get; protected set; } = string.Empty;
		public virtual void SetInitialEditText(string initialEditText) { DisplayText = initialEditText ?? string.Empty; }
		public virtual void SetInitialEditValue(object initialEditValue) { DisplayText = initialEditValue == null ? string.Empty : Convert.ToString(initialEditValue, CultureInfo.CurrentCulture); }
		public abstract object GetCurrentEditValue();
		public virtual bool IsEditValueAssigned { get { return DisplayText.Length > 0; } }
		public virtual bool IsMatch { get { return true; } }
	}

	public class NumericMaskManager : MaskManager
	{
		readonly CultureInfo culture; readonly bool allowNull;
		/// <summary>
		/// The format string is only stored. This stub neither formats the display text by it nor
		/// limits typing to it, as DevExpress does. The value comes from parsing with
		/// NumberStyles.Any, and text that fails to parse gives 0, or null when allowNull is set.
		/// </summary>
		public NumericMaskManager(string formatString, CultureInfo managerCultureInfo, bool allowNull) { Format = formatString; culture = managerCultureInfo ?? CultureInfo.CurrentCulture; this.allowNull = allowNull; }
		public string Format { get; }
		public override object GetCurrentEditValue()
		{
			decimal d;
			if (decimal.TryParse(DisplayText, NumberStyles.Any, culture, out d)) return d;
			return allowNull ? null : 0m;
		}
		public override bool IsMatch { get { decimal d; return DisplayText.Length == 0 || decimal.TryParse(DisplayText, NumberStyles.Any, culture, out d); } }
	}

	public class RegExpMaskManager : MaskManager
	{
		readonly Regex regex;
		/// <summary>
		/// Only the pattern and the case option are used, and the auto-complete, placeholder and
		/// other arguments are ignored. Unlike DevExpress, nothing is completed or shown while
		/// typing, and IsMatch tests the whole text against the anchored pattern.
		/// </summary>
		public RegExpMaskManager(string regExp, bool reverseDfa, bool isAutoComplete, bool isOptimistic, bool showPlaceHolders, char anySymbolHolder, CultureInfo managerCultureInfo, bool? isCaseSensitive)
		{ regex = new Regex("^(" + regExp + ")$", isCaseSensitive == false ? RegexOptions.IgnoreCase : RegexOptions.None); }
		public override object GetCurrentEditValue() { return DisplayText; }
		public override bool IsMatch { get { return regex.IsMatch(DisplayText); } }
	}

	public class RegularMaskManager : RegExpMaskManager
	{
		/// <summary>
		/// The mask is escaped and matched as literal text, so only text equal to the mask passes.
		/// In DevExpress, a Regular mask's symbols such as \d stand for character classes.
		/// </summary>
		public RegularMaskManager(string mask, CultureInfo culture, char placeHolder, bool saveLiteral, bool ignoreMaskBlank) : base(Regex.Escape(mask), false, false, false, false, placeHolder, culture, null) { }
	}

	/// <summary>A fixed-format mask (0 digit, 9 optional digit, L letter, A alphanumeric, other chars literal).</summary>
	public class SimpleMaskManager : MaskManager
	{
		readonly string mask;
		public SimpleMaskManager(string mask, CultureInfo culture, char placeHolder, bool saveLiteral, bool ignoreMaskBlank) { this.mask = mask ?? string.Empty; }
		public override object GetCurrentEditValue() { return DisplayText; }
		public override bool IsMatch
		{
			get
			{
				if (DisplayText.Length > mask.Length) return false;
				for (int i = 0; i < DisplayText.Length; i++)
				{
					var m = mask[i]; var c = DisplayText[i];
					// Only 0, L and A are checked. Here 9, the other placeholders and literal
					// characters accept any character, and shorter text passes, whereas DevExpress
					// keeps a Simple mask's literals fixed.
					if (m == '0' && !char.IsDigit(c) || m == 'L' && !char.IsLetter(c) || m == 'A' && !char.IsLetterOrDigit(c)) return false;
				}
				return true;
			}
		}
	}

	/// <summary>Parses the text as a date in the manager's culture.</summary>
	public class DateTimeMaskManagerCore : MaskManager
	{
		readonly CultureInfo culture; readonly bool allowNull;
		DateTime? value;
		public DateTimeMaskManagerCore(DevExpress.Data.Mask.Internal.DateTimeMaskValueKind valueKind, string mask, bool isOperatorMask, CultureInfo culture, bool allowNull, bool spinWithCarry, object options)
		{ Mask = mask; this.culture = culture ?? CultureInfo.CurrentCulture; this.allowNull = allowNull; }
		public string Mask { get; }
		void KillCurrentElementEditor() { }
		public override void SetInitialEditText(string initialEditText)
		{
			KillCurrentElementEditor();
			DateTime d;
			SetInitialEditValue(DateTime.TryParse(initialEditText, culture, DateTimeStyles.None, out d) ? d : null);
		}
		public void SetInitialEditValue(DateTime? initialEditValue)
		{
			value = initialEditValue;
			DisplayText = value.HasValue ? value.Value.ToString(string.IsNullOrEmpty(Mask) ? "d" : Mask, culture) : string.Empty;
		}
		public override void SetInitialEditValue(object initialEditValue) { SetInitialEditValue(initialEditValue as DateTime?); }
		public override object GetCurrentEditValue() { return value.HasValue ? value.Value : allowNull ? null : DateTime.MinValue; }
	}

	/// <summary>Wraps a mask manager (the wrapper passes everything on to it).</summary>
	public class MaskManagerSelectAllEnhancer<TNestedMaskManager> : MaskManager where TNestedMaskManager : MaskManager
	{
		protected MaskManagerSelectAllEnhancer(TNestedMaskManager nested) { Nested = nested; }
		public TNestedMaskManager Nested { get; }
		public override void SetInitialEditText(string initialEditText) { Nested.SetInitialEditText(initialEditText); DisplayText = Nested.DisplayText; }
		public override void SetInitialEditValue(object initialEditValue) { Nested.SetInitialEditValue(initialEditValue); DisplayText = Nested.DisplayText; }
		public override object GetCurrentEditValue() { return Nested.GetCurrentEditValue(); }
		public override bool IsMatch { get { return Nested.IsMatch; } }
	}
}

namespace DevExpress.Data.Mask.Internal
{
	public enum DateTimeMaskValueKind { DateTime, DateTimeOffset, TimeSpan }
}

namespace DevExpress.Data
{
	public interface IDataColumnInfo
	{
		string Caption { get; }
		string FieldName { get; }
		Type FieldType { get; }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	using DevExpress.Data.Mask;

	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }
	public enum AutoCompleteType { Default, None, Strong, Optimistic }

	public class MaskProperties
	{
		public MaskProperties() { }
		public MaskProperties(MaskProperties data) { Assign(data); }
		public MaskType MaskType { get; set; }
		public string EditMask { get; set; } = string.Empty;
		public CultureInfo Culture { get; set; }
		public AutoCompleteType AutoComplete { get; set; }
		public bool IgnoreMaskBlank { get; set; } = true;
		public char PlaceHolder { get; set; } = '_';
		public bool SaveLiteral { get; set; } = true;
		public bool ShowPlaceHolders { get; set; } = true;
		public bool UseMaskAsDisplayFormat { get; set; }
		public bool BeepOnError { get; set; }
		bool AllowNullInput { get; set; } = true;
		public void Assign(MaskProperties data)
		{
			if (data == null) return;
			MaskType = data.MaskType; EditMask = data.EditMask; Culture = data.Culture; AutoComplete = data.AutoComplete; IgnoreMaskBlank = data.IgnoreMaskBlank;
			PlaceHolder = data.PlaceHolder; SaveLiteral = data.SaveLiteral; ShowPlaceHolders = data.ShowPlaceHolders; UseMaskAsDisplayFormat = data.UseMaskAsDisplayFormat; AllowNullInput = data.AllowNullInput;
		}
		public virtual MaskManager CreateDefaultMaskManager()
		{
			var c = Culture ?? CultureInfo.CurrentCulture;
			switch (MaskType)
			{
				case MaskType.Numeric: return new NumericMaskManager(EditMask, c, AllowNullInput);
				case MaskType.RegEx: return new RegExpMaskManager(EditMask, false, AutoComplete != AutoCompleteType.None, AutoComplete == AutoCompleteType.Optimistic, ShowPlaceHolders, PlaceHolder, c, null);
				case MaskType.DateTime: case MaskType.DateTimeAdvancingCaret: return new DateTimeMaskManagerCore(DevExpress.Data.Mask.Internal.DateTimeMaskValueKind.DateTime, EditMask, false, c, AllowNullInput, false, null);
				case MaskType.Regular: return new RegularMaskManager(EditMask, c, PlaceHolder, SaveLiteral, IgnoreMaskBlank);
				case MaskType.Simple: return new SimpleMaskManager(EditMask, c, PlaceHolder, SaveLiteral, IgnoreMaskBlank);
				default: return null;
			}
		}
	}
}

namespace DevExpress.XtraEditors.Mask
{
	/// <summary>An editor's mask as key/value settings over its MaskProperties: "mask" is the edit mask, "MaskManagerType" picks the mask kind by the type's name.</summary>
	public class MaskSettings
	{
		readonly MaskProperties mask;
		internal MaskSettings(MaskProperties mask) { this.mask = mask; }
		public void Set(string key, object value)
		{
			if (string.Equals(key, "mask", System.StringComparison.OrdinalIgnoreCase)) mask.EditMask = System.Convert.ToString(value);
			else if (string.Equals(key, "MaskManagerType", System.StringComparison.OrdinalIgnoreCase) && value is System.Type)
			{
				var name = ((System.Type)value).Name;
				if (name.StartsWith("Numeric")) mask.MaskType = MaskType.Numeric;
				else if (name.StartsWith("DateTime")) mask.MaskType = MaskType.DateTime;
				else if (name.StartsWith("RegEx")) mask.MaskType = MaskType.RegEx;
			}
		}
		public string MaskExpression { get { return mask.EditMask; } set { mask.EditMask = value; } }
	}
}
