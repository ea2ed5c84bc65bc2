namespace MireTix.Helper
{
	#region ========== Using ==========

	using System;
	using System.Linq;
	using System.Text;

	#endregion

	/// <summary>
	/// String Helper.
	/// </summary>
	internal static class StringHelper
	{
		/// <summary>
		/// Returns a max-length-Text.
		/// </summary>
		public static string LimitLength(
			string text,
			int maxLength)
		{
			return string.IsNullOrEmpty(text) || maxLength <= 0 || text.Length <= maxLength
				? text
				: text.Trim().Substring(0, Math.Min(maxLength, text.Trim().Length));
		}

#region --== ReplaceNoCase ==--

		/// <summary>
		/// Replace Search List in InString. No Case. Ignores null-values.
		/// </summary>
		public static string ReplaceNoCase(
			this string s1,
			string s2,
			string s3)
		{
			if(s1 == null && s2 == null)
			{
				return null;
			}
			if(s1 == null || s2 == null)
			{
				return null;
			}

			return Replace(s1, s2, s3 ?? string.Empty, StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Replaces all occurences of string "oldValue" with string "newValue" in the given string with the given string comparison options.
		/// </summary>
		public static string Replace(
			this string str,
			string oldValue,
			string newValue,
			StringComparison comparison)
		{
			if (string.IsNullOrEmpty(oldValue))
			{
				return str;
			}

			var sb = new StringBuilder();

			int previousIndex = 0;
			int index = str.IndexOf(oldValue, comparison);
			while (index != -1)
			{
				sb.Append(str.Substring(previousIndex, index - previousIndex));
				sb.Append(newValue);
				index += oldValue.Length;

				previousIndex = index;
				index = str.IndexOf(oldValue, index, comparison);
			}
			sb.Append(str.Substring(previousIndex));

			return sb.ToString();
		}

#endregion

#region --== IndexOfNoCase ==--

		/// <summary>
		/// Reports the zero-based index of a searchstring within this string. Ignores null-values. No Case.
		/// </summary>
		public static int IndexOfNoCase(
			this string s1,
			string s2)
		{
			if(s1 == null && s2 == null)
			{
				return 0;
			}
			if(s1 == null || s2 == null)
			{
				return -1;
			}

			return s1.IndexOf(s2, StringComparison.InvariantCultureIgnoreCase);
		}

#endregion

#region --== LastIndexOfNoCase ==--

		/// <summary>
		/// Reports the zero-based index position of the last occurrence of a searchstring within this string. Ignores null-values. No Case.
		/// </summary>
		public static int LastIndexOfNoCase(
			this string s1,
			string s2)
		{
			if(s1 == null && s2 == null)
			{
				return 0;
			}
			if(s1 == null || s2 == null)
			{
				return -1;
			}

			return s1.LastIndexOf(s2, StringComparison.InvariantCultureIgnoreCase);
		}

#endregion

#region --== EqualsNoCase ==--

		/// <summary>
		/// Checks, that the InString equals the SearchString. Ignores null-values. No Case.
		/// </summary>
		public static bool EqualsNoCase(
			this string s1,
			string s2)
		{
			if(s1 == null && s2 == null)
			{
				return true;
			}
			if(s1 == null || s2 == null)
			{
				return false;
			}

			return string.Equals(s1, s2, StringComparison.InvariantCultureIgnoreCase);
		}

#endregion

#region --== StartsWithNoCase ==--

		/// <summary>
		/// Checks, that the InString starts with the SearchString. Ignores null-values. No Case.
		/// </summary>
		public static bool StartsWithNoCase(
			this string s1,
			string s2)
		{
			if(s1 == null && s2 == null)
			{
				return true;
			}
			if(s1 == null || s2 == null)
			{
				return false;
			}

			return s1.StartsWith(s2, StringComparison.InvariantCultureIgnoreCase);
		}

#endregion

#region --== ContainsNoCase ==--

		/// <summary>
		/// Checks, that the InString Contains the SearchString. Ignores null-values. No Case.
		/// </summary>
		public static bool ContainsNoCase(
			this string s1,
			string s2)
		{
			if(s1 == null && s2 == null)
			{
				return true;
			}
			if(s1 == null || s2 == null)
			{
				return false;
			}

			return s1.IndexOf(s2, StringComparison.InvariantCultureIgnoreCase) >= 0;
		}

#endregion

#region --== ContainsNoCase ==--

		/// <summary>
		/// Checks, that the InString Contains the SearchString, beginning the search at startIndex. Ignores null-values. No Case.
		/// </summary>
		public static bool ContainsNoCase(
			this string s1,
			string s2,
			int startIndex)
		{
			if(s1 == null && s2 == null)
			{
				return true;
			}
			if(s1 == null || s2 == null)
			{
				return false;
			}

			return s1.IndexOf(s2, startIndex, StringComparison.InvariantCultureIgnoreCase) >= 0;
		}

#endregion

#region --== EndsWithNoCase ==--

		/// <summary>
		/// Checks, that the InString ends with the SearchString. Ignores null-values. No Case.
		/// </summary>
		public static bool EndsWithNoCase(
			this string s1,
			string s2)
		{
			if(s1 == null && s2 == null)
			{
				return true;
			}
			if(s1 == null || s2 == null)
			{
				return false;
			}

			return s1.EndsWith(s2, StringComparison.InvariantCultureIgnoreCase);
		}

#endregion

#region --== CompareNoCase ==--

		/// <summary>
		/// Compares the two specified string objects and returns an integer that indicates their relative position in the sort order.
		/// </summary>
		/// <returns>
		/// <para>a 32-bit signed integer indicating the lexical relationship between the two comparands.</para>
		/// <para>s1-s2 == 0; if s1 equals s2.</para>
		/// <para>s1-s2 less than 0; if s1 is less than s2.</para>
		/// <para>s1-s2 greater than 0; if s1 is greater than s2.</para>
		/// </returns>
		public static int CompareNoCase(
			this string s1,
			string s2)
		{
			if(s1 == null && s2 == null)
			{
				return 0;
			}
			if(s1 == null)
			{
				return 1;
			}
			if(s2 == null)
			{
				return -1;
			}

			return string.Compare(s1, s2, StringComparison.InvariantCultureIgnoreCase);
		}

#endregion

		/// <summary>
		/// Returns the string representation of the given object. If the given object is null, a given string will be returned.
		/// </summary>
		/// <param name="o">The object to return a string representation of.</param>
		/// <param name="def">The default value to return if the given object is null.</param>
		/// <returns></returns>
		public static string ToStringOrDefault(
			this object o,
			string def = null)
		{
			return o?.ToString() ?? def;
		}

#region --== EndsWithAnyNoCase ==--

		/// <summary>
		/// Checks if the string ends with any of the searchstrings.
		/// </summary>
		public static bool EndsWithAnyNoCase(
			this string s1,
			params string[] s2)
		{
			return
				s1 != null &&
				s2 != null &&
				s2.Any(s22 => !string.IsNullOrEmpty(s22) && s1.EndsWithNoCase(s22));
		}

#endregion
	}
}
