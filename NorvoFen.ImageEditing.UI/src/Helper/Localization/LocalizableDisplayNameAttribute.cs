/*
 * Supplies a display name translated on first read through a resource class found by reflection,
 * then cached in DisplayNameValue so later reads skip the lookup.
 */
namespace NorvoFen.ImageEditing.UI.Helper.Localization
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;

    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class LocalizableDisplayNameAttribute
        : DisplayNameAttribute
    {
        private readonly Type _resourcesType;

        private bool _isLocalized;

        public LocalizableDisplayNameAttribute(string displayName, Type resourcesType)
            : base(displayName)
        {
            _resourcesType = resourcesType;
        }

        public override string DisplayName
        {
            get
            {
                if (!_isLocalized)
                {
                    var resourceManager = _resourcesType.InvokeMember("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, new object[] { }) as ResourceManager;
                    var cultureInfo = _resourcesType.InvokeMember("Culture", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, new object[] { }) as CultureInfo;
                    // Marked done once both reflective reads succeed, so later reads skip them
                    // even when no resource manager was found.
                    _isLocalized = true;

                    if (resourceManager != null)
                    {
                        // A key absent from the resources keeps the key as the name; a translation
                        // overwrites the key, so it cannot be looked up again.
                        DisplayNameValue = resourceManager.GetString(DisplayNameValue, cultureInfo) ?? DisplayNameValue;
                    }
                }

                return DisplayNameValue;
            }
        }
    }
}
