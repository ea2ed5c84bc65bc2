using System.Runtime.CompilerServices;

// The spider console reads and writes the same exchange files (MainConsole.Shared).
[assembly: InternalsVisibleTo("obrizo")]
[assembly: InternalsVisibleTo("NorvoFen.Tests")]
