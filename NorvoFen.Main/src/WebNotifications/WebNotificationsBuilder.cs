/*
 * Yields the three values that open every web notification request: the program version, the user
 * interface culture, and whether a project is loaded.
 */
using System.Collections.Generic;
using System.Globalization;
using NorvoFen.Main.MiscHelper;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.WebNotifications
{
    /// <summary>The values every web notification and every misc web service request sends.</summary>
    internal static class WebNotificationsBuilder
    {
        public static IEnumerable<InfoValue> GetDefaultValues(WebProject project)
        {
            yield return new InfoValue { Key = @"applicationVersion", Value = ProducerAssemblyInformation.ApplicationBuildVersionShort };
            yield return new InfoValue { Key = @"culture", Value = CultureInfo.CurrentUICulture.Name };
            // Sends "True" or "False". The iterator reads these values only when it is enumerated,
            // so the culture is the enumerating thread's.
            yield return new InfoValue { Key = @"isProjectLoaded", Value = (project != null).ToString(CultureInfo.InvariantCulture) };
        }
    }
}
