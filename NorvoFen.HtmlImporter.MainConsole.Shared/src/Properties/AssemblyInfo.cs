using System.Runtime.CompilerServices;

// The importer console reads and writes the same exchange messages (MainConsole.Shared).
[assembly: InternalsVisibleTo("garvarel")]
