using System.Runtime.CompilerServices;

// The crawler plug-ins call the shared CMS detection.
[assembly: InternalsVisibleTo("ObriZo.Discrete.WebToDate")]
