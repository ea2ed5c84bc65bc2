using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace EltaTor.Tools.Text
{
	/// <summary>
	/// String helpers: enum descriptions, regular expression escaping, e-mail check,
	/// file sizes, serialization to a string and reversible encryption of stored passwords.
	/// </summary>
	public static class StringHelper
	{
		/// <summary>
		/// The first <paramref name="maxLength"/> characters of the text; with
		/// <paramref name="addEllipsis"/> a shortened text ends in "…" (within the length). Null stays null.
		/// </summary>
		public static string First(this string text, int maxLength, bool addEllipsis = false)
		{
			if (text == null || text.Length <= maxLength)
			{
				return text;
			}

			if (maxLength <= 0)
			{
				return string.Empty;
			}

			return addEllipsis ? text.Substring(0, maxLength - 1) + "\u2026" : text.Substring(0, maxLength);
		}

		/// <summary>The unit a file size is shown in.</summary>
		public enum RoundType
		{
			B,
			KB,
			MB,
			GB,

			/// <summary>Terabytes and above.</summary>
			Earth
		}

		/// <summary>
		/// The text of the value's <see cref="DescriptionAttribute"/> (localized ones included);
		/// without one, the value's name, or null when <paramref name="fallBackToName"/> is false.
		/// </summary>
		public static string GetEnumDescription(this Enum value, bool fallBackToName = true)
		{
			if (value == null) return null;

			var name = value.ToString();
			var field = value.GetType().GetField(name);
			var attribute = field == null
				? null
				: (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));

			if (attribute != null) return attribute.Description;
			return fallBackToName ? name : null;
		}

		/// <summary>
		/// Escapes the text for use as a literal inside a regular expression pattern;
		/// the characters in <paramref name="charsNotToEscape"/> stay as they are.
		/// </summary>
		public static string EscapeRXPattern(this string text, params char[] charsNotToEscape)
		{
			if (string.IsNullOrEmpty(text)) return text;

			var result = new StringBuilder(text.Length * 2);
			foreach (var c in text)
			{
				if (charsNotToEscape != null && charsNotToEscape.Contains(c)) result.Append(c);
				else result.Append(Regex.Escape(c.ToString()));
			}
			return result.ToString();
		}

		/// <summary>Escapes the text for use as a literal regular expression replacement.</summary>
		public static string EscapeRXReplacement(this string text)
		{
			return string.IsNullOrEmpty(text) ? text : text.Replace("$", "$$");
		}

		/// <summary>
		/// Options from a flags string such as "IgnoreCase, Multiline" or "im"; unknown parts are skipped.
		/// </summary>
		public static RegexOptions ConvertRXOptionsFromString(string flags)
		{
			var result = RegexOptions.None;
			if (string.IsNullOrWhiteSpace(flags)) return result;

			foreach (var part in flags.Split(new[] { ',', ';', '|', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				RegexOptions option;
				if (Enum.TryParse(part.Trim(), true, out option))
				{
					result |= option;
					continue;
				}

				foreach (var c in part.Trim())
				{
					switch (char.ToLowerInvariant(c))
					{
						case 'i': result |= RegexOptions.IgnoreCase; break;
						case 'm': result |= RegexOptions.Multiline; break;
						case 's': result |= RegexOptions.Singleline; break;
						case 'x': result |= RegexOptions.IgnorePatternWhitespace; break;
						case 'n': result |= RegexOptions.ExplicitCapture; break;
					}
				}
			}
			return result;
		}

		private static readonly Regex EMailRegex = new Regex(
			@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$",
			RegexOptions.Compiled);

		public static bool IsValidEMailAddress(this string text)
		{
			return !string.IsNullOrWhiteSpace(text) && EMailRegex.IsMatch(text.Trim());
		}

		public static string FormatFileSize(this long size)
		{
			return FormatFileSize(size, null);
		}

		/// <summary>
		/// The size in the largest unit that keeps the number at 1 or above, e.g. "1.5 MB".
		/// <paramref name="round"/> gets the number, its unit and the suggested digits and
		/// returns the number to show.
		/// </summary>
		public static string FormatFileSize(this long size, Func<double, RoundType, int, double> round)
		{
			var units = new[] { "Bytes", "KB", "MB", "GB", "TB" };
			double value = size;
			var unit = 0;
			while (Math.Abs(value) >= 1024 && unit < units.Length - 1)
			{
				value /= 1024;
				unit++;
			}

			var type = (RoundType)unit;
			var digits = unit == 0 ? 0 : unit == 1 ? 1 : 2;
			value = round == null ? Math.Round(value, digits) : round(value, type, digits);

			return value.ToString("#,##0.##", CultureInfo.CurrentCulture) + " " + units[unit];
		}

		/// <summary>Cuts the text to at most the length, at a word end where one is near, and appends the suffix when cut.</summary>
		public static string SubstringIntelligent(this string text, int maxLength, string suffix = "…")
		{
			if (text == null || text.Length <= maxLength) return text;

			suffix = suffix ?? string.Empty;
			var cut = Math.Max(0, maxLength - suffix.Length);
			var space = text.LastIndexOf(' ', cut > 0 ? cut - 1 : 0);
			if (space > cut * 2 / 3) cut = space;
			return text.Substring(0, cut).TrimEnd() + suffix;
		}

		/// <summary>A hex MD5 hash of the text's UTF-8 bytes, e.g. for a cache key.</summary>
		public static string GenerateHash(string text)
		{
			using (var md5 = MD5.Create())
			{
				var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
				return string.Concat(hash.Select(b => b.ToString("x2")));
			}
		}

		/// <summary>The object, binary-serialized, as a Base64 string.</summary>
		public static string SerializeToString(object obj)
		{
			if (obj == null) return null;

			using (var stream = new MemoryStream())
			{
				new BinaryFormatter().Serialize(stream, obj);
				return Convert.ToBase64String(stream.ToArray());
			}
		}

		/// <summary>
		/// The object back from <see cref="SerializeToString"/>. With <paramref name="ignoreErrors"/>,
		/// an empty or unreadable string gives null instead of an exception.
		/// </summary>
		public static object DeserializeFromString(string text, bool ignoreErrors)
		{
			if (string.IsNullOrEmpty(text)) return null;

			try
			{
				using (var stream = new MemoryStream(Convert.FromBase64String(text)))
				{
					return new BinaryFormatter().Deserialize(stream);
				}
			}
			catch (Exception x) when (ignoreErrors && (x is FormatException || x is System.Runtime.Serialization.SerializationException || x is InvalidCastException))
			{
				return null;
			}
		}

		// Stored passwords are kept unreadable in the settings, not secret from this program.
		private static readonly byte[] CryptKey = new Rfc2898DeriveBytes("EltaTor.Tools.Text.StringHelper", Encoding.UTF8.GetBytes("EltaTorSalt"), 1000).GetBytes(32);

		/// <summary>The text encrypted (AES) as a Base64 string; null and empty stay as they are.</summary>
		public static string EncryptString(string text)
		{
			if (string.IsNullOrEmpty(text)) return text;

			using (var aes = Aes.Create())
			{
				aes.Key = CryptKey;
				aes.GenerateIV();
				using (var encryptor = aes.CreateEncryptor())
				{
					var plain = Encoding.UTF8.GetBytes(text);
					var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
					return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
				}
			}
		}

		public static string DecryptString(string text)
		{
			return DecryptString(text, true);
		}

		/// <summary>
		/// The text back from <see cref="EncryptString"/>. A text that does not decrypt throws
		/// when <paramref name="throwOnError"/> is set, else gives an empty string.
		/// </summary>
		public static string DecryptString(string text, bool throwOnError)
		{
			if (string.IsNullOrEmpty(text)) return text;

			try
			{
				var data = Convert.FromBase64String(text);
				using (var aes = Aes.Create())
				{
					aes.Key = CryptKey;
					aes.IV = data.Take(16).ToArray();
					using (var decryptor = aes.CreateDecryptor())
					{
						var plain = decryptor.TransformFinalBlock(data, 16, data.Length - 16);
						return Encoding.UTF8.GetString(plain);
					}
				}
			}
			catch (Exception x) when (!throwOnError && (x is FormatException || x is CryptographicException || x is ArgumentException))
			{
				return string.Empty;
			}
		}
	}
}
