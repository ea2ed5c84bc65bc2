/*
 * Keeps detection state per configuration in its InternalStore under two fixed keys: the chosen
 * handler and the count of unknown-type picks.
 */
using System;
using MireTix.Discrete.Base;
using MireTix.Main;

namespace MireTix.Discrete.Base
{
	internal static class DiscreteFactoryExtensions
	{
		public static DiscreteBase GetCachedDiscrete(this HtmlImportConfiguration options)
		{
			if (options.InternalStore.ContainsKey("DiscreteObject"))
			{
				// The as cast yields null if the key holds some other object, and the factory then
				// detects again.
				return (options.InternalStore["DiscreteObject"] as DiscreteBase);
			}
			return (null);
		}

		public static void SetCachedDiscrete(this HtmlImportConfiguration options, DiscreteBase discrete)
		{
			options.InternalStore["DiscreteObject"] = discrete;
		}



		public static Int32 GetUnknownTryCount(this HtmlImportConfiguration options)
		{
			// A missing key or a null entry counts as zero.
			Object tryCount = (options.InternalStore.ContainsKey("UnknownCmsTypeTryCount") ? options.InternalStore["UnknownCmsTypeTryCount"] : null);
			if (tryCount != null)
			{
				return (Convert.ToInt32(tryCount));
			}
			return (0);
		}

		public static void SetUnknownTryCount(this HtmlImportConfiguration options, Int32 count)
		{
			options.InternalStore["UnknownCmsTypeTryCount"] = count;
		}
	}
}
