using System;
using NorvoFen.LicensingV16.Properties;

namespace NorvoFen.LicensingV16
{
	/// <summary>
	/// Raised by the license checks, for example when adding one more item would exceed a feature's
	/// limit. Type tells the host how to react; Args carry the feature and its counts.
	/// </summary>
	public class LicensingException : Exception
	{
		public enum LicensingExceptionTypes
		{
			LicenseNotFound,
			LicenseLimitExeededException,
			LicenseKeyNotFoundInSystem,
			LicenseExpired,
			LicenseSourceFileDoesNotExist
		}

		public LicensingException(LicensingExceptionTypes type, LicensingExceptionArgs args)
			: base(type.ToString())
		{
			Type = type;
			Args = args;
		}

		public LicensingExceptionTypes Type { get; }

		public LicensingExceptionArgs Args { get; }
	}

	public class LicensingExceptionArgs
	{
		public FeatureTypes FeatureType { get; set; }

		public int CurrentCount { get; set; }

		public int LicenseLimitCount { get; set; }

		/// <summary>
		/// The feature's display name from the resources, else its enum name.
		/// </summary>
		public string FeatureTypeUIName => Resources.ResourceManager.GetString("FeatureTypes_" + FeatureType, Resources.Culture) ?? FeatureType.ToString();
	}
}
