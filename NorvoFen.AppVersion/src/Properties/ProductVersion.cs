using System.Reflection;

// The product version that AppVersionInfo reports (16.7: the version the backend web-service paths name).
// Directory.Build.props compiles this file into every program too, so that what a program reports of itself
// (ProducerAssemblyInformation, the update check, About) is the same product version.
[assembly: AssemblyVersion("16.7.0.0")]
[assembly: AssemblyFileVersion("16.7.0.0")]
