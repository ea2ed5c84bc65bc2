/*
 * Defines a description attribute whose constructor text is a resource key, which the Description
 * getter turns into localized text on first read. Through reflection, the getter reads static
 * ResourceManager and Culture properties on the given resources type, such as a generated
 * Resources class. It then replaces the stored key with the resource string.
 */
namespace NorvoFen.Licensing
{
  using System;
  using System.Resources;

  /// <summary>
  /// Provides a description attribute that supports localization.
  /// </summary>
  [AttributeUsage(AttributeTargets.All, Inherited=false, AllowMultiple=true)]
  internal sealed class LocalizableDescriptionAttribute
    : System.ComponentModel.DescriptionAttribute
  {
    private readonly Type _resourcesType;
    /// <summary>
    /// Set on the first read of Description, so the reflection lookup runs only once per attribute
    /// instance.
    /// </summary>
    private bool _isLocalized;

    /// <summary>
    /// Initializes a new instance of the LocalizableDescriptionAttribute class.
    /// </summary>
    /// <param name="description">Must not be NULL. Represents the description.</param>
    /// <param name="resourcesType">Must not be NULL.
    /// Type of the ressource-file holding the description. Use typeof().</param>
    public LocalizableDescriptionAttribute(string description, Type resourcesType)
      : base(description)
    {
      _resourcesType = resourcesType;
    }

    /// <summary>
    /// Returns the description.
    /// </summary>
    public override string Description
    {
      get
      {
        if (!_isLocalized)
        {
          // Both public and non-public static members are searched, because generated resource
          // classes declare ResourceManager as internal.
          var resourceManager = _resourcesType.InvokeMember("ResourceManager",
                                 System.Reflection.BindingFlags.Static |
                                 System.Reflection.BindingFlags.Public |
                                 System.Reflection.BindingFlags.NonPublic |
                                 System.Reflection.BindingFlags.GetProperty,
                                 null, null, new object[] { }) as ResourceManager;
          // Culture may be null, in which case GetString uses the current UI culture.
          var culture = _resourcesType
                                                             .InvokeMember("Culture",
                                                                           System.Reflection.BindingFlags.
                                                                             Static |
                                                                           System.Reflection.BindingFlags.
                                                                             Public |
                                                                           System.Reflection.BindingFlags.
                                                                             NonPublic |
                                                                           System.Reflection.BindingFlags.
                                                                             GetProperty,
                                                                           null, null, new object[] { }) as System.Globalization.CultureInfo;
          // The flag is set before the manager is checked. A type without a ResourceManager is
          // therefore not queried again, and the key stays as the description.
          _isLocalized = true;

          if (resourceManager != null)
          {
            // When the resource is missing, the key itself remains the description; for example,
            // the text stays SR_CropRatio_Square.
            DescriptionValue = resourceManager.GetString(DescriptionValue, culture) ?? DescriptionValue;
          }
        }

        return DescriptionValue;
      }
    }
  }
}
