/*
 * Maps a command name to a task object. Each concrete subclass of the abstract task type names its
 * command and performs it on a loaded web project. The factory finds the matching class by
 * reflecting over every assembly loaded in the current application domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaTor.Logging;
using ZetaLongPaths;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Scheduler.AppHost;
using NorvoFen.Scheduler.CommandLineTasks.Base;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;

namespace NorvoFen.Scheduler.CommandLineTasks.Base
{
	internal abstract class CmdLineTaskBase
	{
        public abstract string CmdName { get; }

        public abstract void Perform(ProducerCommandLineInfo cmdLineInfo, WebProject project);
	}

    internal static class CmdLineTaskFactory
    {
        public static CmdLineTaskBase GetTask(string cmdName)
        {
            var list = getInstancesOfImplementingTypes<CmdLineTaskBase>();
            // Matching uses EqualsNoCase on each instance's CmdName, and the result is null when
            // no class matches.
            var task = list.FirstOrDefault(cls => cls.CmdName.EqualsNoCase(cmdName));
            return task;
        }

        /// <summary>
        /// Instances are yielded lazily, so FirstOrDefault stops creating objects after the first
        /// match. Each matching type needs a public parameterless constructor for
        /// Activator.CreateInstance.
        /// </summary>
        private static IEnumerable<T> getInstancesOfImplementingTypes<T>()
        {
            var app = AppDomain.CurrentDomain;
            var ass = app.GetAssemblies();
            var targetType = typeof(T);
            foreach (var a in ass)
            {
                var types = a.GetTypes();

                foreach (var t in types)
                {
                    if (t.IsInterface)
                        continue;
                    // The abstract base itself is assignable to T, so skipping abstract types
                    // keeps it from being instantiated.
                    if (t.IsAbstract)
                        continue;
                    if (targetType.IsAssignableFrom(t))
                    {
                        yield return (T)Activator.CreateInstance(t);
                    }
                }
            }
        }
    }
}
