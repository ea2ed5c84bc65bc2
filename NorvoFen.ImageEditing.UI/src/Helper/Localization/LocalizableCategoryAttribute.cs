/*
 * Supplies a property-grid category name translated through a resource class found by reflection,
 * so any generated resources type with static ResourceManager and Culture properties can be passed
 * in.
 */
namespace NorvoFen.ImageEditing.UI.Helper.Localization
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class LocalizableCategoryAttribute
        : CategoryAttribute
    {
        private readonly Type _resourcesType;

        public LocalizableCategoryAttribute(string category, Type resourcesType)
            : base(category)
        {
            _resourcesType = resourcesType;
        }

        /// <inheritdoc />
        protected override string GetLocalizedString(string value)
        {
            // The binding flags include NonPublic so internal static properties, as on
            // ZoomPanResources, are found.
            var resourceManager = _resourcesType.InvokeMember("ResourceManager", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty, null, null, new object[] { }) as ResourceManager;

            var cultureInfo = _resourcesType.InvokeMember("Culture", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty, null, null, new object[] { }) as CultureInfo;

            // A missing resource manager returns the key unchanged; a missing entry returns
            // whatever GetString gives for it.
            return resourceManager == null ? value : resourceManager.GetString(value, cultureInfo);
        }
    }
}
