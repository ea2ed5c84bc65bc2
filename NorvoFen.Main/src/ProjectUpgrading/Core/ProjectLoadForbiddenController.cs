using System;
using EltaTor.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.ProjectUpgrading.Core
{
    /// <summary>
    /// Whether the web notifications have forbidden to open the project; the flag and the notice
    /// that came with it are kept in the project's dynamic settings.
    /// </summary>
    internal sealed class ProjectLoadForbiddenController
    {
        private const string DisabledKey = @"ProjectLoadDisabled";
        private const string AdditionalJsonKey = @"ProjectLoadDisabledAdditionalJson";

        private readonly WebProject _project;

        public ProjectLoadForbiddenController(WebProject project)
        {
            _project = project;
        }

        /// <summary>Calls onForbidden, then throws, when loading the project is forbidden.</summary>
        public void CheckThrowForbidden(Action onForbidden)
        {
            if (_project == null || !ConvertHelper.ToBoolean(_project.SettingsDynamic.RetrieveValue(DisabledKey))) return;

            onForbidden?.Invoke();
            throw new ProjectLoadForbiddenException(@"Das Öffnen dieses Projekts ist gesperrt.");
        }

        public void StoreProjectLoadDisabled(bool disabled, string additionalJson)
        {
            _project.SettingsDynamic.PersistValue(DisabledKey, disabled);
            _project.SettingsDynamic.PersistValue(AdditionalJsonKey, additionalJson);
        }
    }
}
