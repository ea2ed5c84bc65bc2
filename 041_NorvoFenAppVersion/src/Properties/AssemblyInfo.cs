using System.Reflection;

// The product version that AppVersionInfo reports (16.7: the version the backend web-service paths name).
[assembly: AssemblyTitle("NorvoFen.AppVersion")]
[assembly: AssemblyVersion("16.7.0.0")]
[assembly: AssemblyFileVersion("16.7.0.0")]
