/*
 * Implements a family of custom XPath functions in one class. Each instance stores the arity and
 * type metadata that XPath checks, plus a function name, and Invoke switches on that name to call
 * a private string helper. A first argument may be a node-set, which is reduced to a string; later
 * arguments are converted directly.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace MireTix.Helper.Xslt
{
	public class XPathExtensionFunctions : IXsltContextFunction
	{
		private readonly string _functionName;

		public XPathExtensionFunctions(int minArgs, int maxArgs, XPathResultType returnType, XPathResultType[] argTypes, string functionName)
		{
			Minargs = minArgs;
			Maxargs = maxArgs;
			ReturnType = returnType;
			ArgTypes = argTypes;
			_functionName = functionName;
		}

		#region IXsltContextFunction Members

		public XPathResultType[] ArgTypes
		{
			get;
			private set;
		}

		public int Maxargs
		{
			get;
			private set;
		}

		public int Minargs
		{
			get;
			private set;
		}

		public XPathResultType ReturnType
		{
			get;
			private set;
		}

		private static bool isEmpty(string s)
		{
			// Whitespace-only input counts as empty, so ' ' gives true.
			return string.IsNullOrEmpty(s) || s.Trim().Length == 0;
		}

		private static bool isNonEmpty(string s)
		{
			return !isEmpty(s);
		}

		private static bool equalsCi(string str1, string str2)
		{
			return string.Equals(str1, str2, StringComparison.CurrentCultureIgnoreCase);
		}

		private static bool startsWithCi(string str1, string str2)
		{
			// A null first argument throws, because StartsWith is called on it.
			return str1.StartsWith(str2, StringComparison.CurrentCultureIgnoreCase);
		}

		private static string lowerCase(string s)
		{
			// Uses invariant-culture lowering, while the comparison helpers use the current
			// culture.
			return s.ToLowerInvariant();
		}

		private static bool containsCi(string str1, string str2)
		{
			// A null first argument throws here as well.
			return str1.IndexOf(str2, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		private static bool isRegexMatch(string str, string pattern)
		{
			// Null or empty input returns false without running the regex. The pattern matches
			// anywhere and ignores case, so '\bcontent\b' matches class 'Main Content'.
			return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, pattern, RegexOptions.IgnoreCase);
		}

		public object Invoke(XsltContext xsltContext, object[] args, XPathNavigator docContext)
		{
			// An unknown name returns null instead of throwing.
			switch (_functionName)
			{
			case "is-empty":
				return isEmpty(getStringFromInvokeArgument(args[0]));
			case "is-non-empty":
				return isNonEmpty(getStringFromInvokeArgument(args[0]));
			case "equals-ci":
				// Only the first argument goes through node-set conversion. The second is passed
				// through Convert.ToString, so a node-set there does not yield its node text.
				return equalsCi(getStringFromInvokeArgument(args[0]), Convert.ToString(args[1]));
			case "starts-with-ci":
				return startsWithCi(getStringFromInvokeArgument(args[0]), Convert.ToString(args[1]));
			case "lower-case":
				return lowerCase(getStringFromInvokeArgument(args[0]));
			case "contains-ci":
				return containsCi(getStringFromInvokeArgument(args[0]), Convert.ToString(args[1]));
			case "is-regex-match":
				return isRegexMatch(getStringFromInvokeArgument(args[0]), Convert.ToString(args[1]));
			default:
				return null;
			}
		}

		private static string getStringFromInvokeArgument(object v)
		{
			if (v == null)
			{
				return null;
			}

			XPathNodeIterator iterator = v as XPathNodeIterator;
			if (iterator == null)
			{
				return Convert.ToString(v);
			}

			foreach (XPathNavigator navi in iterator)
			{
				return navi.Value;
			}

			return string.Empty;
		}

		#endregion IXsltContextFunction Members
	}
}
