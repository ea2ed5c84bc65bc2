/*
 * A plug-in module that returns FormUIExtendInformation additions for a given form kind and
 * context.
 */
using System.Collections.Generic;

namespace NorvoFen.PlugInConnector
{
    public interface IFormUIExtender : IPlugInModule
    {
        List<FormUIExtendInformation> BeforeExtendForm(string formKind, object context);
    }
}
