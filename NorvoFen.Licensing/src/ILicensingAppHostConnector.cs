/*
 * Lets licensing code store and restore named values, read the host kind and feature values, and
 * terminate the application.
 */
namespace NorvoFen.Licensing
{
  public interface ILicensingAppHostConnector
  {
    void StoreLicenseValue(string name, object value);
    object RestoreLicenseValue(string name);
    AppHostKind GetCurrentAppHostKind();
    int GetCurrentFeatureValue(FeatureTypes featureType);
    void TerminateApplicationImmediately();
  }
}
