using System.Reflection;

[assembly: AssemblyTitle("NorvoFen.AppVersion")]
