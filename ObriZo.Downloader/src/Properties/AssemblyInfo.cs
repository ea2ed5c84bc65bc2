using System.Runtime.CompilerServices;

// The crawler plug-ins and the importer (MireTix) call the shared CMS detection.
[assembly: InternalsVisibleTo("ObriZo.Discrete.WebToDate")]
[assembly: InternalsVisibleTo("MireTix")]
