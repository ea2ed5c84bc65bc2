/*
 * Finds the crawler plug-ins: every ObriZo.Discrete.*.dll in the application's base folder is
 * loaded in file-name order, and each concrete DiscreteBase subclass in it is created with the
 * given options. The array keeps that order. WebSiteDownloader picks the first plug-in that
 * accepts the start page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ObriZo.Downloader;

namespace ObriZo.Discrete.Base
{
	/// <summary>
	/// Loads the crawler plug-ins (ObriZo.Discrete.*.dll) that lie in the program's folder.
	/// </summary>
	public static class DiscreteFactory
	{
		public static DiscreteBase[] GetAllDiscretes(WebSiteDownloaderOptions options)
		{
			string folderPath = AppDomain.CurrentDomain.BaseDirectory;

			var discretes = new List<DiscreteBase>();
			foreach (string filePath in Directory.GetFiles(folderPath, "ObriZo.Discrete.*.dll").OrderBy(f => f))
			{
				foreach (Type type in Assembly.LoadFrom(filePath).GetTypes()
					.Where(t => typeof(DiscreteBase).IsAssignableFrom(t) && !t.IsAbstract))
				{
					// Each plug-in type needs a public constructor taking the options. Otherwise
					// CreateInstance throws and the whole load fails.
					discretes.Add((DiscreteBase)Activator.CreateInstance(type, options));
				}
			}

			return discretes.ToArray();
		}
	}
}
