/*
 * The edition that the current license key stands for: its type, its display name and the
 * features it holds, each with a value (a count limit, or Int32.MaxValue for unlimited). It is
 * nested in LicenseManager so that callers importing both System and this namespace keep
 * System.Version as their plain "Version".
 */
using System.Collections.Generic;

namespace NorvoFen.LicensingV16
{
	public partial class LicenseManager
	{
		public sealed class Version
		{
			private readonly Dictionary<FeatureTypes, int> _features = new Dictionary<FeatureTypes, int>();

			public Version(VersionTypes versionType, string name)
			{
				VersionType = versionType;
				Name = name;
			}

			public VersionTypes VersionType { get; }

			public string Name { get; }

			/// <summary>
			/// A feature without a value is unlimited.
			/// </summary>
			public void SetFeature(FeatureTypes featureType)
			{
				SetFeature(featureType, int.MaxValue);
			}

			/// <summary>
			/// A later call for the same feature replaces the earlier value.
			/// </summary>
			public void SetFeature(FeatureTypes featureType, int value)
			{
				_features[featureType] = value;
			}

			public bool HasFeature(FeatureTypes featureType)
			{
				return _features.ContainsKey(featureType);
			}

			/// <summary>
			/// Zero for a feature the edition does not hold.
			/// </summary>
			public int GetFeatureValue(FeatureTypes featureType)
			{
				int value;
				return _features.TryGetValue(featureType, out value) ? value : 0;
			}
		}
	}
}
