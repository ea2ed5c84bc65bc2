using System;
using System.ComponentModel;
using SyvaZa.Runtime.Properties;

namespace SyvaZa.Runtime.Helper
{
    /// <summary>
    /// A description read from this assembly's resource strings by name.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizableDescriptionAttribute : DescriptionAttribute
    {
        public LocalizableDescriptionAttribute(string resourceName)
            : base(resourceName)
        {
        }

        public override string Description => Resources.ResourceManager.GetString(DescriptionValue, Resources.Culture) ?? DescriptionValue;
    }
}
